/*
 * Stores menu input from Input System messages: the latest move vector, plus select and deselect
 * flags that nothing here resets.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class cursorMenu : MonoBehaviour
{
    public Vector2 MyVector;
    public bool seleccionar, deseleccionar;

    void OnMoverMenu(InputValue valor1)
    {
        MyVector = valor1.Get<Vector2>();
    }

    void OnSeleccionar()
    {
        seleccionar = true;
    }

    void OnDeseleccionar()
    {
        deseleccionar = true;
    }
}

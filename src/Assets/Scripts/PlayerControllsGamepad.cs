// The class that Unity generates from the project's input actions (PlayerControllsGamepad): the map MenuPausa.
using UnityEngine.InputSystem;

/// <summary>
/// Holds five pause-menu actions, each bound to one gamepad control path. Every instance owns its
/// own set of actions.
/// </summary>
public class PlayerControllsGamepad
{
    private readonly InputAction m_MenuPausa_pausa = new InputAction("pausa", "<Gamepad>/start");
    private readonly InputAction m_MenuPausa_moveup = new InputAction("moveup", "<Gamepad>/dpad/up");
    private readonly InputAction m_MenuPausa_movedown = new InputAction("movedown", "<Gamepad>/dpad/down");
    private readonly InputAction m_MenuPausa_back = new InputAction("back", "<Gamepad>/buttonEast");
    private readonly InputAction m_MenuPausa_selecct = new InputAction("selecct", "<Gamepad>/buttonSouth");

    /// <summary>
    /// Each access returns a new wrapper struct. All copies point to the same five actions of this
    /// instance, so enabling through one copy affects them all.
    /// </summary>
    public MenuPausaActions @MenuPausa => new MenuPausaActions(this);
    public struct MenuPausaActions
    {
        private PlayerControllsGamepad m_Wrapper;
        public MenuPausaActions(PlayerControllsGamepad wrapper) { m_Wrapper = wrapper; }
        public InputAction @pausa => m_Wrapper.m_MenuPausa_pausa;
        public InputAction @moveup => m_Wrapper.m_MenuPausa_moveup;
        public InputAction @movedown => m_Wrapper.m_MenuPausa_movedown;
        public InputAction @back => m_Wrapper.m_MenuPausa_back;
        public InputAction @selecct => m_Wrapper.m_MenuPausa_selecct;
        /// <summary>
        /// Enable and Disable switch all five actions together. An action that is not enabled does
        /// not react to its control.
        /// </summary>
        public void Enable() { pausa.Enable(); moveup.Enable(); movedown.Enable(); back.Enable(); selecct.Enable(); }
        public void Disable() { pausa.Disable(); moveup.Disable(); movedown.Disable(); back.Disable(); selecct.Disable(); }
    }
}

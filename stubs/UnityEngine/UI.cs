// Stand-in for Unity's UI: Image and Text with CrossFadeAlpha, whose shown alpha the host reads from the canvasRenderer.
namespace UnityEngine
{
    public class CanvasRenderer
    {
        internal float from = 1, to = 1, duration;
        internal double start;
        internal bool realtime;

        public float GetAlpha()
        {
            double now = realtime ? Engine.realTime : Engine.scaledTime;
            double t = duration <= 0 ? 1 : System.Math.Clamp((now - start) / duration, 0, 1);
            return (float)(from + (to - from) * t);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public CanvasRenderer canvasRenderer = new CanvasRenderer();

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            var fade = new CanvasRenderer { from = canvasRenderer.GetAlpha(), to = alpha, duration = duration, realtime = ignoreTimeScale };
            fade.start = ignoreTimeScale ? Engine.realTime : Engine.scaledTime;
            canvasRenderer = fade;
        }
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        float fill = 1;

        public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0, 1); } }
    }

    public class Text : Graphic
    {
        public string text = "";
    }
}

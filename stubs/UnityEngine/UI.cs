// A plain stand-in for the engine's UI components, not the engine: only what the scripts call.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        public float value;
        public float maxValue = 1;
    }
}

// Stand-in for the Unity engine's UI components (UnityEngine.UI): only the members the scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }
}

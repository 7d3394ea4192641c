// Stand-in for the Unity engine's UI module (UnityEngine.UI): widgets keep the values the game sets.
namespace UnityEngine.UI
{
    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        /// <summary>Stored as set (no min/max clamping).</summary>
        public float value { get; set; }
    }

    public class Toggle : Selectable
    {
        public bool isOn { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

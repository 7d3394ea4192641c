// Stand-in for the Unity engine's UI module (UnityEngine.UI): widgets keep the values the game sets;
// a button runs its onClick listeners when the host clicks it (EngineHost.Click).
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction m_calls;

        public void AddListener(UnityAction call) { m_calls += call; }

        public void Invoke() { m_calls?.Invoke(); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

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

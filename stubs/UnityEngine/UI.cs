// Part of the plain stand-in for the Unity engine (see UnityEngine.cs): the UI components and
// events that the scripts use. The components hold their state; nothing is drawn.
namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : MonoBehaviour
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private UnityAction calls;

        public void AddListener(UnityAction call)
        {
            calls += call;
        }

        public void Invoke()
        {
            calls?.Invoke();
        }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>
    /// Player names this namespace without calling into it, so it only has to exist.
    /// </summary>
    public static class Assert
    {
    }
}

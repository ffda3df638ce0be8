// Stand-in for Unity's UI, event and scene modules.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public Events.UnityEvent<float> onValueChanged = new();
        /// <summary>
        /// Each set fires onValueChanged, even for the same value, and nothing is clamped; Unity's
        /// Slider clamps and skips unchanged values.
        /// </summary>
        public float value { get; set => onValueChanged.Invoke(field = value); }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        private Action<T0> _listeners;

        public void AddListener(Action<T0> call) => _listeners += call;
        public void Invoke(T0 arg0) => _listeners?.Invoke(arg0);
    }

    public class UnityEvent : UnityEvent<object>
    {
        public void AddListener(Action call) => AddListener(_ => call());
        public void Invoke() => Invoke(null);
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
}

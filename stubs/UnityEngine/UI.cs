// Stand-in for Unity's UI controls (UnityEngine.UI) and events: plain data holders that the
// player reads and sets for a person. Not Unity's code; written from the scripts' calls.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        private List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            listeners.Remove(call);
        }

        public void Invoke()
        {
            foreach (UnityAction call in listeners.ToArray())
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Toggle : Component
    {
        public bool isOn;
    }
}

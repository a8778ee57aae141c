// Stand-in for Unity's UI (UnityEngine.UI) and events (UnityEngine.Events): only the members that
// CameraScript.cs and the example host call.
using System.Collections.Generic;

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

        public void Invoke()
        {
            foreach (UnityAction call in listeners)
            {
                call();
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }

    public class Slider : MonoBehaviour
    {
        private float min;
        private float max = 1;
        private float current;

        public float minValue
        {
            get { return min; }
            set { min = value; this.value = current; }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; this.value = current; }
        }

        public float value
        {
            get { return current; }
            // Setting value here fires no change event, unlike Unity's Slider, whose value setter
            // invokes onValueChanged.
            set { current = value < min ? min : value > max ? max : value; }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}

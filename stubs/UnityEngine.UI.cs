// Stands in for Unity's UI (UnityEngine.UI): a toggle and a slider that raise onValueChanged when
// set to a new value, from code as from a click, a text and an image. It is not Unity.
using System;

namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        private bool on;

        public event Action<bool> onValueChanged;

        public bool isOn
        {
            get { return on; }
            set
            {
                if (on != value)
                {
                    on = value;
                    onValueChanged?.Invoke(value);
                }
            }
        }
    }

    public class Slider : Component
    {
        private float current;

        public event Action<float> onValueChanged;

        public float value
        {
            get { return current; }
            set
            {
                if (current != value)
                {
                    current = value;
                    onValueChanged?.Invoke(value);
                }
            }
        }
    }

    public class Text : Component
    {
        public string text;
        public Color color;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

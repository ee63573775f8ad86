// Stand-in for the Unity engine, which is not on these machines: only the members that the
// TORBENIA.Util helpers and their callers use, behaving as they do in Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        /// <summary>
        /// The largest int not above f.
        /// </summary>
        public static int FloorToInt(float f)
        {
            return (int)Math.Floor(f);
        }
    }

    public static class Application
    {
        /// <summary>
        /// As in the editor: the Assets folder under the working directory.
        /// </summary>
        public static string dataPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets"); }
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        private readonly List<Action<T0>> listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Action<T0> listener in listeners)
            {
                listener(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Toggle
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        public ToggleEvent onValueChanged = new ToggleEvent();
        private bool isOnValue;

        /// <summary>
        /// Setting a different value stores it, then calls onValueChanged with it.
        /// </summary>
        public bool isOn
        {
            get { return isOnValue; }
            set
            {
                if (isOnValue == value)
                {
                    return;
                }
                isOnValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class Slider
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        public SliderEvent onValueChanged = new SliderEvent();
        private float sliderValue;

        /// <summary>
        /// Setting a different value stores it, then calls onValueChanged with it.
        /// </summary>
        public float value
        {
            get { return sliderValue; }
            set
            {
                if (sliderValue == value)
                {
                    return;
                }
                sliderValue = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

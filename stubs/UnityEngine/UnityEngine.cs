// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that
// CameraScript.cs and the example host call, doing their plain work with no rendering.
using System;
using System.Collections.Generic;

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

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public class GameObject
    {
        private static List<GameObject> scene = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public string name;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        // The host starts an empty scene with this; Unity does it by loading a scene.
        public static void NewScene()
        {
            scene = new List<GameObject>();
        }

        public static GameObject Find(string name)
        {
            return scene.Find(gameObject => gameObject.name == name);
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Input
    {
        private static string keyDown;

        // The host says what is pressed in the coming frame.
        public static void SetFrame(string key)
        {
            keyDown = key;
        }

        public static bool GetKeyDown(string name)
        {
            // Any name other than this frame's key gives false here, while Unity throws an
            // ArgumentException for a key name it does not know.
            return name == keyDown;
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static float Range(float min, float max)
        {
            // NextDouble is below 1, so max is never returned here, while Unity's float Range can
            // return max.
            return min + (max - min) * (float)generator.NextDouble();
        }
    }

    public static class Mathf
    {
        public static float Max(float a, float b)
        {
            return a > b ? a : b;
        }
    }

    public static class Application
    {
        /// <summary>
        /// A plain field with no effect here; in Unity, setting it changes the frame rate.
        /// </summary>
        public static int targetFrameRate;
    }
}

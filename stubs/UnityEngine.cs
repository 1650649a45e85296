// Stand-in for the Unity engine: only what src/ and the example call. Objects start switched off;
// switching one on runs OnEnable on its components, and SendMessage calls a method by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class GameObject
{
    private readonly List<Component> components = new List<Component>();

    /// <summary>
    /// Starts false in this stub, unlike Unity, where a new GameObject is active.
    /// </summary>
    public bool activeSelf { get; private set; }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        bool enabling = value && !activeSelf;
        activeSelf = value;
        if (enabling)
        {
            SendMessage("OnEnable");
        }
    }

    /// <summary>
    /// Names that no component has are skipped silently here; Unity by default logs an error when
    /// there is no receiver.
    /// </summary>
    public void SendMessage(string methodName)
    {
        foreach (Component component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}

public static class Application
{
    public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class HeaderAttribute(string header) : Attribute
{
}

public class SerializeField : Attribute
{
}

// Stand-in for Unity's engine, not the engine: only the members that this project calls, with the
// script life cycle (Awake, OnEnable, coroutines) on a simulated clock. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3();
    /// <summary>
    /// Coordinates print as plain floats, such as (0, 0, 10), unlike Unity, which prints them with
    /// fixed decimals.
    /// </summary>
    public override string ToString() => $"({x}, {y}, {z})";
}

/// <summary>
/// identity here is all zeros, unlike Unity, where it is (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity => new Quaternion(); }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

public class HideInInspector : Attribute { }

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original) => Instantiate(original, original.transform.localPosition, Quaternion.identity);

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var clone = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = false };
        clone.transform.localPosition = position;
        foreach (var component in original.components)
            clone.Attach(component.Copy());
        clone.SetActive(original.activeSelf);
        return clone;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component Copy() => (Component)MemberwiseClone();
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Transform parent { get; private set; }
    /// <summary>
    /// Only records the parent, unlike Unity, which also lists the child under the parent and by
    /// default keeps its world position.
    /// </summary>
    public void SetParent(Transform parent) => this.parent = parent;
}

public class MonoBehaviour : Component
{
    internal bool awake;

    // Runs to the first yield; Time.Advance resumes it.
    public void StartCoroutine(IEnumerator routine) => Time.Resume(this, routine);
    public void StopAllCoroutines() => Time.Stop(this);

    // Awake once, then OnEnable on every activation, found by name.
    internal void Enable()
    {
        if (!awake)
            Send("Awake");
        awake = true;
        Send("OnEnable");
    }

    void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public Transform transform { get; }
    public bool activeSelf { get; internal set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
    }

    public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        if (activeSelf == value)
            return;
        activeSelf = value;
        // Deactivation sends no OnDisable, unlike Unity; it only drops the routines of objects no
        // longer active in the hierarchy.
        if (activeInHierarchy)
            components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Enable());
        else
            Time.Stop();
    }

    internal Component Attach(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        if (component is MonoBehaviour behaviour)
        {
            behaviour.awake = false;
            if (activeInHierarchy)
                behaviour.Enable();
        }
        return component;
    }
}

public class WaitForSeconds
{
    internal readonly float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Time
{
    static readonly List<(float due, MonoBehaviour owner, IEnumerator routine)> waiting = new();
    public static float time { get; private set; }

    // Stand-in only: runs the clock on, resuming due routines in time order.
    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (waiting.Count > 0)
        {
            var next = waiting.MinBy(w => w.due);
            if (next.due > end)
                break;
            waiting.Remove(next);
            time = next.due;
            Resume(next.owner, next.routine);
        }
        time = end;
    }

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), owner, routine));
    }

    // Drops the owner's routines and those of objects no longer active in the hierarchy.
    internal static void Stop(MonoBehaviour owner = null) => waiting.RemoveAll(w => w.owner == owner || !w.owner.gameObject.activeInHierarchy);
}

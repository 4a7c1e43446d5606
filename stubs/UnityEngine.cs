// A stand-in for Unity, not the engine: the members this project calls and a player loop.
using System.Collections;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

/// <summary>
/// Unlike Unity's Vector3, this stub has no z component.
/// </summary>
public struct Vector3(float x, float y)
{
    public float x = x, y = y;
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;

    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);

    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y);

    public static float Distance(Vector2 a, Vector2 b) => float.Hypot(b.x - a.x, b.y - a.y);

    public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
    {
        float part = maxDistanceDelta / Distance(current, target);
        return part < 1 ? new Vector2(current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part) : target;
    }
}

public class Transform
{
    public Vector3 position;
    public Vector3 localScale = new(1, 1);
}

public static class Time
{
    public static float time, deltaTime;
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public class GameObject
{
    public string tag = "Untagged";
    public Transform transform = new();
    internal readonly List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.Send("Awake");
        return component;
    }

    /// <summary>
    /// An undefined method is silently skipped here, whereas Unity's SendMessage logs an error when
    /// no component receives it.
    /// </summary>
    public void SendMessage(string methodName, object value) => components.ToList().ForEach(component => component.Send(methodName, value));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public bool CompareTag(string tag) => gameObject.tag == tag;

    internal void Send(string methodName, params object[] args) => GetType().GetMethod(methodName, Instance | Public | NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    public MonoBehaviour() => Engine.behaviours.Add(this);

    public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
}

public class Collider2D : Component
{
}

public static class Engine
{
    internal static readonly List<MonoBehaviour> behaviours = new();
    static int started;
    static readonly List<(IEnumerator routine, float resumeAt)> waiting = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        List<MonoBehaviour> starting = behaviours.Skip(started).ToList();
        started = behaviours.Count;
        starting.ForEach(behaviour => behaviour.Send("Start"));
        behaviours.Take(started).ToList().ForEach(behaviour => behaviour.Send("Update"));
        var due = waiting.FindAll(wait => wait.resumeAt <= Time.time);
        waiting.RemoveAll(due.Contains);
        due.ForEach(wait => Run(wait.routine));
    }

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Only WaitForSeconds yields work here; yielding null, which Unity treats as a
            // one-frame wait, throws InvalidCastException.
            waiting.Add((routine, Time.time + ((WaitForSeconds)routine.Current).seconds));
        }
    }
}

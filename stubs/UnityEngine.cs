// Stand-in for the Unity engine: only the members this project calls.
using System.Reflection;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal static void Call(Component target, string method) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
}

public class MonoBehaviour : Component
{
    CancellationTokenSource invokes = new();

    /// <summary>
    /// Runs the method on a thread-pool thread, unlike Unity, which calls it on the main thread.
    /// </summary>
    public void Invoke(string method, float seconds) =>
        Task.Delay((int)(seconds * 1000)).ContinueWith(_ => Call(this, method), invokes.Token);

    public void CancelInvoke()
    {
        invokes.Cancel();
        invokes = new();
    }
}

public class Transform : Component
{
    readonly List<Transform> children = new();
    public void SetParent(Transform parent) => parent.children.Add(this);
    public Transform GetChild(int index) => children[index];
}

public class GameObject
{
    readonly List<Component> components = new();
    public readonly string name;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Calls the method on every component and silently skips those that lack it. Unity's default
    /// option logs an error when nothing receives the message.
    /// </summary>
    public void SendMessage(string method) => components.ForEach(c => Component.Call(c, method));

    public void SetActive(bool value)
    {
        if (activeSelf == value) return;
        activeSelf = value;
        Console.WriteLine($"{name}: {(value ? "shown" : "hidden")}");
        SendMessage(value ? "OnEnable" : "OnDisable");
    }
}

public static class PlayerPrefs
{
    const string Folder = "PlayerPrefs/";
    public static string GetString(string key) => File.Exists(Folder + key) ? File.ReadAllText(Folder + key) : "";

    public static void SetString(string key, string value)
    {
        Directory.CreateDirectory(Folder);
        File.WriteAllText(Folder + key, value);
    }
}

public static class Application
{
    public static int loadedLevel;

    public static void LoadLevel(int index)
    {
        loadedLevel = index;
        Console.WriteLine($"scene {index} is loaded");
    }
}

using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene, empty PlayerPrefs and time 0, as Unity's statics are
/// shared, and leaves none of it behind.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected SceneTest() { Host.Reset(); }

    public void Dispose() { Host.Reset(); }

    /// <summary>A new scene object, under parent when one is given.</summary>
    protected static GameObject Obj(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>A new scene object holding one component of type T.</summary>
    protected static T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    protected static void Click(Component button) { UICamera.Click(button.gameObject); }
}

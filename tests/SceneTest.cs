/*
 * Gives screen tests the built example scene, plus helpers that find live components, open prefabs
 * from Resources and look for scene objects by name.
 */
using UnityEngine;

/// <summary>A test that starts from the example's scene, brought to life.</summary>
public abstract class SceneTest : GameTest
{
    protected SceneTest()
    {
        ExampleScene.Build();
    }

    protected static T Live<T>() where T : Component
    {
        return (T)UnityHost.Find(typeof(T));
    }

    protected static T Open<T>(string path) where T : Component
    {
        // Instantiates the loaded prefab, then returns whichever live T the host finds.
        Object.Instantiate(Resources.Load(path));
        return Live<T>();
    }

    protected static bool Opened(string name)
    {
        return UnityHost.scene.Exists(gameObject => gameObject.name == name);
    }

    protected static HeaderMenuListener Header
    {
        get { return Live<HeaderMenuListener>(); }
    }
}

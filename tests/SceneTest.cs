using UnityEngine;
using Xunit;

// PlayerPrefs and the scene are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh install, with no scene loaded.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Quit();
        PlayerPrefs.DeleteAll();
        Input.acceleration = new Vector3(0, 0, 0);
    }

    protected static T Get<T>(string name) where T : class
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    /// <summary>Loads a scene and plays its first frame.</summary>
    protected static void Load(System.Action scene)
    {
        Engine.Load(scene);
        Engine.Play();
    }
}

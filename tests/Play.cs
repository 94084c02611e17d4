using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine and GameManager are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game on the host's scenes and prefabs and plays it as the host does.</summary>
static class Play
{
    // The scripts' statics as they were before the first test.
    static readonly (FieldInfo, object)[] initial = typeof(GameManager).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly).Select(field => (field, field.GetValue(null))).ToArray();

    /// <summary>A fresh engine, fresh statics and data folder; Main, then the scene asked for.</summary>
    public static void Start(string scene, int seed = 1)
    {
        Engine.Reset();
        foreach ((FieldInfo field, object value) in initial)
            field.SetValue(null, value);
        Application.persistentDataPath = Directory.CreateTempSubdirectory("game").FullName;
        UnityEngine.Random.InitState(seed);
        Scenes.Register();
        Load("Main");
        if (scene != "Main")
            Load(scene);
    }

    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    public static void Frames(int count, Action input = null)
    {
        for (int i = 0; i < count; i++)
        {
            input?.Invoke();
            Engine.Frame();
        }
    }

    /// <summary>A key press: the frame it is released in, a pause as a player's, and any scene load.</summary>
    public static void Press(string button)
    {
        Frames(1, () => Input.Release(button));
        Frames(5);
        while (Engine.pendingLoad != null)
            Engine.Frame();
    }

    /// <summary>The scene object of that name, active or not.</summary>
    public static GameObject Find(string name)
    {
        return Engine.objects.First(go => go.name == name);
    }

    public static GameObject Spawn(string prefab, float x, float y)
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefab, typeof(GameObject)));
        go.transform.position = new Vector3(x, y, 0);
        return go;
    }

    public static string DataFile { get { return Application.persistentDataPath + "/playerInfo.dat"; } }
}

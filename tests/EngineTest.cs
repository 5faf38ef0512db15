using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new run of the stand-in engine, whose state is shared.
public abstract class EngineTest
{
    protected EngineTest()
    {
        Engine.Reset();
    }

    protected static T Add<T>(float x = 0, float y = 0, float z = 0) where T : Component
    {
        var o = new GameObject(typeof(T).Name);
        o.transform.position = new Vector3(x, y, z);
        return o.AddComponent<T>();
    }

    protected static string[] Drawn(string kind)
    {
        return GUI.drawn.Where(d => d.kind == kind).Select(d => d.text).ToArray();
    }

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True(Vector3.Distance(expected, actual) < 0.001f, expected + " != " + actual);
    }
}

using System.Linq;
using UnityEngine;
using Xunit;

public class PhysicsTests : EngineTest
{
    static GameObject Trigger(float x, string tag = "Untagged")
    {
        var o = new GameObject("trigger") { tag = tag };
        o.transform.position = new Vector3(x, 0, 0);
        o.AddComponent<Collider>().isTrigger = true;
        return o;
    }

    static GameObject Body(string tag = "Untagged")
    {
        var o = new GameObject(tag) { tag = tag };
        o.transform.position = new Vector3(0, 50, 0);
        o.AddComponent<Rigidbody>();
        o.AddComponent<Collider>();
        return o;
    }

    static void Ground()
    {
        new GameObject("ground").AddComponent<Collider>().size = new Vector3(100, 1, 100);
        Engine.scene.Last().transform.position = new Vector3(0, -0.5f, 0);
    }

    static WheelCollider Wheel(float x, float y)
    {
        var wheel = Add<WheelCollider>(x, y, 0);
        wheel.suspensionDistance = 1;
        return wheel;
    }

    static int Copies(string name)
    {
        return Engine.scene.Count(o => o.name == name) - 1;
    }

    [Fact]
    public void BusCountsTheCoinsItDrivesThrough()
    {
        var bus = Body("Player");
        bus.AddComponent<Score>();
        bus.AddComponent<BusStopCounter>();
        bus.AddComponent<DriverExperience>();
        foreach (var coin in new[] { Trigger(5, "Coin"), Trigger(10, "Coin"), Trigger(15) })
        {
            bus.transform.position = coin.transform.position;
            Engine.Frame(0.1f);
            Assert.Equal(coin.tag != "Coin", coin);
        }
        Assert.Equal(new[] { ("BusFares: 90", 50f), ("BusStopsFound: 2", 10f), ("DriverXP: 150", 30f) }, GUI.drawn.Select(d => (d.text, d.rect.y)));
    }

    [Fact]
    public void CoinPickupLeavesAnEffectForThreeSeconds()
    {
        var effect = new GameObject("effect");
        var coin = Trigger(5).AddComponent<CoinPickup>();
        coin.coinEffect = effect.transform;
        Body().transform.position = coin.transform.position;
        Engine.Frame(0.5f);
        Assert.True(coin);
        Body("Player").transform.position = coin.transform.position;
        Engine.Frame(0.5f);
        Assert.False(coin);
        var copy = Engine.scene.Single(o => o.name == "effect" && o != effect);
        Assert.Equal(coin.transform.position, copy.transform.position);
        Engine.Frame(2.5f);
        Assert.True(copy);
        Engine.Frame(0.5f);
        Assert.False(copy);
    }

    [Fact]
    public void LevelTriggersLoadLevel3()
    {
        foreach (var script in new[] { typeof(leveltrigger), typeof(leveltrigger1) })
        {
            Engine.Reset();
            Trigger(5).AddComponent(script);
            Engine.Frame(0.1f);
            Assert.Equal(-1, Application.loadedLevel);
            Body().transform.position = new Vector3(5, 0, 0);
            Engine.Frame(0.1f);
            Assert.Equal(3, Application.loadedLevel);
        }
    }

    [Fact]
    public void ShowGUIShowsTextWhileInsideAndLoadsLevel3OnExit()
    {
        Trigger(5).AddComponent<SHOWGUI>();
        var body = Body();
        body.transform.position = new Vector3(5, 0, 0);
        Engine.Frame(0.1f);
        Assert.Equal(("TEXT", 10f, 50f), GUI.drawn.Select(d => (d.text, d.rect.x, d.rect.y)).Single());
        Assert.Equal(-1, Application.loadedLevel);
        body.transform.position = Vector3.zero;
        Engine.Frame(0.1f);
        Assert.Empty(GUI.drawn);
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void SoundTriggerAddsASoundOnEachEntry()
    {
        var sound = new GameObject("sound");
        Trigger(5).AddComponent<soundtrigger>().SoundFile = sound;
        var body = Body();
        foreach (var x in new[] { 5, 0, 5 })
        {
            body.transform.position = new Vector3(x, 0, 0);
            Engine.Frame(0.1f);
        }
        Assert.Equal(2, Copies("sound"));
        Assert.Equal(new Vector3(5, 0, 0), Engine.scene.Last().transform.position);
    }

    [Fact]
    public void AntirollBarPushesTheWheelsApart()
    {
        Ground();
        var bar = Add<Antiroll_Bar>(0, 1, 0);
        var body = bar.gameObject.AddComponent<Rigidbody>();
        bar.WheelL = Wheel(-1, 1);
        bar.WheelR = Wheel(1, 1.3f);
        Engine.Frame(0.1f);
        Assert.Equal(2, body.forces.Count);
        AssertNear(new Vector3(0, 1500, 0), body.forces[0].force);
        Assert.Equal(bar.WheelL.transform.position, body.forces[0].position);
        AssertNear(new Vector3(0, -1500, 0), body.forces[1].force);
        bar.WheelR.transform.position = new Vector3(1, 10, 0);
        Engine.Frame(0.1f);
        AssertNear(new Vector3(0, 2500, 0), body.forces.Single().force);
    }

    [Fact]
    public void WheelAlignFollowsTheColliderAndLeavesSlips()
    {
        Ground();
        var wheel = Wheel(0, 1);
        wheel.steerAngle = 30;
        wheel.rpm = 10;
        wheel.sidewaysSlip = 2;
        var align = Add<WheelAlignScript>();
        align.CorrespondingCollider = wheel;
        align.SlipPrefab = new GameObject("slip");
        Engine.Frame(0.5f);
        AssertNear(new Vector3(0, 0.5f, 0), align.transform.position);
        AssertNear(new Vector3(0, 30, 0), align.transform.eulerAngles);
        Assert.Equal(1, Copies("slip"));
        Assert.Equal(Vector3.zero, Engine.scene.Last().transform.position);
        wheel.sidewaysSlip = 1.5f;
        Engine.Frame(0.5f);
        AssertNear(new Vector3(30, 30, 0), align.transform.eulerAngles);
        Assert.Equal(1, Copies("slip"));
        wheel.transform.position = new Vector3(0, 10, 0);
        Engine.Frame(0.5f);
        AssertNear(new Vector3(0, 9, 0), align.transform.position);
    }

    [Fact]
    public void WayPointDrawsItsCubeAndTheLineToTheNext()
    {
        var next = Add<WayPoint>(10, 0, 0);
        Add<WayPoint>().next = next;
        Engine.Frame(0.1f);
        Assert.Equal(new[] { "Cube", "Cube", "Line" }, Gizmos.drawn.Select(d => d.kind));
        Assert.Equal(new Vector3(5, 5, 5), Gizmos.drawn[1].b);
        Assert.Equal((Color.green, Vector3.zero, next.transform.position), (Gizmos.drawn[2].color, Gizmos.drawn[2].a, Gizmos.drawn[2].b));
    }
}

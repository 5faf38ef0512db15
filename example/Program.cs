// Plays the host's part for one small scene of the game on the stand-in engine: builds the scene
// in code, as the editor would from a scene file, then plays a frame of 0.1 s for each line of
// standard input and prints what the frame showed and what the scripts asked for.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    static GameObject Make(string name, float x, float y, float z, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        return o;
    }

    static WheelCollider Wheel(GameObject bus, string name, float x)
    {
        var wheel = Make(name + " collider", x, 0.9f, 0).AddComponent<WheelCollider>();
        wheel.transform.parent = bus.transform;
        wheel.suspensionDistance = 0.5f;
        Make(name, x, 0.9f, 0).AddComponent<WheelAlignScript>().CorrespondingCollider = wheel;
        return wheel;
    }

    public static void Main()
    {
        Make("ground", 0, -0.5f, 0).AddComponent<Collider>().size = new Vector3(200, 1, 200);
        var bus = Make("bus", 0, 1.5f, 0, "Player");
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<Collider>().size = new Vector3(1.5f, 1, 4);
        var bar = bus.AddComponent<Antiroll_Bar>();
        bar.WheelL = Wheel(bus, "left wheel", -1);
        bar.WheelR = Wheel(bus, "right wheel", 1);
        bus.AddComponent<Score>();
        bus.AddComponent<BusStopCounter>();
        bus.AddComponent<DriverExperience>();
        var coin = Make("coin", 0, 1.5f, 0, "Coin");
        coin.AddComponent<Collider>().isTrigger = true;
        coin.AddComponent<CoinPickup>().coinEffect = Make("coin effect", 0, -50, 0).transform;
        var cameras = new[] { 1, 2, 3 }.Select(n => Make("camera " + n, n * 10, 20, -30).AddComponent<Camera>()).ToArray();
        cameras[0].gameObject.AddComponent<SmoothFollow>().target = bus.transform;
        var switcher = cameras[0].gameObject.AddComponent<cameraSwitch>();
        switcher.camera1 = cameras[0].gameObject;
        switcher.camera2 = cameras[1].gameObject;
        switcher.camera3 = cameras[2].gameObject;
        var ui = Make("ui", 0, 0, 0);
        ui.AddComponent<PauseMenu>();
        ui.AddComponent<Timer>().Endtime = 60;
        ui.AddComponent<timer1>().myTimer = 60;
        ui.AddComponent<Timeleft>();
        ui.AddComponent<GUIBUTON>();
        ui.AddComponent<SimpleLevelSelect>();
        ui.AddComponent<WeaponIndex>();
        var motor = Make("player", 0, 1, -5).AddComponent<FPSInputController>().gameObject.GetComponent<CharacterMotor>();
        // A waypoint's fields are read when it wakes, so the start is a configured copy.
        var first = Make("waypoint 1", 0, 0, 20).AddComponent<WayPoint>();
        first.isStart = true;
        first.next = Make("waypoint 2", 0, 0, 40).AddComponent<WayPoint>();
        UnityEngine.Object.Instantiate(first, first.transform.position, Quaternion.identity);
        UnityEngine.Object.Destroy(first.gameObject);

        string line;
        for (var frame = 1; (line = Console.ReadLine()) != null; frame++)
        {
            Input.buttons.Clear();
            Input.axes.Clear();
            foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                var pair = word.Split('=');
                if (pair.Length == 1)
                {
                    (word == "Jump" ? Input.buttons : Input.keys).Add(word);
                    continue;
                }
                var xy = pair[1].Split(',').Select(float.Parse).ToArray();
                if (pair[0] == "click")
                    Input.click = (xy[0], xy[1]);
                else
                    Input.axes[pair[0]] = xy[0];
            }
            Engine.Frame(0.1f);
            Console.WriteLine($"frame {frame}, time {Time.time:0.0}");
            foreach (var d in GUI.drawn)
                Console.WriteLine($"  {d.kind} at ({d.rect.x}, {d.rect.y}): {d.text}");
            var view = cameras.First(c => c.enabled).transform;
            Console.WriteLine($"  {view.gameObject.name} at {view.position}");
            Console.WriteLine($"  player motor: move {motor.inputMoveDirection}, jump {motor.inputJump}");
            if (Application.loadedLevel >= 0)
                Console.WriteLine($"  level loaded: {Application.loadedLevel}");
            foreach (var url in Application.urls)
                Console.WriteLine($"  URL opened: {url}");
            if (Application.quit)
                Console.WriteLine("  quit asked");
        }
    }
}

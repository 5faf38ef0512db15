// Stand-in for Unity's engine (UnityEngine), not Unity itself: the host's part. Engine keeps the
// scene, sends the scripts Unity's messages frame by frame, and keeps what they drew and asked
// for, so the tests and the example can read it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        internal static List<(Object obj, float time)> destroys = new List<(Object, float)>();
        internal static List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // Sends a message by name, with its argument where the method takes one.
        internal static void Send(Component c, string message, object arg)
        {
            if (!(c is MonoBehaviour))
                return;
            var method = c.GetType().GetMethods().FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
            if (method != null)
                method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { arg });
        }

        internal static void SendAll(GameObject o, string message, object arg)
        {
            foreach (var c in o.components.ToList())
                Send(c, message, arg);
        }

        static void Broadcast(string message)
        {
            foreach (var o in scene.ToList())
                SendAll(o, message, null);
        }

        // What a frame showed and asked for stays readable until the next one starts.
        static void ClearRecords()
        {
            GUI.drawn.Clear();
            Gizmos.drawn.Clear();
            Application.loadedLevel = -1;
            Application.urls.Clear();
            Application.quit = false;
        }

        // Plays one frame of the given seconds.
        public static void Frame(float seconds)
        {
            ClearRecords();
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var s in scene.ToList().SelectMany(o => o.components).OfType<MonoBehaviour>())
                if (started.Add(s))
                    Send(s, "Start", null);
            if (Time.timeScale > 0)
            {
                foreach (var body in scene.SelectMany(o => o.components).OfType<Rigidbody>())
                    body.forces.Clear();
                Broadcast("FixedUpdate");
                Physics.Step();
            }
            Broadcast("Update");
            foreach (var i in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(i);
                if (i.target)
                    Send(i.target, i.method, null);
            }
            Broadcast("LateUpdate");
            Broadcast("OnGUI");
            Broadcast("OnDrawGizmos");
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(d);
                Remove(d.obj);
            }
            Input.keys.Clear();
            Input.click = null;
        }

        // A GameObject goes with its children; a component leaves its object.
        static void Remove(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component c)
                c.gameObject.components.Remove(c);
            if (!(obj is GameObject o) || !scene.Remove(o))
                return;
            foreach (var c2 in o.components)
                c2.destroyed = true;
            o.transform.destroyed = true;
            foreach (var child in scene.Where(g => g.transform.parent == o.transform).ToList())
                Remove(child);
        }

        // Empties the scene and sets the clock, input, screen and records back, for a new run.
        public static void Reset()
        {
            scene.Clear();
            destroys.Clear();
            invokes.Clear();
            started.Clear();
            Physics.touching.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.keys.Clear();
            Input.buttons.Clear();
            Input.axes.Clear();
            Input.click = null;
            Screen.width = 1280;
            Screen.height = 720;
            Screen.showCursor = true;
            GUI.skin = null;
            ClearRecords();
        }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    // The host sets the input for the next frame; key presses and the click end with it.
    public static class Input
    {
        public static HashSet<string> keys = new HashSet<string>(), buttons = new HashSet<string>();
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static (float x, float y)? click;

        public static float GetAxis(string axisName)
        {
            return axes.GetValueOrDefault(axisName);
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        public static bool GetKeyDown(string name)
        {
            return keys.Contains(name);
        }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static bool showCursor = true;
    }

    // What the scripts asked for in the last frame.
    public static class Application
    {
        public static int loadedLevel = -1;
        public static List<string> urls = new List<string>();
        public static bool quit;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
        }

        public static void OpenURL(string url)
        {
            urls.Add(url);
        }

        public static void Quit()
        {
            quit = true;
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message, Object context = null)
        {
            Console.WriteLine(message);
        }
    }

    // Keeps each label, button and box of the last frame, at its place on screen.
    public static class GUI
    {
        public static List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
        static Stack<(float x, float y)> groups = new Stack<(float, float)>();
        static GUISkin chosen, standard = new GUISkin();

        public static GUISkin skin
        {
            get { return chosen ?? standard; }
            set { chosen = value; }
        }

        static Rect Draw(string kind, Rect rect, string text)
        {
            if (groups.Count > 0)
            {
                rect.x += groups.Peek().x;
                rect.y += groups.Peek().y;
            }
            drawn.Add((kind, rect, text));
            return rect;
        }

        public static void Label(Rect position, string text, GUIStyle style = null)
        {
            Draw("Label", position, text);
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, text);
        }

        // True when the frame's click lies in the button.
        public static bool Button(Rect position, string text)
        {
            var r = Draw("Button", position, text);
            return Input.click is var (x, y) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
        }

        public static void BeginGroup(Rect position)
        {
            var (x, y) = groups.Count > 0 ? groups.Peek() : (0, 0);
            groups.Push((x + position.x, y + position.y));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }
    }

    public class GUISkin
    {
        public GUIStyle box = new GUIStyle(), button = new GUIStyle();
    }

    public class GUIStyle
    {
        public Font font;
    }

    public class Font
    {
    }

    public class Texture2D
    {
    }
}

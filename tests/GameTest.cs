using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh engine, its own PlayerPrefs file and the scripts' statics as the
/// program first loaded them. Helpers build objects as a scene holds them and give input as a player.
/// </summary>
public abstract class GameTest : IDisposable
{
    static readonly List<(FieldInfo field, object value)> statics = typeof(AnaMenu).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "bus-prefs-" + Guid.NewGuid() + ".txt");

    protected GameTest()
    {
        foreach (var (field, value) in statics) field.SetValue(null, value);
        UnityEngine.Random.seed = 1;
        Engine.Reset(prefsFile);
    }

    public void Dispose() => File.Delete(prefsFile);

    protected static GameObject Go(string name, GameObject parent = null, Vector3 position = default)
    {
        var g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        g.transform.position = position;
        return g;
    }

    /// <summary>An asset to copy with Instantiate: not in the scene.</summary>
    protected static GameObject Prefab(string name) => Engine.Prefab(name, null);

    protected static GameObject[] Prefabs(object script, params string[] fields) =>
        fields.Select(f => { var p = Prefab(f); script.GetType().GetField(f).SetValue(script, p); return p; }).ToArray();

    /// <summary>The names of the copies placed under a spawner.</summary>
    protected static string[] Spawned(Component spawner) =>
        Enumerable.Range(0, spawner.transform.childCount).Select(i => spawner.transform.GetChild(i).name).ToArray();

    protected static bool Gone(Component c) => !Engine.SceneObjects.Contains(c.gameObject);

    protected static T Add<T>(GameObject g) where T : Component, new() => g.AddComponent<T>();

    /// <summary>A GUI element at a viewport point, 100x100 pixels centred on it.</summary>
    protected static T Gui<T>(string name, float x, float y) where T : GUIElement, new() => Scenes.Gui<T>(name, x, y, 100, 100);

    readonly Dictionary<string, object> parts = new Dictionary<string, object>();

    /// <summary>One shared object per name, as a scene holds it: a GUI element, texture, clip, material or light.</summary>
    protected T Part<T>(string name) where T : class => (T)Part(typeof(T), name);

    object Part(Type type, string name)
    {
        if (parts.TryGetValue(name, out object o)) return o;
        return parts[name] = type == typeof(Texture2D) ? new Texture2D { name = name }
            : type == typeof(AudioClip) ? new AudioClip { name = name }
            : type == typeof(Material) ? new Material { name = name }
            : type == typeof(GameObject) ? Go(name)
            : Go(name).AddComponent(type);
    }

    /// <summary>Sets every unset field of a script that holds a GUI element, texture, clip, material or light to the part of that name.</summary>
    protected T Fill<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            if (f.GetValue(script) == null && (typeof(Behaviour).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(Texture2D) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Material)))
                f.SetValue(script, Part(f.FieldType, f.Name));
        return script;
    }

    /// <summary>A clickable button: a GUI texture at a viewport point carrying the script with its id.</summary>
    protected T Button<T>(string id, float x, float y, Action<T> wire = null) where T : MonoBehaviour, new()
    {
        GUIElement e = parts.TryGetValue(id, out object part) && part is GUIElement g ? g : (GUIElement)(parts[id] = Gui<GUITexture>(id, x, y));
        e.transform.position = new Vector3(x, y, 0);
        e.pixelInset = new Rect(-50, -50, 100, 100);
        var s = Fill(e.gameObject.AddComponent<T>());
        s.GetType().GetField(s is AnaMenu ? "NesneAdi" : "NesneKimligi")?.SetValue(s, id);
        wire?.Invoke(s);
        return s;
    }

    protected static void ClickNamed(string name) => Click(GameObject.Find(name).GetComponent<GUIElement>());

    protected static Vector2 Centre(GUIElement e) =>
        new Vector2(e.transform.position.x * Screen.width, e.transform.position.y * Screen.height);

    /// <summary>A mouse click at a screen point, for one frame.</summary>
    protected static void Click(Vector2 point)
    {
        Input.SetMouse(point, true);
        Engine.Step();
    }

    protected static void Click(GUIElement e) => Click(Centre(e));

    /// <summary>The screen point where the camera sees a world point.</summary>
    protected static Vector2 ScreenPoint(Camera cam, Vector3 world)
    {
        Vector3 local = Quaternion.Inverse(cam.transform.rotation) * (world - cam.transform.position);
        float tan = (float)Math.Tan(cam.fieldOfView * Math.PI / 360), aspect = (float)Screen.width / Screen.height;
        return new Vector2((local.x / local.z / (tan * aspect) + 1) / 2 * Screen.width, (local.y / local.z / tan + 1) / 2 * Screen.height);
    }

    /// <summary>A click on a 3D button's collider as the camera shows it.</summary>
    protected static void Click(Camera cam, Collider c) => Click(ScreenPoint(cam, c.transform.TransformPoint(c.center)));

    protected static void Touch(params Touch[] touches)
    {
        Input.SetTouches(touches);
        Engine.Step();
    }

    /// <summary>A tap that ends on a GUI element.</summary>
    protected static void Tap(GUIElement e) => Touch(new Touch(Centre(e), TouchPhase.Ended));
}

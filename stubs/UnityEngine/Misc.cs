// Stand-in for the Unity engine (not rebuilt): time, input, camera, saved preferences, scene
// loading, resources, and the rendering, animation and sound components, which only hold their
// values (nothing is drawn or heard).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = Engine.FrameTime;
        public static float timeScale = 1f;
        public static float time;
    }

    public struct Touch
    {
        public Vector2 position;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        /// <summary>Keyboard axes: there is no keyboard, so 0.</summary>
        public static float GetAxis(string axisName) => 0f;
    }

    public static class Screen
    {
        /// <summary>
        /// The size is fixed at 1280 by 720 here, unlike Unity, where it follows the real window.
        /// </summary>
        public const int width = 1280, height = 720;
    }

    /// <summary>An orthographic camera over the fixed screen size.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 2.5f;
        public Vector3 ScreenToViewportPoint(Vector3 p) => new Vector3(p.x / Screen.width, p.y / Screen.height, p.z);
        /// <summary>
        /// The result keeps p.z as its z and ignores camera rotation, whereas Unity treats z as a
        /// distance in front of the camera.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float aspect = (float)Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width - 0.5f) * 2f * orthographicSize * aspect,
                c.y + (p.y / Screen.height - 0.5f) * 2f * orthographicSize, p.z);
        }
    }

    public static class Application
    {
        /// <summary>The save folder: GAME_SAVE_DIR, else a folder under the user's home.</summary>
        public static string persistentDataPath =>
            Environment.GetEnvironmentVariable("GAME_SAVE_DIR") is string dir && dir.Length > 0 ? dir
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".pirate-save");
        public static void OpenURL(string url) => Engine.Print("open: " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log: " + message);
    }

    /// <summary>Integer preferences kept in a file in the save folder.</summary>
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, int> values = new Dictionary<string, int>();
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        static Dictionary<string, int> Values()
        {
            if (loadedFrom != FilePath)
            {
                loadedFrom = FilePath;
                values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, int>>(File.ReadAllText(FilePath)) : new Dictionary<string, int>();
            }
            return values;
        }
        static void Write()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
        }
        public static int GetInt(string key) => Values().TryGetValue(key, out int v) ? v : 0;
        /// <summary>
        /// The file is rewritten on every SetInt and DeleteAll, unlike Unity, which writes
        /// preferences to disk only on Save or when the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { Values()[key] = value; Write(); }
        public static void DeleteAll() { Values().Clear(); Write(); }
    }

    /// <summary>The game's art is missing: nothing is found.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => null;
        public static T[] LoadAll<T>(string path) where T : Object => new T[0];
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class RuntimeAnimatorController : Object { }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        public void SetFloat(string property, float value) => floats[property] = value;
        public float GetFloat(string property) => floats.TryGetValue(property, out float v) ? v : 0f;
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;
        public Material material = new Material();
    }

    /// <summary>Parameters are stored; there are no clips, so no animation events.</summary>
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetInteger(string name, int value) => parameters[name] = value;
        /// <summary>
        /// The trigger stays true once set, because nothing clears it here, unlike Unity, where a
        /// trigger resets when a transition uses it.
        /// </summary>
        public void SetTrigger(string name) => parameters[name] = true;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool isPlaying = true;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}

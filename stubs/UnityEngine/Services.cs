// Stand-in for Unity's services: Application (paths, language, Quit), Debug, PlayerPrefs, JsonUtility,
// Resources, SceneManager and Analytics. Settings come from the environment:
//   PERSISTENT_DATA_PATH  where saves go (default: the user's local data folder, "Kai")
//   LANG                  the system language (es_ES -> Spanish, en_US -> English ...)
// Data files are read from Assets/ beside the program: Resources/<name>.json and StreamingAssets/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class Application
    {
        public static event Action quitting;

        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Kai");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Assets");
        public static string streamingAssetsPath => Path.Combine(dataPath, "StreamingAssets");

        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                switch (lang.Length >= 2 ? lang.Substring(0, 2) : lang)
                {
                    case "en": return SystemLanguage.English;
                    case "es": return SystemLanguage.Spanish;
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "it": return SystemLanguage.Italian;
                    case "ja": return SystemLanguage.Japanese;
                    case "ko": return SystemLanguage.Korean;
                    case "pt": return SystemLanguage.Portuguese;
                    case "ru": return SystemLanguage.Russian;
                    case "zh": return SystemLanguage.Chinese;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>
        /// Only logs and raises quitting, so the program keeps running; Unity's Quit ends the
        /// player.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("Application.Quit");
            quitting?.Invoke();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogWarning(object message) => Console.Error.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.Error.WriteLine("Exception: " + exception);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory for this run only, and nothing reads them back; Unity's
        /// PlayerPrefs stores them on disk and offers getters and other types.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class JsonUtility
    {
        // Unity's shape: public fields, nested serializable classes; a Sprite or Font is written as its name
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new ByName<Sprite>(), new ByName<Font>() },
        };

        /// <summary>
        /// This stub also builds ScriptableObject and MonoBehaviour types, which Unity's
        /// JsonUtility.FromJson refuses, requiring FromJsonOverwrite for them.
        /// </summary>
        public static T FromJson<T>(string json) => (T)FromJson(json, typeof(T));
        internal static object FromJson(string json, Type type) => JsonSerializer.Deserialize(json, type, options);

        class ByName<T> : JsonConverter<T> where T : Object, new()
        {
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) =>
                reader.TokenType == JsonTokenType.Null ? null : new T { name = reader.GetString() };
            public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options) => writer.WriteStringValue(value?.name);
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        // A ScriptableObject comes from Resources/<path>.json, once; a Sprite is a blank placeholder with that name
        public static T Load<T>(string path) where T : Object
        {
            // Every sprite load returns a new blank Sprite, even for a path with no such asset;
            // Unity returns null for a missing asset and the same object on repeated loads.
            if (typeof(T) == typeof(Sprite)) return (T)(Object)new Sprite { name = path };
            if (!loaded.TryGetValue(path, out var asset))
            {
                string file = Path.Combine(Application.dataPath, "Resources", path + ".json");
                if (!File.Exists(file)) return null;
                asset = (Object)JsonUtility.FromJson(File.ReadAllText(file), typeof(T));
                asset.name = path;
                loaded[path] = asset;
            }
            return asset as T;
        }

        public static T GetBuiltinResource<T>(string path) where T : Object, new()
        {
            if (!loaded.TryGetValue("builtin:" + path, out var asset)) loaded["builtin:" + path] = asset = new T { name = path };
            return (T)asset;
        }

        internal static void Clear() => loaded.Clear();
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(Host.SceneName(sceneBuildIndex));
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Host.QueueLoad(sceneName, op);
            return op;
        }
    }
}

namespace UnityEngine.Analytics
{
    // Analytics is a service: the stand-in records each event and prints it
    public static class Analytics
    {
        public static readonly List<(string name, IDictionary<string, object> parameters)> events = new List<(string, IDictionary<string, object>)>();

        public static void CustomEvent(string customEventName) => CustomEvent(customEventName, new Dictionary<string, object>());
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            events.Add((customEventName, eventData));
            var text = new List<string>();
            foreach (var kv in eventData) text.Add(kv.Key + "=" + kv.Value);
            Console.WriteLine("[analytics] " + customEventName + " " + string.Join(", ", text));
        }
    }

    public static class AnalyticsSessionInfo
    {
        public static long sessionElapsedTime => (long)(Time.time * 1000);
    }
}

// Stand-in for the Unity engine: PlayerPrefs kept in a text file, and Resources.Load from the
// game's Resources folder next to the build.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Saved settings, one "key\ttype\tvalue" line each, written at every change so they survive a restart.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, (char type, string value)> values = new Dictionary<string, (char, string)>();
        static string file;

        /// <summary>The file in use; PLAYERPREFS_FILE names it, else PlayerPrefs.txt beside the build.</summary>
        public static string FilePath => file;

        static PlayerPrefs() => Open(null);

        internal static void Open(string path)
        {
            file = path ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
            values.Clear();
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3 && parts[1].Length == 1) values[parts[0]] = (parts[1][0], parts[2]);
            }
        }

        static void Set(string key, char type, string value)
        {
            values[key] = (type, value);
            string dir = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(dir);
            File.WriteAllLines(file, values.Select(p => $"{p.Key}\t{p.Value.type}\t{p.Value.value}"));
        }

        static bool TryGet(string key, char type, out string value)
        {
            value = null;
            if (!values.TryGetValue(key, out var v) || v.type != type) return false;
            value = v.value;
            return true;
        }

        public static void SetInt(string key, int value) => Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
        public static void SetFloat(string key, float value) => Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
        public static void SetString(string key, string value) => Set(key, 's', value);
        public static int GetInt(string key, int defaultValue) => TryGet(key, 'i', out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int r) ? r : defaultValue;
        public static float GetFloat(string key, float defaultValue) => TryGet(key, 'f', out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float r) ? r : defaultValue;
        public static string GetString(string key, string defaultValue) => TryGet(key, 's', out string v) ? v : defaultValue;
    }

    public static class Resources
    {
        /// <summary>The game's Resources folder, copied next to the build.</summary>
        public static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>The file of that name (any extension) as an object of the type asked for, or null.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path) || !Directory.Exists(Folder)) return null;
            if (!Directory.EnumerateFiles(Folder, path + ".*").Any(f => Path.GetFileNameWithoutExtension(f) == path)) return null;
            Type type = systemTypeInstance == typeof(Texture) || systemTypeInstance == typeof(Object) ? typeof(Texture2D) : systemTypeInstance;
            var o = (Object)Activator.CreateInstance(type);
            o.name = path;
            return o;
        }
    }
}

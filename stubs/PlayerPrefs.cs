// Stand-in for the Unity engine: PlayerPrefs, kept in memory; Save writes them to FilePath (one
// line a key: type, key, value, tab-separated, escaped so any string comes back), and
// EngineHost.Start reads that file back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        /// <summary>
        /// Unity keeps PlayerPrefs in a platform store, such as the registry on Windows or a plist
        /// on macOS. This stub writes a plain text file at this path instead.
        /// </summary>
        public static string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

        private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { s_values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return s_values.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static void SetFloat(string key, float value) { s_values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return s_values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        public static void SetString(string key, string value) { s_values[key] = value ?? ""; }
        public static string GetString(string key, string defaultValue = "") { return s_values.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return s_values.ContainsKey(key); }

        /// <summary>Clears memory only; the file is rewritten at the next Save.</summary>
        public static void DeleteAll() { s_values.Clear(); }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in s_values)
            {
                char type = kv.Value is int ? 'i' : kv.Value is float ? 'f' : 's';
                string value = kv.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture)
                    : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(value)).Append('\n');
            }
            try
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                File.WriteAllText(FilePath, sb.ToString(), new UTF8Encoding(false));
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Debug.LogError("PlayerPrefs could not be saved: " + e.Message);
            }
        }

        /// <summary>Replaces what is in memory with the file's contents (none if there is no file).</summary>
        internal static void LoadFromFile()
        {
            s_values.Clear();
            if (!File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllText(FilePath, Encoding.UTF8).Split('\n'))
            {
                var parts = line.Split('\t');
                if (parts.Length != 3 || parts[0].Length != 1) continue;
                string key = Unescape(parts[1]), value = Unescape(parts[2]);
                switch (parts[0][0])
                {
                    case 'i': if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i)) s_values[key] = i; break;
                    case 'f': if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) s_values[key] = f; break;
                    case 's': s_values[key] = value; break;
                }
            }
        }

        private static string Escape(string s)
        {
            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (c == '\\') sb.Append("\\\\");
                else if (c < ' ' || char.IsSurrogate(c) || c == '\u007f') sb.Append("\\u").Append(((int)c).ToString("x4"));
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static string Unescape(string s)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
                if (s[i + 1] == 'u' && i + 5 < s.Length) { sb.Append((char)Convert.ToInt32(s.Substring(i + 2, 4), 16)); i += 5; }
                else { sb.Append(s[i + 1]); i++; }
            }
            return sb.ToString();
        }
    }
}

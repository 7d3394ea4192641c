// Stand-in for the Unity engine: assets (material, shader, texture, text) and Resources.Load. Text
// assets are read from the "Resources" folder beside the binaries; the game's art is missing, so
// anything else loads as a blank placeholder named after the asset.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object { }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();

        public static Shader Find(string name)
        {
            if (!s_shaders.TryGetValue(name, out var shader)) s_shaders[name] = shader = new Shader { m_name = name };
            return shader;
        }
    }

    public class Material : Object
    {
        public Material(Shader shader) { }
        internal Material() { }

        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public Texture mainTexture { get; set; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            color = mat.color;
            mainTexture = mat.mainTexture;
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text ?? ""; }
        private TextAsset() : this("") { }
        public string text { get; }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return LoadAsset(path, null); }
        public static Object Load(string path, Type systemTypeInstance) { return LoadAsset(path, systemTypeInstance); }
        public static T Load<T>(string path) where T : Object { return LoadAsset(path, typeof(T)) as T; }

        internal static void ClearCache() { s_cache.Clear(); }

        // No type (or Object): the text file if there is one, else a prefab placeholder (a GameObject
        // outside the scene). TextAsset: the text file or null. Any other type: a blank of that type.
        private static Object LoadAsset(string path, Type type)
        {
            if (path == null) throw new ArgumentNullException(nameof(path));
            if (type == typeof(Object)) type = null;
            string key = (type == null ? "*" : type.FullName) + "|" + path;
            if (s_cache.TryGetValue(key, out var cached) && Object.IsAlive(cached)) return cached;
            string last = path.Substring(path.LastIndexOf('/') + 1);
            Object asset;
            if (type == null || type == typeof(TextAsset))
            {
                string file = FindFile(path);
                if (file != null) asset = new TextAsset(File.ReadAllText(file)) { m_name = last };
                else asset = type == null ? new GameObject(last, true, true) : null;
            }
            else if (type == typeof(GameObject)) asset = new GameObject(last, true, true);
            else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var holder = new GameObject(last, true, true);
                asset = type == typeof(Transform) ? holder.transform : holder.AddComponent(type);
            }
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                asset = (Object)Activator.CreateInstance(type, true);
                asset.m_name = last;
            }
            else asset = null;
            if (asset != null) s_cache[key] = asset;
            return asset;
        }

        // The file at exactly that path, else the one named like it plus one extension.
        private static string FindFile(string path)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path.Replace('/', Path.DirectorySeparatorChar));
            if (File.Exists(full)) return full;
            string dir = Path.GetDirectoryName(full), name = Path.GetFileName(full);
            if (!Directory.Exists(dir) || name.Length == 0) return null;
            var hits = new List<string>();
            foreach (var f in Directory.GetFiles(dir, name + ".*"))
            {
                string rest = Path.GetFileName(f).Substring(name.Length + 1);
                if (rest.Length > 0 && rest.IndexOf('.') < 0) hits.Add(f);
            }
            hits.Sort(StringComparer.Ordinal);
            return hits.Count > 0 ? hits[0] : null;
        }
    }
}

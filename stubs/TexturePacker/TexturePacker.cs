/*
 * Stand-in for the TexturePacker atlas loader (third-party, not served by any registry). An atlas
 * is known when its art is listed in Resources/art.txt; its frames come back as blank textures
 * named after the frame. Nothing is drawn.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>An atlas: a sheet of named frames.</summary>
public class TPAtlas
{
    public readonly string path;
    public TPAtlas(string path) { this.path = path; }

    public Texture2D getUnityTexture(string frameName)
    {
        return new Texture2D(frameName);
    }
}

namespace TexturePacker
{
    /// <summary>Loads atlases by Resources path and keeps them until unloaded.</summary>
    public static class TPackManager
    {
        static readonly Dictionary<string, TPAtlas> loaded = new Dictionary<string, TPAtlas>();

        public static TPAtlas getAtlas(string path)
        {
            TPAtlas atlas;
            if (!loaded.TryGetValue(path, out atlas))
            {
                if (Resources.Load(path, typeof(Texture2D)) == null) return null;
                atlas = new TPAtlas(path);
                loaded[path] = atlas;
            }
            return atlas;
        }

        public static void unload(string path)
        {
            loaded.Remove(path);
        }
    }
}

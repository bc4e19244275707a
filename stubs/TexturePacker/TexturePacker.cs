/*
 * Stand-in for the TexturePacker atlas loader (third-party, not served by any registry). An atlas
 * is known when its art is listed in Resources/art.txt; the frame names listed after it on that line
 * come back as blank textures of that name, and any other frame as null. Nothing is drawn.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>An atlas: a sheet of named frames.</summary>
public class TPAtlas
{
    public readonly string path;
    readonly string[] frames;
    public TPAtlas(string path) { this.path = path; frames = Resources.Frames(path); }

    public Texture2D getUnityTexture(string frameName)
    {
        return System.Array.IndexOf(frames, frameName) >= 0 ? new Texture2D(frameName) : null;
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

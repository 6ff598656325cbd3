// Stand-in for Unity's engine (Input, Cursor, Application, Debug, RemoteSettings, WaitForSeconds
// and the inspector attributes). What the player would do is kept on Engine for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static bool buttonDown;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) { return keys.Contains(key); }

        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // There are no scenes here: loading a level leaves only what DontDestroyOnLoad kept.
        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Engine.UnloadScene();
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
            Engine.OpenedUrls.Add(url);
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    // Stands in for the remote-config service: the host sets the values.
    public static class RemoteSettings
    {
        public static int GetInt(string key, int defaultValue)
        {
            int value;
            return Engine.RemoteSettingsValues.TryGetValue(key, out value) ? value : defaultValue;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}

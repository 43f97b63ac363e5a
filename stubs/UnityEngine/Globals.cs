// Stand-in for the Unity engine: static services (physics settings, input, time, prefs, log).
using System;

namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }

    public enum KeyCode { Space, Escape, R, U, X, Z, Joystick1Button0, Joystick1Button2, Joystick1Button4, Joystick1Button5, Joystick1Button7 }

    public static class Input
    {
        /// <summary>True only in the frame for which the host pressed the key.</summary>
        public static bool GetKeyDown(KeyCode key) => Engine.Held(key);

        public static float GetAxis(string axisName) => Engine.Axis(axisName);
    }

    public static class Time
    {
        public static float deltaTime => Engine.Step;
        public static float smoothDeltaTime => Engine.Step;
        public static float timeSinceLevelLoad => (Engine.frame - Engine.levelStart) * Engine.Step;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        public static float GetFloat(string key) => Engine.prefs.TryGetValue(key, out var v) ? v : 0;
        public static void SetFloat(string key, float value) => Engine.prefs[key] = value;
        public static void DeleteAll() => Engine.prefs.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Ends the host's loop.</summary>
        public static void Quit() => Engine.QuitRequested = true;
    }
}

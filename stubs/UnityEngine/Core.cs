// Stand-in for the Unity engine: not the engine itself, only what the game's scripts call, so that
// they run for real on .NET. See README.md.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape
    }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    /// <summary>
    /// What the user does in the current frame. The host sets it before a frame; it is cleared
    /// after the frame, except the mouse position, which stays where it was put.
    /// </summary>
    public static class Input
    {
        private static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        private static readonly bool[] mouseDown = new bool[3];
        private static Touch[] touches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return mouseDown[button];
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static void SimulateKeyDown(KeyCode key)
        {
            keysDown.Add(key);
        }

        public static void SimulateMouseButtonDown(int button)
        {
            mouseDown[button] = true;
        }

        public static void SimulateMousePosition(Vector3 position)
        {
            mousePosition = position;
        }

        public static void SimulateTouches(params Touch[] frameTouches)
        {
            touches = frameTouches;
        }

        internal static void Clear()
        {
            keysDown.Clear();
            Array.Clear(mouseDown, 0, mouseDown.Length);
            touches = new Touch[0];
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        AutoRotation
    }

    /// <summary>
    /// The phone's screen. Setting AutoRotation leaves the screen in the orientation it has, which
    /// is what reading orientation gives back.
    /// </summary>
    public static class Screen
    {
        private static ScreenOrientation current;

        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }

        public static int width
        {
            get { return Landscape ? 1920 : 1080; }
        }

        public static int height
        {
            get { return Landscape ? 1080 : 1920; }
        }

        private static bool Landscape
        {
            get { return current == ScreenOrientation.LandscapeLeft || current == ScreenOrientation.LandscapeRight; }
        }

        public static ScreenOrientation orientation
        {
            get { return current; }
            set
            {
                if (value != ScreenOrientation.AutoRotation)
                {
                    current = value;
                }
            }
        }

        internal static void Reset()
        {
            current = ScreenOrientation.LandscapeLeft;
            autorotateToPortrait = false;
            autorotateToPortraitUpsideDown = false;
            autorotateToLandscapeLeft = true;
            autorotateToLandscapeRight = true;
        }
    }

    public static class Random
    {
        private static System.Random generator = new System.Random();

        /// <summary>An int from min up to, not including, max; min when max is not above it.</summary>
        public static int Range(int min, int max)
        {
            return max <= min ? min : generator.Next(min, max);
        }

        /// <summary>A float from min to max, both included.</summary>
        public static float Range(float min, float max)
        {
            return min + (float)(generator.NextDouble() * (1.0000001 * (max - min)));
        }

        /// <summary>Makes the draws that follow repeatable.</summary>
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static int RoundToInt(float value)
        {
            return (int)Math.Round(value, MidpointRounding.ToEven);
        }
    }

    public static class Debug
    {
        /// <summary>Every line logged goes to the console and to this event.</summary>
        public static event Action<string> logged;

        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Console.WriteLine(line);
            logged?.Invoke(line);
        }
    }

    public static class Application
    {
        /// <summary>The environment variable that names the data folder.</summary>
        public const string DataPathVariable = "GAME_DATA_PATH";

        /// <summary>
        /// The folder named by GAME_DATA_PATH, or a folder under the user's home; made when missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable(DataPathVariable);
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".gamemaster-desk");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>Ends the run at the end of this frame, after OnApplicationQuit.</summary>
        public static void Quit()
        {
            Engine.RequestQuit();
        }
    }
}

// Stand-in for Unity's static services (Time, Screen, Input, Random, Debug, PlayerPrefs, Application, Physics), written from what the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        /// <summary>0 freezes scaled time, and with it pending Invoke calls.</summary>
        public static float timeScale { get; set; } = 1;
    }

    public static class Screen
    {
        public static int width { get; } = 1280;
        public static int height { get; } = 720;
    }

    public static class Input
    {
        static bool clickNext, clickNow;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && clickNow;
        }

        /// <summary>Host part: the mouse is there and button 0 is down during the next frame only.</summary>
        public static void Click(Vector3 screenPoint)
        {
            mousePosition = screenPoint;
            clickNext = true;
        }

        internal static void NextFrame()
        {
            clickNow = clickNext;
            clickNext = false;
        }

        internal static void Reset()
        {
            clickNow = clickNext = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>The max is excluded.</summary>
        public static int Range(int min, int max)
        {
            return max > min ? generator.Next(min, max) : min;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }
    }

    /// <summary>
    /// Kept in a text file, PLAYERPREFS_FILE or PlayerPrefs.txt in the working directory, read on
    /// first use and written by Save, so values last from one run to the next.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FilePath))
                    {
                        foreach (var line in File.ReadAllLines(FilePath).Where(l => l.Contains('=')))
                        {
                            values[line.Substring(0, line.LastIndexOf('='))] = int.Parse(line.Substring(line.LastIndexOf('=') + 1));
                        }
                    }
                }
                return values;
            }
        }

        /// <summary>The default, 0 unless given, for a missing key.</summary>
        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void DeleteAll()
        {
            Values.Clear();
        }

        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>Read from the machine's network interfaces; the host may set it.</summary>
        public static NetworkReachability internetReachability { get; set; } =
            NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        /// <summary>At the end of the frame every object not kept by DontDestroyOnLoad goes.</summary>
        public static void LoadLevel(int index)
        {
            Engine.levelToLoad = index;
        }

        /// <summary>No browser here: prints the address.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// Tests the enabled colliders of active objects as axis-aligned boxes, nearest first; a ray
        /// that starts inside a box does not hit it.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float best = maxDistance;
            Vector3 d = direction.normalized;
            foreach (var c in Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList())
            {
                var box = c as BoxCollider;
                Vector3 center = c.transform.position + (box != null ? box.center : Vector3.zero);
                Vector3 half = (box != null ? box.size : Vector3.one) / 2;
                float near = float.MinValue, far = float.MaxValue;
                Slab(origin.x, d.x, center.x - half.x, center.x + half.x, ref near, ref far);
                Slab(origin.y, d.y, center.y - half.y, center.y + half.y, ref near, ref far);
                Slab(origin.z, d.z, center.z - half.z, center.z + half.z, ref near, ref far);
                if (near >= 0 && near <= far && near <= best)
                {
                    best = near;
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform != null;
        }

        static void Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(direction) < 1e-8f)
            {
                if (origin < min || origin > max) near = float.MaxValue;
                return;
            }
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
        }
    }
}

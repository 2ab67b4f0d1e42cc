// Stand-in for the Unity engine, with a player loop for the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Vector = System.Numerics.Vector3;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // Gone after the current step.
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
    }

    public class GameObject
    {
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T mb = new T();
            mb.gameObject = this;
            PlayerLoop.behaviours.Add(mb);
            return mb;
        }

        public T[] GetComponents<T>()
        {
            return PlayerLoop.behaviours.Where(mb => mb.gameObject == this).OfType<T>().ToArray();
        }
    }

    public static class PlayerLoop
    {
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        // Runs one frame on each behaviour still on its object; Start only once.
        public static void RunFrame()
        {
            // Each step runs once per frame here, while Unity may call OnGUI several times in a
            // frame, once per GUI event.
            foreach (string step in new string[] { "Start", "Update", "LateUpdate", "OnGUI" })
            {
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    MethodInfo m = mb.GetType().GetMethod(step, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    try
                    {
                        if (m != null && (step != "Start" || started.Add(mb)))
                            m.Invoke(mb, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        Console.WriteLine(e.InnerException);
                    }
                }
                behaviours.RemoveAll(mb => mb.destroyed);
            }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public class Transform
    {
        public Quaternion rotation = Quaternion.Identity;

        public Vector3 forward
        {
            get { return Rotate(Vector.UnitZ, rotation); }
        }

        public Vector3 InverseTransformDirection(float x, float y, float z)
        {
            return Rotate(new Vector(x, y, z), Quaternion.Inverse(rotation));
        }

        public Vector3 InverseTransformDirection(Vector3 direction)
        {
            return InverseTransformDirection(direction.x, direction.y, direction.z);
        }

        static Vector3 Rotate(Vector v, Quaternion q)
        {
            v = Vector.Transform(v, q);
            return new Vector3(v.X, v.Y, v.Z);
        }
    }

    public struct Color
    {
        public float r, g, b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t);
        }
    }

    public static class RenderSettings
    {
        public static Color ambientLight;
    }

    public enum AnisotropicFiltering { Disable, Enable }

    public static class QualitySettings
    {
        /// <summary>
        /// A fixed list here, while Unity reads the names from the project's quality settings.
        /// </summary>
        public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
        public static AnisotropicFiltering anisotropicFiltering;
        public static int masterTextureLimit, antiAliasing, vSyncCount, pixelLightCount;
        public static float lodBias;
        static int level;

        /// <summary>
        /// This stub only stores the index and ignores applyExpensiveChanges, while Unity's
        /// SetQualityLevel also switches settings such as lodBias and pixelLightCount to that
        /// level's values.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = index;
        }

        public static int GetQualityLevel()
        {
            return level;
        }
    }

    public struct Rect
    {
        /// <summary>
        /// The arguments are dropped here, while Unity's Rect keeps its position and size.
        /// </summary>
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public static class GUI
    {
        // No renderer here: the label goes to the console.
        public static void Label(Rect position, string text)
        {
            Console.WriteLine(text);
        }
    }
}

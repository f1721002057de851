// Stand-in for UnityEngine's value types (Vector3, Mathf, LayerMask). LayerMask reads the project's
// layers from ProjectSettings/TagManager.asset beside the running assembly, as the editor would.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        /// <summary>
        /// 0 is x, 1 is y, 2 is z.
        /// </summary>
        public float this[int index]
        {
            get { return index == 0 ? x : index == 1 ? y : z; }
            set
            {
                if (index == 0) x = value;
                else if (index == 1) y = value;
                else z = value;
            }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public struct LayerMask
    {
        private static string[] layers;

        public int value { get; set; }

        public static implicit operator LayerMask(int intVal)
        {
            return new LayerMask { value = intVal };
        }

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        /// <summary>
        /// The index of the name in the "layers:" list of TagManager.asset; -1 when it is not there.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            if (layers == null)
            {
                string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset"));
                layers = lines.SkipWhile(l => l.Trim() != "layers:").Skip(1)
                    .TakeWhile(l => l.StartsWith("  -")).Select(l => l.Substring(3).Trim()).ToArray();
            }
            return Array.IndexOf(layers, layerName);
        }
    }
}

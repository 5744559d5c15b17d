// Stand-in for the Unity engine: rotations, with the maths that the door turns by.
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion Euler(float x, float y, float z) {
            double half = Math.PI / 360;
            double cx = Math.Cos(x * half), sx = Math.Sin(x * half);
            double cy = Math.Cos(y * half), sy = Math.Sin(y * half);
            double cz = Math.Cos(z * half), sz = Math.Sin(z * half);
            return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
                (float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
        }
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
            t = Math.Clamp(t, 0, 1);
            double dot = Dot(a, b), sign = dot < 0 ? -1 : 1, weightA = 1 - t, weightB = t * sign;
            if (dot * sign < 0.9995)
            {
                double angle = Math.Acos(dot * sign);
                weightA = Math.Sin((1 - t) * angle) / Math.Sin(angle);
                weightB = sign * Math.Sin(t * angle) / Math.Sin(angle);
            }
            var q = new Quaternion((float)(weightA * a.x + weightB * b.x), (float)(weightA * a.y + weightB * b.y),
                (float)(weightA * a.z + weightB * b.z), (float)(weightA * a.w + weightB * b.w));
            float length = (float)Math.Sqrt(Dot(q, q));
            return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
        }
        public static float Dot(Quaternion a, Quaternion b) {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }
        public static float Angle(Quaternion a, Quaternion b) {
            return (float)(Math.Acos(Math.Min(Math.Abs(Dot(a, b)), 1)) * 360 / Math.PI);
        }
    }
}

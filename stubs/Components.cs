// Stand-in for Unity's maths, cameras, physics, navigation, animation and UI types that the scripts call.
// Physics is not simulated: the ground plane y = 0 is all a ray can hit and all a NavMeshAgent walks on.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var d = target - current;
            float m = d.magnitude;
            return m <= maxDistanceDelta || m == 0 ? target : current + d * (maxDistanceDelta / m);
        }
        public override string ToString() => FormattableString.Invariant($"({x:F1}, {y:F1}, {z:F1})");
    }

    public struct Quaternion
    {
        internal N.Quaternion q;
        public static Quaternion identity => new Quaternion { q = N.Quaternion.Identity };
        /// <summary>Degrees about X, Y and Z, as the start places a camera.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
        public static Quaternion LookRotation(Vector3 forward) =>
            new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(forward.x, forward.z), MathF.Atan2(-forward.y, MathF.Sqrt(forward.x * forward.x + forward.z * forward.z)), 0) };
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)) };
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            if (ray.origin.y * ray.direction.y >= 0) return false;
            hit.point = ray.origin + ray.direction * (-ray.origin.y / ray.direction.y);
            return true;
        }
    }

    /// <summary>A perspective camera on a screen of pixelWidth by pixelHeight.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public int pixelWidth = 800, pixelHeight = 480;
        /// <summary>
        /// Unity's Camera.main takes only an enabled Camera on an object tagged MainCamera; this
        /// stub ignores enabled.
        /// </summary>
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 pos)
        {
            float h = MathF.Tan(fieldOfView * MathF.PI / 360);
            var local = new N.Vector3((2 * pos.x / pixelWidth - 1) * h * pixelWidth / pixelHeight, (2 * pos.y / pixelHeight - 1) * h, 1);
            var d = N.Vector3.Normalize(N.Vector3.Transform(local, transform.rotation.q));
            return new Ray { origin = transform.position, direction = new Vector3(d.X, d.Y, d.Z) };
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static Vector3 insideUnitSphere
        {
            get
            {
                Vector3 v;
                do v = new Vector3(Next(), Next(), Next()); while (v.magnitude > 1);
                return v;
            }
        }
        static float Next() => (float)(random.NextDouble() * 2 - 1);
    }

    public struct NavMeshHit
    {
        public Vector3 position;
    }

    public static class NavMesh
    {
        /// <summary>
        /// areaMask is ignored here, and only height above the ground counts against maxDistance;
        /// Unity samples the baked NavMesh within the given areas.
        /// </summary>
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = default;
            if (Math.Abs(sourcePosition.y) > maxDistance) return false;
            hit.position = new Vector3(sourcePosition.x, 0, sourcePosition.z);
            return true;
        }
    }

    /// <summary>Walks its object straight toward its destination at its speed, and has a path until it arrives.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination { get; private set; }
        public bool hasPath { get; private set; }

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        void Update()
        {
            if (!hasPath) return;
            transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
            hasPath = Vector3.Distance(transform.position, destination) > 0;
        }

        public override string ToString() => "NavMeshAgent to " + destination + (hasPath ? "" : ", arrived");
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) => gameObject = other;
    }

    public class Animation : Behaviour
    {
        string clip;
        /// <summary>
        /// Always true here; Unity returns false when the object has no clip of that name.
        /// </summary>
        public bool Play(string animation)
        {
            clip = animation;
            return true;
        }
        public override string ToString() => "Animation " + (clip ?? "stopped");
    }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools;
        public void SetBool(string name, bool value) => (bools ??= new Dictionary<string, bool>())[name] = value;
        public override string ToString() => "Animator " + string.Join(" ", (bools ?? new Dictionary<string, bool>()).Select(b => b.Key + "=" + b.Value));
    }

    public class Canvas : Behaviour
    {
        public override string ToString() => "Canvas " + (enabled ? "shown" : "hidden");
    }
}

namespace UnityEngine.UI
{
    public class Slider : MonoBehaviour
    {
        /// <summary>
        /// A plain field here; Unity's Slider.value clamps to minValue and maxValue, 0 to 1 by
        /// default.
        /// </summary>
        public float value;
        public override string ToString() => FormattableString.Invariant($"Slider {value:F1}");
    }
}

// Stand-in for Unity's built-in components and assets (physics, audio, animation, rendering, particles):
// they hold the values set on them and report what was asked of them; nothing is simulated or drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Shader : Object { public static Shader Find(string name) => new Shader { name = name }; }
    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Shader shader;
    }
    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        /// <summary>
        /// Both do nothing in this stub, whereas Unity recomputes the mesh's normals and bounding
        /// box from its vertices.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateBounds() { }
    }
    public class MeshFilter : Component { public Mesh mesh, sharedMesh; }
    public class AudioClip : Object { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        /// <summary>The box that stands for the collider's shape: centred on the transform, this size.</summary>
        public Vector3 size = Vector3.one;
    }
    public class BoxCollider : Collider { }
    public class MeshCollider : Collider { public Mesh sharedMesh; }

    public struct WheelFrictionCurve { public float stiffness; }
    public class WheelCollider : Collider
    {
        public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 }, sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
        public float radius = 0.5f, suspensionDistance = 0.1f, motorTorque, brakeTorque, steerAngle, rpm;
    }

    public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

    public class Rigidbody : Component
    {
        public Vector3 velocity, centerOfMass;
        public float mass = 1, drag, angularDrag = 0.05f;
        public bool freezeRotation;
        public RigidbodyConstraints constraints;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Collider collider;
        public Transform transform => gameObject?.transform;
        public ContactPoint[] contacts = new ContactPoint[0];
        public Collision() { }
        /// <summary>A hit by this object, touching at its position (the host makes these).</summary>
        public Collision(GameObject other)
        {
            gameObject = other; collider = other.collider;
            contacts = new[] { new ContactPoint { point = other.transform.position, otherCollider = collider } };
        }
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Collider otherCollider;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        /// <summary>Tests the colliders' world boxes (transform position, collider size) but the one it starts in; the nearest hit wins.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            Vector3 d = direction.normalized;
            float best = maxDistance;
            bool found = false;
            foreach (var c in Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<Collider>())
            {
                if (!c.enabled || c is WheelCollider) continue;
                // The box is taken as axis-aligned in world space and the transform's rotation is
                // not applied, whereas Unity casts against the collider's rotated shape.
                Vector3 half = Vector3.Scale(c.size, c.transform.lossyScale) * 0.5f, center = c.transform.position;
                if (Enumerable.Range(0, 3).All(i => Mathf.Abs(origin[i] - center[i]) < Mathf.Abs(half[i]))) continue;
                float tmin = 0, tmax = best;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float lo = center[i] - Mathf.Abs(half[i]), hi = center[i] + Mathf.Abs(half[i]);
                    if (Mathf.Abs(d[i]) < 1e-8f) { miss = origin[i] < lo || origin[i] > hi; continue; }
                    float t1 = (lo - origin[i]) / d[i], t2 = (hi - origin[i]) / d[i];
                    tmin = Mathf.Max(tmin, Mathf.Min(t1, t2)); tmax = Mathf.Min(tmax, Mathf.Max(t1, t2));
                    miss = tmin > tmax;
                }
                if (miss || tmin > best) continue;
                best = tmin; found = true;
                hit = new RaycastHit { point = origin + d * tmin, distance = tmin, collider = c };
            }
            return found;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1, pitch = 1;
        public bool loop, mute;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets isPlaying, and nothing is heard; isPlaying stays true until Stop, while
        /// in Unity it turns false once a non-looping clip has finished.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animation : Behaviour
    {
        public string playing;
        public bool isPlaying => playing != null;
        public bool IsPlaying(string clip) => playing == clip;
        /// <summary>
        /// Play() always returns true here and records the clip name "default", whereas Unity plays
        /// the component's default clip and returns false when there is none.
        /// </summary>
        public bool Play() => (playing = "default") != null;
        public bool Play(string clip) => (playing = clip) != null;
        public void Stop() => playing = null;
    }

    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour
    {
        public LightShadows shadows;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class Projector : Behaviour { public Material material; public float fieldOfView = 60, farClipPlane = 100; }

    public class Terrain : Behaviour
    {
        public float detailObjectDistance = 80, detailObjectDensity = 1;
        public static Terrain activeTerrain => Object.FindObjectOfType(typeof(Terrain)) as Terrain;
    }

    public class ParticleSystem : Component
    {
        public bool enableEmission = true, isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}

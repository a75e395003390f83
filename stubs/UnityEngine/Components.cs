// Stand-in for the Unity engine (not rebuilt): assets as blank placeholders, and the components the scripts
// set up. Renderers, particles, sound and animation keep what they are told (no drawing, no audio output).
using System.Collections.Generic;

namespace UnityEngine
{
    // Blank placeholders for the missing art and sound.
    public class Mesh : Object { }
    /// <summary>
    /// Gives the engine's components as plain fields with nothing done beyond recording what the
    /// scripts set. Only sphere and capsule colliders compute anything: they turn their centre,
    /// radius, height and axis, through the transform's position, rotation and scale, into a
    /// world-space segment and radius for the trigger checks.
    /// </summary>
    public class Material : Object { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    public class MeshFilter : Component { public Mesh mesh; }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }
    public class MeshRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { public Mesh mesh; }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public Vector3 center;
        // The collider in world space as a segment and a radius.
        internal virtual void World(out Vector3 a, out Vector3 b, out float r)
        {
            a = b = transform.TransformPoint(center);
            r = 0f;
        }
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
        internal override void World(out Vector3 a, out Vector3 b, out float r)
        {
            Vector3 s = transform.lossyScale;
            a = b = transform.TransformPoint(center);
            r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
        }
    }

    public class CapsuleCollider : Collider
    {
        public float radius = 0.5f, height = 2f;
        // The axis: 0, 1, 2 = X, Y, Z.
        public int direction = 1;
        internal override void World(out Vector3 a, out Vector3 b, out float r)
        {
            Vector3 s = transform.lossyScale;
            float along = Mathf.Abs(direction == 0 ? s.x : direction == 1 ? s.y : s.z);
            float across = Mathf.Max(Mathf.Abs(direction == 0 ? s.y : s.x), Mathf.Abs(direction == 2 ? s.y : s.z));
            r = radius * across;
            float half = Mathf.Max(0f, height * along / 2f - r);
            Vector3 axis = transform.rotation * (direction == 0 ? Vector3.right : direction == 1 ? Vector3.up : Vector3.forward);
            Vector3 c = transform.TransformPoint(center);
            a = c - axis * half;
            b = c + axis * half;
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, whereas Unity clears it when a clip that does not loop
        /// finishes.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animation : Behaviour
    {
        // The kept value: the clip last played.
        public string playing;
        public bool Play(string animation) { playing = animation; return true; }
    }

    public class Camera : Behaviour { }

    public enum ParticleSystemSimulationSpace { Local, World, Custom }

    public class ParticleSystem : Component
    {
        public struct MinMaxCurve
        {
            public float constantMin, constantMax;
            public MinMaxCurve(float constant) { constantMin = constantMax = constant; }
            public MinMaxCurve(float min, float max) { constantMin = min; constantMax = max; }
            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }
        public class MainModule
        {
            public MinMaxCurve startSpeed, startSize, startRotationX, startRotationY, startRotationZ;
            public bool startRotation3D, loop = true;
            public int maxParticles = 1000;
            public ParticleSystemSimulationSpace simulationSpace;
        }
        public class EmissionModule { public bool enabled = true; public MinMaxCurve rateOverTime; }
        public class ShapeModule { public bool enabled = true; public float radius = 1f, angle = 25f, arc = 360f; }
        public class RotationOverLifetimeModule { public bool enabled; public MinMaxCurve x, y, z; }
        public class SizeOverLifetimeModule { public bool enabled; public MinMaxCurve size; }

        public MainModule main { get; } = new MainModule();
        public EmissionModule emission { get; } = new EmissionModule();
        public ShapeModule shape { get; } = new ShapeModule();
        public RotationOverLifetimeModule rotationOverLifetime { get; } = new RotationOverLifetimeModule();
        public SizeOverLifetimeModule sizeOverLifetime { get; } = new SizeOverLifetimeModule();

        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour { public Color color = Color.white; }
    public class Text : Graphic { public string text = ""; }
    public class Image : Graphic { public Sprite sprite; }
}

namespace UnityEngine.Audio
{
    public class AudioMixerSnapshot : Object
    {
        // The kept value: the snapshot last transitioned to.
        public static AudioMixerSnapshot active;
        /// <summary>
        /// The switch is immediate and timeToReach is ignored, whereas Unity blends toward the
        /// snapshot over that many seconds.
        /// </summary>
        public void TransitionTo(float timeToReach) => active = this;
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts only name this namespace in using lines.
    internal class Placeholder { }
}

// Stand-in for the Unity engine: the built-in components. They keep what was set or played, so
// a run can show it; nothing is simulated, heard or drawn.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>Changes velocity by force times the step (mass 1); there is no gravity or collision.</summary>
        public void AddForce(Vector3 force) => velocity += force * Engine.Step;
    }

    /// <summary>
    /// A bare Collider can be added here; in Unity, Collider is only a base class, and a scene adds
    /// a shaped one such as BoxCollider.
    /// </summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class Collision
    {
        internal Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) => this.name = name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public AudioClip lastPlayed;
        public int played;

        public void Play() => PlayOneShot(clip);

        public void PlayOneShot(AudioClip clip)
        {
            played++;
            lastPlayed = clip;
        }
    }

    public class Material : Object
    {
        public Material(string name) => this.name = name;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class Canvas : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public int played;
        public Color startColor;
        public MinMaxCurve size;

        public void Play() => played++;

        public MainModule main => new MainModule(this);
        public SizeOverLifetimeModule sizeOverLifetime => new SizeOverLifetimeModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) => this.system = system;
            public Color startColor { get => system.startColor; set => system.startColor = value; }
        }

        public struct SizeOverLifetimeModule
        {
            readonly ParticleSystem system;
            internal SizeOverLifetimeModule(ParticleSystem system) => this.system = system;
            public MinMaxCurve size { get => system.size; set => system.size = value; }
        }

        public struct MinMaxCurve
        {
            public float curveMultiplier;
            public AnimationCurve curve;

            public MinMaxCurve(float multiplier, AnimationCurve curve)
            {
                curveMultiplier = multiplier;
                this.curve = curve;
            }
        }
    }
}

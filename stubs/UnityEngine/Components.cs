// Stand-in for Unity's engine (renderers, sound, particles, colliders, camera): plain components
// that keep what the scripts set, with no rendering, sound or physics.
namespace UnityEngine
{
    public class Renderer : Component
    {
        public int sortingOrder;

        // A sprite is one unit square, so the box is the object's scale around its position.
        public Bounds bounds { get { return new Bounds(transform.position, transform.localScale); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }

        public void Pause() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
    }

    public class Animator : Behaviour
    {
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Rigidbody : Component
    {
    }

    public class Collision
    {
        internal Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }

        public Transform transform { get { return gameObject.transform; } }
    }

    // The camera maps a screen point 1:1 to the same world point.
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
    }
}

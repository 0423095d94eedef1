// Stand-in of Unity's built-in components: physics (Rigidbody2D, BoxCollider2D), the camera, and
// the renderers, text, sound, animator and particles, which keep their settings and show nothing.
namespace UnityEngine
{
    /// <summary>
    /// Mass 1 and no gravity: a force adds force times the fixed step to the velocity.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public void AddForce(Vector2 force) { velocity = velocity + force * World.FixedStep; }

        public void AddForceAtPosition(Vector2 force, Vector2 position) { AddForce(force); }

        public void AddRelativeForce(Vector2 relativeForce) { AddForce(relativeForce); }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    /// <summary>
    /// A box of its size times the object's scale, centred on the object.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    /// <summary>
    /// Orthographic. The main camera is the first active camera tagged MainCamera.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                foreach (GameObject go in World.objects)
                {
                    Camera camera = go.live && go.tag == "MainCamera" ? go.GetComponent<Camera>() : null;
                    if (camera != null && camera.enabled) return camera;
                }
                return null;
            }
        }

        /// <summary>
        /// 0..1 across the camera's view; z is added to the camera's own.
        /// </summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float halfHeight = orthographicSize;
            float halfWidth = halfHeight * Screen.width * rect.width / (Screen.height * rect.height);
            Vector3 p = transform.position;
            return new Vector3(p.x + (position.x * 2 - 1) * halfWidth, p.y + (position.y * 2 - 1) * halfHeight, p.z + position.z);
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Behaviour
    {
        Material own;

        public Material material { get { return own ?? (own = new Material()); } }
    }

    public class SpriteRenderer : Renderer { }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Component
    {
        public void Play() { }

        public void Stop() { }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Component
    {
        public void SetBool(string name, bool value) { }
    }

    public class ParticleSystem : Component
    {
        public float emissionRate, gravityModifier, startSpeed, startLifetime;
    }
}

// Stand-in for the Unity engine's built-in components and assets that the scripts use: colliders,
// renderers, audio, animator, text, particles, sprites and textures. Missing art is blank.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Behaviour { }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class ParticleSystem : Component
    {
        /// <summary>
        /// Does nothing in this stub, whereas Unity's Play starts the system emitting.
        /// </summary>
        public void Play() { }
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Only logs the trigger and ResetTrigger is empty, so nothing animates here. Unity's
        /// Animator feeds the trigger to its state machine.
        /// </summary>
        public void SetTrigger(string name) => Console.WriteLine($"Animator {gameObject.name} SetTrigger {name}");
        public void ResetTrigger(string name) { }
    }

    public class AudioClip : Object
    {
        // A blank placeholder clip: one second of silence.
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public bool loop;
        private float m_stopTime = -1f;

        public bool isPlaying => m_stopTime >= 0 && (loop || Time.time < m_stopTime);

        public void Play()
        {
            m_stopTime = Time.time + (clip == null ? 0 : clip.length);
            Console.WriteLine($"AudioSource {gameObject.name} Play {clip?.name}");
        }

        public void Stop() => m_stopTime = -1f;
    }

    public class Texture2D : Object
    {
        public int width, height;
        // Native texture pointers as on a 64-bit device: past 32 bits.
        private static long ms_nextHandle = 1L << 32;
        private readonly IntPtr m_handle = new IntPtr(ms_nextHandle++);

        // Blank placeholder art: every pixel opaque.
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public IntPtr GetNativeTexturePtr() => m_handle;
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit = 100f) =>
            new Sprite { texture = texture, rect = rect, pixelsPerUnit = pixelsPerUnit, name = texture.name };
    }

    public static class ImageConversion
    {
        /// <summary>
        /// Every pixel comes out opaque white, whatever the texture holds, because this Texture2D
        /// stores no pixels. Unity encodes the texture's actual pixels.
        /// </summary>
        public static byte[] EncodeToPNG(Texture2D tex)
        {
            BigGustave.PngBuilder png = BigGustave.PngBuilder.Create(tex.width, tex.height, true);
            for (int y = 0; y < tex.height; y++)
                for (int x = 0; x < tex.width; x++)
                    png.SetPixel(new BigGustave.Pixel(255, 255, 255, 255, false), x, y);
            return png.Save();
        }
    }
}

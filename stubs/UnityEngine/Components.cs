// Stand-in for the Unity engine: not Unity's code. Plain data holders for what Unity would draw and
// play, and the box collider the trigger checks use.
namespace UnityEngine
{
    /// <summary>A blank placeholder for an image asset.</summary>
    public class Sprite : Object { }

    /// <summary>A blank placeholder for a sound asset.</summary>
    public class AudioClip : Object { }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    /// <summary>Play and Stop record whether it plays; nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; }
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Component
    {
        public float alpha { get; set; } = 1f;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Collider2D : Behaviour { }

    /// <summary>Its box is the position plus or minus size times |localScale| / 2, in x and y.</summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector3 size { get; set; } = new Vector3(1, 1, 0);
    }
}

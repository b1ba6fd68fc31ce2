using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The frame animation of a character: its playing speed and the sprite it shows.
    /// </summary>
    public class ThingAnimator
    {
        public float speed = 1f;
        public SpriteRenderer spriteRenderer = new SpriteRenderer();
    }
}

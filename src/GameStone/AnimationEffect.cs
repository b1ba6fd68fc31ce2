using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// An effect played on a character, with its own animation.
    /// </summary>
    public class AnimationEffect : MonoBehaviour
    {
        public ThingAnimator animator = new Simple2DAnimator();
    }
}

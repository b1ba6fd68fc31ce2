namespace GameStone
{
    /// <summary>
    /// The frame animation of a plain 2D sprite (effects use it).
    /// </summary>
    public class Simple2DAnimator : ThingAnimator
    {
    }
}

namespace GameStone
{
    /// <summary>
    /// A character's facing, 0 to 7 clockwise from up; Center is no facing.
    /// </summary>
    public enum Direction
    {
        Down = 4,
        downLeft = 5,
        Center = 8,
    }
}

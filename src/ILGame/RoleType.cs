namespace ILGame
{
    /// <summary>
    /// thingType of a scene role; player and monster share the numbers of GThingType.
    /// </summary>
    public enum RoleType
    {
        TYPE_PLAYER = 2,
        TYPE_MONSTER = 3,
        TYPE_ROBOT = 7,
        TYPE_COLLECTION = 8,
    }
}

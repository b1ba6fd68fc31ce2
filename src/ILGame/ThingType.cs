namespace ILGame
{
    /// <summary>
    /// thingType of scene data (as GThingType).
    /// </summary>
    public static class ThingType
    {
        public const int THING_TYPE_NPC = 4;
    }
}

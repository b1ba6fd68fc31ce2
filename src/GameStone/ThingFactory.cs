namespace GameStone
{
    /// <summary>
    /// Makes the map's things; the engine keeps made objects for reuse, none are kept here.
    /// </summary>
    public static class ThingFactory
    {
        /// <summary>
        /// Frees the objects kept for reuse.
        /// </summary>
        public static void disposeThingObjTool()
        {
        }
    }
}

namespace GameStone
{
    /// <summary>
    /// A thing found under a click on the map: its kind (thingType) and id.
    /// </summary>
    public class FindThingObj
    {
        public int thingType;
        public string uid;
    }
}

/*
 * Carries eight int fields as one value type, so an assignment copies all of them together.
 */
namespace ILGame
{
    public struct BaseAttriParams
    {
        public int vit;
        public int str;
        public int tgh;
        public int dex;
        public int earth;
        public int fire;
        public int wind;
        public int water;
    }
}

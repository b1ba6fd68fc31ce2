/*
 * Carries a guide event: a SpriteGuideType plus two integer parameters and a string parameter. The
 * parameterized constructor leaves type at its enum default value.
 */
namespace ILGame
{
    public class SpriteGuideEventData
    {
        public SpriteGuideType type;
        public int intParam;
        public int intParam1;
        public string strParam;

        public SpriteGuideEventData()
        {
        }
        
        public SpriteGuideEventData(int intParam ,int intParam1 = 0, string strParam = "")
        {
            this.intParam = intParam;
            this.intParam1 = intParam1;
            this.strParam = strParam;
        }
    }
}

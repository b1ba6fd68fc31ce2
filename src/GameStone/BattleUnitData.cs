namespace GameStone
{
    /// <summary>
    /// What the scene side keeps of a fighter: its index, kind and element values.
    /// </summary>
    public class BattleUnitData
    {
        public int index;
        public int uId;
        public string name = "";
        public int kind;
        public int ani;
        public bool isPlayer;
        public int selfSide;
        public int hp;
        public int maxHp;
        public int earth;
        public int water;
        public int fire;
        public int wind;
    }
}

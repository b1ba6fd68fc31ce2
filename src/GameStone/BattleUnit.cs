namespace GameStone
{
    /// <summary>
    /// A fighter standing at a battle index in the scene.
    /// </summary>
    public class BattleUnit
    {
        public int index;
        public int side;
        public bool isPlayer;
        public bool isPlayerPet;
        public bool isDead;
        public BattleUnitData data;
        public ThingObj entity;
    }
}

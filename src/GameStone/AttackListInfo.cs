using System;

namespace GameStone
{
    /// <summary>
    /// One display command of a battle round: who acts on whom, the amounts shown and the effect to play.
    /// Damage fields use -1 for "show no number".
    /// </summary>
    public class AttackListInfo
    {
        public bool nono;
        public int nowbout;
        public int subCmd;
        public int srcIndex;
        public int destIndex;
        public int attackType;
        public int attackTypeTwo;
        public int attackTypeThree;
        public int attackTypeFour;
        public int damage;
        public int petdamage;
        public int buffDamage;
        public int petbuffDamage;
        public int damageMp;
        public int isPlusMp;
        public int isbloodSkill;
        public int isplayerDuk;
        public int buffid;
        public int isbuffAdd;
        public int ext1;
        public int iseffectDmage;
        public int vicariousPet;
        public int currHp;
        public int currMp;
        public int skillId;
        public int skillIdPos;
        public int srcmagictype;
        public int weaponType;
        public int petRank;
        public int nowanimationId;
        public int uId;
        public int skinMagic;
        public bool changeAni;
        public int effectSkin;
        public bool result;
        public Action callbackFunc;
    }
}

/*
 * Tracks one personality trait slot of a pet: its level, its exp and its slot index. Config rows
 * are looked up by the pet's personality type, index + 1 and level. Update stores the server
 * values and caches the current and next config. CanUpLv then combines the cached next config with
 * the bag count of the personality item to decide whether an upgrade is affordable.
 */
using System;
using ProtoVO;
using BrinoVex;

namespace ILGame
{
    public class PetPersonality
    {
        int level;
        int exp;
        int index;

        bool canLvUP = false;

        ConfigCharacterTraitsVO config;
        ConfigCharacterTraitsVO configNext;

        PetData nowSelectPetData;

        public int Level { get { return level; } }
        public int Exp { get { return exp; } }
        public int Index { get { return index; } }
        public int CharacterType
        {
            get
            {
                if (nowSelectPetData == null) { return 0; }
                return nowSelectPetData.PersonalityType;
            }
        }

        /// <summary>
        /// Recomputed on every read. It is false when Update cached no next-level config. Otherwise
        /// it is true if current exp plus 50 per held personality item reaches the next level's
        /// exp. Example: exp 120 and 3 items give 120 + 150 = 270, which is enough for a
        /// requirement of 250.
        /// </summary>
        public bool CanUpLv
        {
            get
            {
                canLvUP = false;
                if (configNext != null)
                {

                    int nextLevel = level + 1;
                    ConfigCharacterLevelVO configLevelCharacter = BrinoVex.HotSingleton<ConfigCharacterLevelMgr>.Ins.getVOByLevel(nowSelectPetData.getEnemyBaseQuality, nextLevel);
                    if (exp + PropNum() * (long)50 >= configLevelCharacter.exp)
                    {
                        canLvUP = true;
                    }
                }
                return canLvUP;
            }
        }

        public ConfigCharacterTraitsVO Config
        {
            get
            {
                // The trait type passed to the config manager is index + 1, so slot 0 reads type
                // 1. A missing row is logged as an error and null is returned.
                var configVO = BrinoVex.HotSingleton<ConfigCharacterTraitsMgr>.Ins.getVoBy(CharacterType, index + 1, level);
                if (configVO == null)
                {
                    Zero.Log.ZeroError($"宠物性格找不到type={CharacterType}，attriType={index + 1},level={level}的配置");
                }
                return configVO;
            }
        }
        ConfigCharacterTraitsVO ConfigNext
        {
            get
            {
                // Null is expected once no higher level exists, and it is logged through Zero2
                // rather than as an error.
                var configVO = BrinoVex.HotSingleton<ConfigCharacterTraitsMgr>.Ins.getVoBy(CharacterType, index + 1, level + 1);
                if (configVO == null)
                {
                    Zero.Log.Zero2($"宠物性格已经是高级，无下个等级type={CharacterType}，attriType={index + 1},level={level + 1}的配置");
                }
                return configVO;
            }
        }

        public PetPersonality(int index, PetData petData)
        {
            this.index = index;
            nowSelectPetData = petData;
        }

        /// <summary>
        /// Level and exp must be written before the two lookups, because both read them. CanUpLv
        /// relies on the configNext cached here. nowSelectPetData must be non-null for the log
        /// line.
        /// </summary>
        public void Update(int level, int exp)
        {
            this.level = level;
            this.exp = exp;
            config = Config;
            configNext = ConfigNext;
            Zero.Log.Zero1($"id={nowSelectPetData.Id},level={Level},exp={Exp}");
        }

        /// <summary>
        /// Bag count of the first item id in ConfigAllControlVO.characterprop.
        /// </summary>
        public long PropNum()
        {
            int itemId = ConfigAllControlVO.characterprop[0];
            return (BrinoVex.HotSingleton<BagModel>.Ins.GetBagItemCount(itemId));
        }
    }
}

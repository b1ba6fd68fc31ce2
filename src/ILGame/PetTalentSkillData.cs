/*
 * Holds one pet talent skill copied from a protobuf message and resolves its config and
 * description on demand. Desc depends on SkillId, Quality and Level together, so it reflects
 * whatever the last SetData stored.
 */
using LitJson;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class PetTalentSkillData
    {
        private int skillId;
        private int level;
        private int quality;
        private int exp;
        private bool petBornSkill;
        private int gridId;

        public int SkillId { get { return skillId; } }
        public int Level { get { return level; } }
        public int Quality { get { return quality; } }
        public int Exp { get { return exp; } }
        public bool PetBornSkill { get {  return petBornSkill; } }
        public int GridId { get { return gridId; } }

        public ConfigPetTalentSkillVO Config
        {
            get
            {
                // Looked up on every read without caching; a missing id logs an error and returns
                // null.
                var cfg = HotSingleton<ConfigPetTalentSkillMgr>.Ins.getVO(skillId);
                if (cfg == null)
                {
                    Zero.Log.ZeroError("找不到天赋技能配置id={0}", skillId);
                    return null;
                }
                return cfg;
            }
        }

        public string Desc
        {
            get
            {
                // Reads through the public properties, so the text is recomputed on each access.
                return HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getDesc(SkillId, Quality, Level);
            }
        }

        public void SetData(ProtoVO.PBPetTalentSkill data)
        {
            skillId = data.SkillId;
            level = data.Level;
            quality = data.Quality;
            exp = data.Exp;
            petBornSkill = data.PetBornSkill;
            gridId = data.GridId;
        }
    }
}

/*
 * Static helpers that find the target-selection config of a magic skill or a pet skill. Each reads
 * the skill's config by id, then looks up the target config named by that skill's target field,
 * and returns null when the skill id has no config.
 */
using Sirenix.OdinInspector;
using UnityEngine;
using ILGame;

public class BattleUtils
{
    public static ConfigTargetVO GetMagicTargetConfig( int id )
    {
        ConfigMagicVO magicConfig = ConfigMagicMgr.Ins.getVO( id );
        ConfigTargetVO vo = null;
        if ( magicConfig != null )
        {
            vo = ConfigTargetMgr.Ins.getVO( magicConfig.target );
        }
        return vo;
    }

    public static ConfigTargetVO GetPetSkillTargetConfig( int id )
    {
        ConfigPetSkillVO magicConfig = ConfigPetSkillMgr.Ins.getVO( id );
        ConfigTargetVO vo = null;
        if ( magicConfig != null )
        {
            vo = ConfigTargetMgr.Ins.getVO( magicConfig.target );
        }
        return vo;
    }
    
    /// <summary>
    /// 这里用方法而不直接读表是为了方便9级符文根据技能MP类型修改技能耗费
    /// </summary>
    /// <param name="skillItem"></param>
    /// <param name="magicType"></param>
    /// <param name="MagicCostMp"></param>
    /// <returns></returns>
    public static int GetMagicSkillMpValue(EquipSkillItem skillItem, int magicType,  int MagicCostMp = 0)
    {
        // Both skillItem and magicType are ignored; the caller's MagicCostMp, 0 by default, is
        // returned unchanged.
        return MagicCostMp;
    }
}

/*
 * Collects the magic config entries for equipment. Its several inputs all lead to one of two
 * sources: the Magic list of an owned EquipItem, or the genie fields of an equipment config. Each
 * overload sets csv to null first and returns true only when it fills a list.
 */
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    public class EquipMagicUtils
    {
        public static bool TryGetMagic(EquipItem item, out List<ConfigMagicVO> csv)
        {
          csv = null;
          if (item == null)
          {
            Zero.Log.ZeroError("传递了一个空参数");
            return false;
          }
          if (!item.isEquipItem())
            return false;
          // Each Magic entry is looked up by its Magic id, so the list keeps the entries' order
          // and length.
          if (item.Magic.Count > 0)
          {
            csv = new List<ConfigMagicVO>();
            for (int index = 0; index < item.Magic.Count; ++index)
              csv.Add(HotSingleton<ConfigMagicMgr>.Ins.getVO(item.Magic[index].Magic));
            return true;
          }
          return false;
        }

        public static bool TryGetMagic(Item item, out List<ConfigMagicVO> csv)
        {
          csv = null;
          if (item.EquipConfig == null)
            return false;
          if (item is EquipItem)
            return EquipMagicUtils.TryGetMagic(item as EquipItem, out csv);
          return EquipMagicUtils.TryGetMagic(item.EquipConfig, out csv);
        }

        public static bool TryGetMagic(int equipId, out List<ConfigMagicVO> csv)
        {
          csv = null;
          ConfigEquipVO vo = HotSingleton<ConfigEquipMgr>.Ins.getVO(equipId);
          if (vo == null)
            return false;
          return EquipMagicUtils.TryGetMagic(vo, out csv);
        }

        public static bool TryGetMagic(ConfigEquipVO equipVO, out List<ConfigMagicVO> csv)
        {
          csv = null;
          // Only genieType 3 with at least two genie values gives a result. For example, genie [5,
          // 2] looks up group 5 at level 2 and gives a one-entry list.
          if (equipVO.genieType == 3 && equipVO.genie.Count > 1)
          {
            List<ConfigMagicVO> configMagicVoList = new List<ConfigMagicVO>();
            configMagicVoList.Add(HotSingleton<ConfigMagicMgr>.Ins.GetCfgByGroupAndLevel(equipVO.genie[0], equipVO.genie[1]));
            csv = configMagicVoList;
            return true;
          }
          return false;
        }

        public static bool TryGetMagic(CommonConfigItemData data, out List<ConfigMagicVO> csv)
        {
          csv = null;
          // A positive Id means an item held in the bag, which is fetched by id and cast to
          // EquipItem; otherwise the config id in ItemId is used.
          if (data.Id > 0)
            return EquipMagicUtils.TryGetMagic((EquipItem)HotSingleton<BagModel>.Ins.GetBagItemById(data.Id), out csv);
          return EquipMagicUtils.TryGetMagic(data.ItemId, out csv);
        }
    }
}

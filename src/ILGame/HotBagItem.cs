/*
 * Defines two item kinds built on EquipItem. BagItem is a bag entry refreshed from a full item
 * message, a lottery prize message, LitJson data or another BagItem. EquipSkillItem binds an item
 * to a magic config id. Each BagItem update method calls a different subset of the base Update*
 * setters, so any field a source does not supply keeps its previous value. The map id and
 * coordinates are set only by the full message and the full JSON paths.
 */
using LitJson;
using System;

namespace ILGame
{
    public class BagItem : EquipItem
    {
        int mapId;
        int mapX; //坐标x
        int mapY; //坐标y

        public int MapId { get { return mapId; } }
        public int MapX { get { return mapX; } }
        public int MapY { get { return mapY; } }


        public void UpdateItem(ProtoVO.PropItemInfo data)
        {
            UpdateId(data.Id);
            UpdateIndex(data.Index);
            UpdateConfigId(data.ConfigId);
            UpdateCount(data.Count);
            UpdateBindState(data.Bind);
            // The full message path always resets the equip state to 0, whatever the message
            // holds.
            UpdateEquipState(0);
            UpdateItemAttri(data);
            UpdateUpgradeMaterial(data);
            UpdateSkillBookItem(data);
            setItemRedDot();

            //地图副本
            mapId = data.MapId;
            mapX = data.MapX;
            mapY = data.MapY;
            Time = data.Seconds;
            RestTime = data.RestTime;
        }

        /// <summary>
        /// 更新道具信息
        /// 抽卡道具单独写
        /// </summary>
        /// <param name="data"></param>
        public void UpdateLuckCardItem(ProtoVO.PBLotteryPropInfo data)
        {
            // Id is taken from the config id, so two lottery items with the same config end up
            // with the same Id.
            UpdateId(data.ConfigId);
            UpdateIndex(data.Index);
            UpdateConfigId(data.ConfigId);
            UpdateCount(data.Count);
            UpdateBindState(data.BindState);
        }

        /// <summary>
        /// 重传背包道具数据
        /// </summary>
        /// <param name="jsonData"></param>
        public void setJsonBagItemData(JsonData jsonData)
        {
            // A null payload returns at once and leaves every field unchanged.
            if (jsonData == null)
                return;

            // Index, equip state, Time and RestTime are not read here, so they keep their current
            // values.
            UpdateId((int)jsonData["Id"]);
            UpdateCount((int)jsonData["Count"]);
            UpdateBindState((int)jsonData["Bind"]);
            UpdateConfigId((int)jsonData["ConfigId"]);

            mapId = (int)jsonData["MapId"];
            mapX = (int)jsonData["MapX"];
            mapY = (int)jsonData["MapY"];

            // Magic, score, camp attributes, equipment entries, jewels, character, MP cost and
            // creator name are all passed to one updateMessage call, in this fixed argument order.
            updateMessage(jsonData["Magic"], (int)jsonData["Score"], (int)jsonData["FeatureArg"], jsonData["CampAttr"], jsonData["EquipEntry"], jsonData["Jewels"], (int)jsonData["Character"], (int)jsonData["MagicCostMp"], (string)jsonData["CreateName"]);


            // The attribute tables are applied after updateMessage, each from its own JSON key.
            setAttr(jsonData["Attr"]);
            setAbilityAttrsAttr(jsonData["AbilityAttrs"]);
            setMythologyAttrs(jsonData["MythologyFixedAttrs"]);
            setMythologyRandomAttrs(jsonData["MythologyRandomAttrs"]);
            setMythologyTrainProgress(jsonData["MythologyTrainProgress"]);
            setResistanceAttrs(jsonData["ResistanceAttrs"]);
            UpdateItemAttri(jsonData["ItemAttrs"]);
            UpdateUpgradeMaterial(jsonData["UpgradeMaterials"]);
        }

        //更新 宝石道具
        public void setJsonBagGemItemData(JsonData jsonData)
        {
            // Gem data sets only id, count, bind, config id and base item attributes; map fields
            // and the equipment tables are left as they were.
            if (jsonData == null)
                return;

            UpdateId((int)jsonData["Id"]);
            UpdateCount((int)jsonData["Count"]);
            UpdateBindState((int)jsonData["Bind"]);
            UpdateConfigId((int)jsonData["ConfigId"]);

            UpdateItemAttri(jsonData["ItemAttrs"]);
        }

        /// <summary>
        /// Copies only id, index, count, bind and config id from another BagItem; attributes, map
        /// position and timers are not copied.
        /// </summary>
        public void UpdateSelectItem(BagItem data)
        {
            UpdateId(data.Id);
            UpdateIndex(data.Index);
            UpdateCount(data.Count);
            UpdateBindState(data.Bind);
            UpdateConfigId(data.ConfigId);
        }
    }

    /// <summary>
    /// Wraps an item as a castable skill: UpdateData copies the item, then stores the magic config
    /// id, a type and an MP cost.
    /// </summary>
    public class EquipSkillItem : EquipItem
    {
        int magicid;
        int type;
        int consuMp;
        ConfigMagicVO configMagic;
        public int MagicConfigId { get { return magicid; } }
        public int Type { get { return type; } }
        public int ConsuMp { get { return consuMp; } }
        public ConfigMagicVO ConfigMagic
        {
            get
            {
                if (configMagic == null)
                {
                    // The config lookup is cached on first access; UpdateData clears it so the
                    // next access reads the config of the new magicid.
                    configMagic = ConfigMagicMgr.Ins.getVO(magicid);
                }
                return configMagic;
            }
        }
        /// <summary>
        /// Reading SkillName goes through ConfigMagic, so the first read performs the config
        /// lookup.
        /// </summary>
        public string SkillName { get { return ConfigMagic.name.GetStringByLangID(); } }

        public void UpdateData(Item item, int id, int _type, int _consuMp = 0)
        {
            // The base item is updated before magicid changes, and the cached config is cleared
            // right after magicid is set.
            UpdateItem(item);
            magicid = id;
            configMagic = null;
            type = _type;
            consuMp = _consuMp;
        }

        public bool IsBooldMagicSkill()
        {
            // Compares the item's own ConfigId, not MagicConfigId, against one fixed config id.
            return ConfigId == 1010013;
        }
    }
}

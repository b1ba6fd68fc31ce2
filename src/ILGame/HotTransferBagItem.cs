/*
 * Flattens a BagItem into public fields so its state can be passed around as one plain object;
 * TransferGemItem does the same for a gem. TransferBagItem.setData copies the scalar fields and
 * assigns the BagItem's collection properties directly. Jewels is the only collection rebuilt
 * element by element, each gem becoming a new TransferGemItem.
 */
using LitJson;
using System.Collections.Generic;

namespace ILGame
{
    public class TransferBagItem
    {
        /// <summary>
        /// These empty collections stay only until setData replaces them with what the BagItem
        /// exposes.
        /// </summary>
        public Dictionary<int,int> Attr = new Dictionary<int,int>();//属性
        public Dictionary<int,int> AbilityAttrs = new Dictionary<int,int>();//领悟属性
        public Dictionary<int,int> MythologyFixedAttrs = new Dictionary<int, int>();//固定追加属性表
        public List<int> MythologyTrainProgress = new List<int>();//洗炼属性表
        public Dictionary <int,int>MythologyRandomAttrs = new Dictionary<int,int>();//随机追加属性表
        public Dictionary<int,int> ResistanceAttrs = new Dictionary<int,int>();//抗性属性表
        public Dictionary<int,int> ItemAttrs = new Dictionary<int,int>();//基础属性(配置)
        public List<int> UpgradeMaterials = new List<int>();//强化材料表

        public int Id;
        public int ConfigId;
        public int Count;
        public int Bind;

        public List<EquipMagicNewData> Magic;				// 魔法属性
        public int MagicCostMp;					// 魔法消耗mp
        public int Score;						// 装备评分 
        public int FeatureArg;					// 幻化ID
        public int MapId;						//临时存放剧本强制带过来的装备mapId			
        public int MapX;						// 临时存放剧本强制带过来的装备x坐标
        public int MapY;						// 临时存放剧本强制带过来的装备y坐标
        public int Character;                   // 属性特质

        public List<int> CampAttr;
        public List<EquipEntryData> EquipEntry;
        public string CreateName;               // 铸造者名字				

        public List<TransferGemItem> Jewels;//镶嵌的宝石
        public void setData(BagItem data)
        {
            Id = data.Id;
            ConfigId = data.ConfigId;
            Count = data.Count;
            Bind = data.Bind;

            MapId = data.MapId;
            MapX = data.MapX;
            MapY = data.MapY;

            Attr = data.Attr;
            AbilityAttrs = data.AbilityAttrs;
            ItemAttrs = data.ItemAttrs;
            Magic = data.Magic;
            Score = data.Score;
            FeatureArg = data.FeatureArg;

            CampAttr = data.CampAttr;
            EquipEntry = data.EquipEntry;

            Character = data.Character;

            ResistanceAttrs = data.ResistanceAttrs;

            MythologyFixedAttrs = data.MythologyFixedAttrs;
            MythologyTrainProgress = data.MythologyTrainProgress;
            MythologyRandomAttrs = data.MythologyRandomAttrs;
            CreateName = data.CreateName;

            UpgradeMaterials = data.UpgradeMaterials;
            // The list is created once and cleared before it is refilled, so calling setData again
            // does not append to an earlier gem list.
            if (Jewels == null)
            {
                Jewels = new List<TransferGemItem>();
            }
            Jewels.Clear();

            // data.Jewels must not be null, since its Count is read without a check.
            for (int i = 0; i < data.Jewels.Count; i++)
            {
                TransferGemItem item = new TransferGemItem();
                item.setData( data.Jewels[i]);
                Jewels.Add(item);
            }
        }
			
    }

    /// <summary>
    /// Reduced copy of a gem: id, config id, count, bind state and base attributes.
    /// </summary>
    public class TransferGemItem
    {
        public Dictionary<int, int> ItemAttrs = new Dictionary<int, int>();//基础属性(配置)

        public int Id;
        public int ConfigId;
        public int Count;
        public int Bind;


        /// <summary>
        /// Copies the gem's identity fields and assigns its ItemAttrs directly from the BagItem.
        /// </summary>
        public void setData(BagItem data)
        {
            Id = data.Id;
            ConfigId = data.ConfigId;
            Count = data.Count;
            Bind=data.Bind;

            ItemAttrs = data.ItemAttrs;
        }
    }
}

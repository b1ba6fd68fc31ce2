/*
 * Builds a display-ready reward from a RewardInfo message or from raw values. It looks up the id
 * in the item table first and the enemy table second, then creates a CommonConfigItemData and a
 * localized name.
 */
using ProtoVO;
namespace ILGame
{
    public class Reward
    {
        public void Init(RewardInfo rewardInfo)
        {
            Init(rewardInfo.ConfigId, rewardInfo.Count, rewardInfo.NumFrom, rewardInfo.NumTo, rewardInfo.Type, rewardInfo.Binding);
        }

        private int config_id = 0;
        private int count = 0;
        private int num_from = 0;
        private int num_to = 0;
        private int type = 0;    // (0:xxx[暂时默认数组中的枚举 ItemSource])
        private int binding = 0;
        private string name;

        private CommonConfigItemData commonConfigItemData;

        //suitlistInstData
        private ConfigItemVO itemVO;
        //monstercaseInstData
        private ConfigEnemyBaseVO enemyBaseVO;

        /// <summary>
        /// When neither table knows the id, ItemData and Name keep their old values: null on a
        /// fresh instance, or the previous reward's values on reuse.
        /// </summary>
        public void Init(int config_id = 0, int count = 0, int num_from = 0, int num_to = 0, int type = 0, int binding = 0)
        {
            this.config_id = config_id;
            this.count = count;
            this.num_from = num_from;
            this.type = type;
            this.num_to = num_to;
            this.binding = binding;

            // Both tables are queried. When both hold the id, the item entry wins and the id goes
            // into Creation's first argument; an enemy id goes into its second.
            itemVO = ConfigItemMgr.Ins.getVO(config_id);
            enemyBaseVO = ConfigEnemyBaseMgr.Ins.getVO(config_id);
            
            if (itemVO != null)
            {
                commonConfigItemData = new CommonConfigItemData();
                commonConfigItemData.Creation(config_id, 0, count, 0, binding);
                name = FGUIUtils.GetStringByLangID(itemVO.name);
            }
            else if (enemyBaseVO != null)
            {
                commonConfigItemData = new CommonConfigItemData();
                commonConfigItemData.Creation(0, config_id, count, 0, binding);
                name = FGUIUtils.GetStringByLangID(enemyBaseVO.name);
            }
        }

        public int ConfigId { get { return config_id; } }
        public int Count { get { return count; } }
        public int NumFrom { get { return num_from; } }
        public int NumTo { get { return num_to; } }
        public int Type { get { return type; } }
        public int Bind { get { return binding; } }
        public CommonConfigItemData ItemData { get { return commonConfigItemData; } }
        public ConfigItemVO ItemVO { get { return itemVO; } }
        public ConfigEnemyBaseVO EnemyBaseVO { get { return enemyBaseVO; } }
        public string Name { get { return name; } }
    }
}

/*
 * Holds one exchange entry whose item id and upper limit come from the recycle config record for
 * its config id. Points, discount and recovery count come only from a server message passed to
 * UpdateData, which also re-reads the config record.
 */
using Zero;

namespace ILGame
{
    public class ShopExchangeItem
    {
        /** 兑换表id 对应 config_icon_recyle.xml表 */
        private int m_configid;
        /** 兑换的itemId 对应config_icon.xml表 */
        private int m_itemId;
        /** 需要消耗的道具数量 */
        private int m_point;
        /** 折扣 0为无折扣 */
        private int m_race;
        /** 已经回收的次数 */
        private int m_collectCount;
        /** 商品最大的回收次数 */
        private int m_maxCollectCount;
        /** 配置表vo */
        private ConfigLibrariesRecyleVO m_config;


        public int ConfigId { get { return m_configid; }}
        public int ItemId { get { return m_itemId; }}
        public int Point { get { return m_point; }}
        public int PriceRace { get { return m_race; }}
        public int CollectCount { get { return m_collectCount; }}
        public int MaxCollectCount { get { return m_maxCollectCount; }}
        public ConfigLibrariesRecyleVO Config { get { return m_config; }}


        /// <summary>
        /// Leaves every field at its default and Config null until UpdateData is called.
        /// </summary>
        public ShopExchangeItem()
        {
            
        }

        /// <summary>
        /// Fills only the config-derived fields; point, discount and collected count stay 0 until
        /// UpdateData runs.
        /// </summary>
        public ShopExchangeItem(int _configId)
        {
            m_configid = _configId;
            m_config = ConfigLibrariesRecyleMgr.Ins.getVO(_configId);
            m_itemId = m_config.ItemID;
            m_maxCollectCount = m_config.Upperlimit;
        }

        /// <summary>
        /// Overwrites every field, so it works alone or after either constructor.
        /// </summary>
        public void UpdateData(ProtoVO.PBCollectionPropChangeInfo data)
        {
            m_configid = data.ConfigId;
            m_config = ConfigLibrariesRecyleMgr.Ins.getVO(m_configid);
            m_itemId = m_config.ItemID;
            m_point = data.Integral;
            m_race = data.Discount;
            m_collectCount = data.RecoveryCount;
            m_maxCollectCount = m_config.Upperlimit;
        }
        
    }
    
}

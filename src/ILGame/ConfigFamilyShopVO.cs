namespace ILGame
{
    using System.IO;

    /// <summary>
    /// 家族战商城 类
    /// </summary>
    public class ConfigFamilyShopVO : ConfigVOBase {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 商城编号
        /// </summary>
        public int index;
        /// <summary>
        /// 不中奖权重
        /// </summary>
        public int weight;
        /// <summary>
        /// 物品id
        /// </summary>
        public int itemId;
        /// <summary>
        /// 限购次数
        /// </summary>
        public int limitTotal;
        /// <summary>
        /// 消耗类型
        /// </summary>
        public int type;
        /// <summary>
        /// 消耗值
        /// </summary>
        public int cost;
        /// <summary>
        /// 限时抢购
        /// </summary>
        public int limitTime;
        /// <summary>
        /// 是否开关显示
        /// </summary>
        public int isShow;
        /// <summary>
        /// 限制等级
        /// </summary>
        public int limitLevel;
        /// <summary>
        /// 绑定标记
        /// </summary>
        public int isBind;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // The layout is fixed at eleven Int32 fields in this order, 44 bytes per record. There
            // are no strings or lists, so a record starting at byte n ends at n+44.
            this.id = br.ReadInt32();
            this.index = br.ReadInt32();
            this.weight = br.ReadInt32();
            this.itemId = br.ReadInt32();
            this.limitTotal = br.ReadInt32();
            this.type = br.ReadInt32();
            this.cost = br.ReadInt32();
            this.limitTime = br.ReadInt32();
            this.isShow = br.ReadInt32();
            this.limitLevel = br.ReadInt32();
            this.isBind = br.ReadInt32();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            // parse only forwards to parseExt. Any derived setup goes there, after readFromBytes.
            parseExt();
        }

        private void parseExt() {
        }
    }
}

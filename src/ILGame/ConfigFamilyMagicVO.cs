namespace ILGame
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// 家族战能力 类
    /// </summary>
    public class ConfigFamilyMagicVO : ConfigVOBase {
        /// <summary>
        /// I
        /// </summary>
        public int ID;
        /// <summary>
        /// 名称
        /// </summary>
        public int name;
        /// <summary>
        /// 图标
        /// </summary>
        public string icon;
        /// <summary>
        /// 说明
        /// </summary>
        public int text;
        /// <summary>
        /// 限时buffId
        /// </summary>
        public int buffId;
        /// <summary>
        /// 每次使用消费类型
        /// </summary>
        public int changeCostType;
        /// <summary>
        /// 每次使用消费数值
        /// </summary>
        public int changeCostValue;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // The record holds six Int32 fields plus the icon, so it is 26 bytes plus the icon's
            // UTF-8 length. A 5-byte icon gives 31 bytes.
            this.ID = br.ReadInt32();
            this.name = br.ReadInt32();
            int iconLength = br.ReadInt16();
            byte[] iconByteArr = br.ReadBytes(iconLength);
            this.icon = Encoding.UTF8.GetString(iconByteArr);
            this.text = br.ReadInt32();
            this.buffId = br.ReadInt32();
            this.changeCostType = br.ReadInt32();
            this.changeCostValue = br.ReadInt32();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            // parse only forwards to parseExt. Put any derived setup there so it runs after
            // readFromBytes has filled the fields.
            parseExt();
        }

        private void parseExt() {
        }
    }
}

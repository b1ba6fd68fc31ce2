namespace ILGame
{
    using System.IO;

    /// <summary>
    /// 家族战剧情表 类
    /// </summary>
    public class ConfigFamilyStoryVO : ConfigVOBase {
        /// <summary>
        /// 家族战编号
        /// </summary>
        public int id;
        /// <summary>
        /// 对应剧情编号
        /// </summary>
        public int Story;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // The record is two Int32 fields, 8 bytes. Swapping these reads would silently
            // exchange id and Story.
            this.id = br.ReadInt32();
            this.Story = br.ReadInt32();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            parseExt();
        }

        private void parseExt() {
        }
    }
}

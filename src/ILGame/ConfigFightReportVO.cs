namespace ILGame
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// 战报表 类
    /// </summary>
    public class ConfigFightReportVO : ConfigVOBase {
        /// <summary>
        /// 战斗id
        /// </summary>
        public int id;
        /// <summary>
        /// 战斗类型名称
        /// </summary>
        public string commandname;
        /// <summary>
        /// 显示文本
        /// </summary>
        public int FightReport;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            // commandname is UTF-8 with an Int16 byte-count prefix. FightReport starts right after
            // those bytes, so a record is 10 bytes plus the name length.
            int commandnameLength = br.ReadInt16();
            byte[] commandnameByteArr = br.ReadBytes(commandnameLength);
            this.commandname = Encoding.UTF8.GetString(commandnameByteArr);
            this.FightReport = br.ReadInt32();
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

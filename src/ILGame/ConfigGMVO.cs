/*
 * Holds one row of the GM command table. readFromBytes reads an Int32 ID, the strings effect and
 * Main, two string lists (parameterList and parameterExplainList), and the string Type. Each
 * string is a signed 16-bit byte count followed by UTF-8 bytes, and each list is a 16-bit element
 * count followed by such strings. The layout matches ConfigGMByTableVO except that effect replaces
 * TableName and there is no trailing name, so the two classes cannot read each other's rows. parse
 * follows the read and changes no field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// GM表格 类
    /// </summary>
    public class ConfigGMVO : ConfigVOBase {
        /// <summary>
        /// I
        /// </summary>
        public int ID;
        /// <summary>
        /// 效果说明
        /// </summary>
        public string effect;
        /// <summary>
        /// 指令
        /// </summary>
        public string Main;
        /// <summary>
        /// 参数列表
        /// </summary>
        public List<string> parameterList;
        /// <summary>
        /// 参数说明列表
        /// </summary>
        public List<string> parameterExplainList;
        /// <summary>
        /// 服务器端指令、客户端指令
        /// </summary>
        public string Type;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.ID = br.ReadInt32();
            // A negative prefix here makes BinaryReader.ReadBytes throw
            // ArgumentOutOfRangeException. A prefix larger than what is left returns only the
            // remaining bytes.
            int effectLength = br.ReadInt16();
            byte[] effectByteArr = br.ReadBytes(effectLength);
            this.effect = Encoding.UTF8.GetString(effectByteArr);
            int MainLength = br.ReadInt16();
            byte[] MainByteArr = br.ReadBytes(MainLength);
            this.Main = Encoding.UTF8.GetString(MainByteArr);
            this.parameterList = new List<string>();
            // A count of 0 gives an empty parameterList, and the next two bytes are read as the
            // parameterExplainList count.
            int parameterListLen = br.ReadInt16();
            for(int parameterList_i=0;parameterList_i<parameterListLen;parameterList_i++)
            {
              int parameterList_ElementLength = br.ReadInt16();
              byte[] parameterList_ElementByteArr = br.ReadBytes(parameterList_ElementLength);
              string parameterList_Element = Encoding.UTF8.GetString(parameterList_ElementByteArr);
              parameterList.Add(parameterList_Element);
            }
            this.parameterExplainList = new List<string>();
            int parameterExplainListLen = br.ReadInt16();
            for(int parameterExplainList_i=0;parameterExplainList_i<parameterExplainListLen;parameterExplainList_i++)
            {
              // Each element reads its own byte prefix, so elements may have different lengths.
              int parameterExplainList_ElementLength = br.ReadInt16();
              byte[] parameterExplainList_ElementByteArr = br.ReadBytes(parameterExplainList_ElementLength);
              string parameterExplainList_Element = Encoding.UTF8.GetString(parameterExplainList_ElementByteArr);
              parameterExplainList.Add(parameterExplainList_Element);
            }
            // Type is the last field read. Its prefix comes right after the final explanation
            // string.
            int TypeLength = br.ReadInt16();
            byte[] TypeByteArr = br.ReadBytes(TypeLength);
            this.Type = Encoding.UTF8.GetString(TypeByteArr);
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

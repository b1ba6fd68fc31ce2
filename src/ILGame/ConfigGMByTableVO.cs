/*
 * Holds one row of the table-based GM command list, filled from a binary stream by readFromBytes.
 * Apart from the leading Int32 ID, every field is text. A single string is a signed 16-bit byte
 * count followed by that many UTF-8 bytes. A string list has a 16-bit element count, and each
 * element carries its own byte-count prefix. The reads run in declaration order (TableName, Main,
 * parameterList, parameterExplainList, Type, name), and parse after them leaves the fields
 * unchanged.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// GM按表添加 类
    /// </summary>
    public class ConfigGMByTableVO : ConfigVOBase {
        /// <summary>
        /// id
        /// </summary>
        public int ID;
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName;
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
        /// 接口名
        /// </summary>
        public string name;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.ID = br.ReadInt32();
            // The prefix counts bytes, not characters. A prefix of 0 gives an empty string and
            // reads no bytes.
            int TableNameLength = br.ReadInt16();
            byte[] TableNameByteArr = br.ReadBytes(TableNameLength);
            this.TableName = Encoding.UTF8.GetString(TableNameByteArr);
            int MainLength = br.ReadInt16();
            byte[] MainByteArr = br.ReadBytes(MainLength);
            this.Main = Encoding.UTF8.GetString(MainByteArr);
            this.parameterList = new List<string>();
            // String list layout: count 2, then prefix 3 with three bytes, then prefix 1 with one
            // byte, gives two strings of 3 and 1 UTF-8 bytes.
            int parameterListLen = br.ReadInt16();
            for(int parameterList_i=0;parameterList_i<parameterListLen;parameterList_i++)
            {
              // Each element reads its own prefix inside the loop, so one wrong prefix misaligns
              // every element and field after it.
              int parameterList_ElementLength = br.ReadInt16();
              byte[] parameterList_ElementByteArr = br.ReadBytes(parameterList_ElementLength);
              string parameterList_Element = Encoding.UTF8.GetString(parameterList_ElementByteArr);
              parameterList.Add(parameterList_Element);
            }
            this.parameterExplainList = new List<string>();
            // parameterExplainList has a count separate from parameterList. Nothing here checks
            // that the two lists line up one to one.
            int parameterExplainListLen = br.ReadInt16();
            for(int parameterExplainList_i=0;parameterExplainList_i<parameterExplainListLen;parameterExplainList_i++)
            {
              int parameterExplainList_ElementLength = br.ReadInt16();
              byte[] parameterExplainList_ElementByteArr = br.ReadBytes(parameterExplainList_ElementLength);
              string parameterExplainList_Element = Encoding.UTF8.GetString(parameterExplainList_ElementByteArr);
              parameterExplainList.Add(parameterExplainList_Element);
            }
            int TypeLength = br.ReadInt16();
            byte[] TypeByteArr = br.ReadBytes(TypeLength);
            this.Type = Encoding.UTF8.GetString(TypeByteArr);
            // name is the last field. After it, the reader stands at the start of the next record.
            int nameLength = br.ReadInt16();
            byte[] nameByteArr = br.ReadBytes(nameLength);
            this.name = Encoding.UTF8.GetString(nameByteArr);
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

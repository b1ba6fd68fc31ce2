namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 功能开启表 类
    /// </summary>
    public class ConfigFunctionOpenVO : ConfigVOBase {
        /// <summary>
        /// 活动ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 开启类型
        /// </summary>
        public int type;
        /// <summary>
        /// 参数
        /// </summary>
        public List<int> parameter;
        /// <summary>
        /// 未开启提示
        /// </summary>
        public int prompt;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.ID = br.ReadInt32();
            this.type = br.ReadInt32();
            // The table sets how many values parameter holds, and prompt can only be read after
            // them. A parameter list of [30] takes 2+4 = 6 bytes.
            this.parameter = new List<int>();
            int parameterLen = br.ReadInt16();
            for(int parameter_i=0;parameter_i<parameterLen;parameter_i++)
            {
              int parameter_Element = br.ReadInt32();
              parameter.Add(parameter_Element);
            }
            this.prompt = br.ReadInt32();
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

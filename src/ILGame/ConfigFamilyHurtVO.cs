/*
 * Holds one row of the family-war seal table, filled from a binary stream by readFromBytes. The
 * fields are read in a fixed order: two Int32 values, a length-prefixed UTF-8 string, two more
 * Int32 values, a second string, two more Int32 values, and then two Int32 lists, each preceded by
 * a 16-bit count. The caller must place the BinaryReader at the start of a row, and when the
 * method returns the reader sits just past it. parse runs parseExt, which has no statements here,
 * so after parse the fields still hold exactly what readFromBytes read.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// 家族战封印 类
    /// </summary>
    public class ConfigFamilyHurtVO : ConfigVOBase {
        /// <summary>
        /// 表id
        /// </summary>
        public int id;
        /// <summary>
        /// 名称
        /// </summary>
        public int name;
        /// <summary>
        /// 图标
        /// </summary>
        public string icon;
        /// <summary>
        /// 列表描述
        /// </summary>
        public int listDesc;
        /// <summary>
        /// 封印简报
        /// </summary>
        public int mainDesc;
        /// <summary>
        /// 效果路径
        /// </summary>
        public string key;
        /// <summary>
        /// 效果数值
        /// </summary>
        public int value;
        /// <summary>
        /// 效果时间
        /// </summary>
        public int hour;
        /// <summary>
        /// 开启消耗
        /// </summary>
        public List<int> openConsume;
        /// <summary>
        /// 领取消耗
        /// </summary>
        public List<int> getConsume;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            this.name = br.ReadInt32();
            // The prefix is a signed 16-bit byte count, not a character count. A prefix of 6
            // followed by six UTF-8 bytes gives a two-character CJK string (3 bytes each). A
            // negative prefix makes BinaryReader.ReadBytes throw ArgumentOutOfRangeException.
            int iconLength = br.ReadInt16();
            byte[] iconByteArr = br.ReadBytes(iconLength);
            this.icon = Encoding.UTF8.GetString(iconByteArr);
            this.listDesc = br.ReadInt32();
            this.mainDesc = br.ReadInt32();
            // key is read with the same 16-bit-prefix layout as icon, so any change to the string
            // encoding has to be made in both places.
            int keyLength = br.ReadInt16();
            byte[] keyByteArr = br.ReadBytes(keyLength);
            this.key = Encoding.UTF8.GetString(keyByteArr);
            this.value = br.ReadInt32();
            this.hour = br.ReadInt32();
            this.openConsume = new List<int>();
            // A count of 0 leaves openConsume as an empty list, not null. A negative count also
            // skips the loop.
            int openConsumeLen = br.ReadInt16();
            for(int openConsume_i=0;openConsume_i<openConsumeLen;openConsume_i++)
            {
              int openConsume_Element = br.ReadInt32();
              openConsume.Add(openConsume_Element);
            }
            this.getConsume = new List<int>();
            // getConsume has its own count, separate from openConsume. A row with counts 2 and 0
            // yields two ints in the first list and an empty second list.
            int getConsumeLen = br.ReadInt16();
            for(int getConsume_i=0;getConsume_i<getConsumeLen;getConsume_i++)
            {
              int getConsume_Element = br.ReadInt32();
              getConsume.Add(getConsume_Element);
            }
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            // Call only after readFromBytes, because parse works on the fields that method filled.
            parseExt();
        }

        private void parseExt() {
        }
    }
}

/*
 * Holds one row of the NPC fight data table. readFromBytes reads id and then two flat Int32 lists,
 * level and monster, each preceded by its own 16-bit count. parse follows the read and changes no
 * field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// NPC战斗数据表 类
    /// </summary>
    public class ConfigFightNPCdataVO : ConfigVOBase {
        /// <summary>
        /// 编号
        /// </summary>
        public int id;
        /// <summary>
        /// 等级
        /// </summary>
        public List<int> level;
        /// <summary>
        /// 怪物ID
        /// </summary>
        public List<int> monster;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            this.level = new List<int>();
            // A count of 3 followed by three Int32 values gives a three-element level list.
            // Nothing here ties this length to the monster count.
            int levelLen = br.ReadInt16();
            for(int level_i=0;level_i<levelLen;level_i++)
            {
              int level_Element = br.ReadInt32();
              level.Add(level_Element);
            }
            this.monster = new List<int>();
            // monster is read straight after the level values, so a wrong level count misaligns
            // this read and everything after it.
            int monsterLen = br.ReadInt16();
            for(int monster_i=0;monster_i<monsterLen;monster_i++)
            {
              int monster_Element = br.ReadInt32();
              monster.Add(monster_Element);
            }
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

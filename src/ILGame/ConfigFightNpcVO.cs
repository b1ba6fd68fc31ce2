/*
 * Holds one row of the NPC table, filled from a binary stream by readFromBytes. The layout mixes
 * three kinds of field. Fixed Int32 values are read directly. UTF-8 strings are preceded by a
 * signed 16-bit byte count. Lists start with a 16-bit count, and groupid nests a second count for
 * each inner list. The reads run in declaration order and must match the byte layout exactly; any
 * change shifts every later field. parse runs after the read and leaves the fields unchanged.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// NPC表 类
    /// </summary>
    public class ConfigFightNpcVO : ConfigVOBase {
        /// <summary>
        /// NPC编号
        /// </summary>
        public int ID;
        /// <summary>
        /// 战斗对话1
        /// </summary>
        public int askbattlemsg1;
        /// <summary>
        /// 战斗对话2
        /// </summary>
        public int askbattlemsg2;
        /// <summary>
        /// 战斗对话3
        /// </summary>
        public int askbattlemsg3;
        /// <summary>
        /// 战斗对话4
        /// </summary>
        public int askbattlemsg4;
        /// <summary>
        /// 切磋开始消耗
        /// </summary>
        public int consume;
        /// <summary>
        /// 拒绝战斗文字
        /// </summary>
        public int deniedmsg;
        /// <summary>
        /// 动作
        /// </summary>
        public int dieact;
        /// <summary>
        /// 挑战结束文字
        /// </summary>
        public int endmsg;
        /// <summary>
        /// 敌人编号
        /// </summary>
        public List<int> enemyno;
        /// <summary>
        /// 战斗条件
        /// </summary>
        public string fightCondition;
        /// <summary>
        /// 物品ID
        /// </summary>
        public string item;
        /// <summary>
        /// 新敌人库
        /// </summary>
        public int newEnemyLib;
        /// <summary>
        /// 挑战开始文字
        /// </summary>
        public int startmsg;
        /// <summary>
        /// 任务文件
        /// </summary>
        public string task_npc_filepath;
        /// <summary>
        /// 参战时间
        /// </summary>
        public int time;
        /// <summary>
        /// 战斗场景
        /// </summary>
        public int warpfl;
        /// <summary>
        /// 战斗坐标
        /// </summary>
        public List<int> warpXY;
        /// <summary>
        /// 组ID
        /// </summary>
        public List<List<int>> groupid;
        /// <summary>
        /// 中立动作
        /// </summary>
        public List<int> coordinate;
        /// <summary>
        /// 尸体禁用武器
        /// </summary>
        public List<int> weaponType;
        /// <summary>
        /// 是否是抓捕类怪物
        /// </summary>
        public List<int> isCatch;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // Nine Int32 values in a row, ID through endmsg, fill the first 36 bytes of the
            // record.
            this.ID = br.ReadInt32();
            this.askbattlemsg1 = br.ReadInt32();
            this.askbattlemsg2 = br.ReadInt32();
            this.askbattlemsg3 = br.ReadInt32();
            this.askbattlemsg4 = br.ReadInt32();
            this.consume = br.ReadInt32();
            this.deniedmsg = br.ReadInt32();
            this.dieact = br.ReadInt32();
            this.endmsg = br.ReadInt32();
            this.enemyno = new List<int>();
            // enemyno is the first variable-length field, so the offsets of all later fields
            // depend on this count.
            int enemynoLen = br.ReadInt16();
            for(int enemyno_i=0;enemyno_i<enemynoLen;enemyno_i++)
            {
              int enemyno_Element = br.ReadInt32();
              enemyno.Add(enemyno_Element);
            }
            // fightCondition is stored as text, not as a number. A length of 0 gives an empty
            // string and consumes no bytes.
            int fightConditionLength = br.ReadInt16();
            byte[] fightConditionByteArr = br.ReadBytes(fightConditionLength);
            this.fightCondition = Encoding.UTF8.GetString(fightConditionByteArr);
            // item is also stored as a UTF-8 string even though the other id fields are Int32.
            // Code reading it has to treat it as text.
            int itemLength = br.ReadInt16();
            byte[] itemByteArr = br.ReadBytes(itemLength);
            this.item = Encoding.UTF8.GetString(itemByteArr);
            this.newEnemyLib = br.ReadInt32();
            this.startmsg = br.ReadInt32();
            // The byte count covers the encoded UTF-8 bytes, not characters.
            // BinaryReader.ReadBytes returns fewer bytes than asked if the stream ends early, so a
            // truncated row yields a shorter string here instead of an exception.
            int task_npc_filepathLength = br.ReadInt16();
            byte[] task_npc_filepathByteArr = br.ReadBytes(task_npc_filepathLength);
            this.task_npc_filepath = Encoding.UTF8.GetString(task_npc_filepathByteArr);
            // time and warpfl are plain Int32 values that sit between the path string and the
            // warpXY list.
            this.time = br.ReadInt32();
            this.warpfl = br.ReadInt32();
            this.warpXY = new List<int>();
            // warpXY takes its length from the stream and is not fixed to two entries. A count of
            // 2 with values 120 and 45 gives [120,45].
            int warpXYLen = br.ReadInt16();
            for(int warpXY_i=0;warpXY_i<warpXYLen;warpXY_i++)
            {
              int warpXY_Element = br.ReadInt32();
              warpXY.Add(warpXY_Element);
            }
            this.groupid = new List<List<int>>();
            // groupid is nested. For example, outer count 2, then inner count 1 with value 4, then
            // inner count 0, gives [[4],[]].
            int groupidLen = br.ReadInt16();
            for(int groupid_i=0;groupid_i<groupidLen;groupid_i++)
            {
              {
                List<int> groupid_Element = new List<int>();
                groupid.Add(groupid_Element);
                int groupid_ElementLen = br.ReadInt16();
                for(int groupid_Element_i=0;groupid_Element_i<groupid_ElementLen;groupid_Element_i++)
                {
                  int groupid_Element_Element = br.ReadInt32();
                  groupid_Element.Add(groupid_Element_Element);
                }
              }
            }
            // coordinate, weaponType and isCatch follow as three flat lists in this order, each
            // with its own 16-bit count.
            this.coordinate = new List<int>();
            int coordinateLen = br.ReadInt16();
            for(int coordinate_i=0;coordinate_i<coordinateLen;coordinate_i++)
            {
              int coordinate_Element = br.ReadInt32();
              coordinate.Add(coordinate_Element);
            }
            this.weaponType = new List<int>();
            int weaponTypeLen = br.ReadInt16();
            for(int weaponType_i=0;weaponType_i<weaponTypeLen;weaponType_i++)
            {
              int weaponType_Element = br.ReadInt32();
              weaponType.Add(weaponType_Element);
            }
            this.isCatch = new List<int>();
            // isCatch is the final field. After this loop the reader sits at the first byte of the
            // next record.
            int isCatchLen = br.ReadInt16();
            for(int isCatch_i=0;isCatch_i<isCatchLen;isCatch_i++)
            {
              int isCatch_Element = br.ReadInt32();
              isCatch.Add(isCatch_Element);
            }
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            // Call after readFromBytes. parseExt has no statements here.
            parseExt();
        }

        private void parseExt() {
        }
    }
}

/*
 * Holds one enemy record and fills it from binary data: readFromBytes reads every field from a
 * BinaryReader in declaration order, so that order and the stream layout must stay in step.
 * Scalars are Int32, flags are single bytes, and lists and the one string carry Int16 length
 * prefixes. The two lookup helpers at the end read amounts from the first rows of the consume
 * tables, so they need readFromBytes to have run first.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEnemyBaseVO : ConfigVOBase
    {
        public int id;
        public int formerId;
        public int name;
        public int catchRate;
        public List<List<int>> attribute;
        public int skillNum;
        public List<int> acquiescentSkill;
        public int PetType;
        public int petSkin;
        public string icon_pethead;
        public int data_49;
        public bool isExchange;
        public bool isThesaurus;
        public bool isUse;
        public int petQuality;
        public int SegmentQuality;
        public float tiptopRate;
        public float tiptopRate2;
        public List<List<int>> backConsume;
        public List<List<int>> resetConsume;
        public List<List<int>> byResetConsume;
        public List<List<int>> resetJewel;
        public List<List<int>> superResetConsume;
        public List<List<int>> spuerBackConsume;
        public int rare;
        public int rock;
        public List<List<int>> skill;
        
        /// <summary>
        /// Each list field gets a new list on every call, so reading into a used instance replaces
        /// its data rather than appending. A short stream makes the next Int16 or Int32 read throw
        /// EndOfStreamException.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			formerId = br.ReadInt32();
			name = br.ReadInt32();
			catchRate = br.ReadInt32();
			attribute = new List<List<int>>();
			// A table is an Int16 row count, then per row an Int16 value count and that many Int32
			// values. For example, bytes for 2, then 2,[7,3], then 1,[9] give [[7,3],[9]]. A count
			// of zero or less yields an empty list and reads nothing more.
			var attributeLen = br.ReadInt16();
			for (var i = 0;i<attributeLen;i++) {
				var item = new List<int>();
				attribute.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			skillNum = br.ReadInt32();
			acquiescentSkill = new List<int>();
			var acquiescentSkillLen = br.ReadInt16();
			for (var i = 0;i<acquiescentSkillLen;i++) {
				var item = br.ReadInt32();
				acquiescentSkill.Add(item);
			}
			PetType = br.ReadInt32();
			petSkin = br.ReadInt32();
			// The string is an Int16 byte length followed by that many UTF-8 bytes; a negative
			// length makes ReadBytes throw ArgumentOutOfRangeException.
			var icon_petheadLen = br.ReadInt16();
			var icon_petheadBts = br.ReadBytes(icon_petheadLen);
			icon_pethead = System.Text.Encoding.UTF8.GetString(icon_petheadBts);
			data_49 = br.ReadInt32();
			// Each flag is one byte, and any nonzero byte reads as true.
			isExchange = br.ReadBoolean();
			isThesaurus = br.ReadBoolean();
			isUse = br.ReadBoolean();
			petQuality = br.ReadInt32();
			SegmentQuality = br.ReadInt32();
			// Both rates are stored as integers scaled by 10000, so a stored 2500 becomes 0.25f.
			tiptopRate = br.ReadInt32() / 10000.0f;
			tiptopRate2 = br.ReadInt32() / 10000.0f;
			backConsume = new List<List<int>>();
			var backConsumeLen = br.ReadInt16();
			for (var i = 0;i<backConsumeLen;i++) {
				var item = new List<int>();
				backConsume.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			resetConsume = new List<List<int>>();
			var resetConsumeLen = br.ReadInt16();
			for (var i = 0;i<resetConsumeLen;i++) {
				var item = new List<int>();
				resetConsume.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			byResetConsume = new List<List<int>>();
			var byResetConsumeLen = br.ReadInt16();
			for (var i = 0;i<byResetConsumeLen;i++) {
				var item = new List<int>();
				byResetConsume.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			resetJewel = new List<List<int>>();
			var resetJewelLen = br.ReadInt16();
			for (var i = 0;i<resetJewelLen;i++) {
				var item = new List<int>();
				resetJewel.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			superResetConsume = new List<List<int>>();
			var superResetConsumeLen = br.ReadInt16();
			for (var i = 0;i<superResetConsumeLen;i++) {
				var item = new List<int>();
				superResetConsume.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			spuerBackConsume = new List<List<int>>();
			var spuerBackConsumeLen = br.ReadInt16();
			for (var i = 0;i<spuerBackConsumeLen;i++) {
				var item = new List<int>();
				spuerBackConsume.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			rare = br.ReadInt32();
			rock = br.ReadInt32();
			skill = new List<List<int>>();
			var skillLen = br.ReadInt16();
			for (var i = 0;i<skillLen;i++) {
				var item = new List<int>();
				skill.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			
        }
        
		public void parse() {
			parseExt();
		}
		/** 扩展解析 (请将代码写到这里) */
		private void parseExt()
		{
		}
		
		
		//begin 打开配置工具后在合并代码之前的代码会被保留
		public int getItemMatCount(int index)
		{
			// Cases 0 and 3 read the second value of the first byResetConsume row, and cases 1 and
			// 2 read that of the first resetConsume row. Cases 2 and 3 also multiply by ten: with
			// resetConsume[0] = [4, 5], index 1 gives 5 and index 2 gives 50. Other indexes give
			// 0, and the chosen row needs at least two values or indexing throws.
			switch (index)
			{
				//属性
				case 0:
					return byResetConsume[0][1];
				//招式
				case 1:
					return resetConsume[0][1];
				//所有招式    mp=resetConsume*10
				case 2:
					return resetConsume[0][1]*10;
				//所有属性    mp=byResetConsume*10
				case 3:
					return byResetConsume[0][1]*10;
				default:
					return 0;
			}
		}
		public int getItemOperateCount(int index)
		{
			// Only 1 and 2 are mapped, to the second value of the first and second backConsume
			// rows. So index 0 gives 0 here, although it is a live case in getItemMatCount.
			switch (index)
			{
				//属性回复
				case 1:
					return backConsume[0][1];
				//招式回复
				case 2:
					return backConsume[1][1];
				default:
					return 0;
			}
		}
		//end
	}
	
	
}

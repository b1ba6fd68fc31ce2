using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPartnerSkillTriggerVO : ConfigVOBase
	{
		public int id;// 1 触发 ID
		public int target;// 3 触发对象 
		public int condition;// 4 触发条件 
		public int cd;// 5 CD回合
		public int count;// 6 叠加层数
		public void readFromBytes(BinaryReader br)
		{
			// The row has no field 2, so reads go straight from id to target; the file must match
			// this five-int layout.
			id = br.ReadInt32(); // 1 触发 ID
			target = br.ReadInt32(); // 3 触发对象 
			condition = br.ReadInt32(); // 4 触发条件 
			cd = br.ReadInt32(); // 5 CD回合
			count = br.ReadInt32(); // 6 叠加层数

		}
		public void parse()
		{
			parseExt();
		}
		void parseExt()
		{
		}
	}
}

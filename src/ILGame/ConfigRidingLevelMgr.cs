/*
 * Loads riding level rows keyed by id and exposes them through getVO for single lookups and
 * through GetAllTab for the whole dictionary. load fills the dictionary that both methods read.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRidingLevelMgr : HotSingleton<ConfigRidingLevelMgr> 
	{
		private Dictionary<int,ConfigRidingLevelVO> dic = null;

		public override void Destroy()
		{
			if (dic != null)
				dic.Clear();
		}

		protected override void Init()
		{

		}

		public void load()
		{
			Dictionary<int,ConfigRidingLevelVO> temp_dic = new Dictionary<int,ConfigRidingLevelVO>();

			// An Int32 row count comes first; every row follows as an Int32 length and its bytes,
			// read by a scoped reader.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRidingLevel.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRidingLevelVO vo = new ConfigRidingLevelVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// Set after the loop, so a duplicate id or a bad row throws and keeps the prior table.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRidingLevelVO getVO(int key)
		{
			if (dic.ContainsKey(key))
				return dic[key];
			return null;
		}

		void analyse()
		{

		}
		
		public void complete()
		{

		}
        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ConfigRidingLevelVO> GetAllTab()
        {
            // The same instance getVO uses, and null if load has not run.
            return dic;
        }
    }
}

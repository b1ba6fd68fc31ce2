/*
 * Loads recall task rows keyed by id from data/ConfigRecallTask.bin. They are served singly
 * through getVO or all together through GetAllTab, which both depend on load having filled the
 * dictionary.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRecallTaskMgr : HotSingleton<ConfigRecallTaskMgr> 
	{
		private Dictionary<int,ConfigRecallTaskVO> dic = null;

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
			Dictionary<int,ConfigRecallTaskVO> temp_dic = new Dictionary<int,ConfigRecallTaskVO>();

			// Reads an Int32 row count, then for each row an Int32 length and exactly that many
			// bytes.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRecallTask.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRecallTaskVO vo = new ConfigRecallTaskVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// The swap happens after the loop, so a duplicate id or a bad row throws and leaves
			// the old dictionary in use.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRecallTaskVO getVO(int key)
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
        public Dictionary<int, ConfigRecallTaskVO> GetAllTab()
        {
            // Hands out the live dictionary rather than a copy, and null if load has not run.
            return dic;
        }
    }
}

/*
 * Loads recall rows keyed by id and exposes them one at a time through getVO or as the whole
 * dictionary through GetAllTab. Both read the dictionary that load builds, so load has to run
 * first.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRecallMgr : HotSingleton<ConfigRecallMgr> 
	{
		private Dictionary<int,ConfigRecallVO> dic = null;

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
			Dictionary<int,ConfigRecallVO> temp_dic = new Dictionary<int,ConfigRecallVO>();

			// Each row is length-prefixed and read in a sub-reader, so its parse cannot consume
			// bytes that belong to the next row.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRecall.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRecallVO vo = new ConfigRecallVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRecallVO getVO(int key)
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
        /// 获取配置表
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ConfigRecallVO> GetAllTab()
        {
            // Returns the field itself, not a copy, so a caller that modifies it alters the loaded
            // table. It is null before load.
            return dic;
        }
    }
}

/*
 * Loads red point rows from data/ConfigRedPoint.bin into a dictionary keyed by their ID field and
 * returns a row by key, or null when the key is absent. analyse and complete are empty.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRedPointMgr : HotSingleton<ConfigRedPointMgr> 
	{
		private Dictionary<int,ConfigRedPointVO> dic = null;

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
			Dictionary<int,ConfigRedPointVO> temp_dic = new Dictionary<int,ConfigRedPointVO>();

			// An Int32 count is followed by length-prefixed rows, each decoded in its own reader.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRedPoint.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRedPointVO vo = new ConfigRedPointVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.ID,vo);
					}
				}
			}	
			
			// Replaced only after the whole file has parsed, so an exception keeps the old rows.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRedPointVO getVO(int key)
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
	}
}

/*
 * Loads resistance template rows keyed by id from data/ConfigResistanceTemplates.bin and returns
 * them by key through getVO. No further tables or lists are built from them.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigResistanceTemplatesMgr : HotSingleton<ConfigResistanceTemplatesMgr> 
	{
		private Dictionary<int,ConfigResistanceTemplatesVO> dic = null;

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
			Dictionary<int,ConfigResistanceTemplatesVO> temp_dic = new Dictionary<int,ConfigResistanceTemplatesVO>();

			// The file holds an Int32 row count, then each row as an Int32 byte length and its
			// bytes, read by a separate reader.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigResistanceTemplates.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigResistanceTemplatesVO vo = new ConfigResistanceTemplatesVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// The table is swapped in only after all rows have parsed. A repeated id throws in Add
			// and leaves the old table.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigResistanceTemplatesVO getVO(int key)
		{
			if (dic.ContainsKey(key))
				return dic[key];
			// null for an unknown key.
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

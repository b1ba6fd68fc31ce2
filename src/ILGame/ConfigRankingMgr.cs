/*
 * Loads ranking rows from data/ConfigRanking.bin into a dictionary keyed by their ID field and
 * returns them by key, or null for a missing key. analyse and complete are empty.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRankingMgr : HotSingleton<ConfigRankingMgr> 
	{
		private Dictionary<int,ConfigRankingVO> dic = null;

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
			Dictionary<int,ConfigRankingVO> temp_dic = new Dictionary<int,ConfigRankingVO>();

			// The file starts with an Int32 count; each row follows as an Int32 length and its
			// bytes, parsed in its own reader.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRanking.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRankingVO vo = new ConfigRankingVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.ID,vo);
					}
				}
			}	
			
			// dic is assigned only after every row has parsed, so a failing read keeps the
			// previous table.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRankingVO getVO(int key)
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

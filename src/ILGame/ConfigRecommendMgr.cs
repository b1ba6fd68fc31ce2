/*
 * Loads recommendation rows keyed by their ID field and returns them by key through getVO, or as
 * the whole live dictionary through GetAllTabel. Nothing is derived from the rows after loading.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRecommendMgr : HotSingleton<ConfigRecommendMgr> 
	{
		private Dictionary<int,ConfigRecommendVO> dic = null;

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
			Dictionary<int,ConfigRecommendVO> temp_dic = new Dictionary<int,ConfigRecommendVO>();

			// Row layout: an Int32 total, then an Int32 length and that row's bytes, read through
			// a reader scoped to those bytes.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRecommend.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRecommendVO vo = new ConfigRecommendVO();
						vo.readFromBytes(reader);
						vo.parse();
						// Keyed by the upper-case ID field; a repeated ID throws inside Add.
						temp_dic.Add(vo.ID,vo);
					}
				}
			}	
			
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRecommendVO getVO(int key)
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

        public Dictionary<int, ConfigRecommendVO>  GetAllTabel()
        {
            // The same dictionary instance that getVO reads from, so edits by a caller show up in
            // later lookups.
            return dic;
        }
    }
}

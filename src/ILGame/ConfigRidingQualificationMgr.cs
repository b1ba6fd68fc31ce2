/*
 * Loads riding qualification rows keyed by id from data/ConfigRidingQualification.bin. They are
 * returned one at a time by getVO, which gives null for a missing key, or all at once by
 * GetAllTab.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRidingQualificationMgr : HotSingleton<ConfigRidingQualificationMgr> 
	{
		private Dictionary<int,ConfigRidingQualificationVO> dic = null;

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
			Dictionary<int,ConfigRidingQualificationVO> temp_dic = new Dictionary<int,ConfigRidingQualificationVO>();

			// Layout: an Int32 count, then an Int32 length and that row's bytes, with each row
			// decoded through a reader over only its own bytes.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRidingQualification.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRidingQualificationVO vo = new ConfigRidingQualificationVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// The new rows become visible only once the whole file has parsed without an
			// exception.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRidingQualificationVO getVO(int key)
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
        public Dictionary<int, ConfigRidingQualificationVO> GetAllTab()
        {
            // Gives the caller the live dictionary, so edits change what getVO returns.
            return dic;
        }
    }
}

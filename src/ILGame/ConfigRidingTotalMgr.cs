/*
 * Loads riding total rows keyed by id and serves them through getVO by key or through GetAllTab as
 * the full dictionary. Nothing else is derived from the rows.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRidingTotalMgr : HotSingleton<ConfigRidingTotalMgr> 
	{
		private Dictionary<int,ConfigRidingTotalVO> dic = null;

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
			Dictionary<int,ConfigRidingTotalVO> temp_dic = new Dictionary<int,ConfigRidingTotalVO>();

			// Each row sits behind its Int32 length and is parsed from its own stream after the
			// leading Int32 count.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRidingTotal.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRidingTotalVO vo = new ConfigRidingTotalVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// Replaced only when every row has parsed; a repeated id throws in Add first.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRidingTotalVO getVO(int key)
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
        public Dictionary<int, ConfigRidingTotalVO> GetAllTab()
        {
            // The live table rather than a copy, and null before load.
            return dic;
        }
    }
}

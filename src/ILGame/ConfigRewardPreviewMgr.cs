/*
 * Loads reward preview rows keyed by id and returns them singly through getVO or as the whole
 * dictionary through GetAllTable. Both need load to have run, since the dictionary is null until
 * then.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
	public class ConfigRewardPreviewMgr : HotSingleton<ConfigRewardPreviewMgr> 
	{
		private Dictionary<int,ConfigRewardPreviewVO> dic = null;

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
			Dictionary<int,ConfigRewardPreviewVO> temp_dic = new Dictionary<int,ConfigRewardPreviewVO>();

			// Reads an Int32 count, then for each row an Int32 length and that many bytes, decoded
			// in isolation.
			using (BinaryReader buffer = new BinaryReader (new MemoryStream (ConfigMgr.Ins.LoadBytesConfig ("data/ConfigRewardPreview.bin", true))))
			{
				int count = buffer.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = buffer.ReadInt32();
					using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer.ReadBytes(length))))
					{	
						ConfigRewardPreviewVO vo = new ConfigRewardPreviewVO();
						vo.readFromBytes(reader);
						vo.parse();
						temp_dic.Add(vo.id,vo);
					}
				}
			}	
			
			// Assigned after the loop, so a failing row leaves the earlier dictionary in place.
			dic = temp_dic;
			analyse();
		}
		
		public ConfigRewardPreviewVO getVO(int key)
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
        /// 获取表 不推荐
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, ConfigRewardPreviewVO> GetAllTable()
        {
            // Returns the live dictionary; changes made through it reach getVO as well.
            return dic;
        }
    }
}

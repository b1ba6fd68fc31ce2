/*
 * Loads the entry coefficient table from a binary config into an id-keyed dictionary. getVO
 * returns a record, or null for a missing id, once load has run.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：词条系数表
	 */
	public class ConfigEntrySkillTypeMgr  : HotSingleton<ConfigEntrySkillTypeMgr>
    {

		private Dictionary<int, ConfigEntrySkillTypeVO> dic;

		public override void Destroy()
		{
			if (this.dic != null)
			{
				this.dic.Clear();
			}
		}

		protected override void Init()
		{
		}

        public void load()
		{
			// Staged and swapped in at the end, so readers keep the old table if a record fails to
			// parse or an id repeats and Add throws.
			Dictionary<int, ConfigEntrySkillTypeVO> newDic = new Dictionary<int, ConfigEntrySkillTypeVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEntrySkillType.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// Stream layout: a uint32 count, then for each record a uint32 byte length and its
				// bytes, read through a separate reader.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEntrySkillTypeVO _ConfigEntrySkillTypeVO = new ConfigEntrySkillTypeVO();
						_ConfigEntrySkillTypeVO.readFromBytes(br);
						_ConfigEntrySkillTypeVO.parse();
						newDic.Add(_ConfigEntrySkillTypeVO.id, _ConfigEntrySkillTypeVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEntrySkillTypeVO getVO(int key)
		{
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

        private void analyse()
        {
        } 

		public void complete()
		{
		} 

	} 
}

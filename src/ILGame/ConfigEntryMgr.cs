/*
 * Loads the entry table from a binary config into a dictionary keyed by id. getVO serves it after
 * load has run.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：词条表
	 */
	public class ConfigEntryMgr  : HotSingleton<ConfigEntryMgr>
    {

		private Dictionary<int, ConfigEntryVO> dic;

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
			// Records collect in a new dictionary that is published only after every one parses,
			// so a failure or duplicate id leaves the old table active.
			Dictionary<int, ConfigEntryVO> newDic = new Dictionary<int, ConfigEntryVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEntry.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// The buffer is a uint32 count followed by length-prefixed records, each decoded
				// from an isolated slice.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEntryVO _ConfigEntryVO = new ConfigEntryVO();
						_ConfigEntryVO.readFromBytes(br);
						_ConfigEntryVO.parse();
						newDic.Add(_ConfigEntryVO.id, _ConfigEntryVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEntryVO getVO(int key)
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

/*
 * Loads the first-encounter probability table from a binary config into an id-keyed dictionary.
 * getVO returns a record or null after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：初遇概率表
	 */
	public class ConfigEncountProbabilityMgr  : HotSingleton<ConfigEncountProbabilityMgr>
    {

		private Dictionary<int, ConfigEncountProbabilityVO> dic;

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
			// Built in a local dictionary and published at the end, so readers never see a
			// half-filled table and a failed parse keeps the previous one.
			Dictionary<int, ConfigEncountProbabilityVO> newDic = new Dictionary<int, ConfigEncountProbabilityVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEncountProbability.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// Reads a uint32 record count, then for each record a uint32 length and that many
				// bytes; each record's fields come only from its own slice.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEncountProbabilityVO _ConfigEncountProbabilityVO = new ConfigEncountProbabilityVO();
						_ConfigEncountProbabilityVO.readFromBytes(br);
						_ConfigEncountProbabilityVO.parse();
						newDic.Add(_ConfigEncountProbabilityVO.id, _ConfigEncountProbabilityVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEncountProbabilityVO getVO(int key)
		{
			// An id that is not present yields null.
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

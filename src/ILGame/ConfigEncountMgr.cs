/*
 * Loads the first-encounter table from a binary config into an id-keyed dictionary. getVO reads it
 * after load has run.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：初遇表
	 */
	public class ConfigEncountMgr  : HotSingleton<ConfigEncountMgr>
    {

		private Dictionary<int, ConfigEncountVO> dic;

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
			// The replacement dictionary is assigned only once every record has parsed, so a
			// failure keeps the old table. Ids must be unique, because Dictionary.Add throws on a
			// repeat.
			Dictionary<int, ConfigEncountVO> newDic = new Dictionary<int, ConfigEncountVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEncount.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// Count-prefixed stream: each entry is a uint32 byte length followed by the record
				// bytes, which go to a separate reader.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEncountVO _ConfigEncountVO = new ConfigEncountVO();
						_ConfigEncountVO.readFromBytes(br);
						_ConfigEncountVO.parse();
						newDic.Add(_ConfigEncountVO.id, _ConfigEncountVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEncountVO getVO(int key)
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

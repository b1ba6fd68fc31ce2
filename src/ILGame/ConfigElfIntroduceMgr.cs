/*
 * Reads the spirit-beast introduction table from a binary config into a dictionary keyed by each
 * record's id, for lookup through getVO once load has run.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：灵兽介绍表
	 */
	public class ConfigElfIntroduceMgr  : HotSingleton<ConfigElfIntroduceMgr>
    {

		private Dictionary<int, ConfigElfIntroduceVO> dic;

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
			// Records go into a fresh dictionary that replaces the old one only after the whole
			// buffer parses. A repeated id makes Dictionary.Add throw and leaves the previous
			// table active.
			Dictionary<int, ConfigElfIntroduceVO> newDic = new Dictionary<int, ConfigElfIntroduceVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigElfIntroduce.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// The buffer holds a uint32 count, then length-prefixed records; each record is
				// read from its own slice.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigElfIntroduceVO _ConfigElfIntroduceVO = new ConfigElfIntroduceVO();
						_ConfigElfIntroduceVO.readFromBytes(br);
						_ConfigElfIntroduceVO.parse();
						newDic.Add(_ConfigElfIntroduceVO.id, _ConfigElfIntroduceVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigElfIntroduceVO getVO(int key)
		{
			// Returns null for an unknown id instead of throwing.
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

/*
 * Reads the spirit-beast tower rule table from a binary config into an id-keyed dictionary that
 * getVO serves after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：灵兽塔规则表
	 */
	public class ConfigElfTowerRulerMgr  : HotSingleton<ConfigElfTowerRulerMgr>
    {

		private Dictionary<int, ConfigElfTowerRulerVO> dic;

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
			// The table is staged and swapped in only after all records parse. If parsing or a
			// duplicate id throws, the earlier table stays in use.
			Dictionary<int, ConfigElfTowerRulerVO> newDic = new Dictionary<int, ConfigElfTowerRulerVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigElfTowerRuler.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// The first uint32 is the record count. Each record follows as a uint32 length
				// plus that many bytes, parsed in isolation so one record cannot read into the
				// next.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigElfTowerRulerVO _ConfigElfTowerRulerVO = new ConfigElfTowerRulerVO();
						_ConfigElfTowerRulerVO.readFromBytes(br);
						_ConfigElfTowerRulerVO.parse();
						newDic.Add(_ConfigElfTowerRulerVO.id, _ConfigElfTowerRulerVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigElfTowerRulerVO getVO(int key)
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

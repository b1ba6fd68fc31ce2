/*
 * Loads the treasure-hunt value and four-stat probability table from a binary config into an
 * id-keyed dictionary. getVO reads it after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：觅宝值和四维概率表
	 */
	public class ConfigEquipAttributeProbabilitMgr  : HotSingleton<ConfigEquipAttributeProbabilitMgr>
    {

		private Dictionary<int, ConfigEquipAttributeProbabilitVO> dic;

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
			// The replacement dictionary is assigned only after every record parses, so an
			// exception or a repeated id keeps the previous table.
			Dictionary<int, ConfigEquipAttributeProbabilitVO> newDic = new Dictionary<int, ConfigEquipAttributeProbabilitVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEquipAttributeProbabilit.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// Count-prefixed format: a uint32 number of records, each stored as a uint32
				// length and that many bytes, decoded through its own reader.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEquipAttributeProbabilitVO _ConfigEquipAttributeProbabilitVO = new ConfigEquipAttributeProbabilitVO();
						_ConfigEquipAttributeProbabilitVO.readFromBytes(br);
						_ConfigEquipAttributeProbabilitVO.parse();
						newDic.Add(_ConfigEquipAttributeProbabilitVO.id, _ConfigEquipAttributeProbabilitVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEquipAttributeProbabilitVO getVO(int key)
		{
			// Returns null when the id is not in the table.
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

/*
 * Loads the treasure-hunt training table from a binary config into a dictionary keyed by ID. getVO
 * and getList read it after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：觅宝历练表
	 */
	public class ConfigEquipAroundMgr  : HotSingleton<ConfigEquipAroundMgr>
    {

		private Dictionary<int, ConfigEquipAroundVO> dic;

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
			// Built separately and published once all records parse; a duplicate ID or parse error
			// leaves the old table in use.
			Dictionary<int, ConfigEquipAroundVO> newDic = new Dictionary<int, ConfigEquipAroundVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEquipAround.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// The data begins with a uint32 count, and each record is a uint32 length followed
				// by its bytes.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEquipAroundVO _ConfigEquipAroundVO = new ConfigEquipAroundVO();
						_ConfigEquipAroundVO.readFromBytes(br);
						_ConfigEquipAroundVO.parse();
						newDic.Add(_ConfigEquipAroundVO.ID, _ConfigEquipAroundVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEquipAroundVO getVO(int key)
		{
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}


        public List<ConfigEquipAroundVO> getList()
        {
            // Returns a new list on each call, so callers may reorder or trim it without affecting
            // the table. The VO objects themselves are shared.
            return new List<ConfigEquipAroundVO>(dic.Values);
        }

        private void analyse()
        {
        } 

		public void complete()
		{
		} 

	} 
}

/*
 * Loads the pet / former-life table from a binary config into an id-keyed dictionary for getVO
 * lookups after load.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：宠物表/前世（我们只需要前世）
	 */
	public class ConfigEnemyMgr  : HotSingleton<ConfigEnemyMgr>
    {

		private Dictionary<int, ConfigEnemyVO> dic;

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
			// The parsed records replace the current table only once the whole buffer has been
			// read, so an exception keeps the previous table. Ids must not repeat, because Add
			// throws on a duplicate.
			Dictionary<int, ConfigEnemyVO> newDic = new Dictionary<int, ConfigEnemyVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigEnemy.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// A uint32 record count comes first, then each record as a uint32 length plus
				// payload, parsed from its own stream.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigEnemyVO _ConfigEnemyVO = new ConfigEnemyVO();
						_ConfigEnemyVO.readFromBytes(br);
						_ConfigEnemyVO.parse();
						newDic.Add(_ConfigEnemyVO.id, _ConfigEnemyVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigEnemyVO getVO(int key)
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

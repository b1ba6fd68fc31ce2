/*
 * Loads the spirit-beast award table from a binary config into an ID-keyed dictionary, then splits
 * the records into hurt awards (type 1) and rank awards (all other types). Call load before any
 * lookup, because getVO, both lists and getHurtRankLevel read state that only load and analyse
 * create.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;


namespace ILGame
{
    /*
	 * 描述：灵兽奖励表
	 */
	public class ConfigElfAwardMgr  : HotSingleton<ConfigElfAwardMgr>
    {

		private Dictionary<int, ConfigElfAwardVO> dic;
        private List<ConfigElfAwardVO> m_hurtAwards;//伤害奖励
        private List<ConfigElfAwardVO> m_rankAwards;//排名奖励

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
			// The new table is built separately and assigned only after every record parses, so an
			// exception partway through leaves the previous table in place.
			Dictionary<int, ConfigElfAwardVO> newDic = new Dictionary<int, ConfigElfAwardVO>();
			byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfigElfAward.bin", true);
			using (BinaryReader stream = new BinaryReader(new MemoryStream(buffer)))
			{
				// File layout: a uint32 record count, then for each record a uint32 byte length
				// followed by that many bytes, which the VO reads through its own reader.
				int len = (int)stream.ReadUInt32();
				for (int i = 0; i < len; i++)
				{
					uint num = stream.ReadUInt32();
					using (BinaryReader br = new BinaryReader(new MemoryStream(stream.ReadBytes((int)num))))
					{
                        ConfigElfAwardVO _ConfigElfAwardVO = new ConfigElfAwardVO();
						_ConfigElfAwardVO.readFromBytes(br);
						_ConfigElfAwardVO.parse();
						newDic.Add(_ConfigElfAwardVO.ID, _ConfigElfAwardVO);
					}
				}
			}
			this.dic = newDic;
            this.analyse();
        }

		/**
		 * @return  获得当前表,若Id不存在返回null
		 */
		public ConfigElfAwardVO getVO(int key)
		{
			if(this.dic.ContainsKey(key))
			{
				return this.dic[key];
			}
			return null;
		}

        public List<ConfigElfAwardVO> HurtAwards
        {
            get { return m_hurtAwards; }
        }

        public List<ConfigElfAwardVO> RankAwards
        {
            get { return m_rankAwards; }
        }

        /// <summary>
        /// 根据伤害获取伤害奖励档位，未达到任何档位返回0
        /// </summary>
        public int getHurtRankLevel(int hurt)
        {
            // Returns the 1-based position of the first hurt award whose harm the value reaches,
            // in the order analyse added them. For example, with harms 1000, 500, 100 and hurt
            // 600, the first is skipped and the second matches, giving 2.
            for (int i = 0; i < m_hurtAwards.Count; i++)
            {
                ConfigElfAwardVO award = m_hurtAwards[i];
                if (hurt >= award.harm)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        private void analyse()
        {
            m_hurtAwards = new List<ConfigElfAwardVO>();
            m_rankAwards = new List<ConfigElfAwardVO>();
            List<ConfigElfAwardVO> list = new List<ConfigElfAwardVO>(dic.Values);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].type == 1)
                    m_hurtAwards.Add(list[i]);
                else
                    m_rankAwards.Add(list[i]);
            }
        } 

		public void complete()
		{
		} 

	} 
}

/*
 * Loads ConfigPlayAround.bin into a dictionary of ConfigPlayAroundVO keyed by ID, served one at a
 * time by getVO or all together by getList.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfigPlayAroundMgr : HotSingleton<ConfigPlayAroundMgr>
	{
		private Dictionary<int, ConfigPlayAroundVO> dic;
		public override void Destroy()
		{
			if (dic != null)
			{
				dic.Clear();
			}
		}
		protected override void Init()
		{
		}
		public void load()
		{
			Dictionary<int, ConfigPlayAroundVO> dictionary = new Dictionary<int, ConfigPlayAroundVO>();
			using (BinaryReader binaryReader = new BinaryReader(new MemoryStream(ConfigMgr.Ins.LoadBytesConfig("data/ConfigPlayAround.bin", true))))
			{
				int num = binaryReader.ReadInt32();
				for (int i = 0; i < num; i++)
				{
					int count = binaryReader.ReadInt32();
					// Each record is parsed from a stream holding only its length-prefixed bytes,
					// so the outer reader always lands on the next record's length.
					using (BinaryReader binaryReader2 = new BinaryReader(new MemoryStream(binaryReader.ReadBytes(count))))
					{
						ConfigPlayAroundVO configPlayAroundVO = new ConfigPlayAroundVO();
						configPlayAroundVO.readFromBytes(binaryReader2);
						configPlayAroundVO.parse();
						dictionary.Add(configPlayAroundVO.ID, configPlayAroundVO);
					}
				}
			}
			// dic is replaced only after every record has been read, so a failing load leaves the
			// earlier table.
			dic = dictionary;
			analyse();
		}
		public ConfigPlayAroundVO getVO(int key)
		{
			if (dic.ContainsKey(key))
			{
				return dic[key];
			}
			return null;
		}

        public List<ConfigPlayAroundVO> getList()
        {
            // A new list on each call, so callers can reorder or trim it without touching dic; the
            // VOs inside are the same instances.
            return new List<ConfigPlayAroundVO>(dic.Values);
        }

        private void analyse()
		{
		}
		public void complete()
		{
		}
	}
}

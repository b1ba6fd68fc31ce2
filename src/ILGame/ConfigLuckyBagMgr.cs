/*
 * Loads lucky bag rows by id and groups them by belong on the first getConfigLuckyBagList call,
 * not in analyse. The grouping is cached in configLuckyBagList. The sort by ascending id, however,
 * runs again over every group on every call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
	public class ConfigLuckyBagMgr : HotSingleton<ConfigLuckyBagMgr>{
		Dictionary<int, ConfigLuckyBagVO> dic;
		Dictionary<int, List<ConfigLuckyBagVO>> configLuckyBagList;
		public override void Destroy()
		{
			if (dic != null)
				dic.Clear();
		}
		protected override void Init()
		{

		}
		public void load()
		{
		    var _dic = new Dictionary<int, ConfigLuckyBagVO> ();
			byte[] _bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigLuckyBag.bin");
			using (BinaryReader _reader = new BinaryReader (new MemoryStream (_bytes))) {
				int _rowCount = _reader.ReadInt32 ();
				for (int _row = 0; _row < _rowCount; _row++) {
					int _rowLen = _reader.ReadInt32 ();
					using (BinaryReader _rowReader = new BinaryReader (new MemoryStream (_reader.ReadBytes (_rowLen)))) {
						var _vo = new ConfigLuckyBagVO ();
						_vo.readFromBytes (_rowReader);
						_vo.parse ();
						_dic.Add(_vo.id, _vo);
					}
				}
			}
			dic = _dic;
			analyse ();
		}
		public ConfigLuckyBagVO getVO(int key)
		{
			if (dic.ContainsKey(key) == true)
				return dic[key];
			return null;
		}
        private void analyse() {
        }

        public void complete()
        {
        }

        public List<ConfigLuckyBagVO> getConfigLuckyBagList(int beLong)
        {
			// The cache is built only once. A later load replaces dic, but this cache is already
			// non-null and keeps grouping the earlier rows.
			if (configLuckyBagList == null)
			{
				configLuckyBagList = new Dictionary<int, List<ConfigLuckyBagVO>>();
				foreach (KeyValuePair<int, ConfigLuckyBagVO> pair in dic)
				{
					if (!configLuckyBagList.ContainsKey(pair.Value.belong))
					{
						configLuckyBagList[pair.Value.belong] = new List<ConfigLuckyBagVO>();
					}
					configLuckyBagList[pair.Value.belong].Add(pair.Value);
				}
			}

            foreach (KeyValuePair<int, List<ConfigLuckyBagVO>> pair in configLuckyBagList)
            {
                // Subtracting ids orders them ascending: ids 12 and 5 give 7, so 5 comes first.
                // Ids are unique dictionary keys, so no two rows in a group tie.
                pair.Value.Sort((a, b) => a.id - b.id);
            }

            if (configLuckyBagList.ContainsKey(beLong))
            {
                return configLuckyBagList[beLong];
            }
            // Null means no row has that belong value.
            return null;
        }
    }
}

/*
 * Loads one binary config table into a dictionary keyed by record id and answers lookups by key
 * and by type. load reads a record count, then one length-prefixed block per record, which a fresh
 * VO reads and then parses itself. The finished dictionary replaces the current one only after
 * every record has been added. getVO and getListById both read that dictionary, so load has to run
 * before either is called.
 */
using BrinoVex;
using System;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{

    public class ConfiGameplayPurchaseMgr : HotSingleton<ConfiGameplayPurchaseMgr>
    {
        /// <summary>
        /// Null until load first runs; Destroy clears its entries but keeps the same instance.
        /// </summary>
        private Dictionary<int, ConfiGameplayPurchaseVO> dic;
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
            Dictionary<int, ConfiGameplayPurchaseVO> _dic = new Dictionary<int, ConfiGameplayPurchaseVO>();
            byte[] buffer = HotSingleton<ConfigMgr>.Ins.LoadBytesConfig("data/ConfiGameplayPurchase.bin", true);

            using (BinaryReader br = new BinaryReader(new MemoryStream(buffer)))
            {
                // The record count comes first, then each record as a 4-byte length followed by
                // that many bytes.
                int nLen = br.ReadInt32();
                for (int i = 0; i < nLen; ++i)
                {
                    int bufferLen = br.ReadInt32();
                    // Each record is read from its own slice of bufferLen bytes, so a VO that
                    // reads fewer bytes than its block does not shift the next record.
                    using (var bufReader = new BinaryReader(new MemoryStream(br.ReadBytes(bufferLen))))
                    {
                        ConfiGameplayPurchaseVO vo = new ConfiGameplayPurchaseVO();
                        vo.readFromBytes(bufReader);
						vo.parse();
                        // Add throws on a repeated id, which aborts load before the swap below and
                        // leaves the previous table active.
                        _dic.Add(vo.id, vo);
                    }
                }
            }
            dic = _dic;
			analyse();
        }


		public ConfiGameplayPurchaseVO getVO(int key)
        {
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

		private void analyse()
        {
		}

		public void complete()
		{
		}

		public List<ConfiGameplayPurchaseVO> getListById(int id)
		{
			List<ConfiGameplayPurchaseVO> list = new List<ConfiGameplayPurchaseVO>();
			foreach (KeyValuePair<int, ConfiGameplayPurchaseVO> pair in this.dic)
			{
				if (pair.Value.type == id)
				{
					list.Add(pair.Value);
				}
			}
			// Sorted ascending by FrequencyConsumption, so records holding 3, 1, 2 come back as 1,
			// 2, 3; a type with no records gives an empty list.
			list.Sort(delegate (ConfiGameplayPurchaseVO a, ConfiGameplayPurchaseVO b)
			{
				return a.FrequencyConsumption.CompareTo(b.FrequencyConsumption);
			});
			return list;
		}
	}

}

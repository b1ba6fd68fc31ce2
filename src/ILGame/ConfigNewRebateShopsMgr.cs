/*
 * Loads rebate-shop records from a binary table into a dictionary keyed by id. It then sorts them
 * by day: records with gear below 99 go into that day's list of discounted goods, and the record
 * with gear 99 or above becomes that day's voucher reward. load must run before any getter. It
 * swaps in the whole dictionary and then calls analyse, which clears and rebuilds both per-day
 * maps. Getters return null for an unknown id or day.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNewRebateShopsMgr : HotSingleton<ConfigNewRebateShopsMgr> {
        /// <summary>
        /// Stays null until load runs, so getVO called before load throws a NullReferenceException.
        /// </summary>
        private Dictionary<int, ConfigNewRebateShopsVO> dic;

        private Dictionary<int, List<ConfigNewRebateShopsVO>> dicShopByDay = new Dictionary<int, List<ConfigNewRebateShopsVO>>();

        private Dictionary<int, ConfigNewRebateShopsVO> dicRewardByDay = new Dictionary<int, ConfigNewRebateShopsVO>();

        /// <summary>
        /// Only dic is cleared; the two per-day maps keep their entries until the next analyse.
        /// </summary>
        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNewRebateShopsVO>();
            // The layout is an Int32 record count, then for each record an Int32 byte length
            // followed by that many bytes. Each record gets its own reader, so a VO that reads
            // fewer bytes does not shift the next record.
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewRebateShops.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNewRebateShopsVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        // Add throws on a duplicate id, which stops load before dic is replaced,
                        // so the previous table stays in use.
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            // The finished dictionary is assigned only after every record has parsed, and analyse
            // must follow because the per-day maps are derived from dic.
            dic = newDic;
            analyse();
        }

        public ConfigNewRebateShopsVO getVO(int key) {
            if (dic.ContainsKey(key)) {
                return dic[key];
            }

            return null;
        }
        public List<ConfigNewRebateShopsVO> getShopByDay(int day)
        {
            if (dicShopByDay.ContainsKey(day))
            {
                return dicShopByDay[day];
            }

            return null;
        }
        public ConfigNewRebateShopsVO getRewardByDay(int day)
        {
            if (dicRewardByDay.ContainsKey(day))
            {
                return dicRewardByDay[day];
            }
            return null;
        }

        private void analyse() {
            dicShopByDay.Clear();
            dicRewardByDay.Clear();
            foreach (var kv in dic)
            {
                int day = kv.Value.day;
                // Every day seen gets a list even if all its records are vouchers, so getShopByDay
                // returns an empty list, not null, for such a day.
                if (!dicShopByDay.ContainsKey(day))
                {
                    dicShopByDay.Add(day, new List<ConfigNewRebateShopsVO>());
                }
                if(kv.Value.gear < 99)
                {//小于99为商品折扣
                    dicShopByDay[day].Add(kv.Value);
                }
                else
                {//等于99为每日代金券
                    // Add throws if one day has two records with gear of 99 or more.
                    dicRewardByDay.Add(day, kv.Value);
                }
            }
        }

        public void complete() {
        }
    }
}

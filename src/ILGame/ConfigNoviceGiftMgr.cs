/*
 * Loads novice gift records from a binary table into a dictionary keyed by id. GetAllTabel builds
 * giftDic on its first call: it groups records by taskType and, within each group, keys them by
 * days. That cache is never reset by load or Destroy, so it reflects the dic that existed at the
 * first call.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNoviceGiftMgr : HotSingleton<ConfigNoviceGiftMgr> {
        private Dictionary<int, ConfigNoviceGiftVO> dic;
        /// <summary>
        /// The outer key is taskType and the inner key is days.
        /// </summary>
        private Dictionary<int, Dictionary<int, ConfigNoviceGiftVO>> giftDic;

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNoviceGiftVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNoviceGift.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNoviceGiftVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            dic = newDic;
            analyse();
        }

        public ConfigNoviceGiftVO getVO(int key) {
            if (dic.ContainsKey(key)) {
                return dic[key];
            }

            return null;
        }

        private void analyse() {
        }

        public void complete() {
        }

        /// <summary>
        /// Returns null for a taskType with no records. A first call made before load throws,
        /// because dic is null.
        /// </summary>
        public Dictionary<int, ConfigNoviceGiftVO> GetAllTabel(int taskType) {
            if (giftDic == null) {
                giftDic = new Dictionary<int, Dictionary<int, ConfigNoviceGiftVO>>();
                foreach (var kv in dic) {
                    if (!giftDic.ContainsKey(kv.Value.taskType)) {
                        giftDic[kv.Value.taskType] = new Dictionary<int, ConfigNoviceGiftVO>();
                    }

                    // Two records with the same taskType and days make this Add throw, and giftDic
                    // is then left assigned but only partly filled.
                    giftDic[kv.Value.taskType].Add(kv.Value.days, kv.Value);
                }
            }

            if (giftDic.ContainsKey(taskType)) {
                return giftDic[taskType];
            }

            return null;
        }
    }
}

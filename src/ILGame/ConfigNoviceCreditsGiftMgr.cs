/*
 * Loads novice credit-gift records from a binary table into a dictionary keyed by id. GetAllTabel
 * groups them by taskType the first time it is called and caches the result in giftDic. giftDic is
 * never reset by load or Destroy, so it reflects the dic that existed at that first call.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNoviceCreditsGiftMgr : HotSingleton<ConfigNoviceCreditsGiftMgr> {
        private Dictionary<int, ConfigNoviceCreditsGiftVO> dic;
        /// <summary>
        /// Stays null until the first GetAllTabel call builds it.
        /// </summary>
        private Dictionary<int, List<ConfigNoviceCreditsGiftVO>> giftDic;

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNoviceCreditsGiftVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNoviceCreditsGift.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    // Each record is read from its own length-prefixed slice of the file.
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNoviceCreditsGiftVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            dic = newDic;
            analyse();
        }

        public ConfigNoviceCreditsGiftVO getVO(int key) {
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
        /// Returns the cached list for taskType, or null if no record has that type. A first call
        /// made before load throws, because dic is null.
        /// </summary>
        public List<ConfigNoviceCreditsGiftVO> GetAllTabel(int taskType) {
            if (giftDic == null) {
                giftDic = new Dictionary<int, List<ConfigNoviceCreditsGiftVO>>();
                foreach (var kv in dic) {
                    if (!giftDic.ContainsKey(kv.Value.taskType)) {
                        giftDic[kv.Value.taskType] = new List<ConfigNoviceCreditsGiftVO>();
                    }

                    // Lists keep dic enumeration order, with no sorting.
                    giftDic[kv.Value.taskType].Add(kv.Value);
                }
            }

            if (giftDic.ContainsKey(taskType)) {
                return giftDic[taskType];
            }

            return null;
        }
    }
}

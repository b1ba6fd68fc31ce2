/*
 * Loads reward-preview records from a binary table (an Int32 count, then length-prefixed records)
 * into a dictionary keyed by id. getVO returns null for an unknown id. It throws if called before
 * load, while dic is still null.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNewRewardPreviewMgr : HotSingleton<ConfigNewRewardPreviewMgr> {
        private Dictionary<int, ConfigNewRewardPreviewVO> dic;

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNewRewardPreviewVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNewRewardPreview.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNewRewardPreviewVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        // A duplicate id throws here, and dic then keeps its previous contents.
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            // load replaces the whole dictionary, so a reload drops ids that are no longer in the
            // file.
            dic = newDic;
            analyse();
        }

        public ConfigNewRewardPreviewVO getVO(int key) {
            if (dic.ContainsKey(key)) {
                return dic[key];
            }

            return null;
        }

        private void analyse() {
        }

        public void complete() {
        }
    }
}

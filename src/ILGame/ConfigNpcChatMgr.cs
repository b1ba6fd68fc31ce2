/*
 * Loads NPC chat records from a binary table into a dictionary keyed by id for lookup through
 * getVO, which returns null for an unknown id.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNpcChatMgr : HotSingleton<ConfigNpcChatMgr> {
        private Dictionary<int, ConfigNpcChatVO> dic;

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNpcChatVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNpcChat.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    // The length prefix bounds each record, so the VO reader cannot run into the
                    // next record.
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNpcChatVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            // Assigned only after every record has parsed; getVO throws before this point because
            // dic is null.
            dic = newDic;
            analyse();
        }

        public ConfigNpcChatVO getVO(int key) {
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

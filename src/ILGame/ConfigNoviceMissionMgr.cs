/*
 * Loads novice mission records from a binary table into a dictionary keyed by id. Records can be
 * looked up singly with getVO, or all of them can be read through GetAllTabel.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNoviceMissionMgr : HotSingleton<ConfigNoviceMissionMgr> {
        private Dictionary<int, ConfigNoviceMissionVO> dic;

        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNoviceMissionVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNoviceMission.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNoviceMissionVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        // A duplicate id throws before dic is reassigned, so the old table
                        // survives.
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            dic = newDic;
            analyse();
        }

        public ConfigNoviceMissionVO getVO(int key) {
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
        /// Hands out the internal dictionary; it is null before load, and Destroy empties it in
        /// place for every holder.
        /// </summary>
        public Dictionary<int, ConfigNoviceMissionVO> GetAllTabel() {
            return dic;
        }
    }
}

/*
 * Loads NPC records from a binary table into a dictionary keyed by id, and complete groups them by
 * floorid into npcsByFoorId. load does not fill that grouping, so complete must run after load
 * before IsExist or GetTotalNpcByMapId return anything. npcsByFoorId is never cleared, so running
 * complete a second time throws on the first duplicate Add.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame {
    public class ConfigNpcMgr : HotSingleton<ConfigNpcMgr> {
        private Dictionary<int, ConfigNpcVO> dic;
        /// <summary>
        /// The outer key is floorid, and the inner key is the NPC id.
        /// </summary>
        private Dictionary<int, Dictionary<int, ConfigNpcVO>> npcsByFoorId = new Dictionary<int, Dictionary<int, ConfigNpcVO>>();

        /// <summary>
        /// Only dic is cleared; the floor grouping keeps its entries.
        /// </summary>
        public override void Destroy() {
            if (dic != null) {
                dic.Clear();
            }
        }

        protected override void Init() {
        }

        public void load() {
            var newDic = new Dictionary<int, ConfigNpcVO>();
            var bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigNpc.bin", true);
            using (var reader = new BinaryReader(new MemoryStream(bytes))) {
                var length = reader.ReadInt32();
                for (var i = 0; i < length; i++) {
                    var rawSize = reader.ReadInt32();
                    using (var stream = new BinaryReader(new MemoryStream(reader.ReadBytes(rawSize)))) {
                        var vo = new ConfigNpcVO();
                        vo.readFromBytes(stream);
                        vo.parse();
                        newDic.Add(vo.id, vo);
                    }
                }
            }

            dic = newDic;
            analyse();
        }

        public ConfigNpcVO getVO(int key) {
            if (dic.ContainsKey(key)) {
                return dic[key];
            }

            return null;
        }

        /// <summary>
        /// npc触发配置--按地图id
        /// </summary>
        public Dictionary<int, Dictionary<int, ConfigNpcVO>> NpcsByFoorId {
            get { return npcsByFoorId; }
        }

        /// <summary>
        /// Returns true only when the map has a group and that group holds the id; it is false
        /// before complete has run.
        /// </summary>
        public bool IsExist(int mapId, int id) {
            if (NpcsByFoorId.ContainsKey(mapId) && NpcsByFoorId[mapId].ContainsKey(id)) {
                return true;
            }

            return false;
        }

        private void analyse() {
        }

        public void complete() {
            foreach (var kv in dic) {
                var floorid = kv.Value.floorid;
                if (npcsByFoorId.ContainsKey(floorid)) {
                    // The ids come from dic and are unique, so within one complete call each id is
                    // added to one floor only once.
                    npcsByFoorId[floorid].Add(kv.Key, kv.Value);
                }
                else {
                    Dictionary<int, ConfigNpcVO> tempDic = new Dictionary<int, ConfigNpcVO>();
                    tempDic.Add(kv.Key, kv.Value);
                    npcsByFoorId.Add(floorid, tempDic);
                }
            }
        }

        /// <summary>
        /// 按地图id 获取npc集合
        /// </summary>
        public bool GetTotalNpcByMapId(int mapId, out Dictionary<int, ConfigNpcVO> dic) {
            // The out parameter shares the name dic with the field, but it receives the live inner
            // dictionary for mapId, or null with a false result when the map has no NPCs.
            return npcsByFoorId.TryGetValue(mapId, out dic);
        }

        public List<ConfigNpcVO> NpcList {
            // Builds a new list on every access, in dic enumeration order, so changes to the list
            // do not affect the table.
            get { return new List<ConfigNpcVO>(this.dic.Values); }
        }
    }
}

/*
 * Loads the map-warp table from a binary config into a dictionary keyed by id. It then groups the
 * warp points of each source scene into clusters of touching tiles, so each cluster is shown as
 * one gate. load replaces the table and then has analyse rebuild pointDic. ClientWarpShowData
 * holds one cluster and looks rows up through this singleton's getVO, so clusters can only be
 * built after dic is assigned. CheckWarpShow and GetWarpConfigByMapId answer queries by map and
 * tile position against pointDic.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ILGame;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class ConfigMapwarpMgr : HotSingleton<ConfigMapwarpMgr>
    {
        #region 变量

        /// <summary>
        /// key: 配置表id也就是id
        /// </summary>
        Dictionary<int, ConfigMapwarpVO> dic;
        /*--------------------------------------------------------------------------*/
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

        /// <summary>
        /// 加载配置表
        /// </summary>
        public void load()
        {
            // Rows go into a fresh dictionary that replaces dic only after every record reads; a
            // duplicate id makes Add throw, leaving the earlier table in place.
            Dictionary<int, ConfigMapwarpVO> tmpdic = new Dictionary<int, ConfigMapwarpVO>();
            byte[] bytes = ConfigMgr.Ins.LoadBytesConfig("data/ConfigMapwarp.bin", true);
            using (BinaryReader br = new BinaryReader(new MemoryStream(bytes)))
            {
                // Layout is an int32 record count, then per record an int32 byte length and that
                // many bytes, decoded on a separate reader so a VO cannot read into the next
                // record.
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    int rcount = br.ReadInt32();
                    using (BinaryReader br2 = new BinaryReader(new MemoryStream(br.ReadBytes(rcount))))
                    {
                        ConfigMapwarpVO vo = new ConfigMapwarpVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpdic.Add(vo.id, vo);
                    }
                }
            }
            dic = tmpdic;
            // Must follow the assignment above, because clusters resolve row ids through getVO
            // against dic.
            analyse();
        }

        /// <summary>
        /// One cluster of warp points on a single source scene; childsPos maps packed position to
        /// row id, and leader is the member that stands for the whole cluster.
        /// </summary>
        public class ClientWarpShowData
        {
            public ConfigMapwarpVO leader;
            public int mapId;
            public Dictionary<int, int> childsPos = new Dictionary<int, int>();
            public ClientWarpShowData(ConfigMapwarpVO cfg)
            {
                mapId = cfg.beforeScene;
                // Packs the tile into one int, x shifted into the high bits and y in the low 16:
                // (3,5) gives 3*65536+5 = 196613.
                int key = cfg.beforeX[0] << 16 | cfg.beforeX[1];
                childsPos.Add(key, cfg.id);
                checkAndSetLeader();
            }

            void addWarpPoint(ConfigMapwarpVO cfg)
            {
                if (cfg.beforeScene != mapId) { return; }

                int key = cfg.beforeX[0] << 16 | cfg.beforeX[1];
                if (childsPos.ContainsKey(key)) { return; }
                childsPos.Add(key, cfg.id);
            }

            /// <summary>
            /// Recomputes the leader after every add, so it also covers points brought in earlier
            /// by Merger.
            /// </summary>
            public void AddWarpPoint(ConfigMapwarpVO cfg)
            {
                addWarpPoint(cfg);
                checkAndSetLeader();
            }

            /// <summary>
            /// Copies the other cluster's points into this one, keeping existing entries on key
            /// clashes; the leader is not recomputed here, so analyse calls AddWarpPoint
            /// afterwards.
            /// </summary>
            public bool Merger(ClientWarpShowData target)
            {
                if (target.mapId != mapId) { return false; }
                foreach (var item in target.childsPos)
                {
                    if (childsPos.ContainsKey(item.Key)) { continue; }
                    childsPos.Add(item.Key, item.Value);
                }
                return true;
            }

            /// <summary>
            /// The leader is the member nearest (0,0) by Euclidean distance over beforeX, and only
            /// a strictly smaller distance replaces it, so ties keep the current leader. With
            /// members at (4,3), distance 5, and (1,1), about 1.41, (1,1) leads.
            /// </summary>
            void checkAndSetLeader()
            {
                if (childsPos.Count == 1)
                {
                    leader = HotSingleton<ConfigMapwarpMgr>.Ins.getVO(childsPos.Values.First());
                    return;
                }

                var tLeader = leader;
                float minValue = DisToZero(leader.beforeX);
                foreach (var item in childsPos)
                {
                    var tmp = HotSingleton<ConfigMapwarpMgr>.Ins.getVO(item.Value);
                    float dis = DisToZero(tmp.beforeX);
                    if (dis < minValue)
                    {
                        tLeader = tmp;
                        minValue = dis;
                    }
                }
                leader = tLeader;
            }

            float DisToZero(List<int> a)
            {
                float x = a[0];
                float y = a[1];
                return Mathf.Sqrt(x * x + y * y);
            }

            /// <summary>
            /// A point is adjacent when it lies within one tile on both axes of any member,
            /// diagonals included: (10,10) and (11,9) touch, (10,10) and (12,10) do not.
            /// </summary>
            public bool CheckWarpAdjacent(ConfigMapwarpVO point)
            {
                if (point.beforeScene != mapId) { return false; }
                foreach (int child in childsPos.Values)
                {
                    var tr = HotSingleton<ConfigMapwarpMgr>.Ins.getVO(child);
                    if (Math.Abs(tr.beforeX[0] - point.beforeX[0]) <= 1 && Math.Abs(tr.beforeX[1] - point.beforeX[1]) <= 1) { return true; }
                }
                return false;
            }
        }

        Dictionary<int, Dictionary<int, ClientWarpShowData>> pointDic = new Dictionary<int, Dictionary<int, ClientWarpShowData>>();
        public Dictionary<int, Dictionary<int, ClientWarpShowData>> PointDic => pointDic;
        /// <summary>
        /// Walks every row once in dictionary order. For each scene it either starts a cluster
        /// keyed by the row's packed position, adds the row to the single cluster it touches, or
        /// folds all touched clusters into the first and adds it there. The grouping can depend on
        /// row order.
        /// </summary>
        void analyse()
        {
            pointDic.Clear();

            List<ClientWarpShowData> arr = new List<ClientWarpShowData>(); ;

            foreach (var item in dic.Values)
            {
                if (!pointDic.TryGetValue(item.beforeScene, out Dictionary<int, ClientWarpShowData> Dic))
                {
                    Dic = new Dictionary<int, ClientWarpShowData>();
                    pointDic.Add(item.beforeScene, Dic);
                }
                int key = item.beforeX[0] << 16 | item.beforeX[1];
                if (Dic.Count > 0)
                {
                    arr.Clear();
                    foreach (var tmp in Dic.Values)
                    {
                        if (tmp.CheckWarpAdjacent(item))
                        {
                            arr.Add(tmp);
                        }
                    }
                    if (arr.Count > 0)
                    {
                        if (arr.Count == 1)
                        {
                            arr[0].AddWarpPoint(item);
                        }
                        else
                        {
                            // A point touching several clusters folds the later ones into the
                            // first, and the folded clusters are removed from Dic.
                            for (int i = 1; i < arr.Count; i++)
                            {
                                if (arr[0].Merger(arr[i]))
                                {
                                    // Clusters are stored under their founding point's key, so the
                                    // entry is found by reference to the merged object rather than
                                    // by recomputing a key.
                                    Dic.Remove(Dic.First(p => p.Value == arr[i]).Key);
                                }
                            }
                            arr[0].AddWarpPoint(item);
                        }
                    }
                    else
                    {
                        Dic.Add(key, new ClientWarpShowData(item));
                    }
                }
                else
                {
                    Dic.Add(key, new ClientWarpShowData(item));
                }

            }
        }

        /// <summary>
        /// True when a cluster is stored under this exact packed position and its leader's
        /// destination scene has hideGate 0. Only a founding point's position is a key, so other
        /// member tiles return false.
        /// </summary>
        public bool CheckWarpShow(int mapId, int x, int y)
        {
            if (pointDic.TryGetValue(mapId, out Dictionary<int, ClientWarpShowData> points))
            {
                int key = (x << 16) | y;
                if (points.TryGetValue(key, out ClientWarpShowData target))
                {
                    return ConfigSceneMgr.Ins.getVO(target.leader.afterScene).hideGate == 0;
                }
            }
            return false;
        }

        /// <summary>
        /// Same lookup as CheckWarpShow, but returns the cluster's leader row, or null when the map
        /// or position has no stored cluster.
        /// </summary>
        public ConfigMapwarpVO GetWarpConfigByMapId(int mapId, int x, int y)
        {
            if (pointDic.TryGetValue(mapId, out Dictionary<int, ClientWarpShowData> points))
            {
                int key = (x << 16) | y;
                if (points.TryGetValue(key, out ClientWarpShowData target))
                {
                    return target.leader;
                }
            }
            return null;
        }
        #endregion
        /*--------------------------------------------------------------------------*/
        #region 方法
        /// <summary>
        /// 根据Vo类ConfigMapwarpVO的属性 key 索引返回所在Vo类
        /// </summary>
        public ConfigMapwarpVO getVO(int key)
        {
            // Returns null for unknown ids.
            if (dic.ContainsKey(key))
            {
                return dic[key];
            }
            return null;
        }

        /// <summary>
        /// 返回ConfigMapwarpVO配置数据
        /// </summary>
        public Dictionary<int, ConfigMapwarpVO> getConfigMapwarpDic()
        {
            // Hands out the live dictionary, so changes made by callers affect every lookup here.
            return dic;
        }
        /*assignment complete*/
        public void complete()
        {
        }
        #endregion
        /*--------------------------------------------------------------------------*/
    }
}

/*--------------------------------------------------------------------------*/

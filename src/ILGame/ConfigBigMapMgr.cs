/*
 * Loads the big-map area table and builds two indexes on it: mapAreaDic groups area ids by their
 * map id, and totalAreaDic holds explicit bounds for the areas whose config gives two coordinate
 * triples. load fills dic and then analyse builds the indexes, so every lookup must come after
 * load. TryGetMapAreaByMapId walks a map's area ids and asks GetAreaBoundsById for each one. For
 * an area with no explicit bounds, GetAreaBoundsById falls back to the whole scene size taken from
 * ConfigSceneMgr.
 */
namespace ILGame
{
    public class ConfigBigMapMgr : BrinoVex.HotSingleton<ConfigBigMapMgr>
    {
        private System.Collections.Generic.Dictionary<int, ConfigBigMapVO> dic;
        //地图Id-区域Id列表
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> mapAreaDic = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>>();

        /// <summary>
        /// Area id to explicit bounds, only for areas whose area field has exactly two entries.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, UnityEngine.BoundsInt> totalAreaDic = new System.Collections.Generic.Dictionary<int, UnityEngine.BoundsInt>();

        public override void Destroy()
        {
            // dic, mapAreaDic and totalAreaDic are all cleared so a later load rebuilds them.
            if (dic != null) { dic.Clear(); }
            mapAreaDic.Clear();
            totalAreaDic.Clear();
        }
   
        protected override void Init() { }
    
        public void load()
        {
            System.Collections.Generic.Dictionary<int, ConfigBigMapVO> tmpDic = new System.Collections.Generic.Dictionary<int, ConfigBigMapVO>();

            using (System.IO.BinaryReader br = new System.IO.BinaryReader(new System.IO.MemoryStream(BrinoVex.HotSingleton<BrinoVex.ConfigMgr>.Ins.LoadBytesConfig("data/ConfigBigMap.bin", true))))
            {
                int length = br.ReadInt32();
                for (int i = 0; i < length; i++)
                {
                    int byteValueLength = br.ReadInt32();
                    using (System.IO.BinaryReader br2 = new System.IO.BinaryReader(new System.IO.MemoryStream(br.ReadBytes(byteValueLength))))
                    {
                        ConfigBigMapVO vo = new ConfigBigMapVO();
                        vo.readFromBytes(br2);
                        vo.parse();
                        tmpDic.Add(vo.id, vo);
                    }
                }
            }

            dic = tmpDic;

            analyse();
        }

        public ConfigBigMapVO getVO(int key)
        {
            if (dic.ContainsKey(key)) { return dic[key]; }
            return null;
        }

        private void analyse()
        {
            foreach (ConfigBigMapVO item in dic.Values)
            {
                // Any other number of triples leaves the area out of this dictionary, so
                // GetAreaBoundsById uses the scene-size fallback for it.
                if (item.area.Count == 2)
                {
                    // BoundsInt takes the corner and then the size, so area[0] is the minimum
                    // corner and area[1] the extent; for example [[10,20,0],[5,5,1]] covers x
                    // 10..14 and y 20..24 at z 0.
                    totalAreaDic.Add(item.id, new UnityEngine.BoundsInt(item.area[0][0], item.area[0][1], item.area[0][2], item.area[1][0], item.area[1][1], item.area[1][2]));
                }

                if (!mapAreaDic.ContainsKey(item.mapId))
                {
                    mapAreaDic.Add(item.mapId, new System.Collections.Generic.List<int>());
                }
                // Area ids are appended in dictionary enumeration order, and that order decides
                // which area TryGetMapAreaByMapId reports first.
                mapAreaDic[item.mapId].Add(item.id);
            }
        }

        //获取全部地图对应的所有区域数据
        public System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<int>> GetAllMapArea()
        {
            // Returns the live index rather than a copy, so a caller's changes alter what later
            // lookups see.
            return mapAreaDic;
        }

        public UnityEngine.BoundsInt GetAreaBoundsById(int id)
        {
            UnityEngine.BoundsInt voBoundsInt;
            if (totalAreaDic.TryGetValue(id, out voBoundsInt))
            {
                return voBoundsInt;
            }
            else 
            {
                ConfigBigMapVO vo = getVO(id);
                var mapConfig = BrinoVex.HotSingleton<ConfigSceneMgr>.Ins.getVO(vo.mapId);
                // The fallback spans the whole scene from the origin with depth 1; for example a
                // scene size of [200,100] gives x 0..199 and y 0..99.
                return new UnityEngine.BoundsInt(0, 0, 0, mapConfig.size[0], mapConfig.size[1], 1);
            }  
        }

        /// <summary>
        /// Returns the first area of the map that contains mapPos; areaId is 0 when the map has
        /// no areas or none contains the point.
        /// </summary>
        public bool TryGetMapAreaByMapId(int mapId, UnityEngine.Vector2Int mapPos, out int areaId)
        {
            System.Collections.Generic.List<int> areaIds;
            if (mapAreaDic.TryGetValue(mapId, out areaIds))
            {
                foreach (var bigMapId in areaIds)
                {
                    var nBounds = GetAreaBoundsById(bigMapId);
                    // The point's z is set to the bounds' own minimum z, so only x and y decide;
                    // BoundsInt.Contains excludes the maximum edge, so a bounds with a z size of 0
                    // never matches.
                    if (nBounds.Contains(new UnityEngine.Vector3Int(mapPos.x, mapPos.y, nBounds.z)))
                    {
                        areaId = bigMapId;
                        return true;
                    }
                }
            }
            areaId = 0;
            return false;
        }

        public void complete() { }
    }
}

/*
 * Holds one chronicle entry from the server: the config id with its looked-up config row, the
 * rich-text parameters, and a timestamp parsed from the first parameter. MainId and SubId read the
 * first two treeIndex entries of that config row. setData applies only the fields whose presence
 * flags are set, so an absent field keeps its earlier value.
 */
using Google.Protobuf.Collections;
using ProtoVO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
    class ChronicleInfo
    {
        int id;

        long time;

        ConfigChronicleVO configVO = null;
        List<PbParamLang> paramLangs;   // 富文本参数集合

        #region 数据
        /// <summary>
        /// 大标题id
        /// </summary>
        public int MainId
        {
            get
            {
                // When the row is missing or treeIndex is too short, an error is logged and 0 is
                // returned; SubId needs at least two entries.
                if (configVO != null && configVO.treeIndex.Count > 0)
                    return configVO.treeIndex[0];
                else
                    Zero.Log.ZeroError("服务下发的数据，找不到对应的配置id={0}", id);
                return 0;
            }
        }

        /// <summary>
        /// 小标题id
        /// </summary>
        public int SubId
        {
            get
            {
                if (configVO != null && configVO.treeIndex.Count > 1)
                    return configVO.treeIndex[1];
                else
                    Zero.Log.ZeroError("服务下发的数据，找不到对应的配置id={0}", id);
                return 0;
            }
        }

        /// <summary>
        /// 配置id
        /// </summary>
        public int Id
        {
            get { return id; }
        }

        /// <summary>
        /// 发生时间
        /// </summary>
        public long Time
        {
            get { return time; }
        }

        /// <summary>
        /// 配置数据
        /// </summary>
        public ConfigChronicleVO ConfigVO
        {
            get { return configVO; }
        }

        public List<PbParamLang> ParamLangs => paramLangs;

        #endregion

        #region 接口
        public void setData(PbChronicleInfo info)
        {
            if(info.ConfigIdFlag_)
            {
                id = info.ConfigId;
                // The config row is looked up once here rather than on each read, so it follows
                // the id from the latest update.
                configVO = ConfigChronicleMgr.Ins.getVO(id);
            }

            if (info.ParamsFlag_)
            {
                // The list is reused across updates and cleared before the new parameters are
                // added.
                if (paramLangs == null)
                    paramLangs = new List<PbParamLang>();
                else
                    paramLangs.Clear();
                
                for (int i = 0; i < info.Params.Count; i++)
                {
                    paramLangs.Add(info.Params[i]);
                    // The first parameter is also parsed as the time; when parsing fails, TryParse
                    // sets time to 0.
                    if (i == 0)
                    {
                        // 第一位是时间
                        long.TryParse(info.Params[i].Param, out time);
                        Zero.Log.Zero1("编年史数据{0},time={1}", info.Params[i].Param, time);
                    }
                }
            }
        }
        #endregion
    }
}

/*
 * Static helpers for the tribe UI: group buff configs by indexes keyed on level, detect a buff's
 * last level, format points and estimate progress-bar time.
 */
using System.Collections.Generic;
using ILGame;
namespace ILGame
{
    public class ChiefUtils
    {
        /// <summary>
        /// Shared buffer that every call clears and refills, so an earlier returned dictionary
        /// changes. Two configs of one level would make Add throw.
        /// </summary>
        private static Dictionary<int, ConfigTribeBuffVO> tempDic = new Dictionary<int, ConfigTribeBuffVO>();

        public static Dictionary<int, ConfigTribeBuffVO> GetCfgByIndexes(Dictionary<int, ConfigTribeBuffVO> allTabDic, int index)
        {
            tempDic.Clear();
            foreach (var cfg in allTabDic.Values)
            {
                if (cfg.indexes == index)
                {
                    tempDic.Add(cfg.level, cfg);
                }
            }
            return tempDic;
        }

        public static bool CheckBuffIsMax(ConfigTribeBuffVO cfg)
        {
            var nextCfg = BrinoVex.HotSingleton<ConfigTribeBuffMgr>.Ins.getVO(cfg.id + 1);
            // The buff is maxed when the next id is missing or belongs to another group, so a
            // group's levels need consecutive ids.
            if (nextCfg == null || nextCfg.indexes != cfg.indexes) return true;
            return false;
        }
        /// <summary>
        /// 积分设置
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static string SetPointTextByPoint(int point)
        {
            string result = "";
            float pointF = point;
            if (point > 1000)
            {
                // Above 1000, points show in thousands with two decimals: 1500 gives "1.50K",
                // while 1000 stays "1000".
                result = (pointF / 1000f).ToString("0.00") + "K";
            }
            else
            {
                result = point.ToString();
            }
            return result;
        }
        /// <summary>
        /// 进度条时间计算
        /// </summary>
        /// <param name="currentProcess">当前进度</param>
        /// <param name="Speed">速度——百分比</param>
        /// <returns></returns>
        public static float GetTimeBySpeed(float currentProcess, float Speed)
        {
            // Speed is a percent per time unit, so at progress 40 and speed 20 the result is (100
            // - 40) / 0.2 = 300. Zero speed returns -1.
            if (Speed != 0) return (100f - currentProcess) / (Speed / 100f);
            return -1f;
        }

        /// <summary>
        /// 检测是不是联盟地图
        /// </summary>
        /// <returns></returns>
        public static bool CheckIsTribeMap(int sceneID)
        {
            return sceneID == ConfigTribeAlltypeVO.TheMapID;
        }
    }
}

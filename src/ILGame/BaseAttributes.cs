/*
 * Tracks point allocation in two pools: str, vit, tgh and dex share TotalPointLeft out of
 * MaxRedPoint, and earth, water, fire and wind share TotalNaturePointLeft out of MaxNaturePoint.
 * The constructor and UpdateData work out each pool as its limit minus the current values. Init
 * resets to the constructor's parameters. The Handle methods move points between a value and its
 * pool, or from one value to another when the pool is empty. The constructor adds all eight keys,
 * and the indexer lookups in the Handle methods and IsChange expect them to be there.
 */
using System.Collections.Generic;

namespace ILGame
{
    public class BaseAttributes
    {
        /// <summary>
        /// Limit of the str/vit/tgh/dex pool; set by the constructor and UpdateData, and read by
        /// Init and the red-point methods.
        /// </summary>
        private int MaxRedPoint;
        private int MaxNaturePoint;
        public int TotalPointLeft { get; set; }
        public int TotalNaturePointLeft { get; set; }
        public int CurServerIndex { get; set; }

        /// <summary>
        /// Exposes the live map, so writes made through it bypass the pool counters and can leave
        /// TotalPointLeft out of step with the stored values.
        /// </summary>
        public Dictionary<int, int> AttrisDic { get { return attrisDic; } }
        Dictionary<int, int> attrisDic = new Dictionary<int, int>();

        /// <summary>
        /// Init returns to these values. UpdateData does not replace them, so calling Init after
        /// UpdateData restores the constructor's values while keeping the newer limits.
        /// </summary>
        private BaseAttriParams mInitParam;

        public BaseAttributes(BaseAttriParams param, int maxPoint, int maxNaturePoint = 10)
        {
            this.mInitParam = param;
            MaxRedPoint = maxPoint;
            MaxNaturePoint = maxNaturePoint;
            // Example: maxPoint 20 with str 5, vit 5, tgh 5 and dex 0 leaves 5 points; parameters
            // whose sum exceeds the limit give a negative count.
            TotalPointLeft = MaxRedPoint - param.str - param.vit - param.tgh - param.dex;
            TotalNaturePointLeft = MaxNaturePoint - (param.earth + param.water + param.fire + param.wind);
            attrisDic.Add(ConfigDefinitionVO.str, param.str);
            attrisDic.Add(ConfigDefinitionVO.vit, param.vit);
            attrisDic.Add(ConfigDefinitionVO.tgh, param.tgh);
            attrisDic.Add(ConfigDefinitionVO.dex, param.dex);
            attrisDic.Add(ConfigDefinitionVO.earth, param.earth);
            attrisDic.Add(ConfigDefinitionVO.water, param.water);
            attrisDic.Add(ConfigDefinitionVO.fire, param.fire);
            attrisDic.Add(ConfigDefinitionVO.wind, param.wind);
        }

        /// <summary>
        /// 重置参数到最开始的状态
        /// </summary>
        public void Init()
        {
            BaseAttriParams param = this.mInitParam;
            TotalPointLeft = MaxRedPoint - param.str - param.vit - param.tgh - param.dex;
            TotalNaturePointLeft = MaxNaturePoint - (param.earth + param.water + param.fire + param.wind);
            if (attrisDic.ContainsKey(ConfigDefinitionVO.str))
            {
                attrisDic[ConfigDefinitionVO.str] = param.str;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.vit))
            {
                attrisDic[ConfigDefinitionVO.vit] = param.vit;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.dex))
            {
                attrisDic[ConfigDefinitionVO.dex] = param.dex;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.tgh))
            {
                attrisDic[ConfigDefinitionVO.tgh] = param.tgh;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.earth))
            {
                attrisDic[ConfigDefinitionVO.earth] = param.earth;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.water))
            {
                attrisDic[ConfigDefinitionVO.water] = param.water;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.wind))
            {
                attrisDic[ConfigDefinitionVO.wind] = param.wind;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.fire))
            {
                attrisDic[ConfigDefinitionVO.fire] = param.fire;
            }
        }

        /// <summary>
        /// Replaces both limits and reloads the eight values from param, working out both pools the
        /// same way as the constructor. Values are written only for keys already present.
        /// </summary>
        public void UpdateData(BaseAttriParams param, int maxPoint, int maxNaturePoint = 10)
        {
            MaxRedPoint = maxPoint;
            MaxNaturePoint = maxNaturePoint;
            TotalPointLeft = MaxRedPoint - param.str - param.vit - param.tgh - param.dex;
            TotalNaturePointLeft = MaxNaturePoint - (param.earth + param.water + param.fire + param.wind);
            if (attrisDic.ContainsKey(ConfigDefinitionVO.str))
            {
                attrisDic[ConfigDefinitionVO.str] = param.str;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.vit))
            {
                attrisDic[ConfigDefinitionVO.vit] = param.vit;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.dex))
            {
                attrisDic[ConfigDefinitionVO.dex] = param.dex;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.tgh))
            {
                attrisDic[ConfigDefinitionVO.tgh] = param.tgh;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.earth))
            {
                attrisDic[ConfigDefinitionVO.earth] = param.earth;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.water))
            {
                attrisDic[ConfigDefinitionVO.water] = param.water;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.wind))
            {
                attrisDic[ConfigDefinitionVO.wind] = param.wind;
            }
            if (attrisDic.ContainsKey(ConfigDefinitionVO.fire))
            {
                attrisDic[ConfigDefinitionVO.fire] = param.fire;
            }
        }

        /// <summary>
        /// Returns -1 for any key other than the eight added in the constructor, since 0 is a valid
        /// stored value.
        /// </summary>
        public int GetAttriByType(int type)
        {
            if (attrisDic.ContainsKey(type))
            {
                return attrisDic[type];
            }
            return -1;
        }

        /// <summary>
        /// Applies one step of HandleRedPoint to the given key and stores it; the key must already
        /// be in the map, or the indexer throws KeyNotFoundException.
        /// </summary>
        public void HandleRedPoint(int value, int curAttrIndex)
        {
            attrisDic[curAttrIndex] = HandleRedPoint(value, attrisDic[curAttrIndex], curAttrIndex);
        }
        
        /// <summary>
        /// Sets the given key to a target amount in one call, treating its current points as
        /// returned to the pool first.
        /// </summary>
        public void HandleRedPointOneTime(int value, int curAttrIndex)
        {
            attrisDic[curAttrIndex] = HandleRedPointOneTime(value, attrisDic[curAttrIndex], curAttrIndex);
        }

        /// <summary>
        /// Only the sign of value matters: a positive value adds one point, and zero or a negative
        /// value removes one. The new value is returned for the caller to store.
        /// </summary>
        int HandleRedPoint(int value, int attrValue, int curAttrIndex)
        {
            int changeValue = attrValue;
            if (value > 0)//add point 加点
            {
                // Only a value already above MaxRedPoint is refused, so a value equal to the limit
                // can still take one more point.
                if (changeValue > MaxRedPoint)//达到上限，不用加点
                {
                    return changeValue;
                }
                // With the pool empty, the point is moved from another value instead, so the total
                // placed stays the same. Example: str 3, vit 0 and pool 0; adding to vit gives str
                // 2, vit 1, pool 0.
                if (TotalPointLeft <= 0)// 没有属性点，减取其他属性点
                {
                    if (HandleAdjustRedAttribute(curAttrIndex))
                    {
                        changeValue++;
                    }
                    return changeValue;
                }
                TotalPointLeft--;
                changeValue++;//当前值加1
                return changeValue;
            }
            else// minus point 减点
            {
                // A point is given back only when the value has one and the pool is below its
                // limit, which keeps the pool at or under MaxRedPoint.
                if (changeValue > 0 && TotalPointLeft < MaxRedPoint)//还有加点，减点
                {
                    TotalPointLeft++;
                    changeValue--;
                    return changeValue;
                }
                return changeValue;
            }
            
        }

        /// <summary>
        /// Example: current 3, pool 4, target 5: the pool becomes 7, the value 5 and the pool 2.
        /// Target 10 from the same start gives the value 7 and pool 0, so the result is capped by
        /// the points available. A value of zero or less returns all the points to the pool and
        /// sets the value to 0.
        /// </summary>
        int HandleRedPointOneTime(int value, int attrValue, int curAttrIndex)
        {//一次性设定加点数值
            int changeValue = attrValue;
            if (value > 0)//add point 加点
            {
                TotalPointLeft += changeValue;
                changeValue = TotalPointLeft > value ? (value) : TotalPointLeft;
                TotalPointLeft = TotalPointLeft > value ? (TotalPointLeft - value) : 0;
                return changeValue;
            }
            else// minus point 减点
            {
                TotalPointLeft += changeValue;
                return 0;
            }
        }

        /// <summary>
        /// True when any of str, dex, tgh or vit is nonzero; it does not compare with the initial
        /// parameters and ignores the element values.
        /// </summary>
        public bool IsChange()
        {
            return attrisDic[ConfigDefinitionVO.dex] != 0 || attrisDic[ConfigDefinitionVO.str] != 0 || attrisDic[ConfigDefinitionVO.tgh] != 0 || attrisDic[ConfigDefinitionVO.vit] != 0;
        }
        //加点时没有剩余点数，则从其他属性扣减一点，不能扣减当前属性
        bool HandleAdjustRedAttribute(int curAttrIndex)
        {
            // Donors are tried in the fixed order str, dex, tgh, vit; the first one that has a
            // point and is not the value being raised gives one.
            if (HandleAdjustRedAttribute(ConfigDefinitionVO.str, curAttrIndex))
            {
                return true;
            }
            if (HandleAdjustRedAttribute(ConfigDefinitionVO.dex, curAttrIndex))
            {
                return true;
            }
            if (HandleAdjustRedAttribute(ConfigDefinitionVO.tgh, curAttrIndex))
            {
                return true;
            }
            if (HandleAdjustRedAttribute(ConfigDefinitionVO.vit, curAttrIndex))
            {
                return true;
            }
            return false;
        }

        bool HandleAdjustRedAttribute(int strIndex, int curAttrIndex)
        {
            if (attrisDic[strIndex] > 0 && curAttrIndex != strIndex)
            {
                attrisDic[strIndex]--;
                return true;
            }
            return false;
        }

        public void HandleAttribute(int value, int curAttrIndex)
        {
            attrisDic[curAttrIndex] = HandleAttribute(value, attrisDic[curAttrIndex], curAttrIndex);
        }

        //返回值是加值以后的值，需要重新赋值
        public int HandleAttribute(int value, int attrValue, int curAttrIndex)
        {
            int changeValue = attrValue;
            if (value > 0)//add point 加点
            {
                // Here the check is >=, so an element value stops at MaxNaturePoint.
                if (changeValue >= MaxNaturePoint)//达到上限，不用加点
                {
                    return changeValue;
                }
                // Borrowing works as in the red-point case, taking from earth, water, fire, then
                // wind. Example: earth 4, water 0 and pool 0; adding to water gives earth 3, water
                // 1.
                if (TotalNaturePointLeft <= 0)// 没有属性点，减取其他属性点
                {
                    if (HandleAdjustAttribute(curAttrIndex))
                    {
                        changeValue++;
                    }
                    return changeValue;
                }
                TotalNaturePointLeft--;
                changeValue++;//当前值加1
                return changeValue;
            }
            else// minus point 减点
            {
                if (changeValue > 0 && TotalNaturePointLeft < MaxNaturePoint)//还有加点，减点
                {
                    TotalNaturePointLeft++;
                    changeValue--;
                    return changeValue;
                }
                return changeValue;
            }

        }

        //加点时没有剩余点数，则从其他属性扣减一点，不能扣减当前属性
        bool HandleAdjustAttribute(int curAttrIndex)
        {
            if (HandleAdjustAttribute(ConfigDefinitionVO.earth, curAttrIndex))
            {
                return true;
            }
            if (HandleAdjustAttribute(ConfigDefinitionVO.water, curAttrIndex))
            {
                return true;
            }
            if (HandleAdjustAttribute(ConfigDefinitionVO.fire, curAttrIndex))
            {
                return true;
            }
            if (HandleAdjustAttribute(ConfigDefinitionVO.wind, curAttrIndex))
            {
                return true;
            }
            return false;
        }

        bool HandleAdjustAttribute(int strIndex, int curAttrIndex)
        {
            if (attrisDic[strIndex] > 0 && curAttrIndex != strIndex)
            {
                attrisDic[strIndex]--;
                return true;
            }
            return false;
        }
    }
}

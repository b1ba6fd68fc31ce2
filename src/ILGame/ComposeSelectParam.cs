/*
 * Bundles the choices of a compose selection into one object, so callers pass a single value
 * instead of seven arguments.
 */
using System;
using System.Collections.Generic;

namespace ILGame
{
    public class ComposeSelectParam
    {
        public ComposeSelectType SelectType;
        public int Id;
        public int Index;
        public Object Param;
        public List<BagItem> Bagitem;
        public List<int> screenIdList;
        public object OtherParam;
        /// <summary>
        /// Copies each argument into the matching field of a new instance; id and index default to
        /// 0, and both lists and otherParam default to null.
        /// </summary>
        public static ComposeSelectParam Create(ComposeSelectType _selectType, Object _param, int id = 0, int index = 0, List<BagItem> bagItem = null, List<int> screenIdList = null, object otherParam = null)
        {
            return new ComposeSelectParam()
            {
                Id = id,
                Index = index,
                SelectType = _selectType,
                Param = _param,
                Bagitem = bagItem,
                screenIdList = screenIdList,
                OtherParam = otherParam,
            };
        }
    }
}

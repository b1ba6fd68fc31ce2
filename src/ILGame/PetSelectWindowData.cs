/*
 * Bundles a pet selection window's inputs; selectIndex starts at 0 and filterFunc accepts every
 * object unless replaced.
 */
using System;
using System.Collections.Generic;

namespace ILGame
{
    /// <summary>
    /// 宠物选择窗口数据
    /// </summary>
    public class PetSelectWindowData
    {
        public PetSelectViewType selectType;
        public Dictionary<int, PetData> petDic;
        public int selectIndex = 0;
        public List<int> configIds;
        public object addition;
        public Func<object, object> filterFunc = (_)=> true;
    }
}

/*
 * Holds a small tips record that pairs a tips type with an untyped payload, and a shared model for
 * auto treasure digging. GetDigTreasureItem looks in the bag for one fixed config id. When no such
 * item is left, it switches the auto-dig flag off and returns null.
 */
using BrinoVex;

namespace ILGame
{
    internal class EffectTipsData
    {
        private EffectTipsType mTipsType;
        private object mData;
        /// <summary>
        /// Until Init is called on an object built this way, TipsType is the enum default and
        /// TipsData is null.
        /// </summary>
        public EffectTipsData()
        {

        }
        public EffectTipsData(EffectTipsType type, object data)
        {
            this.Init(type, data);
        }

        public void Init(EffectTipsType type, object data)
        {
            this.mTipsType = type;
            this.mData = data;
        }

        public EffectTipsType TipsType
        {
            get { return mTipsType; }
        }

        public object TipsData
        {
            get { return mData; }
        }
    }
}

namespace ILGame
{
    class CommonModel : HotSingleton<CommonModel>
    {
        public override void Destroy()
        {
        }

        protected override void Init()
        {
        }

        /// <summary>
        /// 是否按下自动挖宝按钮
        /// </summary>
        public bool IsAutoDigTreasure { get; set; }

        public BagItem GetDigTreasureItem()
        {
            var list = BagModel.Ins.GetBagItemListByConfigId(2000004, -1, true);
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            {
                // Running out of items clears the flag as a side effect, so a null result also
                // means IsAutoDigTreasure is now false.
                IsAutoDigTreasure = false;
                return null;
            }
        }
    }
}

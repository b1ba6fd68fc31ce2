/*
 * Confirms selling a whole bag stack. Show takes the BagItem as its first argument and fills in
 * the name, icon and total price. The use button hands the item and its full count to
 * TipsMgr.Ins.BagDearItem.
 */
using System.Collections.Generic;
using UI_Public;
using UI_Bag;
using BrinoVex;

namespace ILGame
{
    public class ItemSaleDisplayWindow : UIWindowBase
    {
        private UI_ItemSaleDisplayWindow window;
        private Item m_item;

        public override string name => "ItemSaleDisplayWindow";
        public override string Package => "UI_Bag";
        public override EUILayer UILayer => EUILayer.Top;

        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        /// <summary>
        /// 依赖包列表，如果填写则打开该窗口前会强行加载这个列表中的包
        /// </summary>
        public override List<string> DependPackageList {
            get {
                var list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ItemSaleDisplayWindow>();
            window.m_cacelBtn.onClick.Add(onClickCloseBtn);
            window.m_useBtn.onClick.Add(onClickUseBtn);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length > 0)
            {
                m_item = data[0] as BagItem;
                refreshView();
            }
        }

        private void refreshView()
        {
            window.m_name.text = m_item.ItemName;
            // Integer division happens before the multiplication. For example, cost 25 with count
            // 3 gives 2 × 3 = 6, so any remainder below 10 is dropped for each unit.
            window.m_price.text = $"{m_item.Config.cost / 10 * m_item.Count}";
            // The price icon is always the stone_coin item, whatever the item being sold.
            FGUIUtils.ShowItemIconById(window.m_icon, ConfigDefinitionVO.stone_coin, IconType.PropItem);
            FGUIUtils.SetPublicItem(window.m_item as UI_PublicItem, m_item, "", true);
        }

        private void onClickUseBtn()
        {
            // Passes the full stack count and leaves the window open.
            TipsMgr.Ins.BagDearItem(m_item,1, m_item.Count);
        }

        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<ItemSaleDisplayWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}

/*
 * Shows a bid popup for one FamilyBossAuctionData entry and sends the chosen bid amount. Show
 * resets the amount to 1 and stores the entry. refreshView then lifts the amount to the floor and
 * writes both numbers to the window; the floor is the current bid when that is positive and the
 * item price otherwise. The plus and minus buttons step the amount by 100, and typed text is
 * parsed; each path ends in refreshView, so the floor is applied again. The use button requests
 * the bid with the entry's Index and the amount, then closes the window.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_Family;
using UI_Public;
using BrinoVex;

namespace ILGame
{
    public class AwardPricePopupWindow : UIWindowBase
    {
        public override string name => nameof(AwardPricePopupWindow);
        public override string Package => ILUIPackageName.UI_Family;
        public override EUILayer UILayer => EUILayer.Top;
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
        public override List<string> DependPackageList
        {
            get
            {
                return new List<string>() { "UI_Public" };
            }
        }
        private UI_AwardPricePopupWindow window;
        private FamilyBossAuctionData m_item;
        /// <summary>
        /// Bid amount being edited; after every refreshView it is at or above the floor.
        /// </summary>
        private int m_useCount;
        private int m_viewType;

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_AwardPricePopupWindow>();
            window.m_useBtn.onClick.Add(onClickUseBtn);
            window.m_closeButton.onClick.Add(onClickCloseBtn);
            window.m_counterItem.m_addBtn.onClick.Add(addOne);
            window.m_counterItem.m_delBtn.onClick.Add(delOne);
            window.m_counterItem.m_count.onChanged.Add(onChangedItem);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Starting at 1 lets the first refreshView raise it to the floor, e.g. CurrBid 0 and
            // Price 500 give 500.
            m_useCount = 1;
            m_viewType = 0;
            if (data != null && data.Length > 0)
            {
                m_item = data[0] as FamilyBossAuctionData;
                if (data.Length > 1)
                {
                    m_viewType = (int)data[1];
                }
                // Without data nothing is drawn and m_item keeps the entry from an earlier Show.
                refreshView();
            }
        }

        private void refreshView()
        {
            window.m_name.text = m_item.ItemName;

            int maxNum = m_item.CurrBid > 0 ? m_item.CurrBid : m_item.Price;
            // A count equal to the floor also enters this branch and stays the same; only lower
            // counts move up.
            if (m_useCount <= maxNum)
            {
                m_useCount = maxNum;
            }
            window.m_count.text = maxNum.ToString();
            window.m_counterItem.m_count.text = m_useCount.ToString();

            // Index 1 marks that the player already holds a bid on this entry.
            window.m_ctrl_myself.selectedIndex = m_item.MyBid > 0 ? 1 : 0;
            FGUIUtils.SetPublicItem(window.m_item as UI_PublicItem, m_item);
        }

        private void onChangedItem()
        {
            // An empty, non-numeric or overflowing field counts as 1 and is then raised to the
            // floor.
            m_useCount = int.TryParse(window.m_counterItem.m_count.text, out int parsed) ? parsed : 1;
            int maxNum = m_item.CurrBid > 0 ? m_item.CurrBid : m_item.Price;
            m_useCount = m_useCount < maxNum ? maxNum : m_useCount;
            refreshView();
        }

        private void addOne()
        {

            m_useCount += 100;


            refreshView();
        }
        private void delOne()
        {

            if (m_useCount == 1)
            {
                return;
            }
            // From 500 with a floor of 500 this gives 400, which refreshView lifts back to 500, so
            // the amount cannot stay below the floor.
            m_useCount -= 100;


            refreshView();
        }
        private void addTen()
        {

            if (m_useCount == m_item.Count)
            {
                return;
            }

            m_useCount += 10;

            refreshView();
        }
        private void delTen()
        {
            if (m_useCount == 1)
            {
                return;
            }
            m_useCount -= 10;
            refreshView();
        }

        private void onClickUseBtn()
        {
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterBiddingDropBid(m_item.Index, m_useCount);
            // The window closes as soon as the request call returns.
            onClickCloseBtn();
        } 

        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<AwardPricePopupWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}

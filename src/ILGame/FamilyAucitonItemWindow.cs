/*
 * Shows one boss auction item and lets the player enter a bid, which is sent only after a
 * confirmation. Show takes a PBFamilyBossAuctionItme. RefreshView looks up its auction and item
 * configs, draws the item, and shows the current price with the currency icon. It also stores in
 * hasCount how much of that currency the player holds. Typing in the input field and pressing plus
 * or minus (long presses included) all reparse the field and clamp the value, with hasCount as the
 * top. The buy button opens a notice confirm and closes this window; the confirm callback reparses
 * the field and sends the bid with the item's Id.
 */
using System.Collections.Generic;
using ProtoVO;
using FairyGUI;
using BrinoVex;
using UI_Family;
namespace ILGame
{
    // 家族拍卖 报价   UI_FamilyAucitonItemWindow
    public class FamilyAucitonItemWindow : UIBaseViewMode
    {
        public override string name => nameof(FamilyAucitonItemWindow);
        public override string Package => ILUIPackageName.UI_Family;
        public override List<string> DependPackageList
        {
            get
            {
                return new List<string>() { "UI_Public" };
            }
        }
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;

        private UI_Family.UI_FamilyAucitonItemWindow window;
        private PBFamilyBossAuctionItme cmdInfo;
        private ConfigFamilyAuctionCompanyVO currentCfg;
        /// <summary>
        /// Last parsed bid; every handler reparses the field before using it, so the field text is
        /// what counts.
        /// </summary>
        private int inputNum;
        /// <summary>
        /// Player's amount of the auction currency, read by the config's type; the upper clamp for
        /// the bid.
        /// </summary>
        private int hasCount;

        public override void Init()
        {
            window = base.getUiWindow<UI_FamilyAucitonItemWindow>();
            base.Init();
            this.InitBtns();
        }

        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitBtns()
        {
            window.m_btn_back.onClick.Add(this.closeButtonClick);
            window.m_InputNum.onChanged.Add(InputNum);
            window.m_addBtn.onClick.Add(AddClick);
            window.m_delBtn.onClick.Add(DelClick);
            window.m_buyBtn.onClick.Add(BuyClick);
            FGUIUtils.LongPressAdd(window.m_addBtn, false, 0.5f, 0.02f, AddClick, null);
            FGUIUtils.LongPressAdd(window.m_delBtn, false, 0.5f, 0.02f, DelClick, null);
        }

        private void InputNum(EventContext context)
        {
            // Text that does not parse gives 0, because TryParse sets the out value to 0 on
            // failure.
            int.TryParse(window.m_InputNum.text, out inputNum);
            // Clamps in order to hasCount, then 999999, then up to 0. For example, 1500 with
            // hasCount 1200 becomes 1200, and a negative hasCount ends at 0.
            if (inputNum >= hasCount)
            {
                inputNum = hasCount;
            }
            if (inputNum >= 999999)
            {
                inputNum = 999999;
            }
            if (inputNum <= 0)
            {
                inputNum = 0;
            }
            window.m_InputNum.text = inputNum.ToString();
        }

        private void BuyClick(EventContext context)
        {
            int.TryParse(window.m_InputNum.text, out inputNum);
            // With 0 no confirm opens, yet the window still closes below.
            if (inputNum > 0)
            {
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(400015, OutCallback, null, inputNum);
            }
            this.closeButtonClick();
        }

        private void OutCallback()
        {
            int.TryParse(window.m_InputNum.text, out inputNum);
            // Sends the value in the field at confirm time, not the one shown in the notice.
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyBossBidding(cmdInfo.Id, inputNum);
        }

        private void DelClick(EventContext context)
        {
            int.TryParse(window.m_InputNum.text, out inputNum);
            // Drops by 1 and then clamps to hasCount and 0, so 1 becomes 0 and 0 stays 0.
            inputNum -= 1;
            if (inputNum >= hasCount)
            {
                inputNum = hasCount;
            }
            if (inputNum <= 0)
            {
                inputNum = 0;
            }
            window.m_InputNum.text = inputNum.ToString();
        }


        private void AddClick(EventContext context)
        {
            int.TryParse(window.m_InputNum.text, out inputNum);
            // Rises by 1 and then caps at hasCount and 999999; with hasCount 50, a field of 50
            // stays 50.
            inputNum += 1;
            if (inputNum >= hasCount)
            {
                inputNum = hasCount;
            }
            if (inputNum >= 999999)
            {
                inputNum = 999999;
            }
            window.m_InputNum.text = inputNum.ToString();
        }

        public void closeButtonClick()
        {
            Singleton<WindowManager>.Instance.Close<FamilyAucitonItemWindow>();
        }




        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data.Length > 0 && data[0] is PBFamilyBossAuctionItme)
            {
                this.cmdInfo = data[0] as PBFamilyBossAuctionItme;
                this.RefreshView();
            }
        }

        private void RefreshView()
        {
            currentCfg = HotSingleton<ConfigFamilyAuctionCompanyMgr>.Ins.getVO(cmdInfo.ItemId);
            var item = HotSingleton<ConfigItemMgr>.Ins.getVO(this.cmdInfo.ItemId);
            // The item config is read before this check; only a missing auction config stops the
            // refresh.
            if (currentCfg == null)
            {
                return;
            }
            Item data = FGUIUtils.CreateItemData(currentCfg.itemId, cmdInfo.ItemNum);
            window.m_shopItem.data = data;
            UI_Public.UI_PublicItem publicitem = window.m_shopItem as UI_Public.UI_PublicItem;
            FGUIUtils.SetPublicItem(publicitem, data);
            publicitem.data = data;
            publicitem.onClick.Add(this.onClickItem);

            window.m_itemName.text = FGUIUtils.GetStringByLangID(item.name);
            // Price shown is the current bid, or floorPrice times ItemNum when nobody has bid,
            // e.g. floorPrice 20 and ItemNum 3 give 60.
            inputNum = this.cmdInfo.Bidding == 0 ? this.currentCfg.floorPrice * this.cmdInfo.ItemNum : cmdInfo.Bidding;
            window.m_currentPrice.SetVar("value", inputNum.ToString()).SetVar("costIcon", currentCfg.graph).FlushVars();
            // The field shows the raw Bidding, so it reads 0 when no bid exists even though the
            // price line shows the floor.
            window.m_InputNum.text = cmdInfo.Bidding.ToString();
            inputNum = cmdInfo.Bidding;
            // Sets the top clamp used by the input, plus and minus handlers.
            hasCount = HotSingleton<PlayerModel>.Ins.GetAttributes().GetValue(this.currentCfg.type, 0);
        }


        private void onClickItem(EventContext context)
        {
            var item = (context.sender as GObject).data as Item;
            // Shows a tip for the Item that RefreshView stored in the clicked item's data.
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
        }

        /// <summary> 添加事件监听 </summary>
        public override void AddListener()
        {
            base.AddListener();
        }

        /// <summary> 移除事件监听 </summary>
        public override void RemoveListener()
        {
            base.RemoveListener();
        }

        /// <summary> 关闭 </summary>
        public override void Close()
        {
            base.Close();
        }
    }
}

/*
 * A popup where the player finds another player by role id and then sells an auction item to that
 * player. Show stores the item, price and count, then calls UpdateView(null) to show the empty
 * search state. A search request sends the typed text, and the reply event calls UpdateView again,
 * which switches the controller to state 1 and fills in the player found. The OK button reads the
 * id from whichever input the current state shows and passes it to Sell together with the stored
 * values.
 */
using System;
using BrinoVex;
using FairyGUI;
using UI_Auction;
using ProtoVO;

namespace ILGame
{
    public class SearchPlayerWindow : UIBaseViewMode
    {
        private UI_SearchPlayerWindow window;
        private SimplePlayerInfo simplePlayerInfo;
        /// <summary>
        /// These three fields are set only by Show when it gets exactly three arguments, and are
        /// read by the OK handler.
        /// </summary>
        private AuctionItemInfo _auctionItemInfo;
        private long curPrice;
        private int curNum;

        public override string name { get { return "SearchPlayerWindow"; } }
        public override string Package { get { return "UI_Auction"; } }
        /// <summary>
        /// Builds a new list on every get.
        /// </summary>
        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                System.Collections.Generic.List<string> DependPackageList = new System.Collections.Generic.List<string>();
                DependPackageList.Add("UI_Common");
                DependPackageList.Add("UI_Public");
                return DependPackageList;
            }
        }

        public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }

        public override void Init()
        {
            AddBlackView();
            window = this.getUiWindow<UI_SearchPlayerWindow>();
            SetCloseBtn(window.m_bg.GetChild("closeButton"));

            window.m_btn_ok.onClick.Add(OnChangeNameClickOk);
            // Both search buttons share one handler, which reads the input that belongs to the
            // current state.
            window.m_btn_search.onClick.Add(OnSearchClick);
            window.m_btn_search1.onClick.Add(OnSearchClick);
            window.m_btn_cancel.onClick.Add(OnClickClose);
        }


        /// <summary>
        /// Called with null from Show, and with the server reply through the Auction_SearchPlayer
        /// event.
        /// </summary>
        private void UpdateView(AckTradeHouseOtherPlayerInfo pbdata)
        {
            window.m_txt_count.SetVar("count", HotSingleton<AuctionModel>.Ins.LeftAppointCount.ToString())
                .SetVar("total", ConfigExchangeGlobalTableVO.SpecifyItemNum[0].ToString()).FlushVars();

            // If the bag holds none of the consumed item, the item is still shown by its config id
            // with count 0. Otherwise it shows the first stack's count.
            var items = HotSingleton<BagModel>.Ins.GetBagItemListByConfigId(ConfigExchangeGlobalTableVO.SpecifyConsumpt[0, 0]);
            CommonConfigItemData data = new CommonConfigItemData();
            if (items == null || items.Count == 0)
            {
                data.Creation(ConfigExchangeGlobalTableVO.SpecifyConsumpt[0, 0], 0, 0, 1, 0);
            }
            else
            {
                data.Creation(items[0].ConfigId, 0, items[0].Count, 1, 0);
            }
            setItemData(window.m_item, data);

            if (pbdata != null)
            {
                simplePlayerInfo = new SimplePlayerInfo(pbdata.Player);
                if (simplePlayerInfo != null)
                {
                    window.m_ctr_state.selectedIndex = 1;
                    // Writes the role id into both inputs, so either state reads the same id
                    // afterwards.
                    window.m_input_name1.text = window.m_input_name.text = simplePlayerInfo.RoleId.ToString();
                    new HeadButton(window.m_cnt_head, simplePlayerInfo);
                    window.m_txt_roleName.text = simplePlayerInfo.RoleName;
                    window.m_txt_roleLevel.text = FGUIUtils.GetColorLevelStr(simplePlayerInfo.Level, simplePlayerInfo.Transmigration);
                }
            }
            else
            {
                window.m_ctr_state.selectedIndex = 0;
            }

        }


        void OnChangeNameClickOk()
        {
            string name = window.m_input_name.text;
            // State 1 shows the second input field, so its text replaces the first.
            if (window.m_ctr_state.selectedIndex == 1)
            {
                name = window.m_input_name1.text;
            }
            int id = 0;
            // A failed parse leaves id at 0, so text such as "abc", an out-of-range number or "0"
            // all show tip 111001.
            int.TryParse(name, out id);
            if (id == 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(111001);
                return;
            }
            // Rejects the player's own role id.
            if (id == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(111003);
                return;
            }
            // If Show never received the three arguments, nothing is sold.
            if (_auctionItemInfo != null)
                HotSingleton<AuctionModel>.Ins.Sell(_auctionItemInfo, curPrice, curNum, id);
        }

        void OnSearchClick()
        {
            string name = window.m_input_name.text;
            if (window.m_ctr_state.selectedIndex == 1)
            {
                name = window.m_input_name1.text;
            }
            // The raw input text goes to the server with the player's main server id, and the
            // answer comes back through the event registered in AddListener.
            HotSingleton<ProxyMgr>.Ins.auctionProxy.ReqTradeHouseOtherPlayerInfo(HotSingleton<PlayerModel>.Ins.PlayerData.MainServerId, name);
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<AckTradeHouseOtherPlayerInfo>(EventID.Auction_SearchPlayer, UpdateView);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            // Removes the same handler that AddListener registered.
            EventDispatcher.RemoveEventListener<AckTradeHouseOtherPlayerInfo>(EventID.Auction_SearchPlayer, UpdateView);
        }


        public override void Show(params object[] data)
        {
            base.Show(data);
            // Other argument counts leave the earlier sale values in place. data[0] becomes null
            // if it is not an AuctionItemInfo. The unboxing casts throw unless data[1] is a boxed
            // long and data[2] a boxed int.
            if (data != null && data.Length == 3)
            {
                _auctionItemInfo = data[0] as AuctionItemInfo;
                curPrice = (long)data[1];
                curNum = (int)data[2];
            }
            // Resets the view to state 0 and refreshes the count and item display.
            UpdateView(null);
        }

        public override void Close()
        {
            base.Close();
        }


        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}

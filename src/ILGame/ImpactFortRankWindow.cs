/*
 * Shows the fortress ranking window: a list of rank reward tiers from config, the ranked players,
 * and the local player's own row. Init requests the ImpactFortCopy ranking and fills the reward
 * list. Show and each matching RANK_UPDATE event read the ranking model and redraw the rank list
 * and the personal row. Clicking a ranked player requests that player's info, and clicking a
 * reward item opens its tip.
 */
using System.Collections.Generic;
using FairyGUI;
using UI_ImpactFort;
using UnityEngine;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

namespace ILGame
{
    public class ImpactFortRankWindow : UIBaseViewMode
    {
        private UI_ImpactFortRankWindow window;
        private List<ConfigFortRewardVO> m_rankAwards;
        private List<RankPlayerInfo> m_ranks;
        private RankPlayerInfo m_myRank;

        public override string name => "ImpactFortRankWindow";
        public override string Package => "UI_ImpactFort";
        public override EUILayer UILayer => EUILayer.Middle;
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
        public override int sortOrder => base.sortOrder + 1;
        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ImpactFortRankWindow>();
            window.m_closeBtn.onClick.Add(onClickCloseBtn);
            initView();
        }

        private void initView()
        {
            // The ranking request is sent from Init. Its result reaches this window through
            // RANK_UPDATE, which calls refreshView.
            HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(RankingType.ImpactFortCopy);
            m_rankAwards = HotSingleton<ConfigFortRewardMgr>.Ins.RankAwards;

            window.m_rewardList.itemRenderer = onRenderRewardList;
            window.m_rewardList.SetVirtual();
            window.m_rankList.itemRenderer = onRenderRankList;
            window.m_rankList.SetVirtual();
            // Reward tiers come from config and are drawn here once, not on each refresh.
            window.m_rewardList.numItems = m_rankAwards.Count;
        }

        public override void AddListener()
        {
            EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            refreshView();
        }

        private void refreshView()
        {
            // Resets the view controller to index 0 on every refresh, including refreshes
            // triggered by RANK_UPDATE.
            window.m_viewCtrl.selectedIndex = 0;
            m_myRank = HotSingleton<RankingModel>.Ins.GetMyRankingInfo(RankingType.ImpactFortCopy);
            m_ranks = HotSingleton<RankingModel>.Ins.GetRankingInfo(RankingType.ImpactFortCopy);

            window.m_rankList.numItems = m_ranks.Count;
            //个人排名
            window.m_myRank.m_name.text = string.Format("{0}", HotSingleton<PlayerModel>.Ins.PlayerData.RoleName);
            // The personal row uses controller index 4, while list rows use 0 to 3.
            window.m_myRank.m_rankingCon.selectedIndex = 4;
            // A Rank of 0 or below shows language string 520115 instead of a number.
            window.m_myRank.m_rankText.text =
                m_myRank.Rank > 0 ? string.Format("{0}", m_myRank.Rank) : FGUIUtils.FormatStringByLangID(520115);
            window.m_myRank.m_value1.text = string.Format("{0}", m_myRank.Value1);
            window.m_myRank.m_value2.text = Utils.TimeHourMinuteSec(m_myRank.Value2, false);
        }

        /// <summary>
        /// Ignores updates while the window is not open, and updates for other ranking types.
        /// </summary>
        private void updateRankInfo(int rankType)
        {
            if (!isOpen)
            {
                return;
            }

            if (rankType == (int)RankingType.ImpactFortCopy)
            {
                refreshView();
            }
        }

        private void onRenderRewardList(int index, GObject cell)
        {
            UI_RankRewardItem item = cell as UI_RankRewardItem;
            ConfigFortRewardVO vo = m_rankAwards[index];
            // Tier IDs 1 to 3 pick controller states 0 to 2. Later tiers use state 3 with a range
            // text, so RewardRank {4, 10} shows "4~10".
            if (vo.ID <= 3)
            {
                item.m_rankingCon.selectedIndex = vo.ID - 1;
            }
            else
            {
                item.m_rankingCon.selectedIndex = 3;
                item.m_rankText.text = string.Format("{0}~{1}", vo.RewardRank[0], vo.RewardRank[1]);
            }

            // Each Reward entry is a triple passed to CreateItemData, and the resulting item is
            // kept on the cell for onClickItem.
            item.m_itemList.numItems = vo.Reward.Count;
            for (int i = 0; i < item.m_itemList.numChildren; i++)
            {
                UI_Public.UI_PublicItem pItem = item.m_itemList.GetChildAt(i) as UI_Public.UI_PublicItem;
                Item data = FGUIUtils.CreateItemData(vo.Reward[i][0], vo.Reward[i][1], vo.Reward[i][2]);
                FGUIUtils.SetPublicItem(pItem, data);

                pItem.data = data;
                pItem.onClick.Add(onClickItem);
            }
        }

        private void onRenderRankList(int index, GObject cell)
        {
            UI_RankingItem item = cell as UI_RankingItem;

            if (m_ranks.Count > index)
            {
                RankPlayerInfo rank = m_ranks[index];
                // Ranks 1 to 3 map to controller states 0 to 2. Higher ranks use state 3 and print
                // the number, so rank 7 shows "7".
                if (rank.Rank > 3)
                {
                    item.m_rankingCon.selectedIndex = 3;
                    item.m_rankText.text = rank.Rank.ToString();
                }
                else
                {
                    item.m_rankingCon.selectedIndex = rank.Rank - 1;
                }

                item.m_name.text = rank.Name;
                item.m_value1.text = rank.Value1.ToString();
                item.m_value2.text = Utils.TimeHourMinuteSec(rank.Value2, false);

                item.data = rank;
                // The row keeps its RankPlayerInfo so the click handler can read its RoleId.
                item.onClick.Add(onRankPlayerClick);
            }
        }

        void onRankPlayerClick(EventContext obj)
        {
            // Rows without a RankPlayerInfo are ignored.
            var rank = (obj.sender as GObject).data as RankPlayerInfo;
            if (rank != null)
            {
                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(rank.RoleId.ToString());
            }
        }

        void onClickItem(EventContext context)
        {
            Item data = (context.sender as UI_Public.UI_PublicItem).data as Item;
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId, TipsType.NormalItem, context.data);
        }

        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<ImpactFortRankWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}

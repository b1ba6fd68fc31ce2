/*
 * Shows the fortress first-clear reward list, where each row is a config entry with its reward
 * items and a claim button, and the header shows the highest layer reached. Init wires the close
 * button and sets up the virtual list. Show and each Dungeon_ImpactFort_Update event rebuild the
 * entries from the dungeon model. A claim sends a request by entry ID, and the list is redrawn on
 * the next update event. A mask over the list is turned on only when the list is scrolled to its
 * bottom and has entries.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_ImpactFort;
using UnityEngine.Events;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

namespace ILGame
{
    public class ImpactFortFirstPassRewardWindow : UIBaseViewMode
    {
        private UI_ImpactFortFirstPassRewardWindow window;
        private int m_maxLayerCount = 5;
        private List<ConfigFirstRewardVO> m_rewards;
        private AckImpactFortInfo m_passData;

        public override string name => "ImpactFortFirstPassRewardWindow";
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
            window = getUiWindow<UI_ImpactFortFirstPassRewardWindow>();
            window.m_closeBtn.onClick.Add(onClickCloseBtn);
            initView();
        }

        private void initView()
        {
            // Starts from the full config list; each refresh filters the full config list again.
            m_rewards = HotSingleton<ConfigFirstRewardMgr>.Ins.GetRewards;
            window.m_rewardList.itemRenderer = onRenderRewardList;
            window.m_rewardList.SetVirtual();
            window.m_rewardList.scrollPane.onScroll.Add(onScroll);
            window.m_mask.visible = false;
        }

        public override void AddListener()
        {
            EventDispatcher.AddEventListener(EventID.Dungeon_ImpactFort_Update, refreshView);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.Dungeon_ImpactFort_Update, refreshView);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            refreshView();
        }

        /// <summary>
        /// Keeps the mask in step with the scroll position. A percY of 1 means the list is at its
        /// end, where the mask appears if any entries exist; any other position hides it.
        /// </summary>
        private void onScroll()
        {
            if (window.m_rewardList.scrollPane.percY == 1)
            {
                window.m_mask.visible = m_rewards.Count == 0 ? false : true;
            }
            else
            {
                window.m_mask.visible = false;
            }
        }

        /// <summary>
        /// Returns before touching the list if the model has no fortress info yet, so the list
        /// keeps whatever row count it last had.
        /// </summary>
        private void refreshView()
        {
            m_passData = HotSingleton<DungeonModel>.Ins.GetImpactFortInfo();
            if (m_passData == null)
            {
                return;
            }

            window.m_layerTex.SetVar("value", m_passData.HistoryHigh.ToString()).FlushVars();
            //截取未获得的奖励
            m_rewards = HotSingleton<ConfigFirstRewardMgr>.Ins.GetRewards.FindAll(a => HotSingleton<DungeonModel>.Ins.IsGetFirstRewarded(a.ID) == false);
            if (m_rewards.Count > 10)
            {
                m_rewards = m_rewards.GetRange(0, 10);
            }

            // When every entry is claimed, the filtered list is empty, so the full config list is
            // shown instead. Those rows render with a disabled button because each one is already
            // claimed.
            if (m_rewards.Count == 0)
            {
                m_rewards = HotSingleton<ConfigFirstRewardMgr>.Ins.GetRewards;
            }

            // Only switches the mask on here; hiding it is left to onScroll.
            if (window.m_rewardList.scrollPane.percY == 1)
            {
                window.m_mask.visible = m_rewards.Count == 0 ? false : true;
            }

            // Setting numItems makes the virtual list call onRenderRewardList for each visible
            // row, indexing into m_rewards.
            window.m_rewardList.numItems = m_rewards.Count;
        }

        /// <summary>
        /// Fills one row from m_rewards[index]. The cleared requirement goes into the name
        /// template, and each Reward triple is passed to CreateItemData to build a public item
        /// whose click opens an item tip.
        /// </summary>
        private void onRenderRewardList(int index, GObject cell)
        {
            UI_FirstRewardItem item = cell as UI_FirstRewardItem;
            ConfigFirstRewardVO vo = m_rewards[index];

            item.m_name.SetVar("num", vo.cleared.ToString()).FlushVars();
            item.m_itemList.numItems = vo.Reward.Count;
            for (int i = 0; i < item.m_itemList.numChildren; i++)
            {
                UI_Public.UI_PublicItem pItem = item.m_itemList.GetChildAt(i) as UI_Public.UI_PublicItem;
                Item data = FGUIUtils.CreateItemData(vo.Reward[i][0], vo.Reward[i][1], vo.Reward[i][2]);
                FGUIUtils.SetPublicItem(pItem, data);
                pItem.data = data;
                pItem.onClick.Add(onClickItem);
            }

            item.m_btn.data = vo;
            item.m_btn.onClick.Add(onClickGetReward);
            bool isGet = HotSingleton<DungeonModel>.Ins.IsGetFirstRewarded(vo.ID);
            // The title picks between two language strings by claimed state. The button is enabled
            // only if the required layer is passed and the entry is still unclaimed.
            item.m_btn.title = isGet ? FGUIUtils.FormatStringByLangID(520094) : FGUIUtils.FormatStringByLangID(520097);
            item.m_btn.enabled = HotSingleton<DungeonModel>.Ins.IsPassCurLevel(vo.cleared) && !HotSingleton<DungeonModel>.Ins.IsGetFirstRewarded(vo.ID);
        }

        void onClickItem(EventContext context)
        {
            Item data = (context.sender as UI_Public.UI_PublicItem).data as Item;
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId, TipsType.NormalItem, context.data);
        }

        void onClickGetReward(EventContext context)
        {
            var data = (context.sender as GButton).data as ConfigFirstRewardVO;
            // Sends the claim for the entry stored on the button; the row changes when refreshView
            // runs on the next Dungeon_ImpactFort_Update event.
            HotSingleton<ProxyMgr>.Ins.dungeonProxy.ReqImpactFortFirst(data.ID);
        }

        void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<ImpactFortFirstPassRewardWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }
}

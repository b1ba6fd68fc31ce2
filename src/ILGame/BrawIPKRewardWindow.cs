/*
 * Displays the brawl PK reward tables in four lists. InitData runs once from Init and sorts every
 * reward config by its pattern (1 to 4) into one dictionary per list, keyed by config type. Show
 * gives each list three rows, and the shared SetRewardItemList fills a row from the bucket for
 * type row index + 1. Each reward cell opens an item tip when it is clicked.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_BrawlPK;
using BrinoVex;
using ILGame;
using UI_Public;
namespace ILGame
{
    public class BrawIPKRewardWindow : UIBaseViewMode
    {
        private UI_BrawIPKRewardWindow window;
        
        /// <summary>
        /// Rewards for pattern 1, keyed by config type. Each list keeps the order in which
        /// GetAllTab's values are enumerated. The next three dictionaries hold patterns 2, 3 and 4
        /// the same way.
        /// </summary>
        private Dictionary<int,List<ConfigBrawlPKRewardVO>> rewardLisDic1;
        private Dictionary<int,List<ConfigBrawlPKRewardVO>> rewardLisDic2;
        private Dictionary<int,List<ConfigBrawlPKRewardVO>> rewardLisDic3;
        private Dictionary<int,List<ConfigBrawlPKRewardVO>> rewardLisDic4;
        public override string name
        {
            get { return "BrawIPKRewardWindow"; }
        }

        public override string Package
        {
            get { return "UI_BrawlPK"; }
        }

        public override EUILayer UILayer
        {
            get { return EUILayer.Middle; }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.HideDispose; }
        }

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
            AddBlackView();
            window =getUiWindow<UI_BrawIPKRewardWindow>();
            base.Init();
            InitData();
            InitBtns();
            InitList();
        }

        private void InitData()
        {
            var allData = HotSingleton<ConfigBrawlPKRewardMgr>.Ins.GetAllTab();
            rewardLisDic1 = new Dictionary<int, List<ConfigBrawlPKRewardVO>>();
            rewardLisDic2 = new Dictionary<int, List<ConfigBrawlPKRewardVO>>();
            rewardLisDic3 = new Dictionary<int, List<ConfigBrawlPKRewardVO>>();
            rewardLisDic4 = new Dictionary<int, List<ConfigBrawlPKRewardVO>>();
            // A config whose pattern is not 1 to 4 goes into no dictionary and is never shown.
            foreach (var config in allData.Values)
            {
                if (config.pattern == 1)
                {
                    // The first config of a type creates its list, and later configs of that type
                    // are appended to it.
                    if(rewardLisDic1.ContainsKey(config.type))
                        rewardLisDic1[config.type].Add(config);
                    else
                        rewardLisDic1.Add(config.type,new List<ConfigBrawlPKRewardVO>(){config});
                }
                else if (config.pattern == 2)
                {
                    if(rewardLisDic2.ContainsKey(config.type))
                        rewardLisDic2[config.type].Add(config);
                    else
                        rewardLisDic2.Add(config.type,new List<ConfigBrawlPKRewardVO>(){config});
                }
                else if (config.pattern == 3)
                {
                    if(rewardLisDic3.ContainsKey(config.type))
                        rewardLisDic3[config.type].Add(config);
                    else
                        rewardLisDic3.Add(config.type,new List<ConfigBrawlPKRewardVO>(){config});
                }
                else if (config.pattern == 4)
                {
                    if(rewardLisDic4.ContainsKey(config.type))
                        rewardLisDic4[config.type].Add(config);
                    else
                        rewardLisDic4.Add(config.type,new List<ConfigBrawlPKRewardVO>(){config});
                }
            }
        }

        private void InitBtns()
        {
            window.m_closeBtn.onClick.Add(CloseView);
        }

        private void CloseView(EventContext context)
        {
            WindowManager.Instance.Close<BrawIPKRewardWindow>();
        }

        private void InitList()
        {
            // All four renderers share SetRewardItemList and differ only in which dictionary they
            // pass.
            window.m_rewardList1.itemRenderer = RewardRender1;
            window.m_rewardList2.itemRenderer = RewardRender2;
            window.m_rewardList3.itemRenderer = RewardRender3;
            window.m_rewardList4.itemRenderer = RewardRender4;
            
            window.m_rewardList2.autoResizeItem = true;
            window.m_rewardList3.autoResizeItem = true;
            window.m_rewardList4.autoResizeItem = true;
        }

        private void RewardRender1(int index, GObject item)
        {
            var rewardItem = item as UI_RewardRankListItem;
            SetRewardItemList(rewardItem,index,rewardLisDic1);
        }

        private void RewardRender2(int index, GObject item)
        {
            var rewardItem = item as UI_RewardRankListItem;
            SetRewardItemList(rewardItem,index,rewardLisDic2);
        }

        private void RewardRender3(int index, GObject item)
        {
            var rewardItem = item as UI_RewardRankListItem;
            SetRewardItemList(rewardItem,index,rewardLisDic3);
        }

        private void RewardRender4(int index, GObject item)
        {
            var rewardItem = item as UI_RewardRankListItem;
            SetRewardItemList(rewardItem,index,rewardLisDic4);
        }

        private void SetRewardItemList(UI_RewardRankListItem obj,int index,Dictionary<int,List<ConfigBrawlPKRewardVO>> dic)
        {
            // The row index drives this type controller and also each entry's title controller
            // below. Rows 0, 1 and 2 therefore show types 1, 2 and 3.
            obj.m_typeCtr.selectedIndex = index;
            obj.m_tips.text = FGUIUtils.GetStringByLangID(752177);
            // The list recycles rows, so old entries go back to the pool before this row is
            // refilled. Each entry's reward cells are recycled the same way.
            obj.m_itemList.RemoveChildrenToPool();
            // The bucket is copied so the append below does not change the stored list. Because
            // Show always asks for three rows, each dictionary must hold keys 1, 2 and 3. For
            // example, row 2 reads dic[3], and the lookup throws KeyNotFoundException if that key
            // is absent.
            var list = new List<ConfigBrawlPKRewardVO>(dic[index + 1]);
            if (index + 1 == 3)
            {
                // The type-3 row also shows the first type-4 config at its end, so every pattern
                // must have at least one type-4 config.
                list.Add(dic[4][0]);
            }
            for (int i = 0; i < list.Count; i++)
            {
                var rewardItem = obj.m_itemList.AddItemFromPool() as UI_RewardRankItem;
                var config = list[i];
                rewardItem.m_rewardList.RemoveChildrenToPool();
                for (int j = 0; j < config.reward.Count; j++)
                {
                    var item = rewardItem.m_rewardList.AddItemFromPool() as UI_PublicItem;
                    var reward = config.reward[j];
                    // Each reward is a triple, and its three values go to CreateItemData in order.
                    var itemData = FGUIUtils.CreateItemData(reward[0],reward[1],reward[2]);
                    FGUIUtils.SetPublicItem(item,itemData,"", true);
                    // The item data is stored on the cell so onClickItem can read its ConfigId.
                    item.data = itemData;
                    item.onClick.Add(onClickItem);
                }

                rewardItem.m_titileTxt.selectedIndex = index;
                // Picks the rank badge. A ranking that starts at 1, 2 or 3 gives 0, 1 or 2. A span
                // such as [4,10] gives 3 and shows "4~10"; a span starting at 11 or more also
                // gives 3 but shows localized text 670022. With no ranking, type 3 gives 4 and
                // type 4 gives 5. Every other case stays 0.
                int ck_state = 0;
                if (config.ranking != null&&config.ranking.Count>0)
                {
                    if (config.ranking[0] == 1)
                    {
                        ck_state = 0;
                    }
                    else if (config.ranking[0] == 2)
                    {
                        ck_state = 1;
                    }
                    else if (config.ranking[0] == 3)
                    {
                        ck_state = 2;
                    }
                    else if (config.ranking[0] != config.ranking[1])
                    {
                        ck_state = 3;
                        if (config.ranking[0] >= 11)
                        {
                            rewardItem.m_rankText.text = FGUIUtils.GetStringByLangID(670022);
                        }
                        else
                        {
                            rewardItem.m_rankText.text = $"{config.ranking[0]}~{config.ranking[1]}";
                        }
                    }
                }
                else if (config.type == 3)
                {
                    ck_state = 4;
                }
                else if (config.type == 4)
                {
                    ck_state = 5;
                }

                rewardItem.m_rankType.selectedIndex = ck_state;
            }

            // Sizes the row to its entries, so rows with different entry counts fit their content.
            obj.m_itemList.ResizeToFit();
        }

        private void onClickItem(EventContext context)
        {
            // The click position in context.data is passed to the tip panel together with the
            // config id.
            var data = (context.sender as GObject).data as Item;
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(data.ConfigId,TipsType.NormalItem, context.data);
        }
        public override void AddListener()
        {
            base.AddListener();
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Setting numItems makes each list call its renderer for rows 0 to 2.
            window.m_rewardList1.numItems = 3;
            window.m_rewardList2.numItems = 3;
            window.m_rewardList3.numItems = 3;
            window.m_rewardList4.numItems = 3;
        }

        public override void Close()
        {
            base.Close();
        }
    }
}

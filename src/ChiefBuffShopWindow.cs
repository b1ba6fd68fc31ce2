/*
 * Runs the tribe buff shop, which has two tabs of buffs, a purchase button and a donation rank
 * panel. Show renders any AckTribeBuffInfo passed in and then always requests fresh info. The
 * update event delivers that info to RefreshView, which stores cmdInfo, rebuilds one shown config
 * per server buff entry into two type-split lists, updates the counters and renders the selected
 * tab through CtrChange. Clicking an item records it as the selection for that tab and sets the
 * buy button, and BuyClick sends that selection's id. InitData must run before any refresh because
 * it creates the lists that RefreshData clears and fills.
 */
using Zero;
using UnityEngine;
using FairyGUI;
using System.Collections.Generic;
using ProtoVO;
using UI_Public;
using UI_ChiefFight;
using BrinoVex;
using ILGame;

    public class ChiefBuffShopWindow : UIBaseViewMode 
    {

        #region 属性
        private UI_ChiefBuffShopWindow window;
        /// <summary>
        /// Rank sub-panel; OpenRank shows it, clicking its background hides it, and UpdateRank
        /// fills it.
        /// </summary>
        private UI_DoantionRankView rankView;
        #endregion
        // 下标标记
        private int tabCtrSelectIndex = -1;

        #region 数据存储
        /// <summary>
        /// Latest buff info from the server; null until the first response, and CtrChange skips
        /// list rendering while it is null because GetCurrentLvByIndex reads it.
        /// </summary>
        private AckTribeBuffInfo cmdInfo;
        /// <summary>
        /// Latest rank response; RankRender indexes its Infos list, so it must be set before the
        /// rank list's numItems is.
        /// </summary>
        private AckTribePlayerDonateRank rankCmdInfo;
        /// <summary>
        /// Overwritten on each RefreshData iteration with the configs of one buff index, keyed by
        /// level (tempDic[1] is level 1).
        /// </summary>
        private Dictionary<int, ConfigTribeBuffVO> tempDic;//临时存储
        private Dictionary<int, ConfigTribeBuffVO> allTabDic;//全部tab存储
        /// <summary>
        /// Configs of type 1 (currency cost), shown on tab 0; RefreshData drops configs of any
        /// other type than 1 or 2.
        /// </summary>
        private List<ConfigTribeBuffVO> buffDataList1;//加bufflist
        /// <summary>
        /// Configs of type 2 (item cost), shown on tab 1.
        /// </summary>
        private List<ConfigTribeBuffVO> buffDataList2;//货币buffflist
        /// <summary>
        /// Selection for tab 0, set by BuffClick; it stays set when the tab changes, so each tab
        /// keeps its own choice.
        /// </summary>
        private ConfigTribeBuffVO selectCfg1;//选中index
        /// <summary>
        /// Selection for tab 1; BuyClick reads this for any tab index other than 0.
        /// </summary>
        private ConfigTribeBuffVO selectCfg2;//选中index
        #endregion 

        #region 初始化
        public override string name
        {
            get { return "ChiefBuffShopWindow"; }
        }
        public override string Package
        {
            get { return "UI_ChiefFight"; }
        }

        public override List<string> DependPackageList
        {
            get
            {
                var list = new List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override EUILayer UILayer
        {
            get { return EUILayer.Middle; }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.HideDispose; }
        }

        /// <summary>
        /// The rank state starts on page 1, the page UpdateRank uses for an empty list, until rank
        /// data arrives; the camp controller is zero-based, so camp id 1 selects page 0.
        /// </summary>
        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ChiefBuffShopWindow>();
            rankView = window.m_rankView;
            rankView.m_stateCtr.selectedIndex = 1;
            rankView.m_campCtr.selectedIndex = ChiefModel.Ins.GetMyChiefCampId() - 1;
            AddBlackView();
            InitView();
        }

        private void InitView()
        {
            InitList();
            InitData();
            InitBtns();
            InitTips();
        }

        private void InitTips()
        {
            window.m_tips1Content.text = FGUIUtils.GetStringByLangID(752151);
            window.m_tips2Content.text = FGUIUtils.GetStringByLangID(752148);
        }

        private void InitList()
        {
            //初始化list
            window.m_buffList1.itemRenderer = BuffRender1;
            window.m_buffList2.itemRenderer = BuffRender2;
            rankView.m_rankList.itemRenderer = RankRender;
            // Virtual, so only visible rows are built and RankRender is called per visible index.
            rankView.m_rankList.SetVirtual();
        }

        private void RankRender(int index, GObject item)
        {
            UI_DoantionRankItem obj = item as UI_DoantionRankItem;
            var ItemInfo = rankCmdInfo.Infos[index];
            var playerInfo = ItemInfo.PlayerInfo;
            //排名处理
            obj.m_rankCtr.selectedIndex = index <= 2 ? ItemInfo.Rank - 1 : 3;
            obj.m_rankNum.text = ItemInfo.Rank.ToString();
            obj.m_serverName.SetVar("serverName", playerInfo.ServerName).FlushVars();
            obj.m_playerName.text = playerInfo.RoleName;
            obj.m_pointNum.text = ItemInfo.Point.ToString();
        }
        private void BuffRender1(int index, GObject item)
        {
            UI_BuffShopItem item1 = item as UI_BuffShopItem;
            ConfigTribeBuffVO cfg = buffDataList1[index];

            item1.data = cfg;
            SetBuffItem(item1, cfg);
            item1.onClick.Add(BuffClick);
        }

        private void BuffRender2(int index, GObject item)
        {
            UI_BuffShopItem item1 = item as UI_BuffShopItem;
            ConfigTribeBuffVO cfg = buffDataList2[index];

            item1.data = cfg;
            SetBuffItem(item1, cfg);
            item1.onClick.Add(BuffClick);
        }

        /// <summary>
        /// Fills one shop cell from a config and the server level for its buff index (-1 when the
        /// server has no entry for it).
        /// </summary>
        private void SetBuffItem(UI_BuffShopItem obj, ConfigTribeBuffVO cfg)
        {
            int currentLv = GetCurrentLvByIndex(cfg.indexes);
            (obj.m_shopItem as UI_ItemPublicFrame).m_itemIcon.url = FGUIUtils.GetLoaderUrl("UI_Public", cfg.BUFFimage);
            // Type 1 costs cfg.currency on cost icon page 0; type 2 reads diamonds as [item id,
            // amount] and shows that item's icon.
            if (cfg.type == 1)
            {
                //货币1
                obj.m_costIconCtr.selectedIndex = 0;
                obj.m_costNum.text = ChiefUtils.SetPointTextByPoint(cfg.currency);
            } else if(cfg.type == 2)
            {
                //道具
                int item = cfg.diamonds[0];
                int point = cfg.diamonds[1];
                int itemIconUrl = ConfigItemMgr.Ins.getVO(item).icon;
                FGUIUtils.ShowItemIcon(obj.m_shopCostIcon, itemIconUrl, IconType.PropItem);
                obj.m_costNum.text = ChiefUtils.SetPointTextByPoint(point);
            }
            //lv显示处理
            obj.m_lvCtr.selectedIndex = currentLv == cfg.level ? 1 : 0;
            //进度显示处理
            int type = cfg.attribute == 0 ? 0 : 1;
            var percent = 0;
            if (type == 1)
            {
                percent = ConfigBuffMgr.Ins.getVO(cfg.attribute).attri[0][1];
            } else if (type == 0)
            {
                percent = cfg.unattribute[1];
            }
            //显示文本处理
            var maxstr = currentLv == cfg.level;
            var currentLevel = cfg.level;
            var levelstr = maxstr ? "Max" : currentLevel.ToString();
            obj.m_ItemName.text = FGUIUtils.GetStringByLangID(cfg.name) + "Lv" + levelstr;//这里应该显示buff等级
            obj.m_itemDsc.text = string.Format("{0}{1}%", FGUIUtils.GetStringByLangID(cfg.describe), percent);
        }

        private void BuffClick(EventContext context)
        {
            // data was set to the config in BuffRender1/BuffRender2.
            ConfigTribeBuffVO cfg = context.sender.data as ConfigTribeBuffVO;
            int index = cfg.indexes;
            int currentLv = GetCurrentLvByIndex(index);
            //不满足等级，隐藏购买button
            if (ChiefUtils.CheckBuffIsMax(cfg))
            {
                window.m_buyBtn.visible = currentLv == cfg.level ? false : true;
            }
            else
            {
                window.m_buyBtn.visible = true;
            }

            // Non-leaders never see the button; this runs after the level check so it overrides
            // it.
            if(!ChiefModel.Ins.CheckIsLeader(true))
            {
                window.m_buyBtn.visible = false;
            }

            //处理选中的确认id
            if (tabCtrSelectIndex == 0)
            {
                selectCfg1 = cfg;
            }
            else if(tabCtrSelectIndex == 1)
            {
                selectCfg2 = cfg;
            }
        }

        /// <summary>
        /// 通过index获取对应的配表等级
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private int GetCurrentLvByIndex(int index)
        {
            int result = -1;
            foreach(var d in cmdInfo.BufferLv)
            {
                if(d.AttrKey == index)
                {
                    result = d.AttrValue;
                }
            }
            return result;
        }

        private void InitBtns()
        {
            //检查权限，隐藏购买
            if (!ChiefModel.Ins.CheckIsLeader())
            {
                window.m_buyBtn.visible = false;
            }
            //购买事件
            window.m_buyBtn.onClick.Add(BuyClick);
            window.m_donationBtn.onClick.Add(DonationClick);
            window.m_tabCtr.onChanged.Add(CtrChange);
            window.m_btn_back.onClick.Add(CloseView);
            window.m_tipsButton.onClick.Add(OpenNovice);
            window.m_rankBtn.onClick.Add(OpenRank);
            rankView.m_bgClick.onClick.Add(CloseRank);
        }

        private void CloseRank(EventContext context)
        {
            rankView.visible = false;
        }

        /// <summary>
        /// Shows the panel at once; its list is filled later when the rank response raises
        /// UpdateRank.
        /// </summary>
        private void OpenRank()
        {
            ProxyMgr.Ins.chiefProxy.ReqTribePlayerDonateRank();
            rankView.visible = true;
        }

        private void OpenNovice(EventContext context)
        {
            WindowManager.Instance.Open<ChiefNoviceWindow>(5);
        }

        private void CloseView()
        {
            WindowManager.Instance.Close<ChiefBuffShopWindow>();
        }

        /// <summary>
        /// Called on tab change and at the end of RefreshView; the index is copied first because
        /// RefreshList and BuffClick branch on it.
        /// </summary>
        private void CtrChange()
        {
            tabCtrSelectIndex = window.m_tabCtr.selectedIndex;
            //设置配表数据
            if(cmdInfo != null)
            {
                RefreshList();
            } 
        }

        private void DonationClick(EventContext context)
        {
            WindowManager.Instance.Open<ChiefDonationWindow>();
        }

        private void BuyClick(EventContext context)
        {
            //购买
            var cfg = tabCtrSelectIndex == 0 ? selectCfg1 : selectCfg2;
            if (cfg == null)
            {
                Zero.Log.Zero2("无buff数据发送");
                return;
            }
            ProxyMgr.Ins.chiefProxy.ReqTribeBufferBuy(cfg.id);
        }

        /// <summary>
        /// allTabDic is read once here and reused by every RefreshData; the two lists are created
        /// once and cleared on refresh.
        /// </summary>
        private void InitData()
        {
            tempDic = new Dictionary<int, ConfigTribeBuffVO>();
            allTabDic = ConfigTribeBuffMgr.Ins.GetAllTab();//获得全部tab配表数据
            buffDataList1 = new List<ConfigTribeBuffVO>();
            buffDataList2 = new List<ConfigTribeBuffVO>();
        }
        #endregion

        #region 监听
        /// <summary>
        /// Each listener added here must be removed in RemoveListener with the same handler.
        /// </summary>
        public override void AddListener()
        {
            BrinoVex.EventDispatcher.AddEventListener<AckTribeBuffInfo>(EventID.ACTIVITY_CHIEFBUYBUFFUI_UPDATE, RefreshView);
            BrinoVex.EventDispatcher.AddEventListener<AckTribeFightInfo>(EventID.ACTIVITY_MAPALLINFO_UPDATE, UpdateResCount);
            BrinoVex.EventDispatcher.AddEventListener<AckTribePlayerDonateRank>(EventID.ACTIVITY_DONATERANK_UPDATE, UpdateRank);
            base.AddListener();
        }
        public override void RemoveListener()
        {
            BrinoVex.EventDispatcher.RemoveEventListener<AckTribeBuffInfo>(EventID.ACTIVITY_CHIEFBUYBUFFUI_UPDATE, RefreshView);
            BrinoVex.EventDispatcher.RemoveEventListener<AckTribeFightInfo>(EventID.ACTIVITY_MAPALLINFO_UPDATE, UpdateResCount);
            BrinoVex.EventDispatcher.RemoveEventListener<AckTribePlayerDonateRank>(EventID.ACTIVITY_DONATERANK_UPDATE, UpdateRank);
            base.RemoveListener();
        }

        private void UpdateRank(AckTribePlayerDonateRank obj)
        {
            rankCmdInfo = obj;
            // Setting numItems re-renders the visible rows; the state controller shows page 0 when
            // there are entries and page 1 when the list is empty.
            rankView.m_rankList.numItems = rankCmdInfo.Infos.Count;
            RefreshMyRankInfo();
            rankView.m_stateCtr.selectedIndex = rankCmdInfo.Infos.Count > 0 ? 0 : 1;
        }

        private void RefreshMyRankInfo()
        {
            var myInfo = rankView.m_myInfo;
            // Rank 0 means unranked and uses page 4; ranks 1 to 3 use pages 0 to 2; rank 7 uses
            // page 3. The number text shows "0" when unranked.
            if(rankCmdInfo.Rank == 0)
            {
                //没上榜
                myInfo.m_rankCtr.selectedIndex = 4;
            } else
            {
                myInfo.m_rankCtr.selectedIndex = rankCmdInfo.Rank <= 3 ? rankCmdInfo.Rank - 1 : 3;
            }
            myInfo.m_rankNum.text = rankCmdInfo.Rank.ToString();
            myInfo.m_playerName.text = PlayerModel.Ins.PlayerData.RoleName;
            myInfo.m_serverName.SetVar("serverName", PlayerModel.Ins.PlayerData.ServerName).FlushVars();
            myInfo.m_pointNum.text = rankCmdInfo.Value.ToString();
        }

        private void UpdateResCount(AckTribeFightInfo obj)
        {
            // Writes the same counter as RefreshOtherView, so whichever of the two responses
            // arrives last sets the shown material.
            window.m_haveResCount.text = ChiefUtils.SetPointTextByPoint(obj.MyCampMaterial);
        }

        #endregion

        #region 打开关闭
        public override void Show(params object[] data)
        {
            base.Show(data);
            if (data != null && data.Length > 0)
            {
                if (data[0] is AckTribeBuffInfo)
                {
                    // Data passed at open is shown immediately, before the fresh response arrives
                    // through the listener.
                    RefreshView(data[0] as AckTribeBuffInfo);
                }
            }

            ProxyMgr.Ins.chiefProxy.ReqTribeBuffInfo();
        }

        /// <summary>
        /// Order matters: cmdInfo is read by RefreshData and by the renderers, and the lists must
        /// be rebuilt before CtrChange renders them.
        /// </summary>
        private void RefreshView(AckTribeBuffInfo obj)
        {
            cmdInfo = obj;
            RefreshData();
            RefreshOtherView();
            CtrChange();
        }

        /// <summary>
        /// For each server entry: level 0 shows the level-1 config, a maxed level shows its own
        /// config, and any other level shows the next one (level 2 below max shows tempDic[3]). A
        /// missing level key throws from the dictionary lookup.
        /// </summary>
        private void RefreshData()
        {
            buffDataList1.Clear();
            buffDataList2.Clear();
            foreach (var kv in cmdInfo.BufferLv)
            {
                int index = kv.AttrKey;
                //获得符合等级的cfg
                tempDic = ChiefUtils.GetCfgByIndexes(allTabDic, index);
                //配表数据获得
                ConfigTribeBuffVO buffcfg = null;
                if (kv.AttrValue == 0)
                {
                    //buff此时无数据
                    buffcfg = tempDic[1];
                } else
                {
                    //buff此时有数据
                    buffcfg = tempDic[kv.AttrValue];
                    //检查是否满级，是不显示新升级数据
                    if (ChiefUtils.CheckBuffIsMax(buffcfg))
                    {
                        //满级
                        buffcfg = tempDic[kv.AttrValue];
                    } else
                    {
                        buffcfg = tempDic[kv.AttrValue + 1];
                    }
                }
                if (buffcfg.type == 1)
                {
                    buffDataList1.Add(buffcfg);
                }
                else if (buffcfg.type == 2)
                {
                    buffDataList2.Add(buffcfg);
                }
            }
        }

        private void RefreshOtherView()
        {
            window.m_haveResCount.text = ChiefUtils.SetPointTextByPoint(cmdInfo.Material);
            window.m_shareCount.text = ChiefUtils.SetPointTextByPoint(cmdInfo.DonateDiamond);
        }

        /// <summary>
        /// Tab 0 renders list 1 and any other index renders list 2; re-firing the selected item's
        /// click then refreshes the selection and the buy button from the new data.
        /// </summary>
        private void RefreshList()
        {
            if(tabCtrSelectIndex == 0)
            {
                window.m_buffList1.numItems = buffDataList1.Count;
                SetItemClick(window.m_buffList1);
            } else
            {
                window.m_buffList2.numItems = buffDataList2.Count;
                SetItemClick(window.m_buffList2);
            }
        }

        /// <summary>
        /// 设置父级list被选中的index
        /// </summary>
        /// <param name="list"></param>
        private void SetItemClick(GList list)
        {
            foreach(var child in list.GetChildren())
            {
                var item = child as UI_BuffShopItem;
                if (item.selected)
                {
                    item.onClick.Call();
                    return;
                }
            }
        }

        public override void Close()
        {
            base.Close();
        }
        #endregion
    }

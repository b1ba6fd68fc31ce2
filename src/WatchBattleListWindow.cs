/*
 * Lists remote battles that can be watched, grouped by watching-config type and split into pages.
 * Show requests the list, and the RemoteBattleWatchListUpdate event brings the ack to RefreshView.
 * RefreshView rebuilds the per-type buckets, re-renders the type tabs and then simulates a click
 * on the selected tab so that ChangeBattleType recomputes the page state. m_typeCtr switches
 * between a detailed layout of 4 rows with character models and a simple layout of 6 rows, and the
 * page buttons move currentPage. Clicking a row stores selectData and enables the watch button,
 * which requests that battle, and the ShowBattleView event closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using Zero;
using BrinoVex;

public class WatchBattleListWindow : UIBaseViewMode
    {
        private UI_WatchBattleList.UI_WatchBattleListWindow window;

        /// <summary>
        /// Models are keyed by row slot: the slot index for the attacker and the slot index plus
        /// 1000 for the defender. A model is created once and then reused with a new animation.
        /// </summary>
        private Dictionary<int, UIModel> uIModelsDic;
        
        /// <summary>
        /// Zero-based page index; SetPageNum shows it as currentPage + 1.
        /// </summary>
        private int currentPage;
        private int maxPage;
        /// <summary>
        /// Number of battles in the currently selected type's bucket, the basis of the page count.
        /// </summary>
        private int curHaveCount;

        private PBRemotelyTypeInfo selectData;

        private AckRemotelyWatchBattleList cmdInfo;

        /// <summary>
        /// Row in the type tab list, which equals the index into battleTypeCfgList, and is
        /// re-clicked by RefreshView after each update.
        /// </summary>
        private int nowSelectIndex;

        /// <summary>
        /// A config ID, not a tab index; it starts at 1, the bucket that RefreshData fills with
        /// every battle.
        /// </summary>
        private int currentBattleType = 1;
        
        
        /// <summary>
        /// Keyed by config ID; each bucket is cleared and refilled on every list update.
        /// </summary>
        private Dictionary<int, List<PBRemotelyTypeInfo>> allBattleDic; //所有信息队列


        private List<ConfigWatchingVO> battleTypeCfgList;
        
        public override string name => "WatchBattleListWindow";

        public override string Package => "UI_WatchBattleList";

        public override List<string> DependPackageList
        {
            get
            {
                var depends = new List<string>();
                depends.Add("UI_Public");
                return depends;
            }
        }
    
        public override EUILayer UILayer => EUILayer.Middle;
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

        /// <summary>
        /// window is fetched first because the helpers below all use it, and InitData runs before
        /// InitBtns so that allBattleDic exists before any controller handler can read it.
        /// </summary>
        public override void Init()
        {
            window = getUiWindow<UI_WatchBattleList.UI_WatchBattleListWindow>();
            InitData();
            InitBtns();
            InitList();
            base.Init();
            window.m_numTypeCtr.selectedIndex = 1;
            
        }

        public override void AddListener()
        {
            EventDispatcher.AddEventListener<AckRemotelyWatchBattleList>(EventID.RemoteBattleWatchListUpdate,RefreshView);
            EventDispatcher.AddEventListener(EventID.ShowBattleView,enterBattleNotice);
            base.AddListener();
           
        }

        private void enterBattleNotice()
        {
            Singleton<WindowManager>.Instance.Close<WatchBattleListWindow>();
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<AckRemotelyWatchBattleList>(EventID.RemoteBattleWatchListUpdate,RefreshView);
            EventDispatcher.RemoveEventListener(EventID.ShowBattleView,enterBattleNotice);
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            
            // The reply arrives through RemoteBattleWatchListUpdate, which runs RefreshView.
            Singleton<BattleProxy>.Instance.ReqRemotelyWatchBattleList();
            
            
        }

        private void InitData()
        {
            // Order follows the dictionary's value enumeration, and this order defines the rows of
            // m_fightTypeList.
            battleTypeCfgList = HotSingleton<ConfigWatchingMgr>.Ins.GetAllTab().Values.ToList();
            
            // One empty bucket per configured ID, so FightTypeRender can look up every configured
            // type even before any data arrives.
            allBattleDic = new Dictionary<int, List<PBRemotelyTypeInfo>>();
            foreach (var VARIABLE in battleTypeCfgList)
            {
                allBattleDic.Add(VARIABLE.ID,new List<PBRemotelyTypeInfo>());
            }
            
            uIModelsDic = new Dictionary<int, UIModel>();
        }

        private void InitBtns()
        {
            window.m_typeCtr.onChanged.Add(FightTypeChange);
            window.m_lastPageBtn.onClick.Add(RefreshLastPage);
            window.m_nextPageBtn.onClick.Add(RefreshNestPage);
            window.m_refreshBtn.onClick.Add(RefreshClick);
            window.m_watchBtn.onClick.Add(WatchClick);
            window.m_Bg.GetChild("closeButton").onClick.Add(OnClickClose);
            
            // Set after the handlers are attached, so if this changes the index, FightTypeChange
            // runs at once.
            window.m_typeCtr.selectedIndex = 0;
        }

        private void WatchClick()
        {
            if (selectData!=null)
            {
                Singleton<BattleProxy>.Instance.ReqRemotelyWatchBattle(selectData.BattleId,selectData.ConfigId);
            }
        }

        /// <summary>
        /// Re-clicking the selected tab relies on m_fightTypeList having a child at nowSelectIndex
        /// after its numItems is reset.
        /// </summary>
        private void RefreshView(AckRemotelyWatchBattleList obj)
        {
            cmdInfo = obj;
            RefreshData();
            SetHaveFightCtr();
            RefreshFightTypeList();
            window.m_fightTypeList.GetChildAt(nowSelectIndex).onClick.Call();
        }

        private void RefreshFightTypeList()
        {

            // Setting numItems re-renders every tab through FightTypeRender, refreshing the
            // per-type counts in the titles.
            window.m_fightTypeList.numItems = battleTypeCfgList.Count;
        }

        private void RefreshData()
        {
            // Buckets are emptied in place rather than recreated, so every configured key stays
            // present.
            foreach (var VARIABLE in allBattleDic.Values)
            {
                VARIABLE.Clear();
            }
            
            
            // Each battle is added under key 1 and under its own ConfigId. A battle whose
            // ConfigId is 1 is added to list 1 only once.
            foreach (var VARIABLE in cmdInfo.TypeInfo)
            {
                if (!allBattleDic.ContainsKey(1))
                {
                    allBattleDic[1] = new List<PBRemotelyTypeInfo>();
                }
                
                if (VARIABLE.ConfigId != 1)
                {
                    allBattleDic[1].Add(VARIABLE);
                }
                
                
                
                if (!allBattleDic.ContainsKey(VARIABLE.ConfigId))
                {
                    allBattleDic[VARIABLE.ConfigId] = new List<PBRemotelyTypeInfo>();
                }
                
                allBattleDic[VARIABLE.ConfigId].Add(VARIABLE);
            }

            // New data always returns to the first page of the current type.
            currentPage = 0;
            curHaveCount = allBattleDic[currentBattleType].Count;
        }

        private void RefreshClick()
        {
            Singleton<BattleProxy>.Instance.ReqRemotelyWatchBattleList();
        }

        private void FightTypeChange()
        {
            selectData = null;
            // typeSelect 0 is the detailed layout and 1 the simple one; it decides rows per page
            // and which row class FightRender uses.
            typeSelect = window.m_typeCtr.selectedIndex;
            currentPage = 0;
            curHaveCount = allBattleDic[currentBattleType].Count;
            RefreshPageBtn();

            SetHaveFightCtr();

        }

        private void InitList()
        {
            window.m_fightTypeList.itemRenderer = FightTypeRender;
            RefreshFightTypeList();
        }

        private void FightTypeRender(int index, GObject item)
        {
            var obj = item as UI_Public.UI_TreeNewItem1;

            var cfg = battleTypeCfgList[index];

            var list = allBattleDic[cfg.ID];

            // The title combines the type's language name with the size of its bucket.
            obj.title = FGUIUtils.FormatStringByLangID(73123, FGUIUtils.FormatStringByLangID(cfg.name), list.Count);
            obj.data = index;
            obj.onClick.Add(ChangeBattleType);
        }

        private void ChangeBattleType(EventContext context)
        {
            // The row index stored in FightTypeRender; an index past the config list keeps the
            // previous currentBattleType.
            nowSelectIndex = (int) context.sender.data;
            if (nowSelectIndex < battleTypeCfgList.Count)
            {
                currentBattleType = battleTypeCfgList[nowSelectIndex].ID;
            }

            currentPage = 0;
            curHaveCount = allBattleDic[currentBattleType].Count;
            SetHaveFightCtr();
            RefreshPageBtn();
        }

        /// <summary>
        /// index is the slot on the page (0 to 5), not the position in the bucket; type is the
        /// battle's ConfigId, used to look up its watching config.
        /// </summary>
        private void FightRender(int index, GObject item,int type, PBRemotelyTypeInfo data)
        {
            
            
            
            var config = HotSingleton<ConfigWatchingMgr>.Ins.getVO(type);
            item.visible = true;
            
            if (typeSelect==0) //详细
            {
                (item as UI_WatchBattleList.UI_NormalFigthInfoItem).selected = false;
                var fightItem = item as UI_WatchBattleList.UI_NormalFigthInfoItem;
                
                
                fightItem.m_fightTypeText.text = FGUIUtils.GetStringByLangID(config.name);
                
                fightItem.m_upNumText.SetVar("num", data.AtkNum.ToString()).FlushVars() ;

                fightItem.m_upNickText.text = data.Atk.Name;
                fightItem.m_upServerText.SetVar("server", data.Atk.ServerName).FlushVars();
                
                    
                fightItem.m_downNumText.SetVar("num", data.DefNum.ToString()).FlushVars() ;
                fightItem.m_downNickText.text = data.Def.Name;
                fightItem.m_downServerText.SetVar("server", data.Def.ServerName).FlushVars();

                // Example: slot 2 uses key 2 for the attacker model and 1002 for the defender
                // model, so the two sides never share a key.
                var tagLetfIndex = index;
                var item1=fightItem.m_upModel;
                var ani1 = data.Atk.Ani;
                var tagRigIndex = index + 1000;
                var item2=fightItem.m_downModel;
                var ani2 = data.Def.Ani;
                
                if (uIModelsDic.ContainsKey(tagLetfIndex))
                {
                    uIModelsDic[tagLetfIndex].SetAnimation((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(data.Atk), true);
                }
                else
                {
                    uIModelsDic[tagLetfIndex] = AddAnimator((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(data.Atk),item1);
                }

                if (uIModelsDic.ContainsKey(tagRigIndex))
                {
                    uIModelsDic[tagRigIndex].SetAnimation((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(data.Def), true);
                }
                else
                {
                    uIModelsDic[tagRigIndex] = AddAnimator((uint)HotSingleton<PlayerModel>.Ins.getPlayerModel(data.Def), item2);
                }

                // Both models receive fixed direction arguments on every render, including reused
                // models whose animation was just replaced.
                uIModelsDic[tagLetfIndex].ChangeActionDirection(-1,7);
                uIModelsDic[tagRigIndex].ChangeActionDirection(-1,3);
            }
            else if(typeSelect==1)
            {
                (item as UI_WatchBattleList.UI_EasyFightInfoItem).selected = false;
                var fightItem = item as UI_WatchBattleList.UI_EasyFightInfoItem;
                
                (item as UI_WatchBattleList.UI_EasyFightInfoItem).m_upNumText.SetVar("num", data.AtkNum.ToString()).FlushVars() ;
                
                fightItem.m_upNickText.text = data.Atk.Name;
                fightItem.m_upServerText.SetVar("server", data.Atk.ServerName).FlushVars();
                    
                    
                fightItem.m_downNumText.SetVar("num", data.DefNum.ToString()).FlushVars() ;
                fightItem.m_downNickText.text = data.Def.Name;
                fightItem.m_downServerText.SetVar("server", data.Def.ServerName).FlushVars();
                
            }
            
            // The row keeps the battle so that SelectWatchBattle can read it back from the click
            // sender.
            item.data = data;
            item.onClick.Add(SelectWatchBattle);
        }

        private void SelectWatchBattle(EventContext context)
        {
            var data=context.sender.data as PBRemotelyTypeInfo;
            selectData = data;
            window.m_numTypeCtr.selectedIndex = 1;
            // Enabled here and disabled again by RefreshPageBtn on any page or type change.
            window.m_watchBtn.enabled = true;

        }

        /// <summary>
        /// RefreshPageBtn disables this button on page 0, which keeps the UI from moving
        /// currentPage below zero.
        /// </summary>
        private void RefreshLastPage()
        {
            currentPage--;
            selectData = null;
            RefreshPageBtn();
            SetHaveFightCtr();
        }

        /// <summary>
        /// RefreshPageBtn disables this button on the last page, which limits how far forward the
        /// UI can page.
        /// </summary>
        private void RefreshNestPage()
        {
            currentPage++;
            selectData = null;
            RefreshPageBtn();
            SetHaveFightCtr();
        }

        private int typeSelect;

        /// <summary>
        /// Every slot of the active layout is hidden first and only slots with data are shown
        /// again; for example, with the simple layout on page 1 and 8 battles, indices 6 to 11 are
        /// tried and only slots 0 and 1 become visible.
        /// </summary>
        private void RefreshList()
        {
            List<PBRemotelyTypeInfo> curDatas = allBattleDic[currentBattleType];
            
            int curItemNum = typeSelect == 0 ? 4 : 6;
            
            for (int i = 0; i < curItemNum; ++i)
            {
                GObject render = typeSelect == 0
                    ? window.m_normalTypeList.GetChildAt(i)
                    : window.m_easyTypeList.GetChildAt(i);
                
                render.visible = false;
                int index = currentPage * curItemNum + i;
                if (index < curDatas.Count)
                {
                    var data = curDatas[index];

                    int type = curDatas[index].ConfigId;

                    FightRender(i, render, type, data);
                }
             
            }
        }

        private void RefreshPageBtn()
        {
            
            SetPageNum();
            window.m_lastPageBtn.enabled = currentPage != 0;
            // Compared with maxPage - 1 because currentPage is zero-based.
            window.m_nextPageBtn.enabled = currentPage != (maxPage - 1);
            window.m_watchBtn.enabled = false;
        }

        private void SetPageNum()
        {
            
            var onePageNum = typeSelect==0 ? 4 : 6;
            // Ceiling division: for example, 9 battles in the detailed layout give 9 / 4 = 2 plus
            // 1 for the remainder, so 3 pages.
            maxPage = curHaveCount%onePageNum == 0 ? curHaveCount/onePageNum : curHaveCount/onePageNum+1;

            if (currentPage>maxPage)
            {
                currentPage = maxPage;
            }
            
            window.m_pageText.SetVar("currentPage", (currentPage+1).ToString()).SetVar("allPage", maxPage.ToString()).FlushVars();
        }

        /// <summary>
        /// Controller index 0 shows the empty state when the current type has no battles; the page
        /// text and rows are then redrawn.
        /// </summary>
        private void SetHaveFightCtr()
        {
            var haveCount = allBattleDic[currentBattleType].Count;
            window.m_numTypeCtr.selectedIndex = haveCount==0 ? 0 : 1;
       
            SetPageNum();
            RefreshList();
        }

        

        public override void Close()
        {
            base.Close();
        }
    }

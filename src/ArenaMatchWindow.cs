/*
 * Shows a draggable arena matchmaking panel that can be switched between two views by a
 * controller. The match state comes either as the first Show argument or through the match-state
 * event. refreshView shows that state, and it closes the window on a hit. The match and cancel
 * buttons send requests through the arena proxy, then close the window when the arena is outside
 * its open time. A map change cancels an ongoing match and closes the window, and the start of a
 * battle switches the panel to view 0.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Arena;
using UnityEngine;
using Zero;
using BrinoVex;


    public class ArenaMatchWindow : UIWindowBase
    {
        private UI_ArenaMatchWindow window;

        /// <summary>
        /// Read once in initView from the arena model. It is passed to the open-time check and the
        /// data query.
        /// </summary>
        private int m_rankServiceType;
        public override string name
        {
            get { return "ArenaMatchWindow"; }
        }

        public override string Package
        {
            get { return "UI_Arena"; }
        }

        public override EUILayer UILayer
        {
            get { return EUILayer.Buttom; }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override List<string> DependPackageList
        {
            get { return new List<string>() { "UI_Public" }; }
        }

        /// <summary>
        /// Draws two places above the base sort order.
        /// </summary>
        public override int sortOrder
        {
            get { return base.sortOrder + 2; }
        }
        
        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_ArenaMatchWindow>();
            initView();
        }

        /// <summary>
        /// Subscribes to three events. RemoveListener removes the same three handlers.
        /// </summary>
        public override void AddListener()
        {
            //竞技场匹配状态发生变化	
            EventDispatcher.AddEventListener<int>(EventID.Arena_RankMacthState_Update, refreshView);
            //战斗开始
            EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
            //场景地图发生变化
            EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        }

        public override void RemoveListener()
        {
            //竞技场匹配状态发生变化	
            EventDispatcher.RemoveEventListener<int>(EventID.Arena_RankMacthState_Update, refreshView);
            //战斗开始
            EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
            //场景地图发生变化
            EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        }

        private void initView()
        {
            window.m_matchBtn.onClick.Add(onChangeViewBtn);
            window.m_matchView.m_hideBtn.onClick.Add(onChangeViewBtn);
            window.m_matchView.m_cacelMatchBtn.onClick.Add(onCacelBtn);

            window.m_matchView.m_goMatchBtn.onClick.Add(onGoMacthBtn);

            var bound = window.m_bound;
            // Converts the bound's rectangle to root coordinates so that the panel and the button
            // are both kept inside the same area while dragged.
            var btRect = bound.TransformRect(new Rect(0, 0, bound.width, bound.height), GRoot.inst);
            window.m_matchView.draggable = true;
            window.m_matchView.dragBounds = btRect;
            window.m_matchBtn.draggable = true;
            window.m_matchBtn.dragBounds = btRect;
            
            m_rankServiceType = HotSingleton<ArenaModel>.Ins.crossService;
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Every Show starts on page 1. onChangeViewBtn flips between pages 0 and 1.
            window.m_viewCtrl.selectedIndex = 1;
            if (data != null && data.Length > 0)
            {
                // The first argument is cast straight to int, so any other type throws.
                int state = (int)data[0];
                refreshView(state);
            }
        }
        
        private void enterBattleNotice()
        {
            if (isOpen)
            {
                window.m_viewCtrl.selectedIndex = 0;
            }
        }

        private void refreshView(int state)
        {
            // A hit closes the window instead of showing the state.
            if (state == (int)ArenaMatchState.Match_Hit)
            {
                onClickCloseBtn();
                return;
            }

            // The state value is used directly as the controller page, so the enum values must
            // line up with the pages.
            window.m_matchView.m_Match.selectedIndex = state;
            
            HotSingleton<ArenaModel>.Ins.GetArenaData(m_rankServiceType);
        }
        
        private void onChangeViewBtn()
        {
            if (window.m_viewCtrl.selectedIndex == 0)
            {
                window.m_viewCtrl.selectedIndex = 1;
            }
            else
            {
                window.m_viewCtrl.selectedIndex = 0;
            }
        }

        private void onCacelBtn()
        {
            HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqArenaCancelMatch();

            // The cancel request is sent first. The window closes only when the arena is outside
            // its open time.
            if (!HotSingleton<ArenaModel>.Ins.IsOpenTime(m_rankServiceType))
            {
                onClickCloseBtn();
            }
        }

        private void onGoMacthBtn()
        {
            // During battle, only a tip is shown and no match request is sent.
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520520);
                return;
            }

            HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqMatch();
            
            if (!HotSingleton<ArenaModel>.Ins.IsOpenTime(m_rankServiceType))
            {
                onClickCloseBtn();
            }
        }

        // 切换地图
        private void updateMap(int mapId)
        {
            // Ignores map changes while the window is not open.
            if (isOpen)
            {
                // Only a match in progress is cancelled before the window closes.
                if (HotSingleton<ArenaModel>.Ins.state == (int)ArenaMatchState.Match_Ing)
                {
                    HotSingleton<ProxyMgr>.Ins.arenaProxy.ReqArenaCancelMatch();
                }
                onClickCloseBtn();
            }
        }

        private void onClickCloseBtn()
        {
            Singleton<WindowManager>.Instance.Close<ArenaMatchWindow>();
        }

        public override void Close()
        {
            base.Close();
        }
    }

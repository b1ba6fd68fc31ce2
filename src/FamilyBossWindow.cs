/*
 * Main family boss screen, showing boss details, a reward preview and a damage ranking. It has
 * buttons for the challenge, rank rewards, the server ranking, the buff shop and help. Show asks
 * the server for boss info, and each Family_Boss_Update event runs RefreshView. RefreshView stores
 * the reply, looks up the boss and award configs, sizes both lists and fills the detail panel, in
 * that order because later steps read the configs set by earlier ones. The reply also sets a
 * millisecond countdown that a repeating timer, created once, ticks down and shows. The challenge
 * and buff shop depend on FamilyMoedl's familyBossStatus being 1, and entering battle closes this
 * window and the family window.
 */
using System.Collections.Generic;
using System.Text;
using FairyGUI;
using BrinoVex;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_Ranking;
using UnityEngine;
using UI_Family;
using Zero;
using Log = Zero.Log;

public class FamilyBossWindow : UIBaseViewMode
    {
        /// <summary>
        /// Boss config for cmdInfo.Bid, set in RefreshData; RefreshDetail reads its model and
        /// level.
        /// </summary>
        private ConfigFamilyBossVO currentBossCfg;
        /// <summary>
        /// Award config looked up by the boss level; RefreshList and RewardRender read it.
        /// </summary>
        private ConfigFamilyBossAwardVO currentBossAward;
        private UI_FamilyBossWindow window;
        /// <summary>
        /// Last boss info reply. It is null until the first Family_Boss_Update, and the challenge
        /// button sends nothing while it is null.
        /// </summary>
        private AckFamilyBossInfo cmdInfo;
        private AckFamilyBossStatus familyBossStatus;
        
        
        /// <summary>
        /// Boss model shown in m_model, created on the first detail refresh and reused after that.
        /// </summary>
        private UIModel _uiModel;
        private FixedTimer m_timer;
        public override string name => "FamilyBossWindow";
        public override string Package => "UI_Family";
        
        
        
        public override List<string> DependPackageList
        {
            get
            {
                List<string> dependList=new List<string>();
                dependList.Add("UI_Public");
                return dependList;
            }
        }
        
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;
        public override void Init()
        {
            window = getUiWindow<UI_FamilyBossWindow>();
            AddBlackView();
            base.Init();
            
            InitText();
            InitData();
            InitList();
            InitBtns();

           
        }


        /// <summary>
        /// Shared builder for the element text and then the skill text; RefreshDetail clears it
        /// before each one.
        /// </summary>
        private StringBuilder attrStr = new StringBuilder();
        private void InitText()
        {
        }
        
        

        private void InitData()
        {
        }

        private void InitList()
        {
            window.m_damRankList.itemRenderer= RankRender;
            // Virtual mode makes the damage ranking create rows only for visible entries.
            window.m_damRankList.SetVirtual();
            window.m_rewardList.itemRenderer = RewardRender;
        }
        
        
        private void RankRender(int index, GObject item)
        {
            UI_BossDamRankCom cell = item as UI_BossDamRankCom;    

            // Rows are drawn from cmdInfo.RankList, so this list is sized only after cmdInfo is
            // set.
            PBFamilyBossHurtRank info = cmdInfo.RankList[index];
            SetRankInfo(info,cell);
        }
        
        private void RewardRender(int index, GObject item)
        {
            UI_PublicItem cell = item as UI_PublicItem;
            // The first three values of each award entry go to CreateItemData. The click handler
            // later reads the result back from cell.data.
            var award = currentBossAward.award[index];
            var itemData = FGUIUtils.CreateItemData(award[0],award[1],award[2]);
            cell.data = itemData;
            FGUIUtils.SetPublicItem(cell,itemData);
            cell.onClick.Add(onClickItem);
        }
        
        private void onClickItem(EventContext context)
        {
            Item item = (context.sender as GObject).data as Item;
            ItemTipsMgr.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem, context.data);
        }

        private void InitBtns()
        {
            window.m_btn_back.onClick.Add(closeButtonClick);
           window.m_challengeBtn.onClick.Add(ChallengeBoss);
           window.m_rankRewardBtn.onClick.Add(RankRewardClick);
           window.m_serverRankBtn.onClick.Add(ServerRankClick);
           window.m_buyBuffBtn.onClick.Add(BuyBuffClick);
           
           // Set from the model's status only at Init: status 1 enables the challenge and shows
           // the boss timer.
           window.m_challengeBtn.enabled = FamilyMoedl.Ins.familyBossStatus == 1;
           window.m_bossTime.visible = FamilyMoedl.Ins.familyBossStatus == 1;
           window.m_tipsBtn.onClick.Add(OpenTips);
        }

        private void OpenTips(EventContext context)
        {
            TipsMgr.Ins.OpenPopup(67,  PopupViewType.HelpTips, TipsType.NormalItem);
        }

        private void BuyBuffClick(EventContext context)
        {
            // Outside status 1 the shop is not opened, and a tip with language id 70710 is shown
            // instead.
            if (FamilyMoedl.Ins.familyBossStatus == 1)
            {
                Singleton<WindowManager>.Instance.Open<FamilyBossBuffShopWindow>();
            }
            else
            {
                TipsMgr.Ins.ShowTips( FGUIUtils.GetStringByLangID(70710), TipsViewType.WordTips);
            }
        }

        private void ServerRankClick(EventContext context)
        {
            Singleton<WindowManager>.Instance.Open<FamilyBossServerDamRankWindow>();
        }

        private void RankRewardClick(EventContext context)
        {
            Singleton<WindowManager>.Instance.Open<FamilyBossRankRewardWindow>();
        }

        private void ChallengeBoss(EventContext context)
        {
            // The battle request needs both a boss reply, for its Bid, and status 1; otherwise
            // only a log line is written.
            if (cmdInfo != null && FamilyMoedl.Ins.familyBossStatus == 1)
            {
                ProxyMgr.Ins.familyProxy.ReqFamilyBossBattle(cmdInfo.Bid);
            }
            else
            {
                Log.Zero2("BOSS战斗结束，挑战不了");
            }
        }

        public void closeButtonClick()
        {
            Singleton<WindowManager>.Instance.Close<FamilyBossWindow>();
        }
        public override void AddListener()
        {
            EventDispatcher.AddEventListener<AckFamilyBossInfo>(EventID
                .Family_Boss_Update,RefreshView);

            EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
            base.AddListener();
        }
        
        /// <summary>
        /// Stores the status reply, but enables the button from FamilyMoedl's status rather than
        /// from the reply.
        /// </summary>
        private void RefresChallengeBtn(AckFamilyBossStatus obj)
        {
            familyBossStatus=obj;
            window.m_challengeBtn.enabled = FamilyMoedl.Ins.familyBossStatus == 1;
        }
        
        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<AckFamilyBossInfo>(EventID
                .Family_Boss_Update,RefreshView);
            
            EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
            base.RemoveListener();
        }

        /// <summary>
        /// When the battle view shows, the family window is closed if it is open, and then this
        /// window closes.
        /// </summary>
        private void enterBattleNotice()
        {
            if (Singleton<WindowManager>.Instance.IsOpenWindow("FamilyWindow"))
            {
                Singleton<WindowManager>.Instance.Close<FamilyWindow>();
            }
            closeButtonClick();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            ProxyMgr.Ins.familyProxy.ReqFamilyBossInfo();
        }

        private void RefreshView(AckFamilyBossInfo obj)
        {
            // cmdInfo must be set before the three refresh steps, which all return early while it
            // is null.
            cmdInfo = obj;
            RefreshData();
            RefreshList();
            RefreshDetail();
            // Cd is read as milliseconds, because each tick removes 1000 and the display divides
            // by 1000.
            sec = obj.Cd;
            if (m_timer == null)
            {
                // Created only once, so later updates just reset sec while the same timer keeps
                // counting.
                m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1,this.TimeOutCallBack);
            }
        }
        
        private long sec = -1;
        private void TimeOutCallBack(FixedTimer obj)
        {
            // Each tick removes one second and clamps at zero. For example, a Cd of 125000 shows
            // 124 seconds after the first tick and stays at 0 once it runs out.
            sec -= 1000;
            if (sec <= 0)
            {
                sec=0;
            }
            // Visibility is checked on every tick, so the time hides as soon as the status leaves
            // 1.
            window.m_bossTime.visible = FamilyMoedl.Ins.familyBossStatus == 1;
            window.m_bossTime.SetVar("time",Utils.TimeHourMinuteSec((int)(sec/1000),false)).FlushVars();
        }

        private void RefreshDetail()
        {
            if(cmdInfo==null)
                return;
            
           // The weekly buff text comes from the TR config for cmdInfo.TrId.
           var trData = ConfigFamilyBossTRMgr.Ins.getVO(cmdInfo.TrId);
           window.m_weekBuffDes.SetVar("des", FGUIUtils.GetStringByLangID(trData.message)).FlushVars();

           // The monster config is found through currentBossCfg.model, so RefreshData must have
           // run first.
           var monsterModel = ConfigMissionEnemyMgr.Ins.getVO(currentBossCfg.model);
           
           //属性
           attrStr.Clear();
           // Each element with a positive value adds its label, in earth, water, fire, wind order;
           // a monster with none gives empty text.
           if (monsterModel.earth > 0)
           {
               attrStr.Append(FGUIUtils.FormatStringByLangID(260012));
           }

           if (monsterModel.water > 0)
           {
               attrStr.Append(FGUIUtils.FormatStringByLangID(260013));
           }

           if (monsterModel.fire > 0)
           {
               attrStr.Append(FGUIUtils.FormatStringByLangID(260014));
           }

           if (monsterModel.wind > 0)
           {
               attrStr.Append(FGUIUtils.FormatStringByLangID(260015));
           }
           window.m_bossAttr.SetVar("bossAttr", attrStr.ToString()).FlushVars();
           
           //类型
           attrStr.Clear();
           var SkillList=new  List<string>();
           // Skill ids are the first value of each magicSkill entry, and ids with no config are
           // skipped.
           for (int i=0;i<monsterModel.magicSkill.Count;i++)
           {
               var vo= ConfigMagicMgr.Ins.getVO(monsterModel.magicSkill[i][0]);
               if(vo !=null)
                   SkillList.Add(FGUIUtils.GetStringByLangID(vo.name));
           }
           // Names are joined with ";" between them and none after the last; for example, A, B and
           // C give "A;B;C".
           for(int i=0;i<SkillList.Count;i++)
           {
               if (i == SkillList.Count - 1)
               {
                   attrStr.Append(SkillList[i]);
               }
               else
               {
                   attrStr.Append(SkillList[i]+";");
               }
           }
            window.m_bossType.SetVar("bossType", attrStr.ToString()).FlushVars();
            
            

            window.m_monsterName.title = FGUIUtils.GetStringByLangID(monsterModel.name);

            window.m_bossLv.SetVar("LV", currentBossCfg.level.ToString()).FlushVars();

            window.m_hpText.SetVar("hp", cmdInfo.Blood.ToString()).FlushVars();
            // Blood goes on a bar with max 100, so it is read as a percentage. The bar's own title
            // is blanked and the number is shown in m_hpText instead.
            window.m_hpBar.max = 100;
            window.m_hpBar.value = cmdInfo.Blood;
            (window.m_hpBar.GetChild("title") as GTextField).text = "";
            
            //添加模型
            if (_uiModel != null)
            {
                // Reusing the model only swaps its animation, so a new boss does not add a second
                // model.
                _uiModel.SetAnimation((uint) monsterModel.mode,true);
            }
            else
            {
                _uiModel = AddAnimator((uint) monsterModel.mode, window.m_model);
            }

            
            //个人的排行
            window.m_myRank.visible = cmdInfo.Me != null;
            // The own-rank row stays hidden when the reply has no Me entry.
            if (cmdInfo.Me != null)
            {
                SetRankInfo(cmdInfo.Me, window.m_myRank,true);
            }

        }

        
        /// <summary>
        /// Fills one damage row. The player's own row always uses badge 4, and others use 0 to 2
        /// for ranks 1 to 3 and 3 beyond; for example, rank 3 gives 2 and rank 10 gives 3.
        /// </summary>
        private void SetRankInfo(PBFamilyBossHurtRank rankInfo,UI_BossDamRankCom item,bool IsSelf=false)
        {
            item.m_nick.text = rankInfo.Player.RoleName;
            item.m_damNum.SetVar("dam", rankInfo.Hurt.ToString()).FlushVars();
            item.m_isSelf.selectedIndex = IsSelf ? 1 : 0;
            item.m_rankNum.text = rankInfo.Rank.ToString();
            if (IsSelf)
            {
                item.m_rankCtr.selectedIndex = 4;
            }
            else if (rankInfo.Rank <= 3)
            {
                item.m_rankCtr.selectedIndex = rankInfo.Rank - 1;
            }
            else
            {
                item.m_rankCtr.selectedIndex = 3;
            }

            // A new HeadButton is made for the row's head on every call.
            new HeadButton(item.m_cnt_head, rankInfo.Player );
        }

        private void RefreshData()
        {
            if(cmdInfo==null)
                return;
            
            // Looks up the boss config by Bid, then the award config keyed by that boss's level;
            // RefreshList and RewardRender depend on both.
            currentBossCfg = ConfigFamilyBossMgr.Ins.getVO(cmdInfo.Bid);
            //发放奖励的
            currentBossAward= ConfigFamilyBossAwardMgr.Ins.getVO(currentBossCfg.level);
        }

        private void RefreshList()
        {
            if(cmdInfo==null)
                return;
            
            // The reward count and drop text come from the award config, and the rank list is
            // sized from the reply's RankList.
            window.m_rewardList.numItems = currentBossAward.award.Count;
            window.m_tipsText1.text = FGUIUtils.FormatStringByLangID(55000,currentBossAward.dropNum);
            window.m_damRankList.numItems = cmdInfo.RankList.Count;
        }

        private void clearTimer()
        {
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer = null;
            }
        }
        
        public override void Close()
        {
            // The timer is stopped before base.Close, so no tick updates the window after it
            // closes.
            clearTimer();
            base.Close();
        }
    }

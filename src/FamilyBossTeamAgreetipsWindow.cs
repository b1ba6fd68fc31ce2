/*
 * Shows a team vote for a family elite monster challenge, with a countdown. Show takes the
 * server's vote reply, stores it through RefreshView and starts a repeating timer whose callback
 * counts timeCount down and closes the window at zero. Later FamilyBoss_TeamAck_Update events call
 * RefreshView again, which resets the countdown to the server's remaining time. RefreshView also
 * closes the window once no member is left in state 0 or 2, fills the progress bar with the number
 * of state 1 members, and lists the names of members with RewardState 0. Close clears
 * DungeonModel's vote flag and stops the timer.
 */
using FairyGUI;
using BrinoVex;
using UI_Family;
using System.Collections.Generic;
using ProtoVO;
using Zero;
using System.Text;
using Logger = Zero.Logger;
using ILGame;


public class FamilyBossTeamAgreetipsWindow : UIBaseViewMode
    {
        private UI_FamilyBossTeamAgreetipsWindow window;
        private List<PBTeamMember> teamDataList;
        /// <summary>
        /// Latest vote reply. ItemRender, AgreeTeam and CalculateCurrentVale all read from it, and
        /// it is kept when RefreshView is called with null.
        /// </summary>
        private AckFamilyEliteMonsterVote cmdInfo;
        private FixedTimer m_timer;

        public override string name => "FamilyBossTeamAgreetipsWindow";
        public override string Package => "UI_Family";
        public override EUILayer UILayer => EUILayer.Middle;
        public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
        public override List<string> DependPackageList
        {
            get
            {
                List<string> dependList=new List<string>();
                dependList.Add("UI_Public");
                return dependList;
            }
        }

        public override void Init()
        {
            AddBlackView();
            window = this.getUiWindow<UI_FamilyBossTeamAgreetipsWindow>();
            window.m_btn_back.onClick.Add(CloseView);
            window.m_agreeVote.onClick.Add(AgreeTeam);
            window.m_teamLIst.itemRenderer = ItemRender;
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Without a reply in data[0], neither the view nor the timer is set up.
            if (data != null && data.Length > 0)
            {
                RefreshView(data[0] as AckFamilyEliteMonsterVote);
                SetTimer();
            }
        }


        /// <summary>
        /// Seconds left on the vote; 30 only until RefreshView overwrites it with LastVoteTime.
        /// </summary>
        private int timeCount = 30;
        private void SetTimer()
        {
            // The null check stops a second Show from starting another timer; the first timer
            // keeps running until Close.
            if (m_timer == null)
            {
                window.m_time.SetVar("time",Utils.TimeMinuteSec(timeCount)).FlushVars();
                m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeCount, 1,
                    this.TimeOutCallBack);
            }
        }

        private void TimeOutCallBack(FixedTimer obj)
        {
            // Each callback removes one second. For example, a LastVoteTime of 3 closes the window
            // on the third tick, which shows 0.
            timeCount--;
            if (timeCount <= 0)
            {
                timeCount = 0;
                // The vote flag is cleared both here and in Close, so it ends up false whichever
                // way the window closes.
                DungeonModel.Ins.voteState = false;
                Singleton<WindowManager>.Instance.Close<FamilyBossTeamAgreetipsWindow>();
            }
            window.m_timegroup.visible = true;
            window.m_time.SetVar("time", Utils.TimeMinuteSec(timeCount)).FlushVars();
        }
        

        public override void AddListener()
        {
            EventDispatcher.AddEventListener<AckFamilyEliteMonsterVote>(EventID
                .FamilyBoss_TeamAck_Update,RefreshView);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<AckFamilyEliteMonsterVote>(EventID
                .FamilyBoss_TeamAck_Update,RefreshView);
        }
           
        private void ItemRender(int index, GObject cell)
        {
            UI_familyBossTeamAgreeItem item = cell as UI_familyBossTeamAgreeItem;
            var playerInfo = cmdInfo.Infos[index];
            var playerData = playerInfo.Player;
            new HeadButton(item.m_head,playerData);

           
            // Only the local player's row controls the agree button, which is hidden once that
            // member's state is 1.
            if (playerInfo.Player.RoleId == PlayerModel.Ins.PlayerData.RoleId)
            {
               window.m_agreeVote.visible= playerInfo.State != 1;
            }
            
            item.m_nick.text=FGUIUtils.GetColorNameStr(playerData.RoleName, playerData.Transmigration);
            // State picks the row's status look; these are the same values RefreshView checks,
            // where 0 and 2 keep the window open.
            item.m_stateCtr.selectedIndex = playerInfo.State;
            item.m_numTitle.SetVar("num", playerInfo.RemainAttackCount.ToString()).FlushVars();
        }

        private void AgreeTeam(EventContext context)
        {
            if (cmdInfo != null)
            {
                // Sends vote value 1 with the monster's NpcId; nothing is sent before a reply has
                // arrived.
                ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterChoiceVote(cmdInfo.NpcId, 1);
            }
        }

        private void RefreshView(AckFamilyEliteMonsterVote data)
        {
            if (data != null)
            {
                cmdInfo = data;
                // The server's LastVoteTime replaces the local countdown on every update, so an
                // update can lengthen or shorten it.
                timeCount = cmdInfo.LastVoteTime;
            }
            if(cmdInfo==null)
                return;
            
            //当玩家全部点击拒绝或者同意的时候就关掉这个窗口
            bool isCloseView = true;
            StringBuilder str=new StringBuilder();
            bool FirstIndex = true;
            for (int i = 0; i < cmdInfo.Infos.Count; i++)
            {
                var playerInfo = cmdInfo.Infos[i];
                // A single member in state 0 or 2 keeps the window open. For example, states
                // {1,1,2} stay open and {1,1,1} close it.
                if (playerInfo.State == 0 || playerInfo.State == 2)
                {
                    isCloseView = false;
                }

                // Members whose RewardState is 0 are joined with "、". For example, two such
                // members A and B give "A、B".
                if (playerInfo.RewardState == 0)
                {
                    if (!FirstIndex)
                    {
                        str.Append("、");
                    }
                    str.Append(playerInfo.Player.RoleName);
                    FirstIndex = false;
                }
            }

            if (isCloseView)
            {
                Singleton<WindowManager>.Instance.Close<FamilyBossTeamAgreetipsWindow>();
            }
            
            // The bar shows accepted members out of all members; for example, 5 members with 3 in
            // state 1 shows 3 of 5.
            window.m_agreeBar.max = cmdInfo.Infos.Count;
            window.m_agreeBar.value = CalculateCurrentVale();
            // The description is hidden when no member has RewardState 0.
            if (string.IsNullOrEmpty(str.ToString()))
            {
                window.m_spendDescText.visible = false;
            }
            else
            {
                window.m_spendDescText.visible = true;
                window.m_spendDescText.SetVar("name", str.ToString()).FlushVars();
            }
           
            // Set last, after cmdInfo is stored, so ItemRender reads the current reply.
            window.m_teamLIst.numItems = cmdInfo.Infos.Count;
        }

        private double CalculateCurrentVale()
        {
            int acceptNum = 0;
            for (int i = 0; i < cmdInfo.Infos.Count; i++)
            {
                if (cmdInfo.Infos[i].State == 1)
                    acceptNum++;
            }

            return acceptNum;
        }
        


        private void CloseView()
        {
            Singleton<WindowManager>.Instance.Close<FamilyBossTeamAgreetipsWindow>();
        }

        /// <summary>
        /// The timer is stopped and cleared, so a later Show starts a fresh one.
        /// </summary>
        public override void Close()
        {
            base.Close();
            DungeonModel.Ins.voteState = false;
            if (m_timer != null)
            {
                m_timer.Stop();
                m_timer = null;
            }
        }
    }

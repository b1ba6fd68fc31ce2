/*
 * Holds the PK home data and the two team rosters shown while matching. UpdateShowMyTeams fills
 * MyTeams from the current team or, outside a team, with the local player alone. UpdateMatchState
 * rebuilds both rosters from a match-state reply and stores the state. It then opens the match
 * window for states 1 and 2, or fires an update event if that window is already open. Destroy puts
 * these fields back to their start values.
 */
using System.Collections.Generic;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    class EntertainmentModel : HotSingleton<EntertainmentModel>
    {
        private AckPKHomePage m_data;
        public int state = 1;
        public List<SimplePlayerInfo> MyTeams = new List<SimplePlayerInfo>();
        public List<SimplePlayerInfo> OtherTeams  = new List<SimplePlayerInfo>();
        public int crossService;
        public int pvpType;
        protected override void Init()
        {
            MyTeams?.Clear();
            OtherTeams?.Clear();
        }

        public void SetData(AckPKHomePage ack) { 
        m_data = ack;
        }
        public AckPKHomePage GetPKData() { 
        return m_data;
        }

        public void UpdateShowMyTeams()
        {
            MyTeams.Clear();
            // A TeamId above zero means the player is in a team. Members without PlayerSimpleInfo
            // are skipped, so MyTeams can hold fewer entries than MemberList.
            if (TeamModel.Ins.TeamId > 0)
            {
                for (int i = 0; i < TeamModel.Ins.MemberList.Count; i++)
                {
                    if (TeamModel.Ins.MemberList[i].PlayerSimpleInfo != null)
                    {
                        var data = new SimplePlayerInfo(TeamModel.Ins.MemberList[i].PlayerSimpleInfo);
                        MyTeams.Add(data);
                    }
                }
            }
            else
            {
                // Outside a team, the roster holds only the local player's data.
                MyTeams.Add(PlayerModel.Ins.PlayerData);
            }
        }

        public bool IsOpenTime(int type) {
            return false;
        }
        public override void Destroy()
        {
            m_data = null;
            state = 1;
            MyTeams?.Clear();
            OtherTeams?.Clear();
        }
        /// <summary>
        /// 更新匹配界面状态以及数据
        /// </summary>
        /// <param name="state"></param>
        /// <param name="matchState"></param>
        public void UpdateMatchState(int state, AckPKMatchState matchState = null)
        {
            // Both rosters are cleared even when matchState is null, so a call without it leaves
            // them empty.
            MyTeams?.Clear();
            OtherTeams?.Clear();
            if (matchState != null)
            { 
                for (int i = 0; i < matchState.MyShow.Count; i++)
                {
                    var data = new SimplePlayerInfo(matchState.MyShow[i]);
                    MyTeams.Add(data);
                }

                for (int i = 0; i < matchState.OtherShow.Count; i++)
                {
                    var data = new SimplePlayerInfo(matchState.OtherShow[i]);
                    OtherTeams.Add(data);
                }
            }

            this.state = state;
            // While the match window is closed, states other than 1 and 2 only store the state and
            // open nothing.
            if (!Singleton<WindowManager>.Instance.IsOpenWindow(nameof(MatchWindow)))
            {
                if (state == 1 || state == 2)
                {
                    Singleton<WindowManager>.Instance.Close<EntertainmentWindow>();
                    Singleton<WindowManager>.Instance.Open<MatchWindow>(state);//组队、单人匹配
                }
            }
            else
            {
                EventID.Entertainment_Pk_MacthState_Update.gameEventNotifyAll();
            }
        }
    }
}

/*
 * Caches the family war fight info reply. setData updates member count, team grade, ranks and
 * fighting players only when their flags are set, refilling the two lists in place. Fight open
 * time and PVP type are always copied from the reply. FightOpenTime turns the stored millisecond
 * timestamp into seconds remaining.
 */
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;
using Zero;

namespace ILGame
{
    public class FamilyWarBattleData
    {
        private int myFamilyMember;
        private int curTeamGrade;
        private int pvpType;
        private List<PBFamilyWarCurrentGrade> ranks = new List<PBFamilyWarCurrentGrade>();
        private List<PBSimplePlayerInfo> fightPlayers = new List<PBSimplePlayerInfo>();
        private long fightOpenTime;

        public int MyFamilyMember
        {
            get
            {
                return myFamilyMember;
            }
        }

        public int CurTeamGrade
        {
            get
            {
                return curTeamGrade;
            }
        }

        public int PvpType
        {
            get
            {
                return pvpType;
            }
        }

        public int FightOpenTime
        {
            get
            {
                // The millisecond difference is divided by 1000 and not clamped. Open time 65000
                // at server time 5000 gives 60, and a time already past gives a negative number.
                return (int)((fightOpenTime - ZeroTimerManager.Ins.ServerTime_Ms) / 1000);
            }
        }

        public List<PBFamilyWarCurrentGrade> Ranks
        {
            get
            {
                return ranks;
            }
        }

        public List<PBSimplePlayerInfo> FightPlayers
        {
            get
            {
                return fightPlayers;
            }
        }

        public void setData(AckFamilyWarFightInfo info)
        {
            if (info.MyFamilyMemberFlag_)
            {
                myFamilyMember = info.MyFamilyMember;
            }
            if (info.CurTeamGradeFlag_)
            {
                curTeamGrade = info.CurTeamGrade;
            }
            if (info.RanksFlag_)
            {
                // Clearing before refilling means a flagged empty list empties the cached ranks.
                ranks.Clear();
                for (int i = 0; i < info.Ranks.Count; i++)
                {
                    ranks.Add(info.Ranks[i]);
                }
            }
            if (info.FightPlayersFlag_)
            {
                fightPlayers.Clear();
                for (int i = 0; i < info.FightPlayers.Count; i++)
                {
                    fightPlayers.Add(info.FightPlayers[i]);
                }
            }
            // These two are copied without a flag check, so every call overwrites them.
            fightOpenTime = info.FightOpenTime;
            pvpType = info.PvpType;
        }
    }
}

using System;
using System.Collections.Generic;
using BrinoVex;
using ProtoVO;

namespace ILGame
{
    public class RankPlayerInfo 
    {
        private int m_roleId;
        private string m_name;
        private string m_serverName;
        private int m_familyId;
        public string m_familyName;
        private int m_rank;
        private int m_value1;
        private int m_value2;
        private int m_value3;
        private int m_value4;
        private ProtoVO.PBRankPlayerInfo m_player;

        public int RoleId { get { return m_roleId; } }
        public string Name { get { return m_name; } }
        public string ServerName { get { return m_serverName; } }
        public int FamilyId { get { return m_familyId; } }
        public string FamilyName { get { return m_familyName; } }
        public int Rank { get { return m_rank; } }
        public int Value1 { get { return m_value1; } }
        public int Value2 { get { return m_value2; } }
        public int Value3 { get { return m_value3; } }
        public int Value4 { get { return m_value4; } }
        public PBRankPlayerInfo Player { get { return m_player; } }


        /// <summary>
        /// A null entry builds "my" row from the local player, with rank 0 and all values 0.
        /// </summary>
        public RankPlayerInfo(PBRankInfo player)
        {
            if(player != null)
            {
                UpdateData(player);
                return;
            }
            m_roleId = HotSingleton<PlayerModel>.Ins.PlayerData.RoleId;
            m_name = HotSingleton<PlayerModel>.Ins.PlayerData.RoleName;
            m_familyId = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId;
            m_familyName = HotSingleton<PlayerModel>.Ins.PlayerData.FamilyName;
            m_serverName = HotSingleton<PlayerModel>.Ins.PlayerData.ServerName;
            m_rank = 0;
        }

        public void UpdateData(PBRankInfo data)
        {
            // A missing Player leaves the previous values unchanged, so a reused row keeps stale
            // data.
            if(data.Player == null)
            {
                Zero.Log.ZeroError("@@排行榜下发了个空的玩家数据！！");
                return;
            }
            m_roleId = data.Player.PlayerId;
            m_name = data.Player.NickName;
            m_familyId = data.Player.FamilyId;
            m_familyName = data.Player.FamilyName;
            // Ranks of 0 or less are stored as 0, which is read as unranked.
            m_rank = data.Rank <=0 ? 0: data.Rank;
            m_serverName = data.Player.ServerName;
            m_value1 = data.Param1;
            m_value2 = data.Param2;
            m_value3 = data.Param3;
            m_value4 = data.Param4;
            m_player = data.Player;
        }
    }

    class RankingModel:HotSingleton<RankingModel>
    {
        private Dictionary<RankingType, List<RankPlayerInfo>> m_ranks;
        private Dictionary<RankingType, RankPlayerInfo> m_myRanks;

        protected override void Init()
        {
            m_ranks = new Dictionary<RankingType, List<RankPlayerInfo>>();
            m_myRanks = new Dictionary<RankingType, RankPlayerInfo>();
        }

        public void UpdateRankInfo(AckRank ranks)
        {
            RankingType type = (RankingType)ranks.Type;
            if (!m_ranks.ContainsKey(type))
            {
                m_ranks[type] = new List<RankPlayerInfo>();
            }

            List<RankPlayerInfo> rankPlayerInfos = m_ranks[type];

            // Existing row objects are reused in place; the list grows or shrinks to exactly the
            // incoming count, so references kept by the UI stay valid.
            for (int i = 0; i < ranks.Items.Count; i++)
            {
                if (rankPlayerInfos.Count <= i)
                {
                    rankPlayerInfos.Add(new RankPlayerInfo(ranks.Items[i]));
                }
                else
                {
                    rankPlayerInfos[i].UpdateData(ranks.Items[i]);
                }
            }

            int removeCount = rankPlayerInfos.Count - ranks.Items.Count;
            if (removeCount > 0)
            {
                // Drops the tail beyond the new item count, e.g. 50 rows with 30 incoming removes
                // 20 starting at index 30.
                rankPlayerInfos.RemoveRange(rankPlayerInfos.Count - removeCount, removeCount);
            }

            if (!m_myRanks.ContainsKey(type) || ranks.MyRank == null)
            {
                m_myRanks[type] = new RankPlayerInfo(ranks.MyRank);
            }
            else
            {
                m_myRanks[type].UpdateData(ranks.MyRank);
            }
        }

        public List<RankPlayerInfo> GetRankingInfo(RankingType rankingType)
        {
            if (!m_ranks.ContainsKey(rankingType))
            {
                // Returns a new empty list that is not stored, so changes to it are lost.
                return new List<RankPlayerInfo>();
            }
            return m_ranks[rankingType];
        }

        public RankPlayerInfo GetMyRankingInfo(RankingType rankingType)
        {
            if (!m_myRanks.ContainsKey(rankingType))
            {
                // Not cached; every call builds a fresh row from the local player.
                return new RankPlayerInfo(null);
            }
            return m_myRanks[rankingType];
        }

        public override void Destroy()
        {
            m_ranks.Clear();
            m_myRanks.Clear();
        }
    }
}

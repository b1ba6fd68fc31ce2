/*
 * Caches the arena home-page reply, keeping local and cross-server variants in separate slots
 * chosen by CrossType. GetArenaData, GetRewardState and IsOpenTime read those slots after SetData
 * fills them. GetRewardType maps a caller's type plus the last stored pvpType to a reward type.
 * Destroy empties both slots and resets state.
 */
using System;
using BrinoVex;

namespace ILGame
{
    class ArenaModel : HotSingleton<ArenaModel>
    {
        private ProtoVO.AckArenaHomePage m_data = null;
        private ProtoVO.AckArenaHomePage m_crossData = null;
        public int crossService; //是否为跨服

        public int pvpType;
        protected override void Init()
        {
           
        }

        /// <summary>
        /// Both slots are cleared first, so after each call only the slot matching the latest reply
        /// holds data; storing a local reply drops a previously stored cross-server one.
        /// </summary>
        public void SetData(ProtoVO.AckArenaHomePage ack)
        {
           
            m_data = null;
            m_crossData = null; 
            if (ack.CrossType == 0)
            {
                m_data = ack;
            }
            else
            {
                m_crossData = ack;
            }
            crossService = ack.CrossType;
            pvpType = ack.Type;
        }
        /// <summary>
        /// Any nonzero type selects the cross-server slot, which may be null.
        /// </summary>
        public ProtoVO.AckArenaHomePage GetArenaData(int type = 0)
        {
            if (type == 0)
            {
                return m_data;
            }
            else
            {
                return m_crossData;
            }
        }

        /// <summary>
        /// Returns the State of the first reward entry whose ConfigId matches, or 0 when no entry
        /// matches or no data is stored.
        /// </summary>
        public int GetRewardState(int type, int configId)
        {
            Google.Protobuf.Collections.RepeatedField<ProtoVO.PBRewardInfo> rewardInfo = null;
            if (type == 0 && m_data != null)
            {
                rewardInfo = m_data.RewardInfo;
            }
            else if (m_crossData != null)
            {
			    rewardInfo = m_crossData.RewardInfo; 
            }

            if (rewardInfo != null)
            {
                for (int i = 0; i < rewardInfo.Count; i++)
                {
                    if (rewardInfo[i].ConfigId == configId)
                    {
                        return rewardInfo[i].State;
                    }
                }
            }

            return 0;
        }

        public bool IsOpenTime(int type)
        {
            ProtoVO.AckArenaHomePage data = GetArenaData(type);
            // Counts as open only while the server reported remaining time above zero; a missing
            // reply counts as closed.
            if(data != null && data.RemainTime > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// For example, type 2 with pvpType 2 gives 6, and type 2 with an unrecognized pvpType
        /// falls back to 3. Type 1 with an unrecognized pvpType breaks out of the switch and
        /// returns 1.
        /// </summary>
        public int GetRewardType(int type)
        {
            switch (type)
            {
                case 1:
                    if (pvpType == 1)
                    {
                        return 1;
                    }
                    else if (pvpType == 2)
                    {
                        return 4;
                    }
                    else if(pvpType == 3)
                    {
                        return 5;
                    }
                    break;
                case 2:
                    if (pvpType == 1)
                    {
                        return 3;
                    }
                    else if (pvpType == 2)
                    {
                        return 6;
                    }
                    else if(pvpType == 3)
                    {
                        return 7;
                    }
                    return 3;
                default:
                    return 1;
            }

            return 1;
        }

        public override void Destroy()
        {
            m_data = null;
            m_crossData = null;
            state = 1;
        }

        public int state = 1;
    }
}

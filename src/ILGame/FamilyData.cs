/*
 * A client copy of the player's family, filled from a my-family reply. setFamilyData applies only
 * the fields whose flag is set, so a partial reply updates those fields and leaves the rest at
 * their last values. Capital, vigour and snack come from a key/value attribute list instead. They
 * are reset to zero whenever simple info is present and then set from the matching keys. When the
 * members flag is set, the member list is replaced as a whole.
 */
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;
using Zero;

namespace ILGame
{
    public class FamilyData
    {
        private int id;
        private string name;
        private int count;
        private int capital;
        private int vigour;
        private int level;
        private int magic;
        private int guardPet;
        private string message;
        /// <summary>
        /// The list object is created once and refilled in place, so a reference taken from
        /// MemberMessage sees later updates.
        /// </summary>
        private List<ProtoVO.PBFamilyMember> memberMessage = new List<PBFamilyMember>();
        private PBSimplePlayerInfo leaderInfo;
        private int autoJoin;
        private int snack;

        public int Id
        {
            get
            {
                return id;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        public int Count
        {
            get
            {
                return count;
            }
        }

        public int Capital
        {
            get
            {
                return capital;
            }
        }

        public int Vigour
        {
            get
            {
                return vigour;
            }
        }

        public int Level
        {
            get
            {
                return level;
            }
        }

        public int Magic
        {
            get
            {
                return magic;
            }
        }

        public int GuardPet
        {
            get
            {
                return guardPet;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
        }

        public List<ProtoVO.PBFamilyMember> MemberMessage
        {
            get
            {
                return memberMessage;
            }
        }

        public ProtoVO.PBSimplePlayerInfo LeaderInfo
        {
            get
            {
                return leaderInfo;
            }
        }

        public int AutoJoin
        {
            get { return autoJoin; }
        }

        public int Snack
        {
            get
            {
                return snack;
            }
        }

        public void setFamilyData(AckMyFamilyInfo data)
        {
            // Without the info flag, the call changes nothing.
            if (data.InfoFlag_)
            {
                if (data.Info.SimpleInfoFlag_)
                {
                    if (data.Info.SimpleInfo.FamilyIdFlag_)
                    {
                        id = data.Info.SimpleInfo.FamilyId;
                    }

                    if (data.Info.SimpleInfo.FamilyNameFlag_)
                    {
                        name = data.Info.SimpleInfo.FamilyName;
                    }

                    if (data.Info.SimpleInfo.MemberSzieFlag_)
                    {
                        count = data.Info.SimpleInfo.MemberSzie;
                    }

                    if (data.Info.SimpleInfo.LevelFlag_)
                    {
                        level = data.Info.SimpleInfo.Level;
                    }

                    if (data.Info.SimpleInfo.PurposeFlag_)
                    {
                        message = data.Info.SimpleInfo.Purpose;
                    }

                    if (data.Info.SimpleInfo.GuardFlag_)
                    {
                        guardPet = data.Info.SimpleInfo.Guard;
                    }

                    if (data.Info.SimpleInfo.LeaderInfoFlag_)
                    {
                        leaderInfo = data.Info.SimpleInfo.LeaderInfo;
                    }

                    if (data.Info.SimpleInfo.AutoJoinFlag_)
                    {
                        autoJoin = data.Info.SimpleInfo.AutoJoin;
                    }
                    if (data.Info.SimpleInfo.SpiritFlag_)
                    {
                        magic = data.Info.SimpleInfo.Spirit;
                    }

                    // Keys are compared with the clan money, power and snack definitions, and
                    // other keys are ignored. For a key repeated in the list, the last value wins.
                    // For example, attributes (clanMoney, 500) and (clanPower, 20) give capital
                    // 500, vigour 20 and snack 0.
                    if (data.Info.SimpleInfo.AttributesFlag_)
                    {
                        capital = 0;
                        vigour = 0;
                        snack = 0;
                        for (int i = 0; i < data.Info.SimpleInfo.Attributes.Count; i++)
                        {
                            int AttrKey = data.Info.SimpleInfo.Attributes[i].AttrKey;
                            int AttrValue = data.Info.SimpleInfo.Attributes[i].AttrValue;
                            if (AttrKey == ConfigDefinitionVO.clanMoney)
                            {
                                capital = AttrValue;
                            }

                            if (AttrKey == ConfigDefinitionVO.clanPower)
                            {
                                vigour = AttrValue;
                            }

                            if (AttrKey == ConfigDefinitionVO.clanSnack)
                            {
                                snack = AttrValue;
                            }
                        }
                    }
                    else
                    {
                        // Simple info without an attribute list still zeroes the three values.
                        capital = 0;
                        vigour = 0;
                        snack = 0;
                    }
                }
                // The members block is checked apart from simple info, so the member list can
                // update on its own.
                if (data.Info.MembersFlag_)
                {
                    // Clearing first means an empty member list in a flagged reply empties the
                    // cached one.
                    memberMessage.Clear();
                    for (int i = 0; i < data.Info.Members.Count; i++)
                    {
                        memberMessage.Add(data.Info.Members[i]);
                    }
                }
            }
        }
    }
}

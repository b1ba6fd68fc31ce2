/*
 * Keeps a client-side snapshot of a player's role and merges server updates into it. Update reads
 * a ProtoVO.PBSimplePlayerInfo and copies only the fields whose matching Flag_ property is true,
 * so a partial message changes just those fields and leaves the rest as they were. Some fields
 * pass through the FilterValue overloads, which keep the old value when the incoming one is a
 * placeholder; the others are copied exactly as received. The used-name list and the attribute
 * object persist across updates and are handed out by reference. GetAniIdByRideModelId works out
 * which model to show from the skin, the base model and the mount.
 */
using System.Collections.Generic;

namespace ILGame
{
    public class SimplePlayerInfo
    {
        /// <summary>
        /// An incoming string equal to this constant is treated as absent by the string
        /// FilterValue, which then keeps the current value.
        /// </summary>
        private const string DEAFAULT_STRING = "";
        private const int DEAFAULT_INT_MIN = 0;
        /// <summary>
        /// Threshold for the numeric FilterValue overloads: any value at or below it keeps the
        /// current field value, while 0 and above are accepted.
        /// </summary>
        private const int DEAFAULT_INT_NOT_VALUE = -1;
        public int RoleId { get; set; }                         // 角色ID
        public string RoleName { get; set; }                    // 角色名字
        public int ServerId { get; set; }                       // 角色服务器ID
        public string RoleIcon { get; set; }                    // 头像Name
        public int Ani { get; set; }                            // 模型
        public string Mouth { get; set; }                       // 嘴巴
        public string Nose { get; set; }                        // 鼻子
        public string Eye { get; set; }                         // 眼睛
        public long Exp { get; set; }                           // 经验
        public long MaxExp { get; set; }                        // 升级经验
        public int Level { get; set; }                          // 等级
        public long StoneCoin { get; set; }                     // 钻石
        public long ShellCoin { get; set; }                     // 金币
        public int Dp { get; set; }                             // 道行
        public int Transmigration { get; set; }                 // 转世
        public int RideModelId { get; set; }                    // 坐骑ModelId
        public int Birthplace { get; set; }                     // 出生地
        public int BirthVillage { get; set; }                   // 村ID
        public int Point { get; set; }                          // 属性点
        public int Direction { get; set; }                      // 枪口方向
        public int PetRank { get; set; }                        // 最高宠物阶级
        public int SkinId { get; set; }                         // 时装ID
        public int AuraId { get; set; }                         // 光环ID
        public int IsAuthor { get; set; }                       // 是否是作者
        public long ChubeiExp { get; set; }                     // 储备经验
        public int RidePetId { get; set; }                      // 骑宠ID
        public int VipLevel { get; set; }                       // vip等级
        public int ClanId { get; set; }                         // 家族ID
        public string ClanName { get; set; }                    // 家族名字
        public long ClanJoinTime { get; set; }                  // 入家族时间
        public int Career { get; set; }                         // 职业
        public int ReputationHistory { get; set; }              // 历史声望
        public bool Online { get; set; }                        // 是否在线
        public string MarkName { get; set; }                    // 备注名字
        public int WearTitleId { get; set; }                    // 佩戴的称号
        public bool IsBlack { get; set; }                       // 是否黑名单
        public int FriendInviteCheck { get; set; }              // 好友邀请确认
        public bool ClanAuto { get; set; }                      // 家族自动加入
        public int ChiefId { get; set; }                        // 官职
        public int ChiefJob { get; set; }                       // 差遣官职
        public virtual string ServerName { get; set; }          // 角色服务器名称
        /// <summary>
        /// Stays null until the first update that carries attributes; it is created from that
        /// message and then updated in place afterwards.
        /// </summary>
        private AttributesData mAttributesData;                 // 属性
        /// <summary>
        /// Created once and never replaced; Update clears and refills this same instance.
        /// </summary>
        private List<string> usedNameList = new List<string>(); // 曾用名列表

        /// <summary>
        /// 游戏数据
        /// </summary>
        public SimplePlayerInfo()
        {
        }

        /// <summary>
        /// Builds the object from a server message through Update; with a null message every
        /// property keeps its default of 0, false or null.
        /// </summary>
        public SimplePlayerInfo(ProtoVO.PBSimplePlayerInfo pbPlayerData)
        {
            Update(pbPlayerData);
        }

        /// <summary>
        /// 角色数据更新
        /// </summary>
        /// <param name="pbPlayerData"></param>
        public void Update(ProtoVO.PBSimplePlayerInfo pbPlayerData)
        {
            // A null message is ignored rather than resetting anything.
            if (pbPlayerData == null)
            {
                return;
            }
            if (pbPlayerData.RoleIdFlag_)
            {
                // A negative role id keeps the previous id; for example 0 replaces it, but -1 does
                // not.
                RoleId = FilterValue(pbPlayerData.RoleId, RoleId);
            }
            if (pbPlayerData.RoleNameFlag_)
            {
                RoleName = FilterValue(pbPlayerData.RoleName, RoleName);

                // 特殊字符过滤
                RoleName = Utils.FilterEnterChar(RoleName);
            }
            if (pbPlayerData.RoleIconFlag_)
            {
                RoleIcon = FilterValue(pbPlayerData.RoleIcon, RoleIcon);
            }

            if (pbPlayerData.AniFlag_)
            {
                Ani = FilterValue(pbPlayerData.Ani, Ani);
            }
            if (pbPlayerData.MouthFlag_)
            {
                Mouth = FilterValue(pbPlayerData.Mouth, Mouth);
            }
            if (pbPlayerData.NoseFlag_)
            {
                Nose = FilterValue(pbPlayerData.Nose, Nose);
            }
            if (pbPlayerData.EyeFlag_)
            {
                Eye = FilterValue(pbPlayerData.Eye, Eye);
            }

            if (pbPlayerData.LevelFlag_)
            {
                Level = FilterValue(pbPlayerData.Level, Level);
            }
            if (pbPlayerData.TransmigrationFlag_)
            {
                Transmigration = FilterValue(pbPlayerData.Transmigration, Transmigration);
            }

            if (pbPlayerData.SkinIdFlag_)
            {
                SkinId = FilterValue(pbPlayerData.SkinId, SkinId);
            }
            if (pbPlayerData.AuraIdFlag_)
            {
                AuraId = FilterValue(pbPlayerData.AuraId, AuraId);
            }
            if (pbPlayerData.RidePetIdFlag_)
            {
                // From here on, values are copied as received with no FilterValue check, so a
                // RidePetId of -1 from the server overwrites the stored one.
                RidePetId = pbPlayerData.RidePetId;
            }
            if (pbPlayerData.VipLevelFlag_)
            {
                VipLevel = pbPlayerData.VipLevel;
            }
            if (pbPlayerData.ClanIdFlag_)
            {
                ClanId = pbPlayerData.ClanId;
            }
            if (pbPlayerData.ClanNameFlag_)
            {
                ClanName = pbPlayerData.ClanName;
            }
            if (pbPlayerData.ClanJoinTimeFlag_)
            {
                ClanJoinTime = pbPlayerData.ClanJoinTime;
            }
            if (pbPlayerData.CareerFlag_)
            {
                Career = pbPlayerData.Career;
            }
            if (pbPlayerData.ReputationHistoryFlag_)
            {
                ReputationHistory = pbPlayerData.ReputationHistory;
            }
            if (pbPlayerData.OnlineFlag_)
            {
                Online = pbPlayerData.Online;
            }
            if (pbPlayerData.ServerIdFlag_)
            {
                ServerId = pbPlayerData.ServerId;
            }
            if (pbPlayerData.MarkNameFlag_)
            {
                MarkName = pbPlayerData.MarkName;
            }
            if (pbPlayerData.WearTitleIdFlag_)
            {
                WearTitleId = pbPlayerData.WearTitleId;
            }
            if (pbPlayerData.IsBlackFlag_)
            {
                IsBlack = pbPlayerData.IsBlack;
            }
            if (pbPlayerData.FriendInviteCheckFlag_)
            {
                FriendInviteCheck = pbPlayerData.FriendInviteCheck;
            }
            if (pbPlayerData.ClanAutoFlag_)
            {
                ClanAuto = pbPlayerData.ClanAuto;
            }
            if (pbPlayerData.ServerNameFlag_)
            {
                ServerName = pbPlayerData.ServerName;
            }
            if (pbPlayerData.ChiefIdFlag_)
            {
                ChiefId = pbPlayerData.ChiefId;
            }
            if (pbPlayerData.ChiefJobFlag_)
            {
                ChiefJob = pbPlayerData.ChiefJob;
            }
            if (pbPlayerData.UsedNameShowListFlag_)
            {
                // Clearing first makes the message's list replace the stored names rather than
                // extend them, and an empty list in a flagged message empties them. Callers
                // already holding the list from UsedNameList see the change because the instance
                // is reused.
                usedNameList.Clear();
                foreach (string tempUserName in pbPlayerData.UsedNameShowList)
                {
                    usedNameList.Add(tempUserName);
                }
            }

            // 属性
            if (pbPlayerData.AttributesFlag_)
            {
                // The first attributes message constructs the object and later ones update the
                // existing instance, so references obtained from GetAttributes stay current.
                if (mAttributesData == null)
                {
                    mAttributesData = new AttributesData(pbPlayerData.Attributes);
                }
                else
                {
                    mAttributesData.Update(pbPlayerData.Attributes, false);
                }
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public virtual AttributesData GetAttributes()
        {
            // Returns null if no message with the attributes flag has been applied yet; otherwise
            // it returns the live instance, not a copy.
            return mAttributesData;
        }

        /// <summary>
        /// 历史名字
        /// </summary>
        public virtual List<string> UsedNameList()
        {
            // Hands out the internal list itself, so additions or removals by the caller change
            // this player's stored names.
            return usedNameList;
        }

        /// <summary>
        /// With value 5 and default 3 this returns 5; with value -1 and default 3 it returns 3.
        /// </summary>
        private int FilterValue(int value, int defaultValue)
        {
            if (value <= DEAFAULT_INT_NOT_VALUE)
            {
                return defaultValue;
            }
            return value;
        }

        private long FilterValue(long value, long defaultValue)
        {
            if (value <= DEAFAULT_INT_NOT_VALUE)
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Compares with ==, so only an exact match with DEAFAULT_STRING falls back to the default;
        /// null and whitespace strings pass through.
        /// </summary>
        private string FilterValue(string value, string defaultValue)
        {
            if (value == DEAFAULT_STRING)
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// 获取坐骑模型ID
        /// </summary>
        public int GetAniIdByRideModelId()
        {
            // curPetId holds SkinId here; a non-zero skin takes precedence over the base model and
            // any mount.
            int curPetId = SkinId;
            int curRidePetId = RideModelId;
            int tempAni = Ani;
            // The check is != 0 rather than > 0, so a negative SkinId assigned through the
            // property would also be returned.
            if (curPetId != 0)
            {
                tempAni = curPetId;
            }
            else
            {
                tempAni = Ani;
                // Update never sets RideModelId, so this branch runs only when a caller has
                // assigned it.
                if (curRidePetId > 0)
                {
                    // 该宠物骑乘坐骑状态的模型
                    tempAni = BrinoVex.HotSingleton<ConfigMountMgr>.Ins.GetRidePetModel(Ani, curRidePetId);

                    // 如果找不到，那么用当前这个
                    if (tempAni == 0)
                    {
                        // This falls back only when the lookup returns exactly 0. For example,
                        // with Ani 1001 and RideModelId 5, a lookup result of 0 yields 1001, while
                        // a result of 2002 yields 2002.
                        tempAni = Ani;
                    }
                }
            }

            return tempAni;
        }
    }
}

/*
 * Holds the local player's role state and applies partial PBPlayerInfo messages to it. Update
 * copies only the fields whose flag is set. Numbers and strings pass through FilterValue, so -1 or
 * below, or "DEFAULT", keeps the current value. Game events are raised when level, family,
 * attributes or the talents scheme change. All allocation plans are built once from config in the
 * constructor and then updated in place by id. The enabled plan ids are stored separately and
 * resolved through GetPlanById.
 */
using Google.Protobuf;
using UnityEngine;
using System;
using System.Collections.Generic;
using Google.Protobuf.Collections;
using ProtoVO;
using Object = UnityEngine.Object;

namespace ILGame
{
    public class RoleData : SimplePlayerInfo
    {
        #region 数据

        /// <summary>
        /// String sentinel meaning no change; see FilterValue.
        /// </summary>
        private const string DEAFAULT_STRING = "DEFAULT";
        private const int DEAFAULT_INT_MIN = 0;
        /// <summary>
        /// Numbers at or below this value are treated as no change.
        /// </summary>
        private const int DEAFAULT_INT_NOT_VALUE = -1;
        /// <summary>
        /// Id of the enabled element plan. It stays 0 until the server sends EnableElementSchemeId.
        /// </summary>
        private int currentNaturePlan = 0;
        private int currentTalentPlan = 0;
        /// <summary>
        /// Example: Transmigration 2 and Level 30 give 2 * 140 + 30 = 310.
        /// </summary>
        public int TotalLevel => this.Transmigration * 140 + this.Level;
        public int SceneId { get; set; }
        public int Pox { get; set; }
        public int Poy { get; set; }
        public int MapModelId { get; set; }
        public bool Leader { get; set; }

        public int MainServerId
        {
            // Id of the account's current server entry, or 0 when none is set.
            get
            {
                if (BrinoVex.HotSingleton<AccountModel>.Ins.CurServerInfoNew != null)
                {
                    return BrinoVex.HotSingleton<AccountModel>.Ins.CurServerInfoNew.id;
                }

                return 0;
            }
        }

        /// <summary>
        /// 当前玩家选择的称号Id
        /// </summary>
        public long BattleId { get; set; }

        /// <summary>
        /// 称号Id
        /// </summary>
        public int TitleId { get; set; }

        /// <summary>
        /// 帮派Id
        /// </summary>
        public int FamilyId { get; set; }

        /// <summary>
        /// 帮派名
        /// </summary>
        public string FamilyName { get; set; }

        /// <summary>
        /// 所有能设置的加点方案
        /// </summary>
        Dictionary<int, BaseAttrPlan> allPlansDic = new Dictionary<int, BaseAttrPlan>();

        /// <summary>
        /// 服务器返回的已用名字
        /// </summary>
        List<string> usedNameList = new List<string>();

        /// <summary>
        /// 服务器返回的开放属性列表
        /// </summary>
        public List<int> mAttrisTypeList = new List<int>();
        /// <summary>
        /// Created from the first attribute list received, either in Update or in UpdateAttrisData.
        /// UpdateAttrByType does nothing while it is null.
        /// </summary>
        private AttributesData mAttributesData = null;
        public PBTalentsScheme TalentsScheme;

        public int CurrentNaturePlan
        {
            get { return currentNaturePlan; }
        }

        public int CurrentTalentPlan
        {
            get { return currentTalentPlan; }
        }

        #endregion
        public RoleData() : base()
        {
            // Plans must exist before any Update, because updatePlans only fills plans already in
            // the dictionary.
            initAttrPlans();
        }

        private void initAttrPlans()
        {
            // Add throws on a key that is already present, so the dictionary is emptied before it
            // is refilled.
            allPlansDic.Clear();
            foreach (KeyValuePair<int, ConfigAttributePointVO> planConfig in BrinoVex.HotSingleton<ConfigAttributePointMgr>.Ins.GetAllPlanConfig())
            {
                // Config ids below 200 become element plans and all others become talent plans.
                // For example, id 101 becomes a RoleNaturePlan and id 201 a RoleTalentPlan.
                if (planConfig.Key < 200)
                {
                    allPlansDic.Add(planConfig.Key, new RoleNaturePlan(planConfig.Value));
                }
                else
                {
                    allPlansDic.Add(planConfig.Key, new RoleTalentPlan(planConfig.Value));
                }
            }
        }

        /// <summary>
        /// Each scheme from the server is matched by id to a plan built from config. Ids missing
        /// from config are logged and skipped, never added.
        /// </summary>
        private void updatePlans(PBPlayerInfo pbPlayerData)
        {
            foreach (var elementScheme in pbPlayerData.ElementSchemes)
            {
                BaseAttrPlan plan;
                if (!allPlansDic.TryGetValue(elementScheme.Id, out plan))
                {
                    Zero.Log.ZeroError(string.Format("未在表格中找到ID为{0}的元素加点方案", elementScheme.Id));
                    continue;
                }
                plan.update(elementScheme);
            }

            foreach (var talentScheme in pbPlayerData.TalentAllocationSchemes)
            {
                BaseAttrPlan plan;
                if (!allPlansDic.TryGetValue(talentScheme.Id, out plan))
                {
                    Zero.Log.ZeroError(string.Format("未在表格中找到ID为{0}的元素加点方案", talentScheme.Id));
                    continue;
                }
                plan.update(talentScheme);
            }
        }


        /// <summary>
        /// Logs and returns null for an unknown id, so callers must handle null.
        /// </summary>
        public BaseAttrPlan GetPlanById(int id)
        {
            BaseAttrPlan plan;
            if (!allPlansDic.TryGetValue(id, out plan))
            {
                Zero.Log.ZeroError(string.Format("未在表格中找到ID为{0}的元素加点方案", id));
                return null;
            }
            return plan;
        }

        /// <summary>
        /// The as cast also yields null when the id belongs to a talent plan.
        /// </summary>
        public RoleNaturePlan GetCurrentNaturePlan()
        {
            return GetPlanById(currentNaturePlan) as RoleNaturePlan;
        }

        public RoleTalentPlan GetCurrentTalentPlan()
        {
            return GetPlanById(currentTalentPlan) as RoleTalentPlan;
        }

        /// <summary>
        /// Looks for another unlocked plan whose points equal the values in args. The target plan's
        /// own EqualPoint sets the rule, so an element target only matches element plans. It
        /// returns the first match in dictionary order, or null when the target id is unknown or
        /// nothing matches.
        /// </summary>
        public BaseAttrPlan GetSamePlan(int planId, params object[] args)
        {
            BaseAttrPlan targetPlan = GetPlanById(planId);
            if (targetPlan == null) return null;
            foreach (var iter in allPlansDic)
            {
                if (iter.Value.UnLock && iter.Key != planId && targetPlan.EqualPoint(iter.Value, args))
                {
                    return iter.Value;
                }
            }
            return null;
        }

        public void Update(PBPlayerInfo pbPlayerData)
        {
            if (pbPlayerData == null) return;

            // Each field is applied only when its flag marks it as sent, so a partial message
            // leaves every other field untouched.
            if (pbPlayerData.RoleIdFlag_) RoleId = FilterValue(pbPlayerData.RoleId, RoleId);
            if (pbPlayerData.RoleNameFlag_)
            {
                RoleName = FilterValue(pbPlayerData.RoleName, RoleName);
                // Enter characters are stripped after filtering.
                RoleName = Utils.FilterEnterChar(RoleName);
            }

            if (pbPlayerData.SceneIdFlag_) SceneId = FilterValue(pbPlayerData.SceneId, SceneId);
            if (pbPlayerData.PoxFlag_) Pox = FilterValue(pbPlayerData.Pox, Pox);
            if (pbPlayerData.PoyFlag_) Poy = FilterValue(pbPlayerData.Poy, Poy);
            if (pbPlayerData.MapModelIdFlag_) MapModelId = FilterValue(pbPlayerData.MapModelId, MapModelId);
            if (pbPlayerData.BattleIdFlag_) BattleId = FilterValue(pbPlayerData.BattleId, BattleId);
            if (pbPlayerData.RoleIconFlag_) RoleIcon = FilterValue(pbPlayerData.RoleIcon, RoleIcon);
            if (pbPlayerData.AniFlag_)
            {
                Ani = FilterValue(pbPlayerData.Ani, Ani);
                // A change to Ani also refreshes the reputation shop.
                BrinoVex.HotSingleton<StoreModel>.Ins.UpdateReputationShop();
            }

            if (pbPlayerData.MouthFlag_) Mouth = FilterValue(pbPlayerData.Mouth, Mouth);
            if (pbPlayerData.NoseFlag_) Nose = FilterValue(pbPlayerData.Nose, Nose);
            if (pbPlayerData.EyeFlag_) Eye = FilterValue(pbPlayerData.Eye, Eye);
            if (pbPlayerData.ExpFlag_)
                Exp = FilterValue(pbPlayerData.Exp, Exp);
            if (pbPlayerData.MaxExpFlag_) MaxExp = FilterValue(pbPlayerData.MaxExp, MaxExp);
            if (pbPlayerData.StoneCoinFlag_) StoneCoin = FilterValue(pbPlayerData.StoneCoin, StoneCoin);
            if (pbPlayerData.TitleIdFlag_) TitleId = FilterValue(pbPlayerData.TitleId, TitleId);
            if (pbPlayerData.DpFlag_) Dp = FilterValue(pbPlayerData.Dp, Dp);
            if (pbPlayerData.TransmigrationFlag_)
                Transmigration = FilterValue(pbPlayerData.Transmigration, Transmigration);
            if (pbPlayerData.LevelFlag_)
            {
                // The old level is captured before writing so that a change can be detected. An
                // old level of 0 means the first fill, which raises no level-up effects.
                int oldLevel = Level;
                Level = FilterValue(pbPlayerData.Level, Level);
                if (oldLevel != 0 && oldLevel != this.Level)
                {
                    //升级弹好评界面
                    if (!BrinoVex.HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge() 
                        && BrinoVex.HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingEvaluate) == 0
                        && this.Transmigration >= ConfigAllControlVO.commentAppear[0]
                        && this.Level >= ConfigAllControlVO.commentAppear[1])
                    {
                        // The prompt is marked as shown both locally and on the server before it
                        // opens. On later level-ups the setting check above therefore fails.
                        BrinoVex.HotSingleton<SettingModel>.Ins.SetSettingMap(SettingType.SettingEvaluate, 1);
                        BrinoVex.HotSingleton<ProxyMgr>.Ins.settingProxy.ReqSystemSettingItem((int)PBSystemSettingType.EvaluateSet, 1);
                        Singleton<WindowManager>.Instance.Open<EvaluateWindow>();
                    }
                    // These run on every real level change, whether or not the rating window
                    // opened.
                    BrinoVex.HotSingleton<SDKManager>.Ins.SubmitData(CatPlayUserType.LevelUp);
                    BrinoVex.EventID.ROLE_MAINCITY_UI.gameEventNotifyAll<MainCityUpdateUIEventType>(
                        MainCityUpdateUIEventType.SHOW_ROLE_LV_UP_ANI);
                    BrinoVex.EventID.Guide_Level.gameEventNotifyAll<int>(Level);
                    BrinoVex.EventID.PLAYER_LEVEL_CHANGE.gameEventNotifyAll();
                }
            }

            if (pbPlayerData.RideModelIdFlag_) RideModelId = FilterValue(pbPlayerData.RideModelId, RideModelId);
            if (pbPlayerData.BirthplaceFlag_) Birthplace = FilterValue(pbPlayerData.Birthplace, Birthplace);
            if (pbPlayerData.BirthVillageFlag_) BirthVillage = FilterValue(pbPlayerData.BirthVillage, BirthVillage);
            if (pbPlayerData.PointFlag_) Point = FilterValue(pbPlayerData.Point, Point);
            if (pbPlayerData.DirectionFlag_) Direction = FilterValue(pbPlayerData.Direction, Direction);
            if (pbPlayerData.PetRankFlag_) PetRank = FilterValue(pbPlayerData.PetRank, PetRank);
            if (pbPlayerData.SkinIdFlag_) SkinId = FilterValue(pbPlayerData.SkinId, SkinId);
            if (pbPlayerData.AuraIdFlag_) AuraId = FilterValue(pbPlayerData.AuraId, AuraId);
            if (pbPlayerData.IsAuthorFlag_) IsAuthor = FilterValue(pbPlayerData.IsAuthor, IsAuthor);
            if (pbPlayerData.ChubeiExpFlag_) ChubeiExp = FilterValue(pbPlayerData.ChubeiExp, ChubeiExp);
            if (pbPlayerData.FamilyIdFlag_)
            {
                int oldId = FamilyId;
                FamilyId = FilterValue(pbPlayerData.FamilyId, FamilyId);
                // Chat content is refreshed only when the family id actually differs.
                if (oldId != FamilyId)
                {
                    BrinoVex.EventID.CHAT_UPDATE_COMMON_CONTENT.gameEventNotifyAll();
                }
            }

            if (pbPlayerData.FamilyNameFlag_) FamilyName = FilterValue(pbPlayerData.FamilyName, FamilyName);
            if (pbPlayerData.SceneIdFlag_) ServerId = FilterValue(pbPlayerData.MainServerId, ServerId);
            if (pbPlayerData.MainServerFlag_)
                ServerName = pbPlayerData.MainServer;
            if (pbPlayerData.UsedNameShowListFlag_)
            {
                // The used-name list is replaced as a whole, not merged.
                usedNameList.Clear();
                foreach (var username in pbPlayerData.UsedNameShowList)
                {
                    usedNameList.Add(username);
                }
            }

            if (pbPlayerData.AttributesFlag_)
            {
                // The first attribute list creates the data object; later lists are compared
                // before they are applied.
                if (mAttributesData == null) mAttributesData = new AttributesData(pbPlayerData.Attributes);
                else
                {
                    // IsValueUp must run before Update so that it compares against the previous
                    // values. When it reports a rise, the main city shows the role info tip.
                    if (mAttributesData.IsValueUp(pbPlayerData.Attributes, ConfigDefinitionVO.freepoint))
                    {
                        BrinoVex.EventID.ROLE_MAINCITY_UI.gameEventNotifyAll<MainCityUpdateUIEventType>(
                            MainCityUpdateUIEventType.SHOW_ROLE_INFO_TIPS);
                    }

                    mAttributesData.Update(pbPlayerData.Attributes, false);
                }
            }

            if (pbPlayerData.ChiefIdFlag_) ChiefId = FilterValue(pbPlayerData.ChiefId, ChiefId);
            if (pbPlayerData.ChiefJobFlag_) ChiefJob = FilterValue(pbPlayerData.ChiefJob, ChiefJob);
            if (pbPlayerData.TalentsSchemeFlag_)
            {
                // The scheme message is kept as received, and listeners of Role_PointScheme are
                // notified.
                TalentsScheme = pbPlayerData.TalentsScheme;
                BrinoVex.EventID.Role_PointScheme.gameEventNotifyAll();
            }

            if (pbPlayerData.ReqPlayerAttrOptionsFlag_)
            {
                mAttrisTypeList.Clear();
                foreach (var attType in pbPlayerData.ReqPlayerAttrOptions)
                {
                    mAttrisTypeList.Add(attType);
                }
            }

            if (pbPlayerData.ShellCoinFlag_) ShellCoin = FilterValue(pbPlayerData.ShellCoin, ShellCoin);

            // Plans are refreshed before the enabled ids below are stored. After one message, both
            // the plan contents and the current ids are therefore in place.
            if (pbPlayerData.ElementSchemesFlag_ || pbPlayerData.TalentAllocationSchemesFlag_)
            {
                updatePlans(pbPlayerData);
            }

            // 当前正在使用的方案ID列表
            if (pbPlayerData.EnableElementSchemeIdFlag_)
            {
                // Stored without checking that the id exists. GetCurrentNaturePlan logs and
                // returns null when it does not.
                currentNaturePlan = pbPlayerData.EnableElementSchemeId;
            }

            if (pbPlayerData.EnableTalentAllocationSchemeIdFlag_)
            {
                currentTalentPlan = pbPlayerData.EnableTalentAllocationSchemeId;
            }
        }

        /// <summary>
        /// Unlike Update, this ignores a null list, skips the rise check and passes true to
        /// AttributesData.Update.
        /// </summary>
        public void UpdateAttrisData(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes)
        {
            if (attributes == null) return;
            if (mAttributesData == null)
            {
                mAttributesData = new AttributesData(attributes);
            }
            else
            {
                mAttributesData.Update(attributes, true);
            }
        }

        /// <summary>根据类型更新单个属性</summary>
        public void UpdateAttrByType(int key, int value)
        {
            mAttributesData?.UpdateAttrByType(key, value);
        }

        public void UpdateAttrisDataWithRide(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes)
        {
        }

        public override AttributesData GetAttributes()
        {
            return mAttributesData;
        }

        public override List<string> UsedNameList()
        {
            return usedNameList;
        }

        /// <summary>
        /// Example: a value of -1 returns defaultValue, while 0 and above replace it, so the server
        /// can send 0 as a real value.
        /// </summary>
        private int FilterValue(int value, int defaultValue)
        {
            if (value <= DEAFAULT_INT_NOT_VALUE) return defaultValue;
            return value;
        }

        /// <summary>
        /// Same rule for long fields such as BattleId.
        /// </summary>
        private long FilterValue(long value, long defaultValue)
        {
            if (value <= DEAFAULT_INT_NOT_VALUE) return defaultValue;
            return value;
        }

        /// <summary>
        /// Only the exact string "DEFAULT" keeps the old value; any other value, including null,
        /// replaces it.
        /// </summary>
        private string FilterValue(string value, string defaultValue)
        {
            if (value == DEAFAULT_STRING) return defaultValue;
            return value;
        }
    }
}

/*
 * Keeps the client's settings as a singleton: battle mode flags, system settings keyed by
 * SettingType, and per-key fighting settings that drive auto-battle. Server replies come in
 * through UpdateSysytemSetting and UpdateFightingSetting. The fighting reply also keeps the proto
 * items that SaveBattleSetting later writes back into, so it has to arrive before fighting
 * settings are saved. Setters fire game events so listeners can refresh. SaveSetting splits system
 * settings between local PlayerPrefs and server requests. The conversion methods translate between
 * stored fighting items and BattleAutoOptData for the role and the battle pet.
 */
using System.Collections.Generic;
using ProtoVO;
using UnityEngine;
using Zero;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// A HotSingleton reached through Ins. Init creates settingMap, tipsShowSettingDic and
    /// fightSettings, so lookups on those dictionaries depend on Init having run.
    /// </summary>
    class SettingModel : HotSingleton<SettingModel>
    {
        ///<summary>
        /// 战斗是否自动遇敌
        ///</summary>
        private bool isEnemy = false;
        /// <summary>
        /// True while a normal battle runs. IsAutoFight and the two battle checks read it, and
        /// SetBattleState also pushes it to playerMgr.
        /// </summary>
        private bool isBattle = false;
        private bool isAutoFight = false;
        private bool isSpectators = false; //战斗围观状态
        private bool isPvp = false; //跨服战斗状态
        /// <summary>
        /// Quick fight counts as battle in returnIsBattle, but it hides in-fight objects in
        /// isShowInFightThingObj.
        /// </summary>
        private bool isQuickFight = false; //快速战斗状态

        private bool isinit = true;
        public bool isHidePlayer { get; set; }
        private bool isLimitEscape = false;
        //播放中
        private bool isBattlePlayBack = false;
        //已经保存录像
        private bool isSaveBattleRecording = false;


        private int isHidePlayerName = 0; //是否将玩家名称改为默认名称

        //保存上次战斗设置的状态
        private bool isSettingAuto = false;

        ///<summary>
        /// 系统设置
        ///</summary>
        private Dictionary<SettingType, int> settingMap = null;

        /// <summary>
        /// A public map from an int key to a show flag; it is created in Init and not read or
        /// written anywhere else in this class.
        /// </summary>
        public Dictionary<int, bool> tipsShowSettingDic = null;

        //战斗设置,保留所有战斗设置
        private Dictionary<int, SettingFightingItem> fightSettings = null;

        /// <summary>
        /// Holds the proto items from the last fighting-setting reply, keyed like fightSettings.
        /// SaveBattleSetting copies local values into these same objects and sends the whole map
        /// back.
        /// </summary>
        private Dictionary<int, SettingItemInfo> serviceSettings = new Dictionary<int, SettingItemInfo>();

        public int PasswordStatus { get; set; }
        public string PasswordPointOut { get; set; }

        //存储个人上一次的空投投票情况
        AckPlayerVoteInfo lastVoteInfo = null;

        //存储个人上一次的合服空投投票情况
        AckPlayerVoteInfo hefuLastVoteInfo = null;

        /// <summary>
        /// Last vote reply; Destroy clears it together with its merged-server counterpart below.
        /// </summary>
        public AckPlayerVoteInfo LastVoteInfo
        {
            get
            {
                return lastVoteInfo;
            }
            set
            {
                lastVoteInfo = value;
            }
        }

        public AckPlayerVoteInfo HefuLastVoteInfo
        {
            get
            {
                return hefuLastVoteInfo;
            }
            set
            {
                hefuLastVoteInfo = value;
            }
        }

        public string VoteContent { get; set; }


        /// <summary>
        /// Resets isHidePlayer and creates the three dictionaries. serviceSettings is created by
        /// its field initializer instead, so Init does not touch it.
        /// </summary>
        protected override void Init()
        {
            isHidePlayer = false;
            settingMap = new Dictionary<SettingType, int>();
            tipsShowSettingDic = new Dictionary<int, bool>();
            fightSettings = new Dictionary<int, SettingFightingItem>();
        }

        /// <summary>
        /// Clears only the vote data and vote text; the settings maps and battle flags keep their
        /// values.
        /// </summary>
        public override void Destroy()
        {
            lastVoteInfo = null;
            hefuLastVoteInfo = null;
            VoteContent = string.Empty;
        }

        //在战斗中物件显示的问题
        public bool IsLimitEscape { get { return isLimitEscape; } }

        /// <summary>
        /// Returns false during quick fight even when isBattle is set, and otherwise returns
        /// isBattle. For example, isBattle true with isQuickFight true gives false.
        /// </summary>
        public bool isShowInFightThingObj()
        {
            if (isQuickFight)
            {
                return false;
            }
            return isBattle;
        }

        /// <summary>
        /// Unlike isShowInFightThingObj, this treats quick fight as battle: it returns true when
        /// either flag is set.
        /// </summary>
        public bool returnIsBattle()
        {
            if (isBattle || isQuickFight)
            {
                return true;
            }
            return false;
        }

        /**@brief 获取当前是否快速战斗状态 */
        public bool IsQuickBattle
        {
            get { return isQuickFight; }
        }
        /**@brief 获取当前自动战斗状态 */
        public bool IsAutoFight
        {
            // Auto can be vetoed only inside a special battle. The encounter config is checked
            // first, and the main story config only when no encounter config exists. A non-zero
            // autoBattle blocks auto while NowBattleBound is 1. A non-zero couldAuto[0] blocks it
            // while NowBattleBound is at most couldAuto[1], or for the whole battle when
            // couldAuto[1] is 0. Example: couldAuto [1, 3] returns false at NowBattleBound 2, and
            // at 4 it falls through to the stored flag.
            get
            {
                //再判断一下当前战斗是否允许自动战斗，CurrentSpecialBattleId大于0代表特殊战斗，可能不允许自动战斗
                if (isBattle && Hot_BattleMgr.Ins.CurrentSpecialBattleId > 0)
                {
                    ConfigSpecialEncountersVO vo = ConfigSpecialEncountersMgr.Ins.getVO(Hot_BattleMgr.Ins.CurrentSpecialBattleId);
                    if (vo != null)
                    {
                        if (vo.autoBattle != 0 && Hot_BattleMgr.Ins.NowBattleBound == 1)
                        {
                            return false;
                        }
                        if (vo.couldAuto != null && vo.couldAuto.Count > 0 && vo.couldAuto[0] != 0 && (vo.couldAuto[1] == 0 || Hot_BattleMgr.Ins.NowBattleBound <= vo.couldAuto[1]))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        ConfigMainStoryBattleVO storyVo = ConfigMainStoryBattleMgr.Ins.getVO(Hot_BattleMgr.Ins.CurrentSpecialBattleId);
                        if (storyVo != null)
                        {
                            if (storyVo.autoBattle != 0 && Hot_BattleMgr.Ins.NowBattleBound == 1)
                            {
                                return false;
                            }
                            if (storyVo.couldAuto != null && storyVo.couldAuto.Count > 0 && storyVo.couldAuto[0] != 0)
                            {
                                if (storyVo.couldAuto[1] == 0 || Hot_BattleMgr.Ins.NowBattleBound <= storyVo.couldAuto[1])
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                // With no veto, this returns the flag last set by SetAutoBattleState.
                return isAutoFight;
            }
        }
        /**@brief 获取当前战斗自动遇怪状态 */
        public bool IsAutoMeetEnemy
        {
            get { return isEnemy; }
        }
        /**@brief 获取当前跨服战斗状态 */
        public bool IsPVP
        {
            get { return isPvp; }
        }
        /**@brief 获取当前战斗围观状态 */
        public bool IsWatchBattle
        {
            get { return isSpectators; }
        }
        //战斗回放状态
        public bool IsPlaybackBattle
        {
            get { return isBattlePlayBack; }
        }
        /**@brief 获取当前战斗保存录像状态 */
        public bool IsSaveBattleRecording
        {
            get { return isSaveBattleRecording; }
        }

        //上次战斗设置了自动
        public bool IsSettingAuto
        {
            get { return isSettingAuto; }
            set { isSettingAuto = value; }
        }

        /**@brief 设置当前战斗是否限制逃跑 */
        public void SetBattleEscapeState(bool _state)
        {
            isLimitEscape = _state;
        }

        /**@brief 设置战斗状态 */
        public void SetBattleState(bool _isBattle)
        {
            isBattle = _isBattle;
            // Mirrors the flag into the player manager so the two stay in step.
            GlobalMgr.playerMgr.SetIsBattle(_isBattle); //更新玩家战斗状态
        }

        /**@brief 设置自动战斗状态 */
        public void SetAutoBattleState(bool auto)
        {
            isAutoFight = auto;
            // Listeners get the new value as the event argument.
            EventID.AutoBattleSet.gameEventNotifyAll(isAutoFight);
        }

        //设置快速战斗状态(测试用)
        public void SetFastBattleState(bool _state)
        {
            isQuickFight = _state;
            EventID.QuickBattleRefresh.gameEventNotifyAll();
        }

        /**@brief 设置自动战斗遇敌状态 */
        public void SetMeetEnemy(bool ismeet)
        {
            // A tip shows only when the state actually changes: one tip for turning off and
            // another for turning on. Setting the same value shows no tip, but the event below
            // still fires.
            if (isEnemy && !ismeet)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520231);
            }
            else if (!isEnemy && ismeet)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520230);
            }
            isEnemy = ismeet;
            EventID.AutoMeetEnemy.gameEventNotifyAll();
        }

        public void SetPvpState(bool _ispvp)
        {
            isPvp = _ispvp;
        }

        /**@brief 设置战斗围观状态 */
        public void SetBattleMatchState(bool state)
        {
            isSpectators = state;
        }

        //设置是否播放录像
        public void SetBattlePlayBackState(bool state)
        {
            isBattlePlayBack = state;
        }

        //设置是否保存录像
        public void SetBattleSaveState(bool state)
        {
            isSaveBattleRecording = state;
        }

        //更新服务器系统设置
        public void UpdateSysytemSetting(AckSystemSetting systemSetting)
        {
            // Each item goes through SetSettingMap, so one SystemSetting_Update event fires per
            // item, not one per reply.
            for (int i = 0; i < systemSetting.Items.Count; i++)
            {
                int key = systemSetting.Items[i].AttrKey;
                int value = systemSetting.Items[i].AttrValue;
                SetSettingMap((SettingType)key, value);
            }
        }

        //更新战斗设置
        public void UpdateFightingSetting(AckFightingSetting fightingSetting)
        {
            // Rebuilt from each server reply. fightSettings is only added to, never cleared, so
            // keys the server drops stay there and no longer line up with this map.
            serviceSettings.Clear();
            for (int i = 0; i < fightingSetting.Items.Count; i++)
            {
                int key = fightingSetting.Items[i].Key;
                // Missing local entries are created and existing ones are updated in place, so
                // items already handed out by GetFigthSettingItem see the new data.
                if (!fightSettings.ContainsKey(key))
                {
                    fightSettings[key] = new SettingFightingItem();
                }
                fightSettings[key].UpdateData(fightingSetting.Items[i]);
                // The proto item itself is kept so SaveBattleSetting can write back into the same
                // object.
                serviceSettings[key] = fightingSetting.Items[i];
            }
            // Fires once, after all items are applied, with true as the argument.
            EventID.FightingSettingUpdate.gameEventNotifyAll(true);
        }

        //设置默认按键
        public void DefaultSetting()
        {   
            //声音
            int value = PlayerPrefsTool.GetInt(SettingType.SettingSoundVoice.ToString(),70);
            // Stored values win over defaults. Each read falls back to 70 for voice and for
            // effect, 0 for evaluate and 1 for the PC window, and each SetSettingMap call fires
            // its own update event.
            SetSettingMap(SettingType.SettingSoundVoice, value);

            //音效
            value = PlayerPrefsTool.GetInt(SettingType.SettingSoundEffect.ToString(), 70);
            SetSettingMap(SettingType.SettingSoundEffect, value);

            //在线评价
            value = PlayerPrefsTool.GetInt(SettingType.SettingEvaluate.ToString(), 0);
            SetSettingMap(SettingType.SettingEvaluate, value);

            // 电脑扩展窗口
            if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
            {
                // This key is filled only on the Windows editor or player; elsewhere
                // GetSettingValue returns 0 for it. IsExtendWindow reads it only on the Windows
                // player.
                value = PlayerPrefsTool.GetInt(SettingType.SettingPCExtentWindow.ToString(), 1);
                SetSettingMap(SettingType.SettingPCExtentWindow, value);
            }
        }

        //设置设定界面的某个值
        public void SetSettingMap(SettingType settingType, int value)
        {
            // Adds or overwrites the value, and notifies with the changed type even when the value
            // is the same.
            settingMap[settingType] = value;
            EventID.SystemSetting_Update.gameEventNotifyAll(settingType);
        }

        //获取设定界面的某个值
        public int GetSettingValue(SettingType settingType)
        {
            // A missing type reads as 0, so callers cannot tell an unset value from an explicit 0.
            if (!settingMap.ContainsKey(settingType))
            {
                return 0;
            }
            return settingMap[settingType];
        }

        //获取战斗设置项
        public SettingFightingItem GetFigthSettingItem(int key)
        {
            // A missing key yields a fresh item tagged with the key as its type, but that item is
            // not stored. Changes to it are not kept, and SetFigthSettingItem ignores that key as
            // well.
            if (fightSettings.ContainsKey(key))
            {
                return fightSettings[key];
            }
            return new SettingFightingItem() { settingType = (SettingFightingType)key };
        }

        //设置战斗设置项
        public void SetFigthSettingItem(int key, SettingFightingItem item)
        {
            // Only keys already received from the server are updated; items for any other key are
            // dropped without notice.
            if (fightSettings.ContainsKey(key))
            {
                fightSettings[key].UpdateData(item);
            }
        }

        public void SetOtherSetting(SettingFightingType type, int value)
        {
            // Saves to the server only when UpdateValue1 reports a change, so an unknown key or an
            // unchanged value sends nothing.
            int key = (int)type;
            bool bNeedUpdate = false;
            if (fightSettings.ContainsKey(key))
            {
                bNeedUpdate = fightSettings[key].UpdateValue1(value);
            }
            if (bNeedUpdate)
            {
                SaveBattleSetting();
            }
        }

        //保存设定界面的某个值
        public void SaveSetting()
        {
            // Voice and effect volumes are stored only in PlayerPrefs. Every other type goes to
            // the server as its own request, and the fighting settings are sent after the loop.
            foreach (var type in settingMap.Keys)
            {
                var jsonKey = type.ToString();
                int value = settingMap[type];

                //本地数据
                if (type == SettingType.SettingSoundVoice || type == SettingType.SettingSoundEffect)
                {
                    PlayerPrefsTool.SetInt(jsonKey, value);
                }
                else//发送给服务器保存
                {
                    HotSingleton<ProxyMgr>.Ins.settingProxy.ReqSystemSettingItem((int)type, value);
                }
            }
            SaveBattleSetting();
        }

        private void SaveBattleSetting()
        {
            foreach (var key in fightSettings.Keys)
            {
                // Indexes serviceSettings with every key in fightSettings, so each fighting key
                // must already have arrived through UpdateFightingSetting, or the lookup throws.
                serviceSettings[key].Key = key;
                serviceSettings[key].State = fightSettings[key].state;
                serviceSettings[key].Value1 = fightSettings[key].value1;
                serviceSettings[key].Value2 = fightSettings[key].value2;
                serviceSettings[key].Value3 = fightSettings[key].value3;
            }
            // Sends every stored proto item in one request, including items whose values did not
            // change.
            HotSingleton<ProxyMgr>.Ins.settingProxy.ReqFightingSettingItem(serviceSettings);
        }

        public void setPasswordData(AckConfirmPwdInfo info)
        {
            // Copies the status and prompt text from the reply as they are.
            PasswordStatus = info.Status;
            PasswordPointOut = info.PointOut;
        }

        //type--- 0 人物 1 宠物
        public BattleAutoOptData FightingSettingConvertToOptData(SettingFightingItem item, int type)
        {
            // For the role (type 0), value1 picks the command: normal attack gives 1, pet give
            // gives 5, active gives 8 and skill gives 2, with value3 as the target. A skill looks
            // up the equipped skill at index value2 and uses its MagicConfigId; if none is found,
            // it falls back to command 1 and logs an error. Any other value1 leaves command at its
            // default. Any type other than 0 is handled as the pet: command 9, with value1 as the
            // skill id.
            BattleAutoOptData optData = new BattleAutoOptData();
            if (type == 0)
            {
                optData.state = item.state;
                if (item.value1 == (int)SettingFightingType.PlayerNormalAttack)
                {
                    optData.command = 1;
                    optData.skillId = 0;
                    optData.targetId = item.value3;
                }
                else if (item.value1 == (int)SettingFightingType.PlayerPetGive)
                {
                    optData.command = 5;
                    optData.skillId = 0;
                    optData.targetId = item.value3;
                }
                else if (item.value1 == (int)SettingFightingType.PlayerActive)
                {
                    optData.command = 8;
                    optData.skillId = 0;
                    optData.targetId = item.value3;
                }
                else if (item.value1 == (int)SettingFightingType.PlayerSKill)
                {
                    EquipSkillItem skillItem = HotSingleton<BagModel>.Ins.GetEquipSkillItemByIndex(item.value2);
                    if (skillItem != null)
                    {
                        optData.command = 2;
                        optData.skillId = skillItem.MagicConfigId;
                        optData.index = item.value2;
                        optData.targetId = item.value3;
                    }
                    else
                    {
                        optData.command = 1;
                        optData.skillId = 0;
                        optData.targetId = item.value3;
                        Log.ZeroError("战斗设置转换为自动战斗数据失败,没找到相应技能指令cmd:{0},value:{1}",item.value1,item.value2);
                    }
                }
            }
            else
            {
                optData.state = item.state;
                optData.command = 9;
                optData.skillId = item.value1;
            }
            return optData;
        }

        //type--- 0 人物 1 宠物
        public SettingFightingItem OptDataConvertToFightingSetting(BattleAutoOptData item, int type)
        {
             // This is the reverse mapping, and it always sets state to true. Command 1 becomes a
             // normal attack on all enemies, commands 5 and 8 keep target 0, and any other role
             // command leaves value1 to value3 at their defaults. For the pet, only value1 is
             // filled, with the skill id.
             SettingFightingItem value = new SettingFightingItem();
             if (type == 0)
             {
                 value.state = true;
                 if (item.command == 1)
                 {
                     value.value1 = (int)SettingFightingType.PlayerNormalAttack;
                     value.value2 = 0;
                     value.value3 = (int)BattleTargetType.EnemyAll; ;
                 }
                 else if (item.command == 5)
                 {
                     value.value1 = (int)SettingFightingType.PlayerPetGive;
                     value.value2 = 0;
                     value.value3 = 0;
                 }
                 else if (item.command == 8)
                 {
                     value.value1 = (int)SettingFightingType.PlayerActive;
                     value.value2 = 0;
                     value.value3 = 0;
                 }
                 else if (item.command == 2)
                 {
                     // The skill is found by magic id, and its index becomes value2. The target is
                     // a single friend for StatusChange or AttReverse magic and a single enemy
                     // otherwise. The chosen target is also written into the passed item, so the
                     // caller's data changes too.
                     EquipSkillItem skillItem = HotSingleton<BagModel>.Ins.GetEquipSkillItemByMagicId(item.skillId);
                     if (skillItem != null)
                     {
                         value.value1 = (int)SettingFightingType.PlayerSKill;
                         value.value2 = skillItem.Index;
                         MagicType mtyp = (MagicType)skillItem.ConfigMagic.temp;
                         if(mtyp==MagicType.StatusChange||mtyp==MagicType.AttReverse){
                             item.targetId=(int)BattleTargetType.FriendSingle;
                         }else{
                             item.targetId=(int)BattleTargetType.EnemySingle;
                         }
                         value.value3 = item.targetId;
                     }
                     else
                     {
                         // An unknown skill falls back to a normal attack on all enemies, which
                         // mirrors the fallback in FightingSettingConvertToOptData.
                         value.value1 = (int)SettingFightingType.PlayerNormalAttack;
                         value.value2 = 0;
                         value.value3 = (int)BattleTargetType.EnemyAll;
                         Log.ZeroError("自动战斗数据转换为战斗设置失败,没找到相应技能指令cmd:{0},value:{1}", item.command, item.skillId);
                     }
                 }
             }
             else
             {
                 value.state = true;
                 value.value1 = item.skillId;
             }
             return value;
        }

        public BattleAutoOptData GetRoleAutoFightData()
        {
            // Reads only the PlayerFight1 slot. Without that slot the role defaults to command 1,
            // the normal-attack command.
            if (fightSettings.ContainsKey((int)SettingFightingType.PlayerFight1))
            {
                return FightingSettingConvertToOptData(fightSettings[(int)SettingFightingType.PlayerFight1], 0);
            }

            return new BattleAutoOptData { command = 1 };
        }

        public BattleAutoOptData GetPetAutoFightData()
        {
            // With no battle pet there is no pet action at all, and null is returned.
            PetData petData=HotSingleton<PetModel>.Ins.getBattlePet();
            if(petData==null){
                return null;
            }
            if (fightSettings.ContainsKey((int)SettingFightingType.PetFight1))
            {
                SettingFightingItem item = fightSettings[(int)SettingFightingType.PetFight1];
                BattleAutoOptData opdata =FightingSettingConvertToOptData(item, 1);
                if(item.state){
                    // When the stored skill is 0 or is not among the pet's skills, the first pet
                    // skill replaces it and is saved. Example: stored 0 with skills [301, 302]
                    // gives skillId 301. A pet with no skills gets null.
                    if(item.value1==0||(petData.Skills!=null&&!petData.Skills.Contains(item.value1))){
                        // A null Skills list is treated the same as an empty one.
                        if(petData.Skills!=null&&petData.Skills.Count>0){
                            item.value1=petData.Skills[0];
                            opdata = FightingSettingConvertToOptData(item, 1);
                            // SetPetAutoFightData writes this choice into both pet slots and sends
                            // the fighting settings to the server.
                            SetPetAutoFightData(opdata);
                        }else{
                            return null;
                        }
                    }
                }
                return opdata;
            }
            // Without a PetFight1 slot, the default is command 9 with skill id 1.
            return new BattleAutoOptData { command = 9, skillId = 1 };
        }

        public void SetRoleAutoFightData(BattleAutoOptData data)
        {
            BattleAutoOptData basedata = GetRoleAutoFightData();
            // PlayerFight0 and PlayerFight1 get the same converted item. Slots not yet received
            // from the server are skipped, but the save still runs.
            SetFigthSettingItem((int)SettingFightingType.PlayerFight0, OptDataConvertToFightingSetting(data,0));
            SetFigthSettingItem((int)SettingFightingType.PlayerFight1, OptDataConvertToFightingSetting(data,0));
            SaveBattleSetting();
        }


        public void SetPetAutoFightData(BattleAutoOptData data)
        {
            BattleAutoOptData basedata = GetPetAutoFightData();
            SetFigthSettingItem((int)SettingFightingType.PetFight0, OptDataConvertToFightingSetting(data,1));
            SetFigthSettingItem((int)SettingFightingType.PetFight1, OptDataConvertToFightingSetting(data,1));
            SaveBattleSetting();
        }

        public bool IsExtendWindow()
        {
            // Only the Windows player build can return true; the editor returns false here even
            // though DefaultSetting loads the value there. Example: version 1.1.9 gives false,
            // while 1.2.0 with the setting at 1 gives true.
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                // The version is compared numerically when it parses, so "1.10.0" sorts after
                // "1.2.0"; otherwise a string comparison is used.
                System.Version ver;
                if (System.Version.TryParse(Application.version, out ver) ? ver < new System.Version("1.2.0") : string.Compare(Application.version, "1.2.0") < 0)
                {
                    return false;
                }
                if (GetSettingValue(SettingType.SettingPCExtentWindow) == 1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A public key string; nothing else in this class reads it.
        /// </summary>
        public string PreviewKey = "FunctionPreviewKey";
    }
}

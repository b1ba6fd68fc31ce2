/*
 * Keeps one scene entity's data (inherited from TData) and its visual ThingObj, created through
 * GlobalMgr.playerMgr, in step. show() is the usual entry point. It creates the character, then
 * picks an animation from the skin, mount and base animation ids. It fills the head-top name,
 * title, HP bar and countdown according to the entity type, applies aura effects, restores the
 * stored direction and subscribes to chat-bubble and NPC-bar events. Movement, direction and
 * action calls write mData first and then forward to mCharacter, so they only reach the screen
 * once addCharacter has run. Event subscriptions are recorded in per-signature dictionaries so
 * dispose(bool, bool) can remove them before it stops the countdown timer, hides attached bars and
 * hands the character back to playerMgr.
 */
namespace ILGame
{
    using UnityEngine;
    using System;
    using Zero;
    using System.Collections.Generic;
    using System.Linq;
    using FairyGUI;
    using GameStone;
    using ProtoVO;
    using BrinoVex;

    /// <summary>
    /// Per-entity view wrapper; the constructor fixes mType to DT_THING so the shared TData
    /// machinery can tell it apart from other data kinds.
    /// </summary>
    class Thing : TData
    {
        /// <summary>
        /// Null until addCharacter runs; nearly every method checks it and silently does nothing
        /// without it.
        /// </summary>
        public ThingObj mCharacter{ get; set; }
        /// <summary>
        /// Child object named "NpcBar" under the character, found or created on first use by
        /// showCopyNpcBar and reused after that.
        /// </summary>
        GameObject m_npcBar;

        /// <summary>
        /// Child object named "TribeDieSec" under the character for the revive countdown, found or
        /// created by showTribeReviveTime.
        /// </summary>
        GameObject m_tribeDieSec;

        /// <summary>
        /// One-second repeating timer for the family boss countdown; creation is guarded by a null
        /// check and clearTimer nulls it, so there is at most one at a time.
        /// </summary>
        FixedTimer m_fixedTimer;

        /// <summary>
        /// Remaining countdown seconds, computed as an end time minus server time in
        /// showPlayerSenceName and decreased by one on each timer tick.
        /// </summary>
        int familyBossTimeNum = 0;

        GTextField timeLabel;

        /// <summary>
        /// Copied from mId in addCharacter; broadcast event handlers compare incoming ids against
        /// this and against mCharacter.uId.
        /// </summary>
        public int uId{ get; set; }

        public bool mYouself{ get; set; }

        public bool mActive{ get; set; }

        public bool mDispose{ get; set; }

        /// <summary>
        /// Subscription records, one map per handler signature, each keyed by EventID so an event
        /// type is registered at most once per map; dispose walks them to unsubscribe.
        /// </summary>
        protected Dictionary<EventID, Action> dispatchers = new Dictionary<EventID, Action>();
        protected Dictionary<EventID, Action<int, string>> dispatchers1 = new Dictionary<EventID, Action<int, string>>();
        protected Dictionary<EventID, Action<int, int>> dispatchers2 = new Dictionary<EventID, Action<int, int>>();
        protected Dictionary<EventID, Action<object>> dispatchers3 = new Dictionary<EventID, Action<object>>();

        /// <summary>
        /// Holds only the SCENE_NPC_BAR_UPDATE handler, and it is also checked by both generic
        /// addDispatcher overloads so that event cannot be recorded twice.
        /// </summary>
        protected Dictionary<EventID, Action<object>> dispatchersNpc = new Dictionary<EventID, Action<object>>();
        protected List<GComponent> chat_bubble_view = new List<GComponent>();
        public Thing()
        {
            mType = ENUM_DATATYPE.DT_THING;
        }

        /// <summary>
        /// 重置这个类
        /// </summary>
        public void rest()
        {
            // Only drops the reference; releasing the character from playerMgr is done by dispose,
            // not here.
            mCharacter = null;
            mYouself = false;
            mActive = true;
            mDispose = false;
            // After this, dispatchers is a new empty map.
            dispatchers = new Dictionary<EventID, Action>();

            chat_bubble_view.Clear();
        }

        /// <summary>
        /// 显示Thing
        /// </summary>
        public void show(bool isShowHideModel)
        {
            // addCharacter must come first: addAnimator, showPlayerSenceName and
            // showOrConcealEffect all test mCharacter and do nothing while it is null.
            addCharacter();
            addAnimator(isShowHideModel);
            showPlayerSenceName();
            showOrConcealEffect(mData.petRank, mData.auraId);

            // The direction saved in mData (by changeDirection or changeActionDirection) is
            // reapplied only for monsters, robots and players; other types keep whatever direction
            // the new character starts with.
            int oldDir = mData.dir;
            int thingType = mData.thingType;

            if (thingType == (int)RoleType.TYPE_MONSTER || thingType == (int)RoleType.TYPE_ROBOT || thingType == (int)RoleType.TYPE_PLAYER)
            {
                changeDirection(oldDir);
            }
            addDispatcher2(thingType, true);
            // Only these three npcType values subscribe to the occupation bar updates handled by
            // updateCopyNpcBar.
            if (mData.npcType == 130 || mData.npcType == 131 || mData.npcType == 132)
            {
                addDispatcher<object>(EventID.SCENE_NPC_BAR_UPDATE, updateCopyNpcBar);
            }
        }

        public void addDispatcher2(int thingType, bool isAddTitle = true)
        {
            // Chat bubbles are wired only for robots and players; because
            // addDispatcher<int,string> ignores an EventID already in dispatchers1, calling show
            // again adds no second listener.
            if (thingType == (int)RoleType.TYPE_ROBOT || thingType == (int)RoleType.TYPE_PLAYER)
            {
                addDispatcher<int,string>(EventID.CHAT_SHOW_BUBBLE, PopUpBubble);
            }
        }

        /// <summary>
        /// 添加游戏组件
        /// </summary>
        public void addCharacter()
        {
            // Creates the character once; a second call keeps the existing object and does not
            // move it.
            if (mCharacter == null)
            {
                uId = mId;
                mCharacter = GlobalMgr.playerMgr.CreateObject(mId, mYouself, mData.thingType, mPosition.x, mPosition.y);
                
                // Goes through the override so the freshly created object gets z reset to 0 and is
                // placed from the location coordinates.
                setPosition(mPosition.x, mPosition.y);
            }
        }

        /// <summary>
        /// 添加模型
        /// </summary>
        public void addAnimator(bool isShowHideModel = false)
        {
            if (mCharacter != null)
            {
                // The hidden-model path uses the fixed hideModel animation id instead of the one
                // computed from skin and mount.
                if (isShowHideModel)
                {
                    mCharacter.InitAnimation(hideModel);
                }
                else
                {
                    var aniId = getPlayerAnimationId();
                    // A zero id means neither a base animation nor a skin is set; the error is
                    // logged and the character keeps its current animation.
                    if (aniId == 0)
                    {
                        Logger.Error("添加场景模型：  找不到对应的动画");
                        return;
                    }

                    mCharacter.InitAnimation((uint)aniId);
                }
            }
        }

        //硬性设置动画
        public void SetAnimation(int aniId)
        {
            if (mCharacter != null)
            {
                mCharacter.InitAnimation((uint)aniId);
            }
        }

        //根据坐骑获取动画
        public int getPlayerAnimationId()
        {
            // This default is returned only when mData is null; otherwise the data's own ids
            // decide.
            int aniId = 101156;
            if (mData != null)
            {
                var luaAinId = mData.ainId;
                var rideModelId = mData.rideModelId;
                var skinsId = mData.skins;
                aniId = luaAinId;
                // Priority is skin, then mount model, then base animation. Example: skins 0, ainId
                // 200, rideModelId 5 gives GetRidePetModel(200, 5); if that lookup returns 0 the
                // result falls back to 200.
                if (skinsId!=0)
                {
                    aniId = skinsId; //皮肤
                }
                else 
                {
                    // With no mount or no base animation the base id is returned as is, so
                    // rideModelId 0 and ainId 300 yields 300; a negative rideModelId also ends
                    // with the base id.
                    if (rideModelId == 0 || luaAinId == 0)
                        return luaAinId;
                    if (rideModelId > 0)
                    {
                        aniId = ConfigMountMgr.Ins.GetRidePetModel(luaAinId, rideModelId);
                    
                        if (aniId == 0)
                            aniId = luaAinId;
                    }
                }
            }

            return aniId;
        }
        // 获取当前的光环ID
        public int getNowAuraId()
        {
            // Returns 0 when there is no data, the same value showOrConcealEffect treats as "no
            // aura".
            if(mData != null)
            {
                return  mData.auraId;
            }
            return 0;
        }
        
        /// <summary>
        /// Only stores the id; nothing changes on screen until updateAnimation recomputes and
        /// applies the animation.
        /// </summary>
        public void updateRideModelId(int rideModelId)
        {
            if (mData != null)
            {
                mData.rideModelId = rideModelId;
            }
        }

        /// <summary>
        /// 根据属性更新动画
        /// </summary>
        public void updateAnimation()
        {
            // A zero id is skipped so the character keeps its current animation instead of loading
            // id 0.
            var aniId = getPlayerAnimationId();
            if (aniId == 0)
                return;
            SetAnimation(aniId);
        }

        /// <summary>
        /// 设置自己
        /// </summary>
        public void SetYouself(bool youself)
        {
            // Must be set before addCharacter, because mYouself is passed to CreateObject only
            // when the character is created.
            mYouself = youself;
        }

        /// <summary>
        /// 设置位置
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void setPosition(int x, int y)
        {
            // The base class stores the logical position; the character's z is then reset to 0
            // before it is placed from x and y.
            base.setPosition(x, y);
            if (mCharacter != null)
            {
                mCharacter.setPlayerPosionZ(0);
                mCharacter.SetPosWithLocationXY(x, y);
            }
        }

        /// <summary>
        /// Gives the rendered world position when a character exists, otherwise the stored logical
        /// position.
        /// </summary>
        public Vector3 getPosition()
        {
            if (mCharacter != null)
            {
                return mCharacter.transform.position;
            }
            return mPosition;
        }

        //获取Direction
        public int getDirection()
        {
            // Without a character the z component of the stored position is returned as the
            // direction.
            if (mCharacter != null)
            {
                return mCharacter.getDirection();
            }
            return mPosition.z;
        }

        public int getAnimationType()
        {
            if (mCharacter != null)
            {
                return mCharacter.getAnimationType();
            }
            // 3 is the fallback animation type when there is no character.
            return 3;
        }

        //同步移动
        public void SyncMovement(int x, int y, int dir ,SyncType syncType = SyncType.Normal)
        {
            // The logical position and direction are updated even when no character exists, so a
            // later show() starts from the latest sync.
            updateLuaPosition(x, y, dir);
            if (mCharacter != null)
            {
                // The z depth is chosen on every sync, -1000 while the fight-display setting is on
                // and 0 otherwise, so a setting change takes effect on the next move.
                if (GlobalMgr.settingModel.isShowInFightThingObj())
                {
                    mCharacter.setPlayerPosionZ(-1000);
                }
                else 
                {
                    mCharacter.setPlayerPosionZ(0);
                }
                mCharacter.SyncMovement(x, y, syncType);
                
                // When this entity is the local player (UniqueId equal to the player's RoleId) the
                // role position is also updated and PLAYER_MAP_POS_CHANGE_EVENT is broadcast; the
                // null checks cover player data or gRole not yet being set.
                if (GlobalMgr.playerModel.PlayerData != null && 
                    ThingMgr.gRole != null && 
                    mCharacter.UniqueId == GlobalMgr.playerModel.PlayerData.RoleId)
                {
                    ThingMgr.gRole.updateRolePosition(x, y);
                    EventID.PLAYER_MAP_POS_CHANGE_EVENT.gameEventNotifyAll();
                } 
            }
        }

        //无效的路径点
        public void ResetPath()
        {
            if (mCharacter != null)
            {
                mCharacter.ResetMovement();
            } 
        }

        //设置走路动画
        public void SetWalkAni()
        {
            if (mCharacter != null)
            {
                mCharacter.SetWalkAni();
            }
        }

        //改变方向,如果dir为-1则不改变
        public void changeActionDirection(int action, int dir)
        {
            // A dir of -1 means "keep the current direction", so it is neither stored nor changed;
            // the stored value is what show() restores later.
            if (mData != null && dir != -1)
            {
                mData.dir = dir;
            }
            
            if (mCharacter != null)
            {
                mCharacter.ChangeActionDirection(action, dir);
            } 
                
        }

        //改变动作，方向不变
        public void changeAction(int action)
        {
            if (mCharacter != null)
            {
                // Passing -1 as the direction tells ChangeActionDirection to keep the current
                // facing.
                mCharacter.ChangeActionDirection(action, -1);
            }
        }
        //改变方向，动作不变
        public void changeDirection(int dir)
        {
            if (mData != null && dir != -1)
            {
                mData.dir = dir;
            }
            if (mCharacter != null)
            {
                // Passing -1 as the action keeps the current action while turning.
                mCharacter.ChangeActionDirection(-1, dir);
            }
        }
       
        /// <summary>
        /// 显示与设置模型头顶状态  -- 竞技场状态
        /// </summary>
        public void showVSHeadTopStatue()
        {
            if (mCharacter != null)
            {
                mCharacter.showVSStatue();
            }
        }
        
        /// <summary>
        /// 显示与设置模型头顶状态  -- 竞技场等待状态
        /// </summary>
        public void showVSHeadTopWatchState()
        {
            if (mCharacter != null)
            {
                mCharacter.showVSWatchState();
            }
        }

        /// <summary>
        /// 显示与设置模型头顶状态  --队伍状态
        /// </summary>
        public void showTeamHeadTopStatue()
        {
            // The team marker is only drawn while the character's own GameObject is active.
            if (mCharacter != null && mCharacter.gameObject.activeSelf)
            {
                mCharacter.showTeamStatue();
            }
        }
        
        /// <summary>
        /// 显示交易的主角状态
        /// </summary>
        public void showBuyHeadTopStatue()
        {
            if (mCharacter != null)
            {
                mCharacter.showBuyStatue();
            }
        }

        /// <summary>
        /// 隐藏模型头顶状态
        /// </summary>
        public void hideHeadStatue()
        {
            if (mCharacter != null)
            {
                // The head status controller is put back to index 0 before hiding, so the next
                // show starts from the first state.
                mCharacter.headStatueComponent.GetController("contrullor").selectedIndex =0;
                mCharacter?.hideHeadStatue();
            }
        }

        /// <summary>
        /// 隐藏模型昵称状态图标
        /// </summary>
        public void hideNameLabel()
        {
            if (mCharacter != null )
            {
                mCharacter.hideNameLabel();
            }
        }

        public void hideTitleHeadStatue()
        {
            if (mCharacter != null)
            {
                mCharacter?.hideTitleHeadStatue();
            }
        }
        
        /// <summary>
        /// 隐藏本体物体
        /// </summary>
        public void hideOwnGameObj()
        {
            // The GameObject is tested with Unity's overloaded bool, so a destroyed object counts
            // as missing; only an active object is switched off.
            if (mCharacter.gameObject && mCharacter.gameObject.activeSelf)
            {
                mCharacter.gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// 显示自己
        /// </summary>
        public void showOwnGameObj()
        {
            // The object is not re-shown while SettingModel reports a battle, so visibility during
            // combat stays hidden.
            if (mCharacter.gameObject && !mCharacter.gameObject.activeSelf && !SettingModel.Ins.returnIsBattle())
            {
                mCharacter.gameObject.SetActive(true);
            }
        }
        
        /**
         * 称谓头顶变化 //角色死亡和创建更新时调用
         */
        public void SetTitle(int id , int titleId)
        {
            // Every Thing may receive the call; only the one whose mId matches reacts.
            if (id == mId)
            {
                // 切换场景时
                if(mCharacter == null)
                {
                    return;
                }
                var contrullor = mCharacter.nameLable.GetController("PositionDisplay");
                var txtTitle = mCharacter.nameLable.GetChild("txt_title");
                var titleHeadStatueComponent = mCharacter.titleHeadStatueComponent;
                // Title id 0 clears the text, resets PositionDisplay to 0 and hides the title
                // component.
                if (titleId == 0)
                {
                    txtTitle.text = "";
                    contrullor.selectedIndex = 0;
                    // 清理显示
                     hideTitleHeadStatue();
                    return;
                }
                // For the local player the clan name is refreshed from PlayerData first, so a
                // clan-formatted title shows the current family name.
                if (id == GlobalMgr.playerModel.PlayerData.RoleId)
                {
                    mData.clanName = PlayerModel.Ins.PlayerData.FamilyName;
                }
                // The id is stored before the config lookup, so it is kept even when no title
                // config exists for it.
                mData.wearTitleId = titleId;
                var titleVO = ConfigTitleMgr.Ins.getVO(titleId);
                if (titleVO != null)
                {
                    var ctrlIsText = mCharacter.titleHeadStatueComponent.GetController("ctrl_isText");
                    // A non-empty image name selects the image layout (ctrl_isText 0); otherwise
                    // the text layout (ctrl_isText 1) with a background index from the config.
                    if (titleVO.titleIMage != "")
                    {
                        GLoader loader = mCharacter.titleHeadStatueComponent.GetChild("image_title") as GLoader;
                        ctrlIsText.selectedIndex = 0;
                        loader.url= FGUIUtils.GetLoaderUrl("UI_Components",titleVO.titleIMage);
                        // Layer 0 is forced on the component's parent, the component, the loader
                        // and its image so the whole title hierarchy sits on one layer.
                        mCharacter.titleHeadStatueComponent.displayObject.parent.gameObject.layer = 0;
                        mCharacter.titleHeadStatueComponent.displayObject.gameObject.layer = 0;
                        loader.displayObject.gameObject.layer = 0;
                        loader.image.gameObject.layer = 0;
                        contrullor.selectedIndex = 1;
                    }
                    else
                    {
                        ctrlIsText.selectedIndex = 1;
                        GTextField txt_title = mCharacter.titleHeadStatueComponent.GetChild("title") as GTextField;
                        var backGround = mCharacter.titleHeadStatueComponent.GetController("ctrl_bg");
                        backGround.selectedIndex = titleVO.bg;
                        // titleType 1 formats the localized title with the clan name as an
                        // argument; other types use the localized string alone.
                        if (titleVO.titleType == 1)
                        {
                            txt_title.text = FGUIUtils.FormatStringByLangID(titleVO.titleName, mData.clanName);
                        } else 
                        {
                            txt_title.text = FGUIUtils.GetStringByLangID(titleVO.titleName);
                        }
                    }
                }
                else
                {
                    contrullor.selectedIndex = 0;
                    // 清理显示
                    hideTitleHeadStatue();
                }
            }
        }
        
        /// <summary>
        /// 显示角色
        /// </summary>
        public void showPlayerSenceName()
        {
            // Unity's bool conversion is used, so a destroyed character is treated as absent.
            if (mCharacter)
            {
                var contrullor = mCharacter.nameLable.GetController("PositionDisplay");
                var ctrlIsShowTime = mCharacter.nameLable.GetController("isShowTime");
                var txtName = mCharacter.nameLable.GetChild("txt_name").asTextField;
                var txtTitle = mCharacter.nameLable.GetChild("txt_title").asTextField;
                var txtServerName = mCharacter.nameLable.GetChild("txt_ServerName").asTextField;
                var familyBossBar = mCharacter.nameLable.GetChild("familyBossBar").asProgress;
                // timeLabel is kept in a field because the timer callback updates it every second.
                timeLabel = mCharacter.nameLable.GetChild("time").asTextField;
                var timeTips = mCharacter.nameLable.GetChild("timeTips").asTextField;

                // Controllers, the running countdown and the server name are reset before the type
                // branches, so state from earlier data does not carry over.
                contrullor.selectedIndex = 0;
                ctrlIsShowTime.selectedIndex = 0;
                clearTimer();
                txtServerName.text = "";
                if (mData.thingType == (int) RoleType.TYPE_ROBOT)
                {
                    //玩家
                    var titleId = mData.wearTitleId;
                    SetTitle(uId, titleId);
                    // The name is shown when the hide-name setting is 0, or regardless of it when
                    // the robot's roleId is in the player's team.
                    if (SettingModel.Ins.GetSettingValue(SettingType.SettingHideName) == 0 || TeamModel.Ins.GetInTeamByRoleId(mData.roleId))
                    {
                        // Inside a tribe the tribe colouring uses chief id, transmigration and
                        // server name; outside, the server name in brackets appears only on
                        // cross-server maps.
                        if (ChiefModel.Ins.CheckInTribe())
                        {
                            txtName.text = FGUIUtils.GetTeribeColorNameStr(mData.roleName, mData.chiefId,mData.transmigration,mData.serverName );
                        }
                        else
                        {
                            if (ConfigSceneMgr.Ins.getCrossMap())
                            {
                                txtServerName.text = string.Format("[{0}]", mData.serverName);
                            }
                            txtName.text = FGUIUtils.GetColorNameStr(mData.roleName, mData.transmigration);
                        }
                    }
                    else
                    {
                        hideNameLabel();
                    }
                    // Head status priority is fight, then watch, then team leader; if none apply
                    // the status is hidden.
                    if (mData.fightState==true)
                    {
                        showVSHeadTopStatue();
                    }
                    else if(mData.watchState==true)
                    {
                        showVSHeadTopWatchState(); 
                    }
                    else if (mData.leader == true)
                    {
                        showTeamHeadTopStatue();
                    }
                    else
                    {
                        hideHeadStatue();
                    }
                }
                else if (mData.thingType == (int) RoleType.TYPE_MONSTER)
                {
                    //怪物
                    if (string.IsNullOrEmpty(mData.roleName))
                    {
                        txtName.text = mData.roleName;
                    }

                    //怪物
                    txtName.text = mData.roleName;

                    // A positive maxHp switches to the boss layout (PositionDisplay 4) with a
                    // percent HP bar; otherwise the monster shows its NPC title instead.
                    if (mData.maxHp > 0)
                    {
                        contrullor.selectedIndex = 4;
                        familyBossBar.titleType = ProgressTitleType.Percent;
                        familyBossBar.value = mData.hp;
                        familyBossBar.max = mData.maxHp;
                        // A 0.1 s tween acts as a delay before reading the sprite. Example:
                        // texture height 200, pivot y 100, name height 20 and bar height 6 give y
                        // = -200 + 100 - 26 / 0.52 = -150.
                        GTween.To(0, 1, 0.1f).OnComplete(() =>
                        {
                            if (mCharacter.spriteRenderer.sprite != null)
                            {
                                txtName.y = -mCharacter.spriteRenderer.sprite.texture.height + mCharacter.spriteRenderer.sprite.pivot.y 
                                            - (txtName.height + familyBossBar.height) / 0.52f;
                            }
                        });
                        
                        // GetHashCode on an enum value returns its underlying integer, which is
                        // what familyBossState is compared against.
                        if (mData.familyBossState == FamilyBossState.准备中.GetHashCode() 
                            || mData.familyBossState == FamilyBossState.战斗中.GetHashCode())
                        {
                            if (mData.familyBossState == FamilyBossState.准备中.GetHashCode())
                            {
                                // Remaining time is end time minus server time, e.g. readyEndTime
                                // 1000 and server time 940 give 60 seconds.
                                familyBossTimeNum = mData.readyEndTime - ZeroTimerManager.Ins.ServerTime;
                                timeTips.text = FGUIUtils.FormatStringByLangID(50237);
                            }
                            else
                            {
                                familyBossTimeNum = mData.challengeEndTime - ZeroTimerManager.Ins.ServerTime;
                                timeTips.text = FGUIUtils.FormatStringByLangID(50238);
                            }
                            
                            if (familyBossTimeNum > 0)
                            {
                                ctrlIsShowTime.selectedIndex = 1;
                                timeLabel.text = Utils.TimeHourMinuteSec(familyBossTimeNum); 
                                // The timer is created only if none is running; a repeated call
                                // with a new end time only resets the count that the running timer
                                // keeps decreasing.
                                if (m_fixedTimer == null)
                                {
                                    m_fixedTimer =
                                        ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, this.timeDownCallBack,
                                            null);
                                }
                            }
                            else
                            {
                                // When the end time has passed, the countdown is hidden and any
                                // running timer stopped.
                                ctrlIsShowTime.selectedIndex = 0;
                                clearTimer();
                            }
                        }
                        else
                        {
                            ctrlIsShowTime.selectedIndex = 0;
                            clearTimer();
                        }
                    }

                    else
                    {
                        // A non-boss monster with an npcTitleID that exists in config shows it
                        // with PositionDisplay 2; a missing config entry leaves PositionDisplay at
                        // 0.
                        var titleId = mData.npcTitleID;
                        if (titleId != 0)
                        {
                            var titleVO = ConfigTitleMgr.Ins.getVO(titleId);
                            if (titleVO != null)
                            {
                                contrullor.selectedIndex = 2;
                                txtTitle.text =
                                    FGUIUtils.FormatStringByLangID(titleVO.titleName);
                            }
                        }
                    }
                }
                else if (mData.thingType == (int) RoleType.TYPE_COLLECTION)
                {
                    txtName.text = mData.roleName;
                }
                else if (mData.thingType == (int) RoleType.TYPE_PLAYER)
                {
                    //自己(角色,宠物)
                    if (ChiefModel.Ins.CheckInTribe())
                    {
                        txtName.text = FGUIUtils.GetTeribeColorNameStr(mData.roleName, mData.chiefId,mData.transmigration,mData.serverName);
                    }
                    else
                    {
                        if (ConfigSceneMgr.Ins.getCrossMap())
                        {
                            txtServerName.text = string.Format("[{0}]", mData.serverName);
                        }
                        txtName.text = FGUIUtils.GetColorNameStr(mData.roleName, mData.transmigration);
                    }
                    
                    var titleId = mData.wearTitleId;
                    SetTitle(uId,titleId);

                    if (mData.leader == true)
                    {
                        showTeamHeadTopStatue();
                    }
                    else
                    {
                        hideHeadStatue();
                    }
                }

                // After all branches, PositionDisplay 2 with an empty server name becomes 3.
                if (txtServerName.text == "" && contrullor.selectedIndex == 2)
                {
                    contrullor.selectedIndex = 3;
                }
            }
        }

        private void timeDownCallBack(FixedTimer timer)
        {
            // The count is decreased before the check, so a start of 60 shows 59 down to 0; on the
            // tick that reaches -1 the timer stops and the time display is hidden.
            familyBossTimeNum--;
            if (familyBossTimeNum < 0)
            {
                clearTimer();
                if (mCharacter)
                {
                    mCharacter.nameLable.GetController("isShowTime").selectedIndex = 0;
                }

                return;
            }

            // Both the character and the cached label are checked because the timer runs on its
            // own and can tick after the character is gone.
            if (mCharacter && timeLabel != null)
            {
                timeLabel.text = Utils.TimeHourMinuteSec(familyBossTimeNum);
            }
        }

        private void clearTimer()
        {
            // Calling it with no timer running does nothing, so it is called freely before
            // starting a countdown and in dispose.
            if (m_fixedTimer != null)
            {
                m_fixedTimer.Stop();
                m_fixedTimer = null;
            }
        }

        /// <summary>
        /// 挂载与移除挂载特效
        /// </summary>
        public void showOrConcealEffect(int petRank, int auraId)
        {
            if (mCharacter)
            {
                //移除特效
                if (petRank == 0 && auraId == 0)
                {
                    mCharacter.RemoveEffect();
                }
                else
                {
                    if (auraId == 0)
                    {
                        if (petRank == 1)
                        {
                            mCharacter.CreationEffect((uint) ConfigAllControlVO.PetAura[0]);
                        }
                        else if (petRank == 2)
                        {
                            mCharacter.CreationEffect((uint) ConfigAllControlVO.PetAura[1]);
                        }
                        else if (petRank == 3)
                        {
                            mCharacter.CreationEffect((uint) ConfigAllControlVO.PetAura[2]);
                        }
                        else
                        {
                            mCharacter.RemoveEffect();
                        }
                    }
                    else
                    {
                        mCharacter.CreationEffect((uint) auraId);
                    }
                }
            }
        }

        public void SetEffectMask(SpriteMaskInteraction maskInteraction)
        {
            if (mCharacter)
            {
                // Only an AnimationEffect on the character's root object is affected; without one
                // nothing changes.
                var effect = mCharacter.gameObject.GetComponent<AnimationEffect>();
                if (effect != null)
                {
                    effect.animator.spriteRenderer.maskInteraction = maskInteraction;
                }
            }
        }

        /// <summary>
        /// 弹聊天气泡
        /// </summary>
        /// <param name="content"></param>
        public void PopUpBubble(int id, string content)
        {
            // How long the bubble stays, used as the duration of the fade tween that ends in its
            // removal.
            float lifeTime = 7f;
            if (mCharacter != null)
            {
                // Chat bubble events go to every subscribed Thing; only the one whose uId or
                // character uId matches the sender shows the bubble.
                if (uId == id || id == mCharacter.uId)
                {
                    // Bubbles are not created for characters hidden in the hierarchy.
                    if (!mCharacter.gameObject.activeInHierarchy)
                    {
                        return;
                    }

                    var bubble = mCharacter.CreatChatBubble(content);
                    var ui = bubble.GetComponent<UIPanel>().ui.asCom;
                    // The bubble sits 0.3 above the character's top offset; when the head status
                    // is visible it is raised by the status height / 100 plus 0.1, e.g. height 50
                    // adds 0.6.
                    bubble.transform.localPosition = new Vector3(-0.54f,  mCharacter.topOffset + 0.3f, 0);

                    if (mCharacter.mheadStatueComponent != null && mCharacter.mheadStatueComponent.visible)
                    {
                        bubble.transform.localPosition = new Vector3(-0.54f,
                            mCharacter.topOffset + 0.3f + mCharacter.headStatueComponent.height/100 + 0.1f, 0);
                    }
                    
                    GRichTextField textField = ui.GetChild("title") as GRichTextField;
                    textField.emojies = WindowManager.Instance.Emojis;
                    textField.text = textField.text + " ";
                    // The offset is 60 minus the bubble's height, e.g. a 40-high bubble moves to y
                    // 20; a move with duration 0 applies it at once.
                    var height = 60 - ui.height;
                    ui.TweenMoveY(height, 0f).OnComplete(() =>
                    {
                        // The fade to alpha 1 over lifeTime works as a timer; on completion the UI
                        // is disposed and the bubble GameObject destroyed.
                        ui.TweenFade(1, lifeTime).OnComplete(() =>
                        {
                            if (ui != null)
                            {
                                ui.RemoveFromParent();
                                ui.Dispose();
                                ui = null;
                            }

                            GameObject.Destroy(bubble);
                        });
                    });
                }
            }
        }

        private void updateCopyNpcBar(object data)
        {
            // The payload is cast with as, so data of another type gives null here.
            AckTribeFlagOccupyInfo npcInfo = data as AckTribeFlagOccupyInfo;
            if (mCharacter != null)
            {
                if (uId == npcInfo.NpcId || npcInfo.NpcId == mCharacter.uId)
                {
                    // The bar is found or created first so the update below has a UI to write
                    // into.
                    showCopyNpcBar();

                    if (m_npcBar != null)
                    {
                        GComponent ui = m_npcBar.GetComponent<UIPanel>().ui.asCom;
                        if (npcInfo != null)
                        {
                            UpdateTribeBar(ui, npcInfo);
                        }
                    }
                }
            }
        }

        private void SetAllNpcBarLayer()
        {
            // GetComponentsInChildren includes the root transform itself and skips inactive
            // children, so every active part of the bar ends up on layer 0.
            List<Transform> allNpcBar = new List<Transform>();
            if (m_npcBar != null)
            {
                m_npcBar.layer = 0;
                allNpcBar = m_npcBar.GetComponentsInChildren<Transform>().ToList();
                for (var i = 0; i < allNpcBar.Count; i++)
                {
                    allNpcBar[i].gameObject.layer = 0;
                }
            }
        }
        
        private void UpdateTribeBar(GComponent ui, AckTribeFlagOccupyInfo data)
        {
            var barGroup = ui.GetChild("barGroup");
            var campCtr = ui.GetController("campCtr");
            var occupationBar = ui.GetChild("occupationBar") as GProgressBar;
            var stateCtr = ui.GetController("stateCtr");
            m_npcBar.layer = 0;
            SetAllNpcBarLayer();
            if (data != null)
            {
                AckTribeFlagOccupyInfo v = data;
                // Only a flag whose map config has flagposition 1 shows occupation progress; any
                // other value switches to state 1.
                if (ConfigTribeMapMgr.Ins.getVO(v.Id).flagposition == 1)
                {
                    stateCtr.selectedIndex = 0;
                    // Belong is one-based, so camp 1 maps to controller index 0.
                    campCtr.selectedIndex = v.Belong - 1;
                    occupationBar.value = v.Process;
                    // With no progress and no speed the bar stays at 0; otherwise it starts at
                    // Process and tweens to 100 over the time ChiefUtils derives from the current
                    // progress and speed.
                    if (v.Process == 0 && v.Speed == 0)
                    {
                        occupationBar.value = 0;
                    }
                    else
                    {
                        occupationBar.value = v.Process;
                        var time = ChiefUtils.GetTimeBySpeed(v.Process, v.Speed);
                        occupationBar.TweenValue(100,time);
                    }
                }
                else
                {
                    stateCtr.selectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// 显示副本npc拥有者
        /// </summary>
        public void showCopyNpcBar()
        {
            if (mCharacter != null)
            {
                if (!mCharacter.gameObject.activeInHierarchy)
                {
                    return;
                }
                // The bar is set up once; an "NpcBar" child already under the character is reused
                // instead of building a second panel.
                if (m_npcBar == null)
                {
                    Log.Zero2("名字：" + mCharacter.transform.name);
                    Log.Zero2("创建进度条");
                    
                    Transform npcBar = mCharacter.transform.Find("NpcBar");
                    if (npcBar == null)
                    {
                        m_npcBar = new GameObject("NpcBar");
                        m_npcBar.transform.SetParent(mCharacter.transform);
                        var uiPanel = m_npcBar.AddComponent<UIPanel>();
                        uiPanel.packageName = "UI_BattleHUD";
                        uiPanel.componentName = "NpcHpBar";
                        uiPanel.CreateUI();
                        uiPanel.SetSortingOrder(10);
                    }
                    else
                    {
                        m_npcBar = npcBar.gameObject;
                    }

                    m_npcBar.layer = 0;
                    SetAllNpcBarLayer();
                    GComponent ui = m_npcBar.GetComponent<UIPanel>().ui.asCom;
                    // Places the bar 1.32 to the left and 0.6 above the character's top offset.
                    m_npcBar.transform.localPosition = new Vector3(-1f * 1.32f, mCharacter.topOffset + 0.6f, 0);
                    
                    if (ui != null)
                    {
                        var campCtr = ui.GetController("campCtr");
                        var occupationBar = ui.GetChild("occupationBar") as GProgressBar;
                        var stateCtr = ui.GetController("stateCtr");
                        var dataFlag = ConfigTribeAlltypeVO.TribeFlagCorresponding;
                        var TribeFlagneutral = ConfigTribeAlltypeVO.TribeFlagneutral;
                        var skinsId = mData.skins;
                        
                        Log.Zero2($"皮肤id:{skinsId}");
                        // The neutral skin shows state 1; any other skin is looked up among the
                        // tribe flag entries and the matching key, one-based, selects the camp. No
                        // match leaves the camp controller unchanged.
                        if (skinsId != TribeFlagneutral)
                        {
                            foreach (var item in dataFlag)
                            {
                                if (skinsId == item.Value)
                                {
                                    campCtr.selectedIndex = item.Key - 1;
                                }
                            }
                            stateCtr.selectedIndex = 0;
                        }
                        else
                        {
                            stateCtr.selectedIndex = 1;
                        }
                        occupationBar.value = 0;
                    }
                    else
                    {
                        Log.Zero2("没有找到进度条UI");
                    }
                }

                // The bar is re-activated on every call, including when it already existed.
                m_npcBar.SetActive(true);
            }
        }

        private void hideCopyNpcBar()
        {
            if (m_npcBar != null)
            {
                m_npcBar.SetActive(false);;
            }
        }
        
        public void updateTribeRevive(int _uid, int tribeDie, long sec)
        {
            if (mCharacter != null)
            {
                // Every subscribed Thing receives the revive update; only the one whose uId or
                // character uId matches reacts.
                if (uId == _uid || _uid == mCharacter.uId)
                {
                    // Creates or finds the countdown object first, which leaves it hidden;
                    // updateTribeReviveTime then decides visibility.
                    showTribeReviveTime();

                    if (m_tribeDieSec != null)
                    {
                        GComponent ui = m_tribeDieSec.GetComponent<UIPanel>().ui.asCom;
                        updateTribeReviveTime(_uid, tribeDie, sec, ui);
                    }
                }
            }
        }

        private void updateTribeReviveTime(int uid, int tribeDie, long sec, GComponent ui)
        {
            // Visible only while tribeDie is 1. Example: tribeDie 1 and sec 12 show "12"; sec 0 or
            // less hides it and writes 0; tribeDie 0 hides it and writes 0.
            m_tribeDieSec.SetActive(tribeDie == 1);
            var timeText = ui.GetChild("timeText") as GTextField;

            long time = 0;
            if (tribeDie == 0)
            {
                time = 0;
            }
            else
            {
                time = sec;
                if (time <= 0)
                {
                    time = 0;
                    m_tribeDieSec.SetActive(false);
                }
            }

            // The text is a template with a "time" variable; FlushVars applies the substituted
            // value.
            timeText.SetVar("time", "" + time).FlushVars();
        }

        private void showTribeReviveTime()
        {
            if (mCharacter != null)
            {
                if (!mCharacter.gameObject.activeInHierarchy)
                {
                    return;
                }
                
                if (m_tribeDieSec == null)
                {
                    Log.Zero2("创建复活时间");
                    Transform tribeDieSec = mCharacter.transform.Find("TribeDieSec");
                    if (tribeDieSec == null)
                    {
                        m_tribeDieSec = new GameObject("TribeDieSec");
                        m_tribeDieSec.transform.SetParent(mCharacter.transform);
                        var uiPanel = m_tribeDieSec.AddComponent<UIPanel>();
                        uiPanel.packageName = "UI_BattleHUD";
                        uiPanel.componentName = "TribeReviveTimeCom";
                        uiPanel.CreateUI();
                        uiPanel.SetSortingOrder(10);
                    }
                    else
                    {
                        m_tribeDieSec = tribeDieSec.gameObject;
                    }
                    // Uses the same placement as the NPC bar: 1.32 left and 0.6 above the top
                    // offset.
                    m_tribeDieSec.transform.localPosition = new Vector3(-1f * 1.32f, mCharacter.topOffset + 0.6f, 0);
                }

                // Always left hidden here; only updateTribeReviveTime makes it visible.
                m_tribeDieSec.SetActive(false);
            }

        }

        public void hideTribeReviveTime()
        {
            if (m_tribeDieSec != null)
            {
                m_tribeDieSec.SetActive(false);;
            }
        }
        

        #region 事件派發器

        public void addDispatcher(BrinoVex.EventID type, Action handler)
        {
            // One handler per EventID in this map; a repeated registration is ignored so the
            // listener is never added twice.
            if (dispatchers.ContainsKey(type))
            {
                return;
            }

            EventDispatcher.AddEventListener(type, handler);
            dispatchers.Add(type, handler);
        }

        public void addDispatcher<T>(BrinoVex.EventID type, Action<object> handler)
        {
            if (dispatchers.ContainsKey(type) || dispatchersNpc.ContainsKey(type) || dispatchers3.ContainsKey(type))
            {
                // Duplicates are checked against dispatchers, dispatchersNpc and dispatchers3, so
                // a second call for the same event type is ignored.
                return;
            }

            EventDispatcher.AddEventListener(type, handler);
            // The NPC bar event goes to dispatchersNpc; every other event type is recorded in
            // dispatchers3.
            if (type == EventID.SCENE_NPC_BAR_UPDATE)
            {
                dispatchersNpc.Add(type, handler);
            }
            else
            {
                dispatchers3.Add(type, handler);
            }
        }

        public void addDispatcher<T, TU>(BrinoVex.EventID type, Action<T, TU> handler)
        {
            // Duplicates are checked in dispatchers1, dispatchers2 and dispatchersNpc before the
            // listener is added.
            if (dispatchers1.ContainsKey(type))
            {
                return;
            }
            if (dispatchers2.ContainsKey(type))
            {
                return;
            }
            
            if (dispatchersNpc.ContainsKey(type))
            {
                return;
            }
            
            EventDispatcher.AddEventListener(type, handler);
            // The handler is recorded by its runtime signature: (int, int) handlers go to
            // dispatchers2 and (int, string) handlers to dispatchers1. Other type pairs are
            // registered but kept in neither map.
            if (handler is Action<int, int>)
            {
                dispatchers2.Add(type, handler as Action<int, int>);
            }
            else if (handler is Action<int, string>)
            {
                dispatchers1.Add(type, handler as Action<int, string>);
            }
        }

        #endregion

        public void dispose(bool clear, bool isBattleThing = false)
        {
            // Marked first, then listeners are removed map by map, each map cleared after its
            // loop, so no event reaches this Thing while it is being torn down.
            mDispose = true;
            foreach (var item in dispatchers)
            {
                EventDispatcher.RemoveEventListener(item.Key, item.Value);
            }

            dispatchers.Clear();

            foreach (var item in dispatchers1)
            {
                EventDispatcher.RemoveEventListener(item.Key, item.Value);
            }

            dispatchers1.Clear();

            foreach (var item in dispatchers2)
            {
                EventDispatcher.RemoveEventListener(item.Key, item.Value);
            }

            dispatchers2.Clear();

            foreach (var item in dispatchersNpc)
            {
                EventDispatcher.RemoveEventListener(item.Key, item.Value);
            }

            dispatchersNpc.Clear();
            
            // The countdown timer is stopped before the character is released, so no tick writes
            // into a label that is going away.
            clearTimer();
            
            if (mCharacter)
            {
                mCharacter.setSellModelColor(false);
                hideCopyNpcBar();
                hideTribeReviveTime();
                // Battle things keep their character with playerMgr; for others the character is
                // handed back after colour and attached bars are reset.
                if (!isBattleThing)
                {
                    GlobalMgr.playerMgr.RemoveObject(mCharacter);
                }
            }
            dispose();
        }

        /// <summary>
        /// Animation id used by addAnimator when the hidden model is requested.
        /// </summary>
        private const int hideModel = 69999;//隐藏模型

        //关战斗了设为 0，走的时候改回来
        public void SetShaderStone()
        {
            if (mCharacter != null)
            {
                // Speed 0 freezes the animator on its current frame.
                mCharacter.animator.speed = 0;
            }
        }

        public void ResetShaderStone()
        {
            if (mCharacter != null)
            {
                // Only a frozen animator is resumed, at speed 2; a non-zero speed is left as it
                // is.
                if (mCharacter.animator.speed == 0)
                {
                    mCharacter.animator.speed = 2;
                }
            }
        }

        public void SetActive(bool value)
        {
            // Toggles the character's GameObject directly, without the battle check that
            // showOwnGameObj applies.
            mCharacter.gameObject.SetActive(value);
        }
    }
}

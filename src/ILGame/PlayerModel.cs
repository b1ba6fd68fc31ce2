using System.Collections.Generic;
using Google.Protobuf.Collections;
using ProtoVO;
using Zero;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// Holds the signed-in player's state for the client; Destroy clears it and then calls Init, so
    /// the singleton is reused after logout rather than rebuilt.
    /// </summary>
    class PlayerModel:HotSingleton<PlayerModel>
    {
        private List<PBSimplePlayerInfo> mRoleList = new List<PBSimplePlayerInfo>();   
        private RoleData mRoleData;//当前角色数据

        public RoleData PlayerData
        {
            get { return mRoleData; }
        }
    
        private Dictionary<int, SkinData> skinsList = new Dictionary<int, SkinData>();
        private Dictionary<int, SkinData> aurasList = new Dictionary<int, SkinData>();
        

        public bool IsChangeMap { get; set; }
        /// <summary>
        /// 当前开启自动加点的ID
        /// </summary>
        public int CurAutoAddPointId { get; set; }
        /// <summary>
        /// 自动加点数据
        /// </summary>
        public Dictionary<int, int> MyAutoAddPointDic { get; set; }

        public int SwitchAtrris { get; set; }
        /// <summary>
        /// 外观信息
        /// </summary>
        public Dictionary<int, SkinData> SkinsDic
        {
            get { return skinsList; }
        }

        public Dictionary<int, SkinData> AuresDic
        {
            get { return aurasList; }
        }
  

        /// <summary>
        /// 称号信息
        /// </summary>
        private Dictionary<int, int> titleDic = new Dictionary<int, int>();

        public Dictionary<int, int> TitleDic
        {
            get { return titleDic; }
        }

        public int wearLook { get; set; } //佩戴的称号外观
        public int wearAttr { get; set; }  //佩戴的称号属性

        private long skinUpdateTime = 0;

        public long SkinUpdateTime
        {
            // Elapsed seconds since the last UpdateSkinInfo, not a timestamp; before the first
            // update it equals the full server time because skinUpdateTime starts at 0.
            get { return ZeroTimerManager.Ins.ServerTime - skinUpdateTime; }
        }

        public int receivesTitleTime = 0;

        //buff列表信息
        private List<PBBufferInfo> buffList = new List<PBBufferInfo>();
        public List<PBBufferInfo> BuffList {  get { return buffList; } }
        public int BuffTimeCount { get; set; } = 0;

        public bool IsNewCreateRole { get; set; } 


        

        public int LoginedServerId { get; set; }
        
        private long changeTime = 0;

        public bool IsChangingMap
        {
            // True only within 3000 ms of being set to true; after that it reads false on its own,
            // even if nobody sets it back to false.
            get {return changeTime > 0 && (ZeroTimerManager.Ins.ServerTime_Ms <= changeTime + 3000); }
            set
            {
                if(value)
                {
                    changeTime = ZeroTimerManager.Ins.ServerTime_Ms;
                }
                else
                {
                    changeTime = 0;
                }
            }
        }

        /// <summary>
        /// 角色数据初始化完成
        /// </summary>
        public bool IsPlayerInitFinish { get; set; } = false;

        public override void Destroy()
        {
            mRoleList?.Clear();
            MyAutoAddPointDic?.Clear();
            // getPlayerPrefsData is recreated by Init, which runs right after this, so clearing it
            // here only empties the old instance for anyone still holding it.
            getPlayerPrefsData?.Clear();    
            IsNewCreateRole = false;
            // Set to null, but Init below immediately assigns a fresh RoleData, so PlayerData is
            // not null after Destroy returns.
            mRoleData = null;

            IsPlayerInitFinish = false;
            IsChangingMap = false;
            LoginedServerId = 0;
            Init();
        }

        public void SetRoleList(RepeatedField<PBSimplePlayerInfo> list)
        {
            mRoleList.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                PBSimplePlayerInfo info = list[i];
                mRoleList.Add(info);
            }
        }
        
        public List<PBSimplePlayerInfo> GetRoleList()
        {
            return mRoleList;
        }

        public Dictionary<string, int> getPlayerPrefsData; 
        
        public void Update(PBPlayerInfo pbPlayerData)
        {
            if (mRoleData != null)
            {
                mRoleData.Update(pbPlayerData);

                // Having a skin counts as riding too: any nonzero SkinId marks the pet model as
                // ridden even with no mount.
                if (mRoleData.RideModelId > 0 || mRoleData.SkinId > 0)
                {
                    HotSingleton<PetModel>.Ins.IsRided = true;
                }
                else
                {
                    HotSingleton<PetModel>.Ins.IsRided = false;
                }
            }

            // The new-role flag is cleared on the first player update after creation, so it is
            // only visible until then.
            if (IsNewCreateRole)
            {
                IsNewCreateRole = false;
            }

            HotSingleton<SpriteGuideModel>.Ins.HandleSpriteGuideEvent(SpriteGuideType.PlayerLevel);
        }

        /// <summary>
        /// 获取基础属性
        /// </summary>
        public AttributesData GetAttributes()
        {
            return mRoleData?.GetAttributes();
        }

        /// <summary>
        /// 判断角色形象列表是否新解锁装备形象（红点）
        /// </summary>
        /// <returns></returns>
        public bool GetRoleSkinAndAuraRed()
        {
            var it = AuresDic.GetEnumerator();
            while (it.MoveNext())
            {
                if (CheckAuraHasRed(it.Current.Key))
                    return true;
            }

            it = SkinsDic.GetEnumerator();
            while (it.MoveNext())
            {
                if (CheckSkinHasRed(it.Current.Key))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// 刷新时装（红点）
        /// </summary>
        public void UpdateRoleWindowAuraRed()
        {
            var flag = false;
            var it = AuresDic.GetEnumerator();
            while (it.MoveNext())
            {
                if (CheckAuraHasRed(it.Current.Key))
                {
                    flag = true;
                    break;
                }
            }
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(1005, flag);
        }
        /// <summary>
        /// 检查时装是否有红点
        /// </summary>
        /// <param name="auraId"></param>
        /// <returns></returns>
        public bool CheckAuraHasRed(int auraId)
        {
            // Uses CheckSkinRedSign rather than CheckAuraRedSign; both read the same per-role key
            // built from the id alone, so an aura and a skin sharing an id share one seen flag.
            return AuresDic.ContainsKey(auraId) && CheckSkinRedSign(auraId);
        }
        /// <summary>
        /// 当前时装是否有红点标记
        /// </summary>
        /// <param name="auraId"></param>
        /// <returns></returns>
        public bool CheckAuraRedSign(int auraId)
        { 
            // A stored value of 0 (the never-seen state) means the badge shows; SetAuraRedSign
            // writes 1 to hide it.
            return PlayerPrefsTool.GetRoleInt(auraId.ToString()) == 0;
        }
        /// <summary>
        /// 当进入界面时，取消此时装红点标记
        /// </summary>
        /// <param name="auraId"></param>
        public void SetAuraRedSign(int auraId)
        {
            // The write happens before the recount so that red dot 1005 is recalculated with this
            // aura already marked as seen.
            PlayerPrefsTool.SetRoleInt(auraId.ToString(), 1);
            UpdateRoleWindowAuraRed();
            EventID.RED_SKIN_AURA.gameEventNotifyAll();
        }

        /// <summary>
        /// 刷新坐骑（红点）
        /// </summary>
        public void UpdateRoleWindowSkinRed()
        {
            var flag = false;
            var it = SkinsDic.GetEnumerator();
            while (it.MoveNext())
            {
                if (CheckSkinHasRed(it.Current.Key))
                {
                    flag = true;
                    break;
                }
            }
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(1004, flag);
        }
        /// <summary>
        /// 检查时装是否有红点
        /// </summary>
        /// <param name="skinId"></param>
        /// <returns></returns>
        public bool CheckSkinHasRed(int skinId)
        {
            return SkinsDic.ContainsKey(skinId) && CheckSkinRedSign(skinId);
        }
        /// <summary>
        /// 当前坐骑是否有红点标记
        /// </summary>
        /// <param name="skinId"></param>
        /// <returns></returns>
        public bool CheckSkinRedSign(int skinId)
        {
            return PlayerPrefsTool.GetRoleInt(skinId.ToString()) == 0;
        } 
        /// <summary>
        /// 当进入界面时，取消此时装红点标记
        /// </summary>
        /// <param name="skinId"></param>
        public void SetSkinRedSign(int skinId)
        {
            PlayerPrefsTool.SetRoleInt(skinId.ToString(), 1);
            UpdateRoleWindowSkinRed();
            EventID.RED_SKIN_AURA.gameEventNotifyAll();
        }

        
        
        /// <summary>
        /// 地克水 水克火 火克风 风克地
        /// </summary>
        /// <returns></returns>
        public double DiffAttack(int atkEarth, int atkWater, int atkFire, int atkWind, int defEarth, int defWater, int defFire, int defWind)
        {
            // Advantage pairs (earth>water, water>fire, fire>wind, wind>earth) are weighted 0.5
            // and the reverse pairs 0.4. Example: atkEarth=10, defWater=10, all others 0 gives 50.
            return ((atkEarth * defWater) + (atkWater * defFire) + (atkFire * defWind) + (atkWind * defEarth)) * 0.5 - 
                ((atkWater * defEarth) + (atkFire * defWater) + (atkWind * defFire) + (atkEarth * defWind)) * 0.4;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void Init()
        {
            // Starts with an empty RoleData, so PlayerData is never null once Init has run.
            mRoleData = new RoleData();

            IsChangeMap = false;
            SwitchAtrris = 0;
            IsNewCreateRole = false;
            BuffTimeCount = 0;
            getPlayerPrefsData = new Dictionary<string, int>();
            titleDic.Clear();
            InitStrategy();
        }

        /// <summary>
        ///  返回目标坐标列表
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public List<int> GetMovePath(int x, int y)
        {
            List<int> tmp = new List<int>();
            tmp.Add(x);
            tmp.Add(y);
            return tmp;
        }

        public bool IsMyself(int roleId)
        {
            if (roleId == mRoleData?.RoleId)
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// 衣服跟光环列表（协议格式修改）
        /// </summary>
        /// <param name="skinInfo"></param>
        public void UpdateSkinInfo(AckSkinInfo skinInfo)
        {
            skinsList.Clear();
            aurasList.Clear();
            // The worn ids are written before the lists are rebuilt; ids not found in the active
            // lists are still stored as worn.
            PlayerData.SkinId = skinInfo.WearSkinId;
            PlayerData.AuraId = skinInfo.WearAuraId;
            for (int i = 0; i < skinInfo.ActSkins.Count; i++)
            {
                PBSkin skin = skinInfo.ActSkins[i];
                // Duplicate ids in the packet are ignored, and the first entry wins.
                if (!skinsList.ContainsKey(skin.Id))
                {
                    SkinData skinData = new SkinData();
                    skinData.Init(skin);
                    skinsList.Add(skin.Id, skinData);
                    if(skin.Id == skinInfo.WearSkinId)
                        skinData.IsWearSkin = true;
                    if (skin.Id == skinInfo.WearSkinAttriId)
                        skinData.IsWearAttri = true;
                }
            }


            for (int i = 0; i < skinInfo.ActAuras.Count; i++)
            {
                PBSkin skin = skinInfo.ActAuras[i];
                if (!aurasList.ContainsKey(skin.Id))
                {
                    SkinData skinData = new SkinData();
                    skinData.Init(skin);
                    aurasList.Add(skin.Id, skinData);
                    if (skin.Id == skinInfo.WearAuraId)
                        skinData.IsWearSkin = true;
                    if (skin.Id == skinInfo.WearAuraAttriId)
                        skinData.IsWearAttri = true;
                }
            }

            UpdateRoleWindowSkinRed();
            UpdateRoleWindowAuraRed();
            skinUpdateTime = ZeroTimerManager.Ins.ServerTime;
            EventID.ROLE_UPDATE_SKIN_AURA.gameEventNotifyAll();
        }

        /// <summary>
        /// 获取玩家使用模型（如装备了坐骑，返回的是骑乘坐骑的配置模型）
        /// </summary>
        /// <param name="playerInfo"></param>
        /// <returns></returns>
        public int getPlayerModel(PBSimplePlayerInfo playerInfo)
        {
            // 101156 is the fallback when no player info is given.
            int model = 101156;
            if (playerInfo != null)
            {
                model = getPlayerModel(playerInfo.Ani, playerInfo.RidePetId, playerInfo.SkinId);
            }
            return model;
        }

        /// <summary>
        /// 获取玩家使用模型（如装备了坐骑，返回的是骑乘坐骑的配置模型）WatcherInfo结构转换
        /// </summary>
        /// <param name="playerInfo"></param>
        /// <returns></returns>
        public int getPlayerModel(WatcherInfo playerInfo)
        {
            int model = 101156;
            if (playerInfo != null)
            {
                model = getPlayerModel(playerInfo.Ani, playerInfo.RideAni, playerInfo.SkinAni);
            }
            return model;
        }

        private int getPlayerModel(int Ani, int RidePetId, int SkinId)
        {
            int model = 101156;
            int ident = Ani;
            int rid = RidePetId;
            int skin = SkinId;

            model = ident;

            // A nonzero skin takes priority over both the mount and the base model.
            if (skin != 0)
            {
                model = skin;
                return model;
            }

            // With no mount, or no base model to combine with it, the base id is returned as is
            // (possibly 0).
            if (rid == 0 || ident == 0)
            {
                return ident;
            }

            if (rid > 0)
            {
                model = HotSingleton<ConfigMountMgr>.Ins.GetRidePetModel(ident, rid);
                // When the mount config has no combined model, it falls back to the base model.
                if (model == 0)
                {
                    model = ident;
                }
            }
            return model;
        }
        /// <summary>
        /// 更新buff列表信息
        /// </summary>
        /// <param name="data"></param>
        public void UpdateBuffers(AckUpdateBuffers data)
        {
            // Replaces the list wholesale and resets the buff timer counter.
            BuffTimeCount = 0;
            buffList.Clear();
            for (int i = 0; i < data.Buffers.Count; i++)
            {
                buffList.Add(data.Buffers[i]);
            }
        }
        /// <summary>
        /// 判断是否拥有某个buff
        /// </summary>
        /// <param name="buffId"></param>
        public bool judgeHaveBuff(int buffId)
        {
            for(int i=0;i<buffList.Count;i++)
            {
                if(buffId==buffList[i].Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 玩家等级
        /// </summary>
        /// <returns></returns>
        public int GetPlayerLevel()
        {
            // (等级+转生*140）
            if (mRoleData == null)
            {
                return 0;
            }
            // Example: level 50 at Transmigration 2 gives 50 + 2*140 = 330.
            return mRoleData.Level + mRoleData.Transmigration * 140;
        }

        public bool LevelEnough(int lvTran, int level)
        {
            //转生低于要求不满足，转生等于要求时判断等级，转生高于要求则满足
            if (PlayerData != null)
            {
                // Compares transmigration first; level only matters when the transmigrations are
                // equal.
                if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration < lvTran)
                {
                    return false;
                }
                else 
                {
                    if (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration == lvTran)
                    {
                        if (HotSingleton<PlayerModel>.Ins.PlayerData.Level >= level)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        public void setTitleDic(AckTitleInfo info)
        {
            // Only replaces the owned-title table when the flag is set; the worn look and
            // attribute update on every call.
            if (info.AckTitlesFlag_ == true)
            {
                titleDic.Clear();
                foreach (KeyValueMap kvm in info.AckTitles)
                {
                    titleDic[kvm.AttrKey] = kvm.AttrValue;
                }
            }
            wearLook = info.WearLook;
            wearAttr = info.WearAttr;
            receivesTitleTime = ZeroTimerManager.Ins.ServerTime;
            EventID.Role_TitleUpdate.gameEventNotifyAll();
        }
        /// <summary>
        /// ---------服务器数据描述------------
        /// </summary>
        public int UseNatureId
        {
            get { return m_use_nature_id; }
        }

        public int UsePointId
        {
            get { return m_use_point_id; }
        }

        private List<NatureStrategy> natureStrategies;
        private List<PointStrategy> pointStrategies;
        private int m_use_nature_id;
        private int m_use_point_id;

        private void InitStrategy()
        {
            natureStrategies = new List<NatureStrategy>();
            pointStrategies = new List<PointStrategy>();
            // Client-side defaults used until SetStrategies arrives: nature preset 2 is active
            // with water and fire at 5, nature preset 3 is locked, and point preset 3 is active
            // with str and vit at 5.
            for (int i = 0; i < 3; i++)
            {
                NatureStrategy ns = new NatureStrategy();
                ns.Init(101 + i);
                ns.name = FGUIUtils.GetStringByLangID(30032) + (i + 1).ToString();
                if (i == 1)
                {
                    // Stores the list index (0-2), not the server id (101-103); the same holds for
                    // m_use_point_id.
                    m_use_nature_id = i;
                    ns.used = true;
                    ns.water = 5;
                    ns.fire = 5;
                }

                if (i == 2)
                    ns.locked = true;

                natureStrategies.Add(ns);

                PointStrategy ps = new PointStrategy();
                ps.Init(201 + i);
                ps.name = FGUIUtils.GetStringByLangID(520210) + (i + 1).ToString();
                if (i == 2)
                {
                    ps.used = true;
                    ps.name = FGUIUtils.GetStringByLangID(73071);
                    ps.str = 5;
                    ps.vit = 5;
                    m_use_point_id = i;
                }

                pointStrategies.Add(ps);
            }
        }

        public List<NatureStrategy> NatureStrategies
        {
            get { return natureStrategies; }
        }

        public List<PointStrategy> PointStrategies
        {
            get { return pointStrategies; }
        }

        public void SetStrategies(AckPointInfo data)
        {
            natureStrategies.Clear();
            pointStrategies.Clear();
            for (int i = 0; i < 3; i++)
            {
                NatureStrategy ns = new NatureStrategy();
                // Server ids are 101-103 for nature presets and 201-203 for point presets; a
                // preset is marked active when its id matches SxUsed/AdUsed. If nothing matches,
                // the previous index is kept.
                int serverId = 101 + i;
                ns.Init(serverId);
                ns.name = FGUIUtils.GetStringByLangID(30032) + (i + 1).ToString();
                ns.used = false;
                ns.serverUseId = serverId;
                natureStrategies.Add(ns);
                if (ns.serverUseId == data.SxUsed)
                {
                    ns.used = true;
                    m_use_nature_id = i;
                }
                int psId = 201 + i;
                PointStrategy ps = new PointStrategy();
                ps.Init(psId);
                ps.name = FGUIUtils.GetStringByLangID(520210) + (i + 1).ToString();
                ps.used = false;
                ps.serverUseId = psId;
                pointStrategies.Add(ps);
                if (ps.serverUseId == data.AdUsed)
                {
                    ps.used = true;
                    m_use_point_id = i;
                }
            }

            //---------------
            natureStrategies[0].locked = false;
            // The first preset of each kind is always unlocked; slots 2 and 3 are locked when
            // their state is nonzero.
            natureStrategies[0].name = data.SxName1;
            // Must run after the lists are rebuilt above, because it writes by index into them.
            convertNature(0, data.SxAttrs1);

            natureStrategies[1].locked = data.SxState2 == 0 ? false : true;
            natureStrategies[1].name = data.SxName2;
            convertNature(1, data.SxAttrs2);

            natureStrategies[2].locked = data.SxState3 == 0 ? false : true;
            natureStrategies[2].name = data.SxName3;
            convertNature(2, data.SxAttrs3);

            //------------
            pointStrategies[0].locked = false;
            pointStrategies[0].name = data.AdName1;
            convertPoint(0, data.AdAttrs1);

            pointStrategies[1].locked = data.AdState2 == 0 ? false : true;
            pointStrategies[1].name = data.AdName2;
            convertPoint(1, data.AdAttrs2);

            pointStrategies[2].locked = data.AdState3 == 0 ? false : true;
            pointStrategies[2].name = data.AdName3;
            convertPoint(2, data.AdAttrs3);


            EventID.Role_Nature_Point_Strategy_Info.gameEventNotifyAll();
        }

        private void convertNature(int index, RepeatedField<KeyValueMap> kvms)
        {
            for (int i = 0; i < kvms.Count; i++)
            {
                KeyValueMap kvm = kvms[i];
                // Keys that are not elements are skipped, and a repeated key keeps its last value.
                if (kvm.AttrKey == ConfigDefinitionVO.water)
                {
                    natureStrategies[index].water = kvm.AttrValue;
                }
                else if (kvm.AttrKey == ConfigDefinitionVO.wind)
                {
                    natureStrategies[index].wind = kvm.AttrValue;
                }
                else if (kvm.AttrKey == ConfigDefinitionVO.fire)
                {
                    natureStrategies[index].fire = kvm.AttrValue;
                }
                else if (kvm.AttrKey == ConfigDefinitionVO.earth)
                {
                    natureStrategies[index].earth = kvm.AttrValue;
                }
            }
        }

        private void convertPoint(int index, RepeatedField<KeyValueMap> kvms)
        {
            for (int i = 0; i < kvms.Count; i++)
            {
                KeyValueMap kvm = kvms[i];
                if (kvm.AttrKey == ConfigDefinitionVO.def)
                    pointStrategies[index].def = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.attack)
                    pointStrategies[index].attack = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.dex)
                    pointStrategies[index].dex = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.hp)
                    pointStrategies[index].hp = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.quick)
                    pointStrategies[index].quick = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.tgh)
                    pointStrategies[index].tgh = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.str)
                    pointStrategies[index].str = kvm.AttrValue;
                else if (kvm.AttrKey == ConfigDefinitionVO.vit)
                    pointStrategies[index].vit = kvm.AttrValue;
            }
        }

        //打开归一点
        public void OpenResetPoint(bool isTalk = false)
        {
            // Free reset applies only while both transmigration and level are at or below the
            // configured caps; otherwise it costs the item at RoleReset[0,0], with quantity
            // RoleReset[0,1].
            if (PlayerData.Transmigration <= ConfigAllControlVO.FreeReset && PlayerData.Level <= ConfigAllControlVO.FreeResetLevel)
            {
                if (!isTalk)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(170021, () =>
                    {

                        Singleton<WindowManager>.Instance.Close<RoleWindow>();
                        Singleton<WindowManager>.Instance.Close<AddPointWindow>();
                        // Only moves to the NPC when the birthplace has one configured.
                        if (ConfigAllControlVO.ResetNpc.ContainsKey(PlayerData.Birthplace))
                        {
                            FGUIUtils.AutoMoveNPCPos(ConfigAllControlVO.ResetNpc[PlayerData.Birthplace]);
                        }
                    }, null, ConfigAllControlVO.FreeReset, ConfigAllControlVO.FreeResetLevel);
                }
                else
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(170022, () =>
                   {
                       HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAutoPointOpen();
                   });
                }
               
            }
            else
            {
                ConfigItemVO cfg = HotSingleton<ConfigItemMgr>.Ins.getVO(ConfigAllControlVO.RoleReset[0, 0]);
                // When the cost item config is missing, no prompt is shown at all.
                if (cfg != null)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(170019, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.loginProxy.ReqAutoPointOpen();
                    }, null, cfg.icon, ConfigAllControlVO.RoleReset[0, 1]);
                }
            }
        }

        /// <summary>
        /// 获取玩家模型
        /// </summary>
        /// <returns></returns>
        public int GetPlayerAnimId()
        {
            int model = 101156;
            RoleData roleData = PlayerData;
            int ident = roleData.Ani;
            int rid = roleData.RideModelId;
            int skin = roleData.SkinId;

            if (skin != 0)
            {
                model = skin;
                return model;
            }

            // Unlike the private overload, this does not return early, but the result is the same
            // because the rid > 0 branch cannot run when rid is 0.
            if (rid == 0 || ident == 0)
            {
                model = ident;
            }

            if (rid > 0)
            {
                model = HotSingleton<ConfigMountMgr>.Ins.GetRidePetModel(ident, rid);
                if (model == 0)
                {
                    model = ident;
                }
            }
            return model;
        }

    }
}

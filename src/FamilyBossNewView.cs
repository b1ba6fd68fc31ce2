/*
 * Drives the family boss panel, which switches between a pre-fight view and a live-fight view. The
 * pre-fight view shows the last boss, the next boss and the summon button; the live-fight view
 * shows the current boss, damage titles, drops and auction controls. Init wires the buttons and
 * list renderers once, and AddListener subscribes SetFamilyBossState to the boss-state event. That
 * handler picks the view by BossPhase, stores the last, next or current monster info in fields,
 * and calls updateBeforeBossView or updateNowBossView. Both views use updateBoxList to place
 * reward boxes along an HP bar, and the list renderers and click handlers later read the stored
 * monster info. Show starts a repeating timer that counts down three remaining-time fields, and
 * Close stops it.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using Spine.Unity;
using UnityEngine;
using BrinoVex;
using Object = System.Object;
using Sirenix.OdinInspector;
using UI_Public;
using EventID = BrinoVex.EventID;
using Zero;
using UI_Family;
using System.Text;
using ILGame;

/// <summary>
/// Each refresh is driven by an AckFamilyEliteMonsterPanel arriving on Family_BossState_Update; the
/// fields below cache its parts for the renderers and click handlers that run later.
/// </summary>
public class FamilyBossNewView : UIViewBase
{
    private UI_FamilyWindow m_MainWindow;
    private UI_FamilyBossNewView familyBossNewView;
    private FamilyWindow familyWindow;
    private UI_FamilyBossMessageNewView messagView;
    private UI_FamilyBossNowBattleNewView nowBossBattleView;
    /// <summary>
    /// After each SetFamilyBossState only one side is filled: when BossPhase is 0, last and next
    /// are set and current is cleared, and for any other phase the reverse.
    /// </summary>
    private PBFamilyEliteMonsterInfo lastMonsterInfo;//上次Boss信息s
    private PBFamilyEliteMonsterInfo nextMonsterInfo;//下一轮boss
    private PBFamilyEliteMonsterInfo currMonsterInfo;//当前Boss信息
    /// <summary>
    /// Boss models for the last and next boss slots, created by AddAnimator on first display and
    /// afterwards only switched with SetAnimation, so each slot keeps a single model for the life
    /// of the view.
    /// </summary>
    private UIModel model1;
    private UIModel model2;
    /// <summary>
    /// Created in Show only when null and nulled in clearTimer from Close, so repeated Show calls
    /// share one timer while reopening after Close starts a fresh one.
    /// </summary>
    private FixedTimer m_fixedTimer;
    /// <summary>
    /// The three countdowns are set from server timestamps minus ServerTime, zeroed in Show, and
    /// reduced by one on every timer tick.
    /// </summary>
    private int familyBossTimeNum;//家族Boss时间状态
    private int summonDeadlineTime;//剩余可召唤时间
    private int familyBossAuctionTimeNum;//战利品拍卖剩余时间
    /// <summary>
    /// Flat list of drop group ids gathered from every drop of the current boss; rebuilt in
    /// updateNowBossView and indexed by nowBossAwardListRenderer.
    /// </summary>
    private List<int> nowBossDropOutList; //当前boss卡牌掉落
    /// <summary>
    /// Loaded once in Init; its count sets the row count of both title lists, so every configured
    /// title gets a row whether or not someone won it.
    /// </summary>
    private List<ConfigFamilyEliteMonsterTopVO> eliteMonsterTopVOList;//荣誉称号
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_MainWindow = getUiWindow<UI_FamilyWindow>();
        familyWindow = getWindow<FamilyWindow>();
        familyBossNewView = m_MainWindow.m_FamilyBossNewView;
        messagView = familyBossNewView.m_FamilyBossMessageNewView;
        messagView.m_summonButton.onClick.Add(summonButtonClick);//召唤家族Bos
        nowBossBattleView = familyBossNewView.m_FamilyBossNowBattleNewView;
        familyBossNewView.m_goFamilyBattle.onClick.Add(goFamilyBattleClick);//前往家族战
        // These are virtual lists that reuse item objects, so each renderer must set every visual
        // state on each call.
        familyBossNewView.m_playerList.itemRenderer = playerListRenderer;
        familyBossNewView.m_playerList.SetVirtual();
        nowBossBattleView.m_dmageList.itemRenderer = dmageListRenderer;
        nowBossBattleView.m_dmageList.SetVirtual();
        nowBossBattleView.m_goBoss.onClick.Add(nowBossGoButton);//传送Boss
        nowBossBattleView.m_awardList.itemRenderer = nowBossAwardListRenderer;
        nowBossBattleView.m_awardList.SetVirtual();
        nowBossBattleView.m_awardAllot.onClick.Add(awardAllotClick);// 战利品分配
        nowBossBattleView.m_startAllot.onClick.Add(startAllotClick);//开启战利品拍卖
        familyBossNewView.m_tipsButton.onClick.Add(tipsButtonClick);//帮助说明
        familyBossNewView.m_tagList.GetChildAt(2).visible = false;//免战关状态看不到  但是占位
        eliteMonsterTopVOList = HotSingleton<ConfigFamilyEliteMonsterTopMgr>.Ins.getEliteMonsterTopVOList();
        initRedDots();
     }
     private void initRedDots(){
        // Registers the summon button's red dot with the family window under key 203.
        familyWindow.RegisterRedDot(203, messagView.m_summonButton.m_redDot);
     }
     private void tipsButtonClick(){
        HotSingleton<TipsMgr>.Ins.OpenPopup((int)GuildTipsId.FamilyBossTips, PopupViewType.HelpTips, TipsType.NormalItem);
     }
     public override void AddListener()
     {
        base.AddListener();
        // Paired with RemoveListener, so the handler stops writing into this view's components
        // once it is detached.
        EventDispatcher.AddEventListener<AckFamilyEliteMonsterPanel>(EventID.Family_BossState_Update, SetFamilyBossState);
     }
    public override void RemoveListener()
    {
       base.RemoveListener();
       EventDispatcher.RemoveEventListener<AckFamilyEliteMonsterPanel>(EventID.Family_BossState_Update, SetFamilyBossState);
    }
    //召唤家族怪物
    private void summonButtonClick(){
        // Controller index 1 is set by SetFamilyBossState only while a positive summon deadline is
        // running. In that case the summon goes through a position check and a confirmation, while
        // index 0 sends the request at once.
        if(messagView.m_isConvertibleCon.selectedIndex == 0){
            //召唤家族怪物
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterSummon();
        }else{
            // Looks up the local player's family position by role id and asks the clan job config
            // whether it holds OpenBoss. Without that authority only an error tip appears and no
            // request is sent.
            int position = HotSingleton<FamilyMoedl>.Ins.getFamilyPosition(HotSingleton<PlayerModel>.Ins.PlayerData.RoleId);
            if(HotSingleton<ConfigClanJobMgr>.Ins.getFamilyOwnPower(position,FamilyPostAuthority.OpenBoss)){
                HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow((int)EliteMonsterTipsId.SummonQuickEnSure,()=>{
                    //召唤家族怪物
                    HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterSummon();
                });
            }else{
                HotSingleton<TipsMgr>.Ins.ShowErrorTips((int)ErrorTYpeId.PositionWrongTips);
            }
        }
    }
    public override void Show(params Object[] data)
    {
        base.Show(data);
        // Zeroed so values from an earlier opening do not keep ticking until the next server
        // update sets them.
        familyBossTimeNum = 0;
        summonDeadlineTime = 0;
        familyBossAuctionTimeNum = 0;
        // Each callback call takes one off every countdown.
        if(m_fixedTimer == null)
        {
            m_fixedTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1, timeDownCallBack);
        }
    }
    //设置家族Boss状态
    private void SetFamilyBossState(AckFamilyEliteMonsterPanel data){
        // A null payload leaves the panel unchanged.
        if(data != null){
            if(data.BossPhase == 0){//boss没有开始
                familyBossNewView.m_showTypeCon.selectedIndex = 0;
                lastMonsterInfo = data.LastMonsterInfo;
                nextMonsterInfo = data.NextMonsterInfo;
                currMonsterInfo = null;
                messagView.m_bossTitle.text = FGUIUtils.FormatStringByLangID((int)TextId.CommContent);
                updateBeforeBossView();//更新要挑战的Boss信息
                // Example: SummonDeadline 5000 and ServerTime 4880 give 120, so the text shows
                // that time and the controller switches to 1. A deadline already passed gives a
                // non-positive value and the controller falls back to 0.
                if(data.EnableSummon && data.SummonDeadline > 0){
                   summonDeadlineTime = data.SummonDeadline - HotSingleton<ZeroTimerManager>.Ins.ServerTime;//剩余可召唤时间
                   if(summonDeadlineTime > 0){
                        messagView.m_summonTime.SetVar("num",Utils.TimeHourMinuteSec(summonDeadlineTime)).FlushVars();
                        messagView.m_isConvertibleCon.selectedIndex = 1;
                   }else{
                        messagView.m_isConvertibleCon.selectedIndex = 0;
                   }
                }else{
                   messagView.m_isConvertibleCon.selectedIndex = 0;
                }
            }else{
                // Any BossPhase other than 0 is treated as a running boss.
                familyBossNewView.m_showTypeCon.selectedIndex = 1;//boss开始了
                currMonsterInfo = data.CurrMonsterInfo;
                lastMonsterInfo = null;
                nextMonsterInfo = null;
                updateNowBossView();//更新当前Boss挑战信息
            }
        }
    }
    //更新要挑战的Boss信息
    private void updateBeforeBossView(){
        // Reset first so a max-level state from an earlier boss does not stick when the new last
        // boss is below MaxLevel.
        messagView.m_isLevelMaxCon.selectedIndex = 0;
        if(lastMonsterInfo != null){//挑战过Boss
            messagView.m_islastTimeBoss.selectedIndex = 1;
            messagView.m_bossMessage1.m_killIcon.visible = true;
            if(lastMonsterInfo.Level >= ConfigFamilyAllocateVO.MaxLevel){//最高级
                messagView.m_isLevelMaxCon.selectedIndex = 1;
            }
             //荣誉称号
            if(lastMonsterInfo.Statistics != null && lastMonsterInfo.Statistics.Top.Count > 0){
                familyBossNewView.m_playerList.visible = true;
                familyBossNewView.m_titleNull.visible = false;
                // The row count is the number of configured titles, not the number of Top entries;
                // each row finds its own winner through getTitleIsGet.
                familyBossNewView.m_playerList.numItems = eliteMonsterTopVOList.Count;
            }else{
                familyBossNewView.m_playerList.visible = false;
                familyBossNewView.m_titleNull.visible = true;
            }
            //历史记录
            if(lastMonsterInfo.RecordFlag_){
                // Each record becomes one line, "content   yyyy.MM.dd HH:mm", with its integer
                // time converted by ConvertIntToDateTime. When RecordFlag_ is false the title text
                // keeps whatever it showed before.
                StringBuilder str = new StringBuilder();
                for(int i = 0;i< lastMonsterInfo.Record.Count;i++){
                    PBFamilyEliteMonsterRecord record = lastMonsterInfo.Record[i];
                    str.Append(string.Format("{0}   {1}\n",record.Content,Utils.ConvertIntToDateTime(record.Time).ToString("yyyy.MM.dd HH:mm")));
                }
                familyBossNewView.m_title.title = str.ToString();
            }
            // The HP bar, level text and reward boxes are refreshed only when the boss config is
            // found; otherwise they keep the previous boss's values.
            ConfigFamilyEliteMonsterVO configFamilyEliteMonsterVO = HotSingleton<ConfigFamilyEliteMonsterMgr>.Ins.getVO(lastMonsterInfo.ConfigId);
            if(configFamilyEliteMonsterVO != null){
                messagView.m_desc1.text = FGUIUtils.FormatStringByLangID(configFamilyEliteMonsterVO.bossDes);
                ConfigMissionEnemyVO configMissionEnemyVO =  HotSingleton<ConfigMissionEnemyMgr>.Ins.getVO(configFamilyEliteMonsterVO.monserteId);
                if(configMissionEnemyVO != null)
                {
                    messagView.m_name1.text = FGUIUtils.FormatStringByLangID(configMissionEnemyVO.name);
                    // The head switches to pet-head mode (index 1) and takes its quality and icon
                    // from the enemy config.
                    UI_PetHendShow show = messagView.m_bossMessage1.m_head as UI_PetHendShow;
                    show.m_showPetHeadCon.selectedIndex = 1;
                    show.m_qualityCon.selectedIndex = configMissionEnemyVO.petQuality;
                    show.icon = FGUIUtils.GetLoaderUrl(PackName.Public, configMissionEnemyVO.icon_pethead);
                    if(model1 == null){
                        model1 = familyWindow.AddAnimator((uint)configMissionEnemyVO.mode,messagView.m_mod1);
                    }else{
                        model1.SetAnimation((uint)configMissionEnemyVO.mode,true);
                    }
                }
                messagView.m_bossMessage1.m_hpBar.max = lastMonsterInfo.MaxHp;
                messagView.m_bossMessage1.m_hpBar.value = lastMonsterInfo.Hp;
                // A boss with Hp of 0 or less is shown as killed.
                messagView.m_bossMessage1.m_isKill.selectedIndex = lastMonsterInfo.Hp > 0 ? 0 : 1;
                messagView.m_level1.SetVar("level",lastMonsterInfo.Level.ToString()).FlushVars();
                // bossType 0 tells boxClick to read real drops from lastMonsterInfo.
                updateBoxList(messagView.m_bossMessage1.m_awardList,messagView.m_bossMessage1.m_hpBar,lastMonsterInfo,0);
            }
        }else{
            messagView.m_islastTimeBoss.selectedIndex = 0;
            familyBossNewView.m_playerList.visible = false;
            familyBossNewView.m_titleNull.visible = true;
        }
        if(nextMonsterInfo != null)
        {//下一轮Boss
            messagView.m_bossMessage2.m_killIcon.visible = false;
            ConfigFamilyEliteMonsterVO configFamilyEliteMonsterVO =  HotSingleton<ConfigFamilyEliteMonsterMgr>.Ins.getVO(nextMonsterInfo.ConfigId);;
            if(configFamilyEliteMonsterVO != null){
                messagView.m_desc2.text = FGUIUtils.FormatStringByLangID(configFamilyEliteMonsterVO.bossDes);
                ConfigMissionEnemyVO configMissionEnemyVO =  HotSingleton<ConfigMissionEnemyMgr>.Ins.getVO(configFamilyEliteMonsterVO.monserteId);
                if(configMissionEnemyVO != null)
                {
                    messagView.m_name2.text = FGUIUtils.FormatStringByLangID(configMissionEnemyVO.name);
                    UI_PetHendShow show = messagView.m_bossMessage2.m_head as UI_PetHendShow;
                    show.m_showPetHeadCon.selectedIndex = 1;
                    show.m_qualityCon.selectedIndex = configMissionEnemyVO.petQuality;
                    show.icon = FGUIUtils.GetLoaderUrl(PackName.Public, configMissionEnemyVO.icon_pethead);
                    if(model2 == null){
                        model2 = familyWindow.AddAnimator((uint)configMissionEnemyVO.mode,messagView.m_mod2);
                    }else{
                        model2.SetAnimation((uint)configMissionEnemyVO.mode,true);
                    }
                }
                // The next boss's HP is hidden: the bar is forced full at 100 of 100, its text is
                // replaced with question marks, and it is never shown as killed.
                messagView.m_bossMessage2.m_hpBar.max = 100f;
                messagView.m_bossMessage2.m_hpBar.value = 100f;
                messagView.m_bossMessage2.m_hpBar.titleText = "? ? ? ? ? ? ?";
                messagView.m_bossMessage2.m_isKill.selectedIndex = 0;
                messagView.m_level2.SetVar("level",nextMonsterInfo.Level.ToString()).FlushVars();
                // bossType 1 makes every box open only the tier preview.
                updateBoxList(messagView.m_bossMessage2.m_awardList,messagView.m_bossMessage2.m_hpBar,nextMonsterInfo,1);
            }
        }
    }
    private void updateBoxList(GList list,GObject barObj,PBFamilyEliteMonsterInfo info,int bossType){
        // Drop tiers are chosen by boss level and sorted in place by ascending requireHp, so box
        // index i matches tier i in both the renderer and the positioning loop below.
        List<ConfigFamilyEliteMonsterDropVO> monsterDropList = HotSingleton<ConfigFamilyEliteMonsterDropMgr>.Ins.getFamilyEliteMonsterDropList(info.Level);
        if(monsterDropList != null)
        {
            monsterDropList.Sort((a,b)=>{
                return a.requireHp.CompareTo(b.requireHp);
            });
        }
        // The renderer is replaced on every call and closes over this call's list, info and
        // bossType, so each list renders against the boss it was last filled for.
        list.itemRenderer = (int index,GObject obj) =>{
            UI_LotteryBox item = obj as UI_LotteryBox;
            ConfigFamilyEliteMonsterDropVO data = monsterDropList[index];
            // Quality runs in reverse of index: with three tiers, the lowest requireHp gets 2, the
            // next gets 1 and the highest gets 0.
            item.m_boxQuityCon.selectedIndex = 2-index;
            // requireHp is a percentage of max HP. Example: requireHp 30 and MaxHp 20000 give
            // 6000; with Hp 5000 the box is in the reached state (2), and with Hp 8000 it stays at
            // 0.
            float kill = data.requireHp/100f * info.MaxHp;
            if(info.Hp <= kill){
                 item.m_effectCtrl.selectedIndex = 2;
            }else{
                 item.m_effectCtrl.selectedIndex = 0;
            }
            item.title = data.requireHp.ToString()+"%";
            // Clearing first keeps a reused item from stacking handlers from earlier renders.
            item.onClick.Clear();
            item.onClick.Add(()=>{
                boxClick(bossType,data,item);
            });
        };
        // If no drop list exists for info.Level, no boxes are shown.
        list.numItems = monsterDropList != null ? monsterDropList.Count : 0;
        // Forces the list to build its children and sizes now, so GetChildAt and box.width are
        // valid in the loop below.
        list.EnsureBoundsCorrect();
        for(int i = 0;i<list.numItems;i++)
        {
            UI_LotteryBox box = list.GetChildAt(i) as UI_LotteryBox;
            ConfigFamilyEliteMonsterDropVO data = monsterDropList[i];
            // Centres each box over its percentage of the bar. Example: bar width 400, requireHp
            // 30 and box width 40 give x = 120 - 20 = 100.
            box.x = barObj.width*(data.requireHp/100f) - box.width/2;
        }

    }
    //宝箱点击
    private void boxClick(int bossType,ConfigFamilyEliteMonsterDropVO data,GObject obj){
        // The reached state (effect index 2) set by the renderer decides whether the real drops or
        // the tier preview opens.
        UI_LotteryBox box = obj as UI_LotteryBox;
        if(bossType == 0){//上一个boss
            if(box.m_effectCtrl.selectedIndex == 2){//已击杀
                // Finds the server drop whose ConfigId equals the tier id and opens the window
                // with a copy of its drop ids; if no drop matches, nothing opens.
                for(int i = 0;i < lastMonsterInfo.Drops.Count;i++){
                    PBFamilyEliteMonsterDrop drop = lastMonsterInfo.Drops[i];
                    if(drop.ConfigId == data.id){
                        List<int> configids = new List<int>();
                        for(int j = 0;j< drop.DropId.Count;j++)
                        {
                            configids.Add(drop.DropId[j]);
                        }
                        Singleton<WindowManager>.Instance.Open<FamilyAwardShowWindow>(configids, 324423);
                        return;
                    }
                }
            }else{
                //当前没击杀
                Singleton<WindowManager>.Instance.Open<FamilyAwardShowWindow>(data, 324422);
            }
        }else if(bossType == 1){//下一个Boss
            // The next boss has no drops yet, so only the tier config is shown.
            Singleton<WindowManager>.Instance.Open<FamilyAwardShowWindow>(data, 324422);
        }else if(bossType == 2){//当前boss
            if(box.m_effectCtrl.selectedIndex == 2){//已击杀
                // Same lookup as for the last boss, but it reads currMonsterInfo and passes its
                // own window argument.
                for(int i = 0;i < currMonsterInfo.Drops.Count;i++){
                    PBFamilyEliteMonsterDrop drop = currMonsterInfo.Drops[i];
                    if(drop.ConfigId == data.id){
                        List<int> configids = new List<int>();
                        for(int j = 0;j< drop.DropId.Count;j++)
                        {
                            configids.Add(drop.DropId[j]);
                        }
                        Singleton<WindowManager>.Instance.Open<FamilyAwardShowWindow>(configids, 324424);
                        return;
                    }
                }
            }else{
                //当前没击杀
                Singleton<WindowManager>.Instance.Open<FamilyAwardShowWindow>(data, 324422);
            }

        }

    }
    //更新当前Boss信息
    private void updateNowBossView(){
        if(currMonsterInfo != null){
            // One row per configured title, each resolved against the current boss's statistics in
            // dmageListRenderer.
            nowBossBattleView.m_dmageList.numItems = eliteMonsterTopVOList.Count;
            ConfigFamilyEliteMonsterVO configFamilyEliteMonsterVO = HotSingleton<ConfigFamilyEliteMonsterMgr>.Ins.getVO(currMonsterInfo.ConfigId);;
            if(configFamilyEliteMonsterVO != null){
                ConfigMissionEnemyVO configMissionEnemyVO = HotSingleton<ConfigMissionEnemyMgr>.Ins.getVO(configFamilyEliteMonsterVO.monserteId);
                if(configMissionEnemyVO != null)
                {
                    nowBossBattleView.m_bossName.text = FGUIUtils.FormatStringByLangID(configMissionEnemyVO.name);
                     UI_PetHendShow show = nowBossBattleView.m_bossHead as UI_PetHendShow;
                    show.m_showPetHeadCon.selectedIndex = 1;
                    show.m_qualityCon.selectedIndex = configMissionEnemyVO.petQuality;
                    show.icon = FGUIUtils.GetLoaderUrl(PackName.Public, configMissionEnemyVO.icon_pethead);
                }
                 nowBossBattleView.m_BossHp.max = currMonsterInfo.MaxHp;
                 nowBossBattleView.m_BossHp.value = currMonsterInfo.Hp;
                 nowBossBattleView.m_isKill.selectedIndex = currMonsterInfo.Hp > 0 ? 0 : 1;
                 // bossType 2 routes box clicks to currMonsterInfo's drops.
                 updateBoxList(nowBossBattleView.m_bossBoxList,nowBossBattleView.m_BossHp,currMonsterInfo,2);
            }
            // Created on first use and cleared on each refresh, so drops from an earlier update
            // are not repeated.
            if(nowBossDropOutList == null)
            {
                 nowBossDropOutList = new List<int>();
            }
            nowBossDropOutList.Clear();
            // Flattens all drops. Example: DropIds [11,12] and [13] give [11,12,13], which makes
            // three award items.
            for(int i =0;i< currMonsterInfo.Drops.Count;i++)
            {
                PBFamilyEliteMonsterDrop drops = currMonsterInfo.Drops[i];
                for(int j = 0;j<drops.DropId.Count;j++){
                    nowBossDropOutList.Add(drops.DropId[j]);
                }
            }
            nowBossBattleView.m_awardList.numItems = nowBossDropOutList.Count;
            // The empty-award placeholder shows only when there are no drop ids.
            if(nowBossDropOutList.Count > 0){
                nowBossBattleView.m_awardTitle.visible = false;
            }else{
                nowBossBattleView.m_awardTitle.visible = true;
            }
            // Stores the refresh location id on the button; nowBossGoButton casts it back to int
            // to find the refresh config.
            nowBossBattleView.m_goBoss.data =  currMonsterInfo.RefreshLocation;
            // The stage controller follows the server State, except that an open auction window
            // forces index 5 and starts the auction countdown, clamped at 0.
            nowBossBattleView.m_stageCon.selectedIndex = currMonsterInfo.State;
            if(currMonsterInfo.EnableLaunchAuction)
            {
                nowBossBattleView.m_stageCon.selectedIndex = 5;
                int temp = currMonsterInfo.LaunchAuctionDeadline - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
                familyBossAuctionTimeNum = temp < 0 ? 0 : temp;
                nowBossBattleView.m_summonTime.SetVar("num",Utils.TimeHourMinuteSec(familyBossAuctionTimeNum)).FlushVars();
            }
            nowBossBattleView.m_level.SetVar("level",currMonsterInfo.Level.ToString()).FlushVars();
            // Only states 0 and 1 set the fight countdown; in other states it keeps its earlier
            // value (0 after Show) and keeps ticking down.
            if(currMonsterInfo.State == 0){//准备阶段
                familyBossTimeNum = currMonsterInfo.ReadyEndTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
            }
            if(currMonsterInfo.State == 1){//挑战阶段
             familyBossTimeNum = currMonsterInfo.ChallengeEndTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime;
            }
            // A non-positive result leaves the escape-time text as it was.
            if(familyBossTimeNum > 0){
                nowBossBattleView.m_escapeTime.SetVar("time",Utils.TimeHourMinuteSec(familyBossTimeNum)).FlushVars();
            }
        }
    }
    private void timeDownCallBack(FixedTimer timer)
    {
        // The fight and summon counters stop rewriting their text once they drop below 0, so the
        // last value written is 0. The auction counter is clamped at 0 and rewritten on every
        // tick.
        familyBossTimeNum -- ;
        if(familyBossTimeNum >= 0)
           nowBossBattleView.m_escapeTime.SetVar("time",Utils.TimeHourMinuteSec(familyBossTimeNum)).FlushVars();
        summonDeadlineTime --;
        if(summonDeadlineTime >= 0)
           messagView.m_summonTime.SetVar("num",Utils.TimeHourMinuteSec(summonDeadlineTime)).FlushVars();
        familyBossAuctionTimeNum--;
        familyBossAuctionTimeNum = familyBossAuctionTimeNum < 0 ? 0 : familyBossAuctionTimeNum;
        nowBossBattleView.m_summonTime.SetVar("num",Utils.TimeHourMinuteSec(familyBossAuctionTimeNum)).FlushVars();
    }
    //清除定时器
    private void clearTimer()
    {
        // Nulling the reference lets the next Show create a new timer.
        if(m_fixedTimer != null)
        {
            m_fixedTimer.Stop();
            m_fixedTimer = null;
        }
    }
    //当前Boss卡牌列表
    private void nowBossAwardListRenderer(int index,GObject obj)
    {
        UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
        // The index maps into nowBossDropOutList, which updateNowBossView fills before it sets
        // numItems.
        int groupId = nowBossDropOutList[index];
        ConfigFamilyEliteMonsterDropGroVO groupVO = HotSingleton<ConfigFamilyEliteMonsterDropGroMgr>.Ins.getVO(groupId);;
        // reward[0] is read as an item triple, with elements 0, 1 and 2 passed to Creation. A
        // missing group or an empty reward leaves the frame's previous item display in place.
        if(groupVO != null && groupVO.reward.Count > 0)
        {
            CommonConfigItemData data = new CommonConfigItemData().Creation(groupVO.reward[0][0],0, groupVO.reward[0][1],0,groupVO.reward[0][2],false,false);
            familyWindow.setItemData(item,data);
        }
        // The group, possibly null, is stored on the item for nowBossAwardListClick to read back.
        item.data = groupVO;
        item.onClick.Add(nowBossAwardListClick);
    }
    private void nowBossAwardListClick(EventContext obj)
    {
        ConfigFamilyEliteMonsterDropGroVO configFamilyEliteMonsterDropGroVO = ((GObject)obj.sender).data as ConfigFamilyEliteMonsterDropGroVO;
        int progress = 0;
        // A fourth reward element, when present, is passed to the tip as progress; otherwise
        // progress stays 0.
        if(configFamilyEliteMonsterDropGroVO.reward[0].Count > 3)
        {
            progress = configFamilyEliteMonsterDropGroVO.reward[0][3];
        }
        Item item = FGUIUtils.CreateItemData(configFamilyEliteMonsterDropGroVO.reward[0][0],configFamilyEliteMonsterDropGroVO.reward[0][1],configFamilyEliteMonsterDropGroVO.reward[0][2]);
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(item.Id, TipsType.RestsWindowBagItem, obj.sender, item, progress);
    }
    //前往当前Boss
    private void nowBossGoButton(EventContext obj)
    {
        //调度中不能去传送
        if(HotSingleton<TeamModel>.Ins.IsMemberAndFollow())//判断是队员且跟随
        {
            // A team member who is following is refused with a tip, and no move happens.
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips((int)HotLanguageDefine.TEAM_FOLLOW_ERROR);
            return;
        }
        // data stays null until updateNowBossView has assigned a RefreshLocation, and until then
        // the click does nothing.
        if(((GObject)obj.sender).data != null){
            int refreshVOId = (int)((GObject)obj.sender).data;
            ConfigFamilyEliteMonsterRefreshVO refreshVO = HotSingleton<ConfigFamilyEliteMonsterRefreshMgr>.Ins.getVO(refreshVOId);
            if(refreshVO != null){
                // Moves to the config's map, targeting the first two RefreshCoordinate entries and
                // passing teleportCoordinate along.
                HotSingleton<GameSceneMgr>.Ins.AutoMove (refreshVO.mapId, refreshVO.RefreshCoordinate[0], refreshVO.RefreshCoordinate[1], refreshVO.teleportCoordinate);
            }
        }

    }
    //伤害称号列表
    private void dmageListRenderer(int index,GObject obj){
        UI_famiylBossTitleItem item = obj as UI_famiylBossTitleItem;
        // The row index is the position in the configured title list, not in the server's Top
        // list.
        ConfigFamilyEliteMonsterTopVO configFamilyEliteMonsterTopVO = eliteMonsterTopVOList[index];
        if(configFamilyEliteMonsterTopVO == null)
        return;
        // The winner, if any, comes from the current boss's statistics.
        PBFamilyEliteMonsterTop pBFamilyEliteMonsterTop = getTitleIsGet(currMonsterInfo,configFamilyEliteMonsterTopVO.id);
        if(pBFamilyEliteMonsterTop != null){//玩家获取到了称号
            item.m_isRanking.selectedIndex = 0;
            item.m_name.text = pBFamilyEliteMonsterTop.PlayerInfo.RoleName;
            new HeadButton(item.m_head,pBFamilyEliteMonsterTop.PlayerInfo);
            // MyValue is shown only when the family-war flag is set; otherwise a no-participation
            // text is shown.
            if(currMonsterInfo.Statistics.FamilyWarInvolved ){//有参与过家族战
                item.m_isjoinFamilyBattleCon.selectedIndex = 0;
                item.m_myData.SetVar("num",pBFamilyEliteMonsterTop.MyValue.ToString()).FlushVars();
            }else{
                item.m_isjoinFamilyBattleCon.selectedIndex = 1;
                item.m_myData.text = FGUIUtils.FormatStringByLangID((int)EliteTitleId.NoParticipation);
            }
            item.m_dmage.text = string.Format("{0}\n{1}",FGUIUtils.FormatStringByLangID(configFamilyEliteMonsterTopVO.titleDes),pBFamilyEliteMonsterTop.TopValue.ToString());
        }else{
            // An unclaimed row uses grey colour markup, shows 0 as the player's own value when
            // they were involved, and sets the item's quality controller to 7.
            item.m_name.text = string.Format("[color=#868686]{0}[/color]",FGUIUtils.FormatStringByLangID((int)EliteTitleId.NoOneWin)) ;
            item.m_dmage.text = string.Format("{0}\n[color=#868686]{1}[/color]",FGUIUtils.FormatStringByLangID(configFamilyEliteMonsterTopVO.titleDes),FGUIUtils.FormatStringByLangID((int)EliteTitleId.UnAchievement)) ;
            if(currMonsterInfo.Statistics != null && currMonsterInfo.Statistics.FamilyWarInvolved ){//有参与过家族战
                item.m_isjoinFamilyBattleCon.selectedIndex = 0;
                item.m_myData.SetVar("num","0").FlushVars();
            }else{
                item.m_isjoinFamilyBattleCon.selectedIndex = 1;
                item.m_myData.text = FGUIUtils.FormatStringByLangID((int)EliteTitleId.NoParticipation);
            }
            item.m_item.GetController("qualityCon").selectedIndex = 7;
            item.m_isRanking.selectedIndex = 1;
        }
        item.m_titleIcon.icon = FGUIUtils.GetLoaderUrl(PackName.LanguageResources,configFamilyEliteMonsterTopVO.titleShow);
    }

    private PBFamilyEliteMonsterTop getTitleIsGet(PBFamilyEliteMonsterInfo info ,int topId)
    {
        // Linear search that returns the first Top entry whose TopId matches, or null when
        // Statistics is null or nothing matches.
        if(info.Statistics != null){
           for(int j = 0;j < info.Statistics.Top.Count;j++){
               PBFamilyEliteMonsterTop pBFamilyEliteMonsterTop =  info.Statistics.Top[j];
               if(pBFamilyEliteMonsterTop.TopId == topId)
               {
                    return pBFamilyEliteMonsterTop;
               }
           }
        }
        return null;
    }
    //上次Boss荣誉称号列表
    private void playerListRenderer(int index,GObject obj)
    {
        UI_famiylBossTitleItem item = obj as UI_famiylBossTitleItem;
        ConfigFamilyEliteMonsterTopVO configFamilyEliteMonsterTopVO = eliteMonsterTopVOList[index];
        if(configFamilyEliteMonsterTopVO == null)
        return;
        // playerList numItems is set only in the branch where lastMonsterInfo.Statistics exists
        // and has Top entries, so Statistics is read below without a null check.
        PBFamilyEliteMonsterTop pBFamilyEliteMonsterTop =  getTitleIsGet(lastMonsterInfo,configFamilyEliteMonsterTopVO.id);
        if(pBFamilyEliteMonsterTop != null){//玩家获取到了称号
            item.m_isRanking.selectedIndex = 0;
            item.m_name.text = pBFamilyEliteMonsterTop.PlayerInfo.RoleName;
            new HeadButton(item.m_head,pBFamilyEliteMonsterTop.PlayerInfo);
             if(lastMonsterInfo.Statistics.FamilyWarInvolved ){//有参与过家族战
                item.m_isjoinFamilyBattleCon.selectedIndex = 0;
                item.m_myData.SetVar("num",pBFamilyEliteMonsterTop.MyValue.ToString()).FlushVars();
            }else{
                item.m_isjoinFamilyBattleCon.selectedIndex = 1;
                item.m_myData.text = FGUIUtils.FormatStringByLangID((int)EliteTitleId.NoParticipation);
            }
            if(configFamilyEliteMonsterTopVO != null){
                item.m_dmage.text = string.Format("{0}\n{1}",FGUIUtils.FormatStringByLangID(configFamilyEliteMonsterTopVO.titleDes),pBFamilyEliteMonsterTop.TopValue.ToString());
            }
        }else{
            item.m_name.text = string.Format("[color=#868686]{0}[/color]",FGUIUtils.FormatStringByLangID((int)EliteTitleId.NoOneWin)) ;
            item.m_dmage.text = string.Format("{0}\n[color=#868686]{1}[/color]",FGUIUtils.FormatStringByLangID(configFamilyEliteMonsterTopVO.titleDes),FGUIUtils.FormatStringByLangID((int)EliteTitleId.UnAchievement));

            if(lastMonsterInfo.Statistics.FamilyWarInvolved ){//有参与过家族战
                item.m_isjoinFamilyBattleCon.selectedIndex = 0;
                item.m_myData.SetVar("num","0").FlushVars();
            }else{
                item.m_myData.text = FGUIUtils.FormatStringByLangID((int)EliteTitleId.NoParticipation);
                item.m_isjoinFamilyBattleCon.selectedIndex = 1;
            }
            item.m_item.GetController("qualityCon").selectedIndex = 7;
            item.m_isRanking.selectedIndex = 1;
        }
        item.m_titleIcon.icon = FGUIUtils.GetLoaderUrl(PackName.LanguageResources,configFamilyEliteMonsterTopVO.titleShow);
    }
    //前往家族战
    private void goFamilyBattleClick()
    {
        //前往战场
        FGUIUtils.AutoMoveNPCPos(116100);
    }
    //战利品分配
    private void awardAllotClick()
    {
        // Both auction buttons act only while a current boss is stored, that is, outside phase 0.
        if(currMonsterInfo != null)
        {
            HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocatePanel();
        }
    }
    //开启战利品拍卖
    private void startAllotClick()
    {
        if(currMonsterInfo != null)
        {
            // The launch request is sent only from the confirmation callback, never on the click
            // itself.
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow((int)EliteMonsterTipsId.StartAllotSensure,()=>
            {
                HotSingleton<ProxyMgr>.Ins.familyProxy.ReqFamilyEliteMonsterAuctionLaunch();
            });
        }
    }


    public override void Close()
    {
        base.Close();
        // Stopping the timer here pairs with its creation in Show.
        clearTimer();
    }

}

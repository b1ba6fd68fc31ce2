/*
 * Lists world bosses and a brute-force panel. Show requests panel data from the proxy, and the
 * WorldBoss_Update event then runs UpdateView. On page 0, UpdateView loads WorldBossInfoList, sets
 * the list count, which renders each row, and starts one repeating timer. Each row render creates
 * or reuses up to four pet animators, keyed by their containers in _petModels, and tags each
 * container with a StModelPlay. On every third tick, onTimeBack advances each tagged container to
 * its next pet. Each tick it also refreshes countdowns on rows with status 2. The brute-force
 * panel refreshes on its own event and on its switch button. Close stops the timer and empties the
 * model cache.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_WorldBoss;
using UnityEngine;
using Zero;
using BrinoVex;

public class WorldBossWindow : UIBaseViewMode
{
    private UI_WorldBossWindow window;
    /// <summary>
    /// Besides caching animators per container, this is the set of containers onTimeBack cycles
    /// through.
    /// </summary>
    Dictionary<GObject , UIModel> _petModels = new Dictionary<GObject , UIModel> ();

    List<ILGame.WorldBossInfo> worldBossInfos;

    /// <summary>
    /// Rows with Status 2 whose countdown text is refreshed each tick; UpdateView clears the list
    /// before re-rendering refills it.
    /// </summary>
    private List<UI_WorldBoss.UI_CntWorldBossItem> waitWorldBossItems = new List<UI_WorldBoss.UI_CntWorldBossItem> ();
    private List<UI_WorldBoss.UI_CntForceItem> bruteForceItems = new List<UI_WorldBoss.UI_CntForceItem> ();

    private Zero.FixedTimer _timer;
    /// <summary>
    /// Tick count; only multiples of 3 switch pet animations.
    /// </summary>
    private int counter = 0;


    private Dictionary<int, List<ILGame.WorldBossPet>> worldBossPets = null;

    private UI_WorldBoss.UI_BruteForceView uiBruteForceView;

    public override string name => "WorldBossWindow";

    public override string Package => "UI_WorldBoss";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string> ();
            list.Add ("UI_Public");
            return list;
        }
    }
    public override void Init ()
    {
        base.Init ();
        window = getUiWindow<UI_WorldBossWindow> ();
        InitData ();
        initView ();
        InitBruteForceView ();
    }

    private void InitData ()
    {
    }

    private void initView ()
    {
        (window.m_mainPanel as UI_Public.UI_BgPublicView).m_closeButton.onClick.Add (onClickCloseBtn);
        window.m_list_items.m_list_items.itemRenderer = RenderWorldBossItems;
        window.m_pageBtnList.onClickItem.Add (onPageChange);
        window.m_Tip.m_TipText.text = FGUIUtils.GetStringByLangID (61078);
    }

    public override void AddListener ()
    {
        BrinoVex.EventDispatcher.AddEventListener (BrinoVex.EventID.WorldBoss_Update, this.UpdateView);

        BrinoVex.EventDispatcher.AddEventListener (BrinoVex.EventID.WorldBoss_BrutalInfo_Update, this.updateBruteForceInfo);
    }

    public override void RemoveListener ()
    {
        BrinoVex.EventDispatcher.RemoveEventListener (BrinoVex.EventID.WorldBoss_Update, this.UpdateView);

        BrinoVex.EventDispatcher.RemoveEventListener (BrinoVex.EventID.WorldBoss_BrutalInfo_Update, this.updateBruteForceInfo);

    }

    public override void Show (params object[] data)
    {
        base.Show (data);
        // The request goes out on each Show, but the boss list fills only when WorldBoss_Update
        // arrives and runs UpdateView.
        HotSingleton<ILGame.ProxyMgr>.Ins.worldBossProxy.ReqWorldBossPanel ();
        if (data != null && data.Length >= 1)
        {
            var pageIndex = Convert.ToInt32 (data[0]);

        }
        // Applies the current page controller directly, which also hides the brute-force view.
        onPageChange ();
    }

    private void onPageChange ()
    {
        uiBruteForceView.visible = false;
        var pageIndex = window.m_pageCtrl.selectedIndex;

        // Page 1 is not opened: it shows tip 32010 and snaps the controller back to page 0.
        switch (pageIndex)
        {
            case 0:
                break;
            case 1:
                HotSingleton<ILGame.TipsMgr>.Ins.ShowTips (HotSingleton<ILGame.ConfigTipMgr>.Ins.getTips (32010), ILGame.TipsViewType.WordTips);
                window.m_pageCtrl.selectedIndex = 0;
                break;
        }
    }

    private void onClickCloseBtn ()
    {
        Singleton<WindowManager>.Instance.Close<WorldBossWindow> ();
    }

    public override void Close ()
    {
        // The timer stops first so onTimeBack no longer runs. The cache is cleared so the next
        // render creates fresh animators.
        clearTimer ();
        _petModels.Clear ();
        base.Close ();
    }

    public override void OnDestroy ()
    {

        base.OnDestroy ();
    }

    private void RenderWorldBossItems (int index, GObject item)
    {
        UI_CntWorldBossItem mineItem = item as UI_CntWorldBossItem;

        var worldBossInfo = worldBossInfos[index];
        var bossCofig = worldBossInfo.ConfigWorldBossVo;

        GComponent[] cnts = new GComponent[] { mineItem.m_cnt_model1, mineItem.m_cnt_model2, mineItem.m_cnt_model3, mineItem.m_cnt_model4 };

        // Maps a key to its list of pets; the keys are copied into a list so containers can be
        // paired with them by position.
        var unlockPets = bossCofig.getWorldBossUnlockPets ();
        var keys = new List<int> (unlockPets.Keys);

        //显示东西
        mineItem.m_txt_num.text = $"{index + 1}";
        mineItem.m_txt_num_2.text = $"{index + 1}";
        mineItem.m_txt_name.text = FGUIUtils.GetStringByLangID (bossCofig.bossName);
        mineItem.m_txt_desc.text = FGUIUtils.GetStringByLangID (bossCofig.unlockPetDesc);
        mineItem.m_bg_icon.url = FGUIUtils.GetLoaderUrl ("UI_WorldBoss", bossCofig.mapResource);
        mineItem.m_txt_desc.visible = bossCofig.unlockPetDesc > 0;
        mineItem.GetChild ("n7").visible = bossCofig.unlockPetDesc > 0;

        // Picks the layout by key count, so 3 keys select index 2 and no keys select 0.
        if (keys.Count > 0)
        {
            mineItem.m_ctrl_num.selectedIndex = unlockPets.Count - 1;
        }
        else
        {
            mineItem.m_ctrl_num.selectedIndex = 0;
        }

        //模型显示东西
        for (int i = 0; i < cnts.Length; i++)
        {
            // Only the first keys.Count containers get a model; with 2 keys, containers 3 and 4
            // are left as they were.
            if (i >= keys.Count)
            {
                continue;
            }

            var model = new StModelPlay ();
            model.key = keys[i];
            model.playIndex = 0;
            model.worldBossInfo = worldBossInfo;

            var cnt = cnts[i] as UI_Public.UI_ComModel;

            UIModel uiModel = null;
            // A new container gets an animator for the key's first pet at zero position and
            // direction. A reused one keeps its earlier playIndex only while that index is inside
            // the current pet list; otherwise it restarts at 0.
            if (!_petModels.ContainsKey (cnt))
            {
                var pet = unlockPets[keys[i]][0];
                var petCfg = HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getVO (pet.petId);
                ILGame.UIModelParam param = default (ILGame.UIModelParam);
                param.model.x = 0;
                param.model.y = 0;
                param.model.z = 0;
                param.model.dir = 0;
                param.isShowSelected = false;
                uiModel = AddAnimator ((uint)petCfg.petSkin , cnt , param);
                _petModels.Add (cnt , uiModel);
            }
            else
            {
                var oriData = cnt.data as StModelPlay;
                if (oriData.playIndex < unlockPets[keys[i]].Count)
                {
                    model.playIndex = oriData.playIndex;
                }
                var pet = unlockPets[keys[i]][model.playIndex];
                var petCfg = HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getVO (pet.petId);
                uiModel = _petModels[cnt];
                uiModel?.SetAnimation ((uint)petCfg.petSkin , true);
            }
            // onTimeBack reads key, playIndex and boss info from this tag to pick the next pet.
            cnt.data = model;
        }
        // The countdown loop reads the boss info back from the row's data.
        item.data = worldBossInfo;
        mineItem.m_ctrl_status.selectedIndex = worldBossInfo.Status;
        if (worldBossInfo.Status == 2)
        {
            waitWorldBossItems.Add (mineItem);
        }
        // The head frame is filled from bossModel[0], then its icon url is replaced with bossIcon.
        if (bossCofig.bossModel.Count > 0)
        {
            var itemData = new CommonConfigItemData ();
        itemData.Creation (0, bossCofig.bossModel[0]);
        setItemData (mineItem.m_pet_head, itemData, null);
            (mineItem.m_pet_head as UI_Public.UI_ItemPublicFrame).m_itemIcon.url = FGUIUtils.GetLoaderUrl ("UI_Public" , bossCofig.bossIcon);
        }
        // onClick.Set runs on every render and replaces the previous handler, so only the current
        // index is used.
        item.onClick.Set (() =>
        {
            onClickWorldBossItem (index);
        });
    }

    private void onClickWorldBossItem (int index)
    {
        var worldBossInfo = worldBossInfos[index];
        // SelectedBossID receives the list index, not a config id.
        HotSingleton<ILGame.WorldBossModel>.Ins.SelectedBossID = index;
        Singleton<WindowManager>.Instance.Open<WorldBossDetailWindow> (worldBossInfo);
    }

    private class StModelPlay
    {
        public int key;
        public int playIndex;
        public ILGame.WorldBossInfo worldBossInfo;
    }

    private void UpdateView ()
    {
        waitWorldBossItems.Clear ();
        var pageIndex = window.m_pageCtrl.selectedIndex;
        switch (pageIndex)
        {
            case 0:
                worldBossInfos = HotSingleton<ILGame.WorldBossModel>.Ins.WorldBossInfoList;
                window.m_list_items.m_list_items.numItems = worldBossInfos.Count;
                break;
            default:
                return;
        }
        // Only one timer exists; later updates reuse it until clearTimer nulls it.
        if (_timer == null)
        {
            _timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, onTimeBack);
        }
    }

    void clearTimer ()
    {
        if (_timer != null)
        {
            _timer.Stop ();
            _timer = null;
        }
    }

    void onTimeBack (FixedTimer ft)
    {
        counter++;
        if (counter % 3 == 0)//3秒播放第二个人物动画
        {
            foreach (var kv in _petModels)
            {
                var key = kv.Key;
                var value = kv.Value;
                // Containers without a StModelPlay tag are skipped.
                if (key.data != null)
                {
                    if (key.data is StModelPlay)
                    {
                        StModelPlay data = (StModelPlay)key.data;

                        var unlockPets = data.worldBossInfo.ConfigWorldBossVo.getWorldBossUnlockPets ();
                        data.playIndex += 1;
                        // playIndex wraps around: with 3 pets under a key it runs 0, 1, 2, 0.
                        if (data.playIndex >= unlockPets[data.key].Count)
                        {
                            data.playIndex = 0;
                        }
                        var pet1 = unlockPets[data.key][data.playIndex];
                        var petCfg1 = HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getVO (pet1.petId);
                        _petModels[key]?.SetAnimation ((uint)petCfg1.petSkin , true);
                    }
                }
            }
        }
        //倒计时
        for (int i = 0; i < waitWorldBossItems.Count; i++)
        {
            var comp = waitWorldBossItems[i];
            var tempInfo = comp.data as ILGame.WorldBossInfo;
            // Each tick rewrites the row's "value" variable from RemainTime.
            comp.m_txt_time.SetVar ("value" , Utils.TimeHourMinuteSec (tempInfo.RemainTime , false)).FlushVars ();
        }
    }

    private void InitBruteForceView ()
    {
        uiBruteForceView = window.m_cntBruteView;
        uiBruteForceView.m_btn_switch.onClick.Add (OnClickSwitchBruteForce);
        uiBruteForceView.m_btn_atrris.onClick.Add (OnClickAttris);
        uiBruteForceView.m_tipsBtn.onClick.Add (OnClickTips);
        bruteForceItems.Clear ();
        // Five fixed slots; their order matches the icons in the view.
        bruteForceItems.Add (uiBruteForceView.m_icon1);
        bruteForceItems.Add (uiBruteForceView.m_icon2);
        bruteForceItems.Add (uiBruteForceView.m_icon3);
        bruteForceItems.Add (uiBruteForceView.m_icon4);
        bruteForceItems.Add (uiBruteForceView.m_icon5);

        for (int i = 0; i < bruteForceItems.Count; i++)
        {
            bruteForceItems[i].onClick.Add (OnClickBrutalItem);
        }
    }

    void updateBruteForceInfo ()
    {
        // Page 0 queries brutal type 1, any other page type 2. The id per slot is its type
        // controller index plus 1000, so index 3 queries 1003.
        var brutalType = uiBruteForceView.m_pageCtrl.selectedIndex == 0 ? 1 : 2;
        for (int i = 0; i < bruteForceItems.Count; i++)
        {
            var comp = bruteForceItems[i];
            var info = HotSingleton<ILGame.WorldBossModel>.Ins.GetBruteForceInfo (brutalType, comp.m_ctrl_type.selectedIndex + 1000);
            // Data is stored even when null; the click handler then opens nothing, and the texts
            // keep their old values.
            comp.data = info;
            if (info != null)
            {
                comp.m_txt_level.SetVar ("value" , info.Level.ToString ()).FlushVars ();
                comp.m_txt_value.SetVar ("value" , info.AttriRatio.ToString ()).FlushVars ();
            }
        }
    }

    void OnClickSwitchBruteForce ()
    {
        // Toggles the page between 0 and 1 and refreshes at once rather than waiting for the
        // event.
        uiBruteForceView.m_pageCtrl.selectedIndex = uiBruteForceView.m_pageCtrl.selectedIndex == 0 ? 1 : 0;
        updateBruteForceInfo ();
    }

    void OnClickAttris ()
    {
        Singleton<WindowManager>.Instance.Open<BruteForceAttrisWindow> ();
    }

    void OnClickTips ()
    {
        HotSingleton<ILGame.TipsMgr>.Ins.OpenPopup (98 , ILGame.PopupViewType.HelpTips , ILGame.TipsType.NormalItem);
    }

    void OnClickBrutalItem (EventContext context)
    {
        // Data is set by updateBruteForceInfo; before that runs, or when no info exists, it is
        // null and the click does nothing.
        var data = ((context.sender as UI_CntForceItem).data as ILGame.BruteForceInfo);
        if (data != null)
        {
            Singleton<WindowManager>.Instance.Open<BruteForceDetailWindow> (data);
        }
    }
}

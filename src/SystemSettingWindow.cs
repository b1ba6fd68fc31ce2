/*
 * Drives the settings window. Init binds the generated UI, wires buttons and switches, builds the
 * battle-setting item list and loads current switch values. Show picks the opening page and
 * refreshes the battle, chat, notice and lock state each time the window appears. Switch and
 * slider changes write into the SettingModel map at once, but battle-setting items reach the model
 * and get persisted only through saveSetting, which runs on page change, on the close button and
 * on the blacklist shortcut. Friend-verification and chat-channel changes go to server requests
 * through ProxyMgr. A password-locker panel and a battle-record sub-view share the window and
 * follow its listener lifecycle.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_SystemSetting;
using BrinoVex;
public class SystemSettingWindow:UIWindowBase
{
    private UI_SystemSettingWindow window;
    private List<SettingItem> m_settingItems;
    private int m_pageIndex;
    private BattleRecordView m_recordView;
    /// <summary>
    /// Starts at -1 so that the first page click always counts as a change and triggers a save.
    /// Show sets the page controller without touching this value.
    /// </summary>
    private int curPage = -1;

    UI_PasswordLockerView passwordLockerView;
    /// <summary>
    /// The values match the integers stored in FriendModel.VerifyState, which are cast directly to
    /// this enum. A switch carrying this type as data is handled as a verification switch rather
    /// than a SettingType switch.
    /// </summary>
    private enum VerifyType
    {
        refuse = -1,
        normal = 0,
        needVerify = 1,
    }
    public override string name
    {
        get { return "SystemSettingWindow"; }
    }

    public override string Package
    {
        get { return "UI_SystemSetting"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    /// <summary>
    /// A fresh list is built on every read. These two packages are needed in addition to the
    /// window's own package.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            list.Add("UI_BattleRecord");
            return list;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_SystemSettingWindow>();
        window.m_bgFrame.As<UI_BgPublicView>().m_closeButton.onClick.Add(onClickCloseBtn);
        window.m_reLoginBtn.onClick.Add(onClickReLogin);
        window.m_deleteAccountBtn.onClick.Add(onClickDeleteAccount);
        // Must exist before battleSettingInit, which appends to it.
        m_settingItems = new List<SettingItem>();

        window.m_pageList.onClick.Add(onPageChanged);
        syetemSettingInit();
        battleSettingInit();
        // Runs after syetemSettingInit has attached the click handlers, so loading the stored
        // values here does not depend on handler order.
        defaultSetting();
        InitChatSetting();
        // Creates m_recordView. AddListener and RemoveListener call into it directly, so they rely
        // on Init having run first.
        recordInit();
        passwordLockerView = window.m_passwordLockerView;
        passwordLockerView.m_changePasswordButton.onClick.Add(changePasswordButtonClick);
        passwordLockerView.m_lockButton.onClick.Add(lockButtonClick);
        passwordLockerView.m_unlockButton.onClick.Add(unlockButtonClick);
        window.m_notice.onClick.Add(onNoticeClick);
        HotSingleton<ConfigServiceMgr>.Ins.IsDouyinGame();
    }

    void onPageChanged()
    {
        // Clicking the page that is already current does nothing. Only a real change of page saves
        // the pending settings.
        if(this.curPage!=window.m_pageCtrl.selectedIndex)
        {
            this.curPage = window.m_pageCtrl.selectedIndex;
            this.saveSetting();
        }
    }

    public override void AddListener()
    {
        // Each listener added here has a matching removal in RemoveListener with the same handler,
        // so the pair must be kept in step.
        base.AddListener();
        m_recordView.AddListener();
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.SystemSetting_PasswordLocker_Update, updatePasswordLockerView);
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.Notice_Preview_ID_Update, refreshNoticeRed);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        m_recordView.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.SystemSetting_PasswordLocker_Update, updatePasswordLockerView);
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.Notice_Preview_ID_Update, refreshNoticeRed);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        m_pageIndex = 0;
        // When given, data[0] must be a boxed int. Any other type throws on the unboxing cast.
        // With no data the first page is shown.
        if (data != null && data.Length > 0)
        {
            m_pageIndex = (int)data[0];
        }
        window.m_pageCtrl.selectedIndex = m_pageIndex;
        refreshFigthSetting();
        UpdateChatSetting();
        refreshNoticeRed();
        OnIosJudge();
        updatePasswordLockerView();
        // The version is compared numerically when it parses, so "1.10.0" sorts after "1.2.0";
        // otherwise a string comparison is used.
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsPlayer && (System.Version.TryParse(UnityEngine.Application.version, out System.Version ver) ? ver >= new System.Version("1.2.0") : string.Compare(UnityEngine.Application.version, "1.2.0") >= 0))
        {
            // Index 1 selects the PC layout on both the window-level and the system-page
            // controllers.
            window.m_ctrl_pc.selectedIndex = 1;
            window.m_systemSetting.m_ctrl_pc.selectedIndex = 1;
        }

        // The chat-setting page tab is hidden on every Show, whatever the platform.
        var com1 = window.m_pageList.GetChild("chatSetting");
        com1.visible = false;
    }

    private void defaultSetting()
    {
        // Each switch has an animated controller (m_select) and a non-animated one
        // (m_noAniSelect). Both get the same stored 0/1 value and the animated point is hidden, so
        // the stored state appears without playing a transition.
        int value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingTeanReq);
        window.m_systemSetting.m_swicth1.m_noAniSelect.selectedIndex = value;
        window.m_systemSetting.m_swicth1.m_select.selectedIndex = value;
        window.m_systemSetting.m_swicth1.m_aniPoint.visible = false;

        value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingBattleReq);
        window.m_systemSetting.m_swicth2.m_noAniSelect.selectedIndex = value;
        window.m_systemSetting.m_swicth2.m_select.selectedIndex = value;
        window.m_systemSetting.m_swicth2.m_aniPoint.visible = false;

        value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingSale);
        window.m_systemSetting.m_swicth3.m_noAniSelect.selectedIndex = value;
        window.m_systemSetting.m_swicth3.m_select.selectedIndex = value;
        window.m_systemSetting.m_swicth3.m_aniPoint.visible = false;

        value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingHideName);
        window.m_systemSetting.m_swicth4.m_noAniSelect.selectedIndex = value;
        window.m_systemSetting.m_swicth4.m_select.selectedIndex = value;
        window.m_systemSetting.m_swicth4.m_aniPoint.visible = false;

        value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingSimpleModel);
        window.m_systemSetting.m_swicth5.m_noAniSelect.selectedIndex = value;
        window.m_systemSetting.m_swicth5.m_select.selectedIndex = value;
        window.m_systemSetting.m_swicth5.m_aniPoint.visible = false;

        value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingPCExtentWindow);
        window.m_systemSetting.m_swicth6.m_noAniSelect.selectedIndex = value;
        window.m_systemSetting.m_swicth6.m_select.selectedIndex = value;
        window.m_systemSetting.m_swicth6.m_aniPoint.visible = false;

        // Channel 0 is voice and channel 1 is effects, matching the channel numbers
        // onSliderChanged passes to AutioSet.
        value = GlobalMgr.sceneMgr.AutionGet(0);
        window.m_systemSetting.m_soundVoice.value = value;

        value = GlobalMgr.sceneMgr.AutionGet(1);
        window.m_systemSetting.m_soundEffect.value = value;

        int verify = HotSingleton<FriendModel>.Ins.VerifyState;
        // One three-way state feeds two switches. VerifyState 1 turns switch7 on and switch8 off,
        // -1 turns switch7 off and switch8 on, and 0 leaves both off.
        int normalValue = verify == 1 ? 1 : 0;
        int refuseValue = verify == -1 ? 1 : 0;

        window.m_systemSetting.m_swicth7.m_noAniSelect.selectedIndex = normalValue;
        window.m_systemSetting.m_swicth7.m_select.selectedIndex = normalValue;
        window.m_systemSetting.m_swicth7.m_aniPoint.visible = false;

        window.m_systemSetting.m_swicth8.m_noAniSelect.selectedIndex = refuseValue;
        window.m_systemSetting.m_swicth8.m_select.selectedIndex = refuseValue;
        window.m_systemSetting.m_swicth8.m_aniPoint.visible = false;
    }

    private void syetemSettingInit()
    {
        // The data tag is set on every click rather than once. setSwicthOn branches on its runtime
        // type, so switches 1 to 6 carry a SettingType and switches 7 and 8 carry a VerifyType.
        window.m_systemSetting.m_swicth1.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth1.data = SettingType.SettingTeanReq;
            onClickSwicth(window.m_systemSetting.m_swicth1);
        });
        window.m_systemSetting.m_swicth2.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth2.data = SettingType.SettingBattleReq;
            onClickSwicth(window.m_systemSetting.m_swicth2);
        });
        window.m_systemSetting.m_swicth3.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth3.data = SettingType.SettingSale;
            onClickSwicth(window.m_systemSetting.m_swicth3);
        });
        window.m_systemSetting.m_swicth4.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth4.data = SettingType.SettingHideName;
            onClickSwicth(window.m_systemSetting.m_swicth4);
        });
        window.m_systemSetting.m_swicth5.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth5.data = SettingType.SettingSimpleModel;
            onClickSwicth(window.m_systemSetting.m_swicth5);
        });
        window.m_systemSetting.m_swicth6.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth6.data = SettingType.SettingPCExtentWindow;
            onClickSwicth(window.m_systemSetting.m_swicth6);
        });
        window.m_systemSetting.m_swicth7.onClick.Add(() =>
        {
            // Only the type of this value matters to setSwicthOn. The state actually sent is
            // derived from the switch position after the flip.
            window.m_systemSetting.m_swicth7.data = (VerifyType)HotSingleton<FriendModel>.Ins.VerifyState;
            onClickSwicth(window.m_systemSetting.m_swicth7);
        });
        window.m_systemSetting.m_swicth8.onClick.Add(() =>
        {
            window.m_systemSetting.m_swicth8.data = (VerifyType)HotSingleton<FriendModel>.Ins.VerifyState;
            onClickSwicth(window.m_systemSetting.m_swicth8);
        });
        window.m_systemSetting.m_soundVoice.onChanged.Add(() =>
        {
            window.m_systemSetting.m_soundVoice.data = SettingType.SettingSoundVoice;
            onSliderChanged(window.m_systemSetting.m_soundVoice);
        });
        window.m_systemSetting.m_soundEffect.onChanged.Add(() =>
        {
            window.m_systemSetting.m_soundEffect.data = SettingType.SettingSoundEffect;
            onSliderChanged(window.m_systemSetting.m_soundEffect);
        });
    }
    private void battleSettingInit()
    {
        window.m_battleSetting.m_otherSettingView.m_popup11.touchable = false;
        // Children are matched by position. Index 0 is player actions (ids 10, 11), 1 is pets (12,
        // 13), 2 is blood (14, 15), 3 is revive (16, 17), and every index from 4 on is read as an
        // energy item with id 18. Each `as` cast yields null for a child of another type, and the
        // member access that follows then throws.
        for (int i = 0; i < window.m_battleSetting.m_baseSettingList.numChildren; i++)
        {
            GObject child = window.m_battleSetting.m_baseSettingList.GetChildAt(i);
            if (i == 0)
            {
                UI_PlayerActionSettingItem playerActionItem = child as UI_PlayerActionSettingItem;
                m_settingItems.Add(new SettingItem(playerActionItem.m_toggle1, playerActionItem.m_popup11,
                    playerActionItem.m_popup12, playerActionItem.m_popup13, 10));
                m_settingItems.Add(new SettingItem(playerActionItem.m_toggle2, playerActionItem.m_popup21,
                    playerActionItem.m_popup22, playerActionItem.m_popup23, 11));
            }
            else if (i == 1)
            {
                UI_PetActionSettingItem petActionItem = child as UI_PetActionSettingItem;
                m_settingItems.Add(new SettingItem(petActionItem.m_toggle1, petActionItem.m_popup11, 12));
                m_settingItems.Add(new SettingItem(petActionItem.m_toggle2, petActionItem.m_popup21, 13));
            }
            else if (i == 2)
            {
                UI_BloodSettingItem bloodItem = child as UI_BloodSettingItem;
                m_settingItems.Add(new SettingItem(bloodItem.m_toggle1, bloodItem.m_popup11,
                    bloodItem.m_popup12, bloodItem.m_param1, 14));
                m_settingItems.Add(new SettingItem(bloodItem.m_toggle2, bloodItem.m_popup21,
                    bloodItem.m_param2, 15));
            }
            else if (i == 3)
            {
                UI_ReviveSettingItem reviveItem = child as UI_ReviveSettingItem;
                m_settingItems.Add(new SettingItem(reviveItem.m_toggle1, reviveItem.m_popup11, 16));
                m_settingItems.Add(new SettingItem(reviveItem.m_toggle2, reviveItem.m_popup21, 17));
            }
            else
            {
                UI_EnergySettingItem energyItem = child as UI_EnergySettingItem;
                m_settingItems.Add(new SettingItem(energyItem.m_toggle1,
                    energyItem.m_param1, 18));
            }
        }
        // The other-settings view contributes ids 1 to 5 after the list children. Each id is the
        // key used with GetFigthSettingItem and SetFigthSettingItem.
        m_settingItems.Add(new SettingItem(window.m_battleSetting.m_otherSettingView.m_toggle1, window.m_battleSetting.m_otherSettingView.m_popup11, window.m_battleSetting.m_otherSettingView.m_param1, 1));
        m_settingItems.Add(new SettingItem(window.m_battleSetting.m_otherSettingView.m_toggle2, window.m_battleSetting.m_otherSettingView.m_param2, 2));
        m_settingItems.Add(new SettingItem(window.m_battleSetting.m_otherSettingView.m_toggle3, window.m_battleSetting.m_otherSettingView.m_param3, 3));
        m_settingItems.Add(new SettingItem(window.m_battleSetting.m_otherSettingView.m_toggle4, 4));
        m_settingItems.Add(new SettingItem(window.m_battleSetting.m_otherSettingView.m_toggle5, 5));
        window.m_btn_black_friend.onClick.Add(onClickBlack);
    }
    private void recordInit()
    {
        m_recordView = new BattleRecordView();
        // Records are requested once here at Init, not again on each Show.
        m_recordView.Init(window.m_recordSetting);
        m_recordView.Show(1);
        HotSingleton<ProxyMgr>.Ins.recordProxy.ReqMyRecords();
    }
    private void refreshFigthSetting()
    {
        // Runs on every Show, so each item is reloaded from the model by its id.
        for (int i = 0; i < m_settingItems.Count; i++)
        {
            int id = m_settingItems[i].id;
            SettingFightingItem data = HotSingleton<SettingModel>.Ins.GetFigthSettingItem(id);

            m_settingItems[i].SetData(data);
        }
    }

    private void onClickSwicth(UI_SettingSwicth swicth)
    {
        setSwicthOn(swicth);
    }
    private void onSliderChanged(GSlider slider)
    {
        SettingType code = (ILGame.SettingType)slider.data;
        // The raw slider value, truncated to int, is stored before clamping. The clamp applies
        // only to the audio call, so a value of 120 would be stored as 120 but applied as 100.
        HotSingleton<SettingModel>.Ins.SetSettingMap(code, (int)slider.value);
        int value = (int)slider.value;
        if (value < 0) value = 0;
        if (value > 100) value = 100;
        // Any code other than SettingSoundVoice, in practice SettingSoundEffect, goes to channel
        // 1.
        if (code == SettingType.SettingSoundVoice)
        {
            GlobalMgr.sceneMgr.AutioSet(value, 0);
        }
        else
        {
            GlobalMgr.sceneMgr.AutioSet(value, 1);
        }
    }
    private void setSwicthOn(UI_SettingSwicth swicth)
    {
        if (swicth.data is SettingType)
        {
            SettingType type = (SettingType)swicth.data;
            // Flipping hides the static point and shows the animated one, then inverts both
            // controllers, so m_select holds the new 0/1 state from here on.
            swicth.selected = !swicth.selected;
            if (swicth.m_noAniPoint.visible)
            {
                swicth.m_noAniPoint.visible = false;
            }
            if (!swicth.m_aniPoint.visible)
            {
                swicth.m_aniPoint.visible = true;
            }

            swicth.m_select.selectedIndex = swicth.m_select.selectedIndex == 1 ? 0 : 1;
            swicth.m_noAniSelect.selectedIndex = swicth.m_noAniSelect.selectedIndex == 1 ? 0 : 1;
            if (swicth == window.m_systemSetting.m_swicth6)
            {
                // Holds the new state of the PC extended-window switch. In battle both controllers
                // are flipped back and nothing is stored. Otherwise the state is saved, and
                // turning it off (0) also resets the window size.
                int back = swicth.m_select.selectedIndex;
                if (HotSingleton<SettingModel>.Ins.returnIsBattle())
                {
                    swicth.m_select.selectedIndex = swicth.m_select.selectedIndex == 1 ? 0 : 1;
                    swicth.m_noAniSelect.selectedIndex = swicth.m_noAniSelect.selectedIndex == 1 ? 0 : 1;
                    return;
                }
                else
                {
                    HotSingleton<SettingModel>.Ins.SetSettingMap(SettingType.SettingPCExtentWindow, back);
                    if (back == 0)
                    {
                        HotSingleton<SDKManager>.Ins.ResetWindowSize();
                    }
                }
            }
            else
            {
                // Every other SettingType switch stores its new index directly under its own type.
                HotSingleton<SettingModel>.Ins.SetSettingMap(type, swicth.m_select.selectedIndex);
            }
        }
        else if (swicth.data is VerifyType)
        {
            swicth.selected = !swicth.selected;
            if (swicth.m_noAniPoint.visible)
            {
                swicth.m_noAniPoint.visible = false;
            }
            if (!swicth.m_aniPoint.visible)
            {
                swicth.m_aniPoint.visible = true;
            }
            swicth.m_select.selectedIndex = swicth.m_select.selectedIndex == 1 ? 0 : 1;
            swicth.m_noAniSelect.selectedIndex = swicth.m_noAniSelect.selectedIndex == 1 ? 0 : 1;

            // Switches 7 and 8 exclude each other. Turning one on clears both controllers of the
            // other and sends 1 (switch7) or -1 (switch8). Turning either off sends 0. For
            // example, switch7 on sends 1; then switching switch8 on sends -1 and clears switch7's
            // display.
            int state = 0;
            if (swicth == window.m_systemSetting.m_swicth7)
            {
                if (swicth.m_select.selectedIndex == 1)
                {
                    state = 1;
                    window.m_systemSetting.m_swicth8.m_select.selectedIndex = 0;
                    window.m_systemSetting.m_swicth8.m_noAniSelect.selectedIndex = 0;
                }
            }
            else
            {
                if (swicth.m_select.selectedIndex == 1)
                {
                    state = -1;
                    window.m_systemSetting.m_swicth7.m_select.selectedIndex = 0;
                    window.m_systemSetting.m_swicth7.m_noAniSelect.selectedIndex = 0;
                }
            }
            // A request goes out on every click. FriendModel.VerifyState is not changed here.
            HotSingleton<ProxyMgr>.Ins.friendProxy.ReqChangeVerifyState(state);
        }
    }

    #region onclick
    private void onClickReLogin()
    {
        // The quit request and SDK logout run only from the confirm callback of the notice window.
        HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(FGUIUtils.FormatStringByLangID(520194), FGUIUtils.FormatStringByLangID(520195),
            () =>
            {
                GlobalMgr.proxyMgr.loginProxy.ReqClientQuit();
                HotSingleton<SDKManager>.Ins.LoginOut(false);
            });
    }
    
    private void onClickDeleteAccount()
    {
        // 170016 is the language id of the confirmation text. The SDK call runs only after
        // confirmation.
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(170016, () =>
            {
                HotSingleton<SDKManager>.Ins.DeleteAccount();
            }
        );
    }
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<SystemSettingWindow>();
        // Saving follows the close request, so battle-setting edits are written even when no page
        // change happened.
        saveSetting();
    }
    #endregion

    #region 保存修改值
    private void SavaViewData()
    {
        // Each item first pulls its current UI values into its data, then that data is written to
        // the model under the item's id.
        for (int i = 0; i < m_settingItems.Count; i++)
        {
            m_settingItems[i].SaveData();
            HotSingleton<SettingModel>.Ins.SetFigthSettingItem(m_settingItems[i].id, m_settingItems[i].data);
        }
    }

    private void saveSetting()
    {
        SavaViewData();
        // Persists the whole model, including the switch and slider values setSwicthOn and
        // onSliderChanged already wrote into the map.
        HotSingleton<SettingModel>.Ins.SaveSetting();
    }
    #endregion

    public override void Close()
    {
        // Each battle-setting item is closed before the base window closes.
        for (int i = 0; i < m_settingItems.Count; i++)
        {
            m_settingItems[i].Close();
        }
        base.Close();
    }

    #region private chat
    private GButton mFriendCheckBtn;
    private GButton mFriendRefuseBtn;
    public void InitChatSetting()
    {
        // These buttons are cached because onClickFriendSetting and VerfyBtnState tell them apart
        // by reference.
        mFriendCheckBtn = window.m_btn_t_check;
        mFriendRefuseBtn = window.m_btn_t_reject;
        mFriendCheckBtn.onClick.Add(() =>
        {
            onClickFriendSetting(mFriendCheckBtn);
        });
        mFriendRefuseBtn.onClick.Add(() =>
        {
            onClickFriendSetting(mFriendRefuseBtn);
        });
        window.m_btn_t_nearly.onClick.Add(() =>
        {
            onClickChannel(window.m_btn_t_nearly);
        });
        window.m_btn_t_clan.onClick.Add(() =>
        {
            onClickChannel(window.m_btn_t_clan);
        });
        window.m_btn_t_team.onClick.Add(() =>
        {
            onClickChannel(window.m_btn_t_team);
        });
        window.m_btn_t_world.onClick.Add(() =>
        {
            onClickChannel(window.m_btn_t_world);
        });
        window.m_btn_t_localworld.onClick.Add(() =>
        {
            onClickChannel(window.m_btn_t_localworld);
        });
        window.m_btn_t_windowEXt.onClick.Add((context) =>
        {
            GButton sender = context.sender as GButton;
            // sender.selected already holds the post-click state. In battle the click is reverted
            // and nothing is stored.
            int select = sender.selected ? 1 : 0;
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                sender.selected = !sender.selected;
                return;
            }
            else
            {
                
                HotSingleton<SettingModel>.Ins.SetSettingMap(SettingType.SettingPCExtentWindow, select);
                // Turning the extended window off only resets the window size. Turning it on
                // closes and then reopens ChatSystemWindow, so a chat window that is already open
                // is opened afresh.
                if (select == 0)
                {
                    HotSingleton<SDKManager>.Ins.ResetWindowSize();
                    return;
                }
                Singleton<WindowManager>.Instance.Close<ChatSystemWindow>();
                Singleton<WindowManager>.Instance.Open<ChatSystemWindow>();
            }
        });
        window.m_btn_black.onClick.Add(onClickBlack);
    }

    private void UpdateChatSetting()
    {
        VerfyBtnState();
        // Any nonzero shield value shows the channel button as selected.
        window.m_btn_t_clan.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.CLAN] == 0 ? false : true;
        window.m_btn_t_world.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.WORLD] == 0 ? false : true;
        window.m_btn_t_team.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.TEAM] == 0 ? false : true;
        window.m_btn_t_nearly.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.NEARBY] == 0 ? false : true;
        window.m_btn_t_localworld.selected = HotSingleton<ChatModel>.Ins.ShieldDic[ChannelType.LOCAL_WORLD] == 0 ? false : true;
        window.m_btn_t_windowEXt.selected =
            HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingPCExtentWindow) == 1;
    }

    private void VerfyBtnState()
    {
        VerifyType state = (VerifyType)HotSingleton<FriendModel>.Ins.VerifyState;
        // Both are cleared first so at most one ends up selected. Normal and any unlisted state
        // leave both off.
        mFriendCheckBtn.selected = false;
        mFriendRefuseBtn.selected = false;
        switch (state)
        {
            case VerifyType.needVerify:
                mFriendCheckBtn.selected = true;
                break;
            case VerifyType.refuse:
                mFriendRefuseBtn.selected = true;
                break;
            case VerifyType.normal:
            default:
                break;
        }
    }

    void onClickChannel(GButton button)
    {
        bool selected = button.selected;
        // SYSTEM serves as the no-match value. A button that matches none of the five channels
        // sends no request.
        ChannelType type = ChannelType.SYSTEM;

        if (button == window.m_btn_t_world)
        {
            type = ChannelType.WORLD;
        }
        else if (button == window.m_btn_t_nearly)
        {
            type = ChannelType.NEARBY;
        }
        else if (button == window.m_btn_t_clan)
        {
            type = ChannelType.CLAN;
        }
        else if (button == window.m_btn_t_team)
        {
            type = ChannelType.TEAM;
        }
        else if (button == window.m_btn_t_localworld)
        {
            type = ChannelType.LOCAL_WORLD;
        }

        if (type != ChannelType.SYSTEM)
            HotSingleton<ProxyMgr>.Ins.chatProxy.ReqChatNotReceive((int)type);
    }

    void onClickFriendSetting(GButton button)
    {
        int VerifyState = 0;
        // Clicking one button clears the other. The state comes from the clicked button after the
        // click: check on gives 1, refuse on gives -1, and either one turned off gives 0.
        if (button == mFriendCheckBtn)
        {
            mFriendRefuseBtn.selected = false;
            if (mFriendCheckBtn.selected)
            {
                VerifyState = 1;
            }
        }
        else
        {
            mFriendCheckBtn.selected = false;
            if (mFriendRefuseBtn.selected)
            {
                VerifyState = -1;
            }
        }
        HotSingleton<ProxyMgr>.Ins.friendProxy.ReqChangeVerifyState(VerifyState);
    }
    /// <summary>
    /// The blacklist lives in the chat window, so this window closes after opening it. Like the
    /// close button, it saves the pending switch and battle settings first.
    /// </summary>
    void onClickBlack()
    {
        // Opens the chat window on its friend blacklist view.
        Singleton<WindowManager>.Instance.Open<ChatSystemWindow>(ChannelType.FRIEND, FriendViewType.FriendBlack);
        saveSetting();
        Close();
    }
    #endregion

    public override void OnIosJudge()
    {
        // The delete-account controller is reset on each call and set to 1 only when the config
        // service allows deletion.
        window.m_ctrl_delete.selectedIndex = 0 ;
        if (HotSingleton<ConfigServiceMgr>.Ins.IsShowDeleteAccount())
        {
            window.m_ctrl_delete.selectedIndex = 1;
        }
        // When the iOS check holds, the third page tab (index 2) is hidden.
        if (!HotSingleton<ConfigServiceMgr>.Ins.IsIosJudge()) return;
        //成长区域
        GObject com = window.m_pageList.GetChildAt(2);
        com.visible = false;
    }
    void onNoticeClick()
    {
        Singleton<WindowManager>.Instance.Open<AnnouncementWindow>(HotSingleton<AccountModel>.Ins.NoticeInfoItemList);
    }

    void refreshNoticeRed()
    {
        (window.m_notice as UI_generalButton).m_redPoint.visible = HotSingleton<ConfigFeatureTeasersMgr>.Ins.CheckNewTeaser(PlayerPrefsTool.GetRoleInt(HotSingleton<SettingModel>.Ins.PreviewKey));
    }

    //修改密码界面
    private void changePasswordButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<PasswordLockerOperateWindow>(PasswordLockerOperateWindow.OperateType.ChangePasswordView);
    }

    //上锁界面
    private void lockButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<PasswordLockerOperateWindow>(PasswordLockerOperateWindow.OperateType.LockView);
    }

    //解锁界面
    private void unlockButtonClick()
    {
        Singleton<WindowManager>.Instance.Open<PasswordLockerOperateWindow>(PasswordLockerOperateWindow.OperateType.UnLockView);
    }

    //更新UI
    private void updatePasswordLockerView()
    {
        // PasswordStatus is used directly as the controller index. A status of 0 picks title text
        // 60135, and any other status picks 60136. This runs on Show and on each locker update
        // event.
        passwordLockerView.m_isLockCon.selectedIndex = HotSingleton<SettingModel>.Ins.PasswordStatus;
        if (HotSingleton<SettingModel>.Ins.PasswordStatus == 0)
        {
            passwordLockerView.m_titleButton.text = FGUIUtils.GetStringByLangID(60135, true);
        }
        else
        {
            passwordLockerView.m_titleButton.text = FGUIUtils.GetStringByLangID(60136, true);
        }
        passwordLockerView.m_slideTextTag.title = FGUIUtils.GetStringByLangID(60137, true);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Null-conditional, because the record view exists only if Init ran.
        m_recordView?.Destroy();
    }
}

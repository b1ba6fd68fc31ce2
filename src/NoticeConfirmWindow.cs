/*
 * Holds the data for a general confirm dialog and shows it in a window that stays alive between
 * uses. Callers put a pop-tips id, a message, a title and left/right callbacks into
 * NoticeConfirmTypeData and pass it as the first Show argument. Show clears the previous data and
 * timer, then UpdateWindowShow fills the titles, buttons and message. These come from the
 * ConfigPopTipsVO matching the id, or from the data's own title and message when no config exists.
 * The button handlers close the window first and then run a callback chosen by the config's
 * btnType. A config time above zero starts a per-second countdown that keeps the confirm buttons
 * disabled until it ends.
 */
using System;
using FairyGUI;
using ILGame;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

/// <summary>
/// 通用提示窗口数据
/// </summary>
public class NoticeConfirmTypeData {
    //弹窗ID
    int popTipsID;
     //标题
    string title;
    //消息
    string message;
    //左按钮事件
    Action btnLeftEvent ;
     //右按钮事件
    Action btnRightEvent;
    //是否显示物品信息
    public CommonConfigItemData itemData;

    public int PopTipsID { get => popTipsID; }
    public string Title { get => title; }
    public string Message { get => message; }
    public Action BtnLeftEvent { get => btnLeftEvent; }
    public Action BtnRightEvent { get => btnRightEvent;}

    /// <summary>
    /// The constructor and UpdateData take their arguments in different orders. The constructor's
    /// second parameter is the message, while UpdateData's is the right callback, so named
    /// arguments keep them from being swapped.
    /// </summary>
    public NoticeConfirmTypeData(int popTipsID = 0, string message = "", Action btnRightEvent = null, Action btnLeftEvent = null, string _title= "")
    {
        UpdateData(popTipsID, btnRightEvent, message, btnLeftEvent, _title);
    }

    public void UpdateData(int popTipsID = 0, Action btnRightEvent = null, string message = "", Action btnLeftEvent = null, string _title = "")
    {
        this.popTipsID = popTipsID;
        this.message = message;
        this.btnLeftEvent = btnLeftEvent;
        this.btnRightEvent = btnRightEvent;
        this.title = _title;
    }
}

/// <summary>
/// 通用消息对话框
/// </summary>
public class NoticeConfirmWindow : UIBaseViewMode
{
    UI_NoticeConfirmWindow window => getUiWindow<UI_NoticeConfirmWindow>();
    //数据
    NoticeConfirmTypeData confirmData;
    /// <summary>
    /// Countdown timer, stopped and cleared by both Show and Close.
    /// </summary>
    FixedTimer timer;
    /// <summary>
    /// Seconds left in the countdown, shown as the title of the confirm buttons.
    /// </summary>
    int timeNum;
    /// <summary>
    /// Config for the current PopTipsID, or null when none exists. sureButtonClick and the
    /// countdown read it after the dialog is displayed.
    /// </summary>
    ConfigPopTipsVO popTipsData;
    public override string name
    {
        get
        {
            return "NoticeConfirmWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_Public";
        }
    }
    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.PopUp;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Forever;
        }
    }


    public override void Init()
    {
        window.m_cancelButton.onClick.Add(cancelButtonClick);
        window.m_sureButton.onClick.Add(sureButtonClick);
        window.m_suresoleButton.onClick.Add(sureButtonClick);
        window.m_bg.m_closeButton.onClick.Add(this.closeButtonClick);
    }
    public override void AddListener()
    {
        // Registered along with the view's other listeners so that the dialog can close itself
        // when a battle view is shown.
        EventDispatcher.AddEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.ShowBattleView, enterBattleNotice);
        base.RemoveListener();
    }

    private void enterBattleNotice()
    {
        // Only the quarterly-game battle map closes the dialog; other battles leave it open.
        if (HotSingleton<ThingMgr>.Ins.isQuarterlyGameBattleMap())
        {
            Close();
        }
    }

    public override void Show(params object[] data)
    {
        base.Show();
        confirmData = null;
        popTipsData = null;
        if (timer != null) {
            timer.Stop();
            timer = null;
        }
        UpdateWindowShow(data);
    }

    private void UpdateWindowShow(params object[] data)
    {
        // The checkbox state and button enabling are reset before filling, so a previous countdown
        // does not carry over into this display.
        window.m_selectedsoloButton.selected = window.m_selectedButton.selected = false;
        window.m_suresoleButton.enabled = window.m_sureButton.enabled = true;
        // A first argument that is not a NoticeConfirmTypeData leaves the previous texts in place.
        if (data != null && data[0] is NoticeConfirmTypeData)
        {
            window.m_itemTips.selectedIndex = 0;
            confirmData = data[0] as NoticeConfirmTypeData;
            popTipsData = HotSingleton<ConfigPopTipsMgr>.Ins.getVO(confirmData.PopTipsID);
            if(confirmData.itemData != null)
            {
                window.m_itemTips.selectedIndex = 1;
                setItemData(window.m_item, confirmData.itemData);
            }

            if (popTipsData != null)
            {
                window.m_bg.title = FGUIUtils.FormatStringByLangID(popTipsData.title);
                window.m_cancelButton.title = FGUIUtils.FormatStringByLangID(popTipsData.btnLeft);

                // showAgain picks the page of the don't-show-again checkbox controller. A btnType
                // of 0 or 1 selects button layout 0; any other value selects layout 1.
                window.m_isShowSelected.selectedIndex = popTipsData.showAgain;
                window.m_btnCtr.selectedIndex = (popTipsData.btnType == 1 || popTipsData.btnType == 0 ? 0 : 1);

                // With a time of 3, the buttons read 3 and stay disabled. TimeDownCallBack counts
                // down once per tick and re-enables them when the count reaches zero.
                if (popTipsData.time>0)
                { //承载倒计时的对话框，注意左边按钮按钮是关闭，如果是一个左边按钮的，需要单独处理
                    window.m_suresoleButton.enabled = window.m_sureButton.enabled = false;
                    window.m_suresoleButton.title = window.m_sureButton.title = popTipsData.time.ToString();
                    if (timer == null)
                    {
                        timeNum = popTipsData.time;
                        timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(popTipsData.time, 1.0f, TimeDownCallBack);
                    }
                    else
                    {
                        timer.Start(popTipsData.time);
                    }
                }
                else
                {
                    window.m_suresoleButton.enabled = window.m_sureButton.enabled = true;
                    window.m_suresoleButton.title = window.m_sureButton.title = FGUIUtils.FormatStringByLangID(popTipsData.btnRight);
                }
                // A non-empty message from the caller overrides the config message. Both title
                // text fields get the same string.
                if (confirmData.Message != "")
                {
                    window.m_title1.text = window.m_title.text = confirmData.Message;
                }
                else
                {
                    window.m_title1.text = window.m_title.text = FGUIUtils.FormatStringByLangID(popTipsData.message);
                }
            }
            else
            {
                // Without a config, the dialog uses button layout 0 and the caller's title and
                // message. The buttons get the fixed language ids 10002 and 10001, and the
                // checkbox controller is set to page 0.
                window.m_itemTips.selectedIndex = 0;
                window.m_btnCtr.selectedIndex = 0;
                window.m_bg.title = confirmData.Title;
                window.m_cancelButton.title = FGUIUtils.FormatStringByLangID(10002);
                window.m_suresoleButton.title = window.m_sureButton.title = FGUIUtils.FormatStringByLangID(10001);
                window.m_title1.text = window.m_title.text = confirmData.Message;
                window.m_isShowSelected.selectedIndex = 0;
            }
        }
    }

    private void cancelButtonClick()
    {
        // The left callback runs after Close, and it runs even when the dialog had no config.
        Close();
        if (confirmData != null) {
            confirmData.BtnLeftEvent?.Invoke();
        }
    }

    private void sureButtonClick()
    {
        Close();
        if (confirmData!=null)
        {
            // Either checkbox marks this PopTipsID as true in the settings dictionary. An id that
            // is already present keeps its existing value.
            if (window.m_selectedButton.selected || window.m_selectedsoloButton.selected)
            {
                if (!HotSingleton<SettingModel>.Ins.tipsShowSettingDic.ContainsKey(confirmData.PopTipsID))
                {
                    HotSingleton<SettingModel>.Ins.tipsShowSettingDic[confirmData.PopTipsID] = true;
                }
            }

            // btnType 2 makes the sure button run the left callback instead. No config, or a
            // btnType of 0, 1 or 3, runs the right callback. Any other type runs neither.
            if (popTipsData == null  || popTipsData.btnType == 0 || popTipsData.btnType == 1 || popTipsData.btnType == 3)
            {
                confirmData.BtnRightEvent?.Invoke();
            }
            else if (popTipsData.btnType == 2)
            {
                confirmData.BtnLeftEvent?.Invoke();
            }
        }
    }

    /// <summary>
    /// 倒计时CallBack
    /// </summary>
    /// <param name="timer"></param>
    private void TimeDownCallBack(FixedTimer timer)
    {
        // Each tick removes one second. Starting from 3, the titles read 2 and then 1, and the
        // third tick reaches 0, stops the timer and restores the btnRight text.
        timeNum--;
        if (timeNum > 0)
        {
            window.m_suresoleButton.title = window.m_sureButton.title = timeNum.ToString();
        }
        else
        {
            if (timer != null) {
                timer.Stop();
                timer = null;
            }
            window.m_suresoleButton.enabled = window.m_sureButton.enabled = true;
            window.m_suresoleButton.title = window.m_sureButton.title = FGUIUtils.FormatStringByLangID(popTipsData.btnRight);
        }
    }


    //关闭按钮
    private void closeButtonClick()
    {

        // Closes through the window manager rather than running a button callback.
        Singleton<WindowManager>.Instance.Close<NoticeConfirmWindow>();
    }

    public override void Close()
    {
        base.Close();
        // Stops a countdown that is still running when the dialog closes early.
        if(timer != null) {
            timer.Stop();
            timer = null;
        }
    }
}

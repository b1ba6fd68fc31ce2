/*
 * Shows a top-layer loading window whose progress bar climbs while configuration loads, and closes
 * it once loading is reported done. Show resets the state and starts a repeating 0.05 s timer.
 * Each tick raises the bar by one, holding at 99 until the Config_Load_Progress event calls
 * LoadFinished. The next tick then sets 100, stops the timer and closes the window. AddListener
 * and RemoveListener pair the event subscription, and Close also stops the timer.
 */
using FairyGUI;
using BrinoVex;
using UI_Common;

public class LoadConfigWindow : UIWindowBase
{
    public override string name { get { return "LoadConfigWindow"; } }
    public override string Package
    {
        get { return "UI_Common"; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }

    private UI_LoadConfigWindow window;

    /// <summary>
    /// Set by the event handler and read by the timer callback; Show resets it so a reopened window
    /// starts unfinished.
    /// </summary>
    private bool m_isFinished = false;//是否加载完成

    private int m_repeatCount = 0;//计时器执行次数
    private Zero.FixedTimer m_timer;//计时器

    public override void Init()
    {
        window = getUiWindow<UI_LoadConfigWindow>();
        if (UnityEngine.Application.identifier == "com.example.game")
        {
            window.m_img_bg.url = "ui://seamzlysqi7h8c";
        }
        window.m_txt_pro.text = "正在進入遊戲，請稍等...";
    }

    public override void AddListener()
    {
        base.AddListener();
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.Config_Load_Progress, LoadFinished);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.Config_Load_Progress, LoadFinished);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        m_isFinished = false;
        m_repeatCount = 0;
        Zero.Log.Zero1("@@@@UI_LoadConfigWindow");
        // The null check keeps a repeated Show from starting a second timer; clearTimer nulls the
        // field so the next Show starts a fresh one.
        if (m_timer == null)
        {
            m_timer = BrinoVex.HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 0.05f, timeDownCallBack);
        }

        //从游戏授权端打开游戏内的神谕界面，无法从神谕界面返回游戏授权端。
        if (Zero.Runtime.Ins.Channel == 1002)
        {
            window.m_txt2.visible = false;
        }
    }

    private void LoadFinished()
    {
        m_isFinished = true;
    }

    private void timeDownCallBack(Zero.FixedTimer fixedTimer)
    {
        // At one tick per 0.05 s the bar reaches 99 after 99 ticks, about 5 seconds; tick 100
        // gives 100, which is clamped back to 99 while unfinished.
        m_repeatCount = m_repeatCount + 1;
        float m_changeNum = m_repeatCount;
        if (!m_isFinished && m_changeNum > 99)
        {
            m_changeNum = 99;
        }
        if (m_isFinished)
        {
            m_changeNum = 100;
        }
        window.m_progressBar.value = m_changeNum;
        if (m_isFinished)
        {
            // The timer is stopped and nulled before Close, which calls clearTimer again and finds
            // the field null, so it is stopped only once.
            clearTimer();
            WindowManager.Instance.Close<LoadConfigWindow>();
        }
    }

    private void clearTimer()
    {
        if (m_timer != null)
        {
            m_timer.Stop();
            m_timer = null;
        }
    }

    public override void Close()
    {
        base.Close();
        clearTimer();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}

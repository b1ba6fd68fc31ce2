/*
 * Shows a brawl PK battle result and closes itself after a short countdown or when the close
 * button is pressed. Show resets the count to 3, either starting a repeating timer or restarting
 * the existing one, and the timer callback decrements the count and closes the window at zero.
 * When data[0] is an AckBrawlPKBattleResult, Show sets the win state and point texts and plays a
 * one-shot intro clip. playEnd then swaps to a looping clip, with aniString2 carrying the chosen
 * loop clip between the two steps.
 */
using ILGame;
using System.Collections.Generic;
using ProtoVO;
using Zero;
using BrinoVex;

public class BrawIPKGameBattleCloseWindow : UIBaseViewMode
{
    private UI_QuarterlyGameEvents.UI_QuarterlyGameBattleCloseWindow window;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameBattleCloseView quarterlyGameBattleCloseView;
    private FixedTimer timer;
    private int timeNum;

    private string aniString1;
    private string aniString2;
    public override string name
    {
        get { return "QuarterlyGameBattleCloseWindow"; }
    }

    public override string Package
    {
        get { return "UI_QuarterlyGameEvents"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> strings = new List<string>();
            strings.Add("UI_Public");
            return strings;
        }
    }


    public override EUILiveModel UILiveModel => EUILiveModel.Normal;


    public override void Init()
    {
        window = getUiWindow<UI_QuarterlyGameEvents.UI_QuarterlyGameBattleCloseWindow>();
        quarterlyGameBattleCloseView = window.m_QuarterlyGameBattleCloseView;

        window.m_closeButton.onClick.Add(closeButtonClick);
        quarterlyGameBattleCloseView.m_winAni.movieClip.onPlayEnd.Add(playEnd);
    }

    void playEnd()
    {
        quarterlyGameBattleCloseView.m_winAni.url = FGUIUtils.GetLoaderUrl("UI_QuarterlyGameEvents", aniString2);
        // Play settings with times 0 make the second clip loop without end.
        quarterlyGameBattleCloseView.m_winAni.movieClip.SetPlaySettings(0, -1, 0);
        quarterlyGameBattleCloseView.m_winAni.movieClip.playing = true;
    }

    public void UpdateView()
    {

    }

    public override void AddListener()
    {
        base.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        //初始时间调用
        //开启轮询
        if (timer == null)
        {
            this.timeNum = 3;
            // Starting from 3, the count reaches 0 on the third callback, which closes the window.
            timer = ZeroTimerManager.Ins.StartRepeatFixTimer(timeNum, 1, TimeDownCallBack);
        }
        else
        {
            this.timeNum = 3;
            timer.Start(timeNum);
        }
        if (data != null && data.Length != 0)
        {
            if (data[0] is ProtoVO.AckBrawlPKBattleResult)
            {
                ProtoVO.AckBrawlPKBattleResult battleResult = data[0] as ProtoVO.AckBrawlPKBattleResult;
                quarterlyGameBattleCloseView.m_isWin.selectedIndex = battleResult.Win ? 0 : 1;
                quarterlyGameBattleCloseView.m_integral.SetVar("num", battleResult.PointReward.ToString()).FlushVars();
                // Point goes into the m_maxContinueWin text and PointReward into m_integral.
                quarterlyGameBattleCloseView.m_maxContinueWin.SetVar("num", battleResult.Point.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_typeCtr.selectedIndex = 1;
                if (battleResult.Win)
                {
                    aniString1 = "winAni1";
                    aniString2 = "winAni2";
                }
                else
                {
                    aniString1 = "failureAni1";
                    aniString2 = "failureAni2";
                }
                quarterlyGameBattleCloseView.m_winAni.url = FGUIUtils.GetLoaderUrl("UI_QuarterlyGameEvents", aniString1);
                // Played once (times 1) so onPlayEnd fires and playEnd switches to the looping
                // clip.
                quarterlyGameBattleCloseView.m_winAni.movieClip.SetPlaySettings(0, -1, 1);
                quarterlyGameBattleCloseView.m_winAni.movieClip.playing = true;
            }
        }
    }

    /// <summary>
    /// Each tick removes one from the count; at zero the window closes through closeButtonClick,
    /// which stops the field timer and clears it so the next Show creates a new one.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer)
    {
        --timeNum;
        if (timeNum <= 0)
        {
            if (timer != null)
            {
                timer.Stop();
                timer = null;
            }
            closeButtonClick();
        }
    }

    private void closeButtonClick()
    {
        // Stopping and clearing the timer here also covers a manual close before the countdown
        // ends.
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        Singleton<WindowManager>.Instance.Close<BrawIPKGameBattleCloseWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}

/*
 * Shows the end-of-battle result popup with the win or loss page, reward and streak numbers, and
 * an animation, then closes itself. Show reads either a quarterly or a gold-cup battle result from
 * its first argument. It fills the labels, picks a matching pair of clips, and plays the first
 * clip once. The clip-end handler hooked in Init then loops the second clip. Show also (re)starts
 * a one-second repeating timer that counts timeNum down from 3. When the count reaches zero, or
 * the close button is pressed, the timer is stopped and cleared and the window closes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ProtoVO;
using ILGame;
using Zero;
using BrinoVex;

public class QuarterlyGameBattleCloseWindow:UIBaseViewMode
{
    private UI_QuarterlyGameEvents.UI_QuarterlyGameBattleCloseWindow window;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameBattleCloseView quarterlyGameBattleCloseView;
    /// <summary>
    /// Created on the first Show and restarted on later ones; closeButtonClick stops it and sets it
    /// to null, so the next Show builds a new one.
    /// </summary>
    private FixedTimer timer;
    /// <summary>
    /// Ticks left before auto-close; reset to 3 on every Show.
    /// </summary>
    private int timeNum;
    /// <summary>
    /// Loader names for the one-shot intro clip (aniString1) and the clip looped after it
    /// (aniString2); both are chosen in Show from the win flag, and keep the previous values if the
    /// result is of neither known type.
    /// </summary>
    private string aniString1;
    private string aniString2;

    public override string name
    {
        get { return "QuarterlyGameBattleCloseWindow"; }
    }
    public override string Package
    {
        get
        {
            return "UI_QuarterlyGameEvents";
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    public override void Init()
    {
        window = getUiWindow<UI_QuarterlyGameEvents.UI_QuarterlyGameBattleCloseWindow>();
        quarterlyGameBattleCloseView = window.m_QuarterlyGameBattleCloseView;
        window.m_closeButton.onClick.Add(closeButtonClick);
        quarterlyGameBattleCloseView.m_winAni.movieClip.onPlayEnd.Add(playEnd);
    }

    /// <summary>
    /// Runs when the intro clip started in Show ends, because that clip was set to play once. A
    /// times value of 0 in SetPlaySettings makes the second clip repeat, so it loops until the
    /// window closes.
    /// </summary>
    private void playEnd()
    {
        quarterlyGameBattleCloseView.m_winAni.url = FGUIUtils.GetLoaderUrl("UI_QuarterlyGameEvents", aniString2);
        quarterlyGameBattleCloseView.m_winAni.movieClip.SetPlaySettings(0, -1, 0, -1);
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

    /// <summary>
    /// Order matters: the timer is reset before the data is read, so the countdown runs even when
    /// data is null or empty. In that case no labels or clips are changed.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if(timer == null)
        {
            // With timeNum at 3, TimeDownCallBack sees 2, 1, 0 and closes the window on its third
            // call.
            timeNum = 3;
            timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(timeNum, 1f, TimeDownCallBack);
        }
        else
        {
            timeNum = 3;
            timer.Start(timeNum);
        }
        if (data != null && data.Length > 0)
        {
            if (data[0] is AckQuarterBattleResult)
            {
                AckQuarterBattleResult ackQBR = data[0] as AckQuarterBattleResult;
                // Page 0 of m_isWin is the win layout and page 1 the loss layout.
                quarterlyGameBattleCloseView.m_isWin.selectedIndex = ackQBR.Win ? 0 : 1;
                quarterlyGameBattleCloseView.m_integral.SetVar("num", ackQBR.PointReward.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_continueWin.SetVar("num", ackQBR.ContinueWinReward.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_addupWin.SetVar("num", ackQBR.ContinueWin.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_maxContinueWin.SetVar("num", ackQBR.Point.ToString()).FlushVars();
                if (ackQBR.Win)
                {
                    aniString1 = "winAni1";
                    aniString2 = "winAni2";
                }
                else
                {
                    aniString1 = "failureAni1";
                    aniString2 = "failureAni2";
                }
            }

            // The two type checks are separate ifs; the second result type fills the same labels
            // and clip names as the first.
            if ((data[0] is AckGoldCupBattleResult))
            {
                AckGoldCupBattleResult ackGCBR = data[0] as AckGoldCupBattleResult;
                quarterlyGameBattleCloseView.m_isWin.selectedIndex = ackGCBR.Win ? 0 : 1;
                quarterlyGameBattleCloseView.m_integral.SetVar("num", ackGCBR.PointReward.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_continueWin.SetVar("num", ackGCBR.ContinueWinReward.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_addupWin.SetVar("num", ackGCBR.ContinueWin.ToString()).FlushVars();
                quarterlyGameBattleCloseView.m_maxContinueWin.SetVar("num", ackGCBR.Point.ToString()).FlushVars();
                if (ackGCBR.Win)
                {
                    aniString1 = "winAni1";
                    aniString2 = "winAni2";
                }
                else
                {
                    aniString1 = "failureAni1";
                    aniString2 = "failureAni2";
                }
            }

            // Times value 1 plays the intro clip once, so its end event hands over to playEnd and
            // the aniString2 clip.
            quarterlyGameBattleCloseView.m_winAni.url = FGUIUtils.GetLoaderUrl("UI_QuarterlyGameEvents", aniString1);
            quarterlyGameBattleCloseView.m_winAni.movieClip.SetPlaySettings(0, -1, 1, -1);
            quarterlyGameBattleCloseView.m_winAni.movieClip.playing = true;
        }
    }

    /// <summary>
    /// The parameter shadows the field of the same name. Stopping it here leaves the field set, and
    /// closeButtonClick then stops and clears the field before closing.
    /// </summary>
    private void TimeDownCallBack(FixedTimer timer)
    {
        timeNum--;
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

    /// <summary>
    /// Shared by the close button and the countdown, so a manual close also stops the pending
    /// countdown.
    /// </summary>
    private void closeButtonClick()
    {
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        WindowManager.Instance.Close<QuarterlyGameBattleCloseWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}

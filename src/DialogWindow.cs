/*
 * Plays a group of scripted dialogue lines. Show takes a TalkParam, fetches the plot list for its
 * group id and calls updateTalk for the current line. updateTalk sets the background, the names
 * and each side's portrait effect. Once both sides report effectFinish, a repeating timer reveals
 * the text in TimeOutCallBack. Clicks, or in auto-play a 0.5 one-shot timer, call Continue.
 * Continue either completes the text, moves currentTxtIndex to the next line, or on the last line
 * runs the finish callback and closes. The two timers and the background tween are shared fields,
 * and each is stopped before it is replaced or the window closes.
 */
using System;
using ILGame;
using FairyGUI;
using Zero;
using System.Collections.Generic;
using UnityEngine;
using BrinoVex;

public class DialogWindow : UIBaseViewMode
{
	private UI_Dialog.UI_DialogWindow window;
	/// <summary>
	/// Repeating reveal timer. A non-null value means a reveal is running, and startTalk will not
	/// create a second one.
	/// </summary>
	private FixedTimer m_timer = null;
	/// <summary>
	/// One-shot auto-advance timer created by playNext. Continue and Close stop it so that it
	/// cannot trigger a second advance after a manual one.
	/// </summary>
	private FixedTimer m_onceTimer = null;
	private int currentTxtIndex = 0;
	private string currentStr;
	private int maxStrNum = 0;
	/// <summary>
	/// Length of the prefix the first timer tick shows. TimeOutCallBack then sets it to maxStrNum +
	/// 1, which marks that the next tick shows the whole line.
	/// </summary>
	private int currentStrIndex = 0;
	private List<ConfigPlotVO> plotList;
	/// <summary>
	/// The left and right flags are reset for every line, and typing starts only when both are
	/// true.
	/// </summary>
	private bool leftEffectFinish;
	private bool rightEffectFinish;
	private Action onFinishTalk;
	private TalkParam mParam;
	private int speed = 1;
	private bool autoPlay = true;
	private ConfigPlotVO curPlotVO = null;
	/// <summary>
	/// Side whose Talking scale-up last completed. When the same side talks again, the portrait is
	/// not snapped down to scalModel first.
	/// </summary>
	private ELeftOrRight mLastTalkSide = ELeftOrRight.Left;
	/// <summary>
	/// Scale of a waiting portrait, and the starting scale of a newly talking one.
	/// </summary>
	private float scalModel = 0.8f;

	private GTweener mBgTweener = null;
	/// <summary>
	/// Background position captured in Init before any effect moves it. All background offsets and
	/// targets are measured from this point.
	/// </summary>
	private Vector2 center;


	public override string name => "DialogWindow";
	public override string Package => "UI_Dialog";

	/// <summary>
	/// Builds a new list on every access.
	/// </summary>
	public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

	public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

	public override EUILayer UILayer => EUILayer.HUD;
	public override void Init()
	{
		base.Init();
		window = getUiWindow<UI_Dialog.UI_DialogWindow>();
		// All three continue-type controls share one handler, so each of them advances or
		// completes the text the same way.
		window.m_speedUpClick.onClick.Add(onClickedContinue);
		window.m_continueLeftBtn.onClick.Add(onClickedContinue);
		window.m_continueRightBtn.onClick.Add(onClickedContinue);
		window.m_btn_next.onClick.Add(onClickNext);
		window.m_content.onClick.Add(onClickShowAll);
		window.m_btn_close.onClick.Add(onClose);
		center = new Vector2(window.m_bg.x, window.m_bg.y);
	}

	/// <summary>
	/// Resets per-conversation state. Show calls it before loading a new group, so indices from a
	/// previous group are not reused.
	/// </summary>
	private void InitData()
	{
		currentTxtIndex = 0;
		leftEffectFinish = false;
		rightEffectFinish = false;
		window.m_continueLeftBtn.visible = false;
		window.m_continueRightBtn.visible = false;
		window.m_speedUpClick.visible = false;
		currentStrIndex = 0;
	}

	private void onClickedContinue(EventContext context)
	{
		Continue(context);
	}
	private void onClickNext()
    {
		// A press made before the reveal tick only moves currentStrIndex, so that tick shows all
		// but the last character. Once the tick has set the index to maxStrNum + 1, a press goes
		// to Continue.
		if (currentStrIndex < maxStrNum-1)
        {
			currentStrIndex = maxStrNum - 1;
			return;
        }
		Continue(null);
	}
	private void Continue(EventContext context)
	{
		// Cancels a pending auto-advance so it cannot call Continue again right after this call.
		if (m_onceTimer != null)
		{
			m_onceTimer.Stop();
			m_onceTimer = null;
		}
		// The last-line check runs before the text check, so on the last line any Continue
		// finishes and closes, even if the text is only partly shown.
		if (currentTxtIndex == plotList.Count - 1)
		{
			clearTimer();
			window.m_continueLeftBtn.visible = false;
			window.m_continueRightBtn.visible = false;
			window.m_speedUpClick.visible = false;
			onFinishTalk?.Invoke();
			OnClickClose();
			return;
		}
		// The whole text is already shown, so move to the next line. The timer is cleared first so
		// that startTalk can create a new one for that line.
		if (window.m_content.text.Equals(currentStr))
		{
			currentTxtIndex++;
			clearTimer();
			updateTalk();
			return;
		}
		else
		{
			// Completes the text and stops the reveal. No buttons are shown and no auto-advance is
			// scheduled here, so the next Continue advances.
			window.m_content.text = currentStr;
			clearTimer();
		}
	}
	private void onClickShowAll(EventContext context)
	{
		// The clamp to 0 covers empty text and keeps the later Substring within the string.
		currentStrIndex = Math.Max(0, maxStrNum - 1);
	}
    private void SpeedUp()
	{
        if (speed <= 3)
        {
			speed = 3;
			return;
		}
		speed=1;
	}
    /// <summary>
    /// The reveal takes two ticks. Example with "Hello" and currentStrIndex 0: the first tick shows
    /// "" and sets the index to 6. The second tick sees 6 &gt;= 6, shows "Hello", stops the timer
    /// and then either schedules playNext or shows the buttons.
    /// </summary>
    private void TimeOutCallBack(FixedTimer obj)
    {
		window.m_continueRightBtn.visible = window.m_content.text.Equals(currentStr);
		if (currentStrIndex >= maxStrNum + 1)
		{
			clearTimer();
			window.m_content.text = currentStr;
			speed = 1;
			if (autoPlay)
			{
				playNext();
				return;
			}
			else 
			{
				window.m_continueRightBtn.visible = true;
				window.m_speedUpClick.visible = true;
			}
			return;
		}
		else
		{
			window.m_continueRightBtn.visible = false;
			window.m_speedUpClick.visible = false;
			window.m_content.text = currentStr.Substring(0, currentStrIndex);
			currentStrIndex = maxStrNum + 1;
		}
	}

    /// <summary>
    /// Requires currentTxtIndex to be a valid index into plotList. Clearing the effect flags makes
    /// typing wait for this line's portrait effects.
    /// </summary>
    private void updateTalk()
	{
		window.m_content.text = "";
		leftEffectFinish = false;
		rightEffectFinish = false;
		window.m_continueRightBtn.visible = false;
		window.m_speedUpClick.visible = false;
		
		ConfigPlotVO plotVO = plotList[currentTxtIndex];
		curPlotVO = plotVO;
		UpdateTalkType();
		BackGroudEffect();
		currentStr = plotVO.talkingText.GetStringByLangID();
		window.m_cnt_model1.m_nameTxt.text = plotVO.nPCLeftname.GetStringByLangID();
		window.m_cnt_model2.m_nameTxt.text = plotVO.nPCRightname.GetStringByLangID();

		// 更新name显示
		window.m_left_name.text = "";
		window.m_right_name.text = "";
		// A name is shown only for an id above zero. Both fields are emptied first so the previous
		// speaker's name does not remain.
		if (plotVO.nPCLeftname > 0)
		{
			window.m_left_name.text = plotVO.nPCLeftname.GetStringByLangID();
		}
		if (plotVO.nPCRightname > 0)
		{
			window.m_right_name.text = plotVO.nPCRightname.GetStringByLangID();
		}

		window.m_cnt_model1.visible = false;
		window.m_cnt_model2.visible = false;
		window.m_icon_left.visible = window.m_icon_right.visible = false;

		// This length bounds the reveal in TimeOutCallBack and the clamp in onClickShowAll.
		maxStrNum = currentStr.Length;

		// A side with no resource counts as finished at once, so typing does not wait for it.
		if (plotVO.leftRes > 0)
		{
			updateEffect((ETalkEffect)plotVO.leftEffect, window.m_icon_left, ELeftOrRight.Left);
		}
		else
		{
			effectFinish(ELeftOrRight.Left);
		}

		if (plotVO.rightRes > 0)
		{
			updateEffect((ETalkEffect)plotVO.rightEffect, window.m_icon_right, ELeftOrRight.Right);
		}
		else
		{
			effectFinish(ELeftOrRight.Right);
		}
	}

	///<summary>设置效果</summary>
	private void updateEffect(ETalkEffect effect, GComponent cnt, ELeftOrRight leftOrRight)
	{
		// Every listed effect ends with effectFinish for its side, either directly or from a
		// tween's OnComplete. An effect value not in the switch never calls it, so typing for the
		// line does not start. The scale effects rely on the cast to UI_DialogPeople.
		UI_Dialog.UI_DialogPeople mcnt = cnt as UI_Dialog.UI_DialogPeople;
		Vector2 defaultPos = new Vector2(cnt.x, cnt.y);
		switch (effect)
		{
			case ETalkEffect.None:
				cnt.visible = false;
				effectFinish(leftOrRight);
				break;
			case ETalkEffect.Talking:
				cnt.visible = true;
				cnt.enabled=true;
				// A new speaker is snapped to scalModel and grows to 1 over 0.5. mLastTalkSide
				// changes only when that tween completes.
				if (mLastTalkSide != leftOrRight)//如果这次说话的人和上次不一样才有比例缩放动画
				{
					mcnt.m_cnt_model.scale = new Vector2(scalModel, scalModel);
				}
				mcnt.m_cnt_model.TweenScale(new Vector2(1.0f, 1.0f), 0.5f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
					mLastTalkSide = leftOrRight;
				});
				// Controller page 1 marks the right speaker, page 0 the left.
				window.m_ctrl_leftRight.selectedIndex = leftOrRight == ELeftOrRight.Right ? 1 : 0;
				break;
			case ETalkEffect.Waiting:
				cnt.visible = true;
				mcnt.m_cnt_model.TweenScale(new Vector2(scalModel, scalModel), 0.5f).OnComplete(() =>
			   {
                   effectFinish(leftOrRight);
               });
				break;
			case ETalkEffect.MoveInBoard:
				cnt.visible = true;
				// Starts just off-screen on its own side and slides back over 1.0 to defaultPos,
				// which was read before the move.
				if (leftOrRight == ELeftOrRight.Left)
				{
					cnt.x = -cnt.width;
				}
				else
				{
					cnt.x = Stage.inst.width;
				}
				cnt.TweenMove(defaultPos, 1.0f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
				});
				break;
			case ETalkEffect.FadeIn:
				cnt.visible = true;
				// Starts fully transparent and fades to opaque over 1.0.
				cnt.alpha = 0;
				cnt.TweenFade(1.0f, 1.0f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
				});
				break;
		}
	}
	private void updateEffect(ETalkEffect effect, GLoader cnt, ELeftOrRight leftOrRight)
	{
		// Same flow as the component overload, except that the scale tweens act on the loader
		// itself.
		GLoader mcnt = cnt as GLoader;
		Vector2 defaultPos = new Vector2(cnt.x, cnt.y);
		switch (effect)
		{
			case ETalkEffect.None:
				cnt.visible = false;
				effectFinish(leftOrRight);
				break;
			case ETalkEffect.Talking:
				cnt.visible = true;
				cnt.enabled = true;
				if (mLastTalkSide != leftOrRight)//如果这次说话的人和上次不一样才有比例缩放动画
				{
					mcnt.scale = new Vector2(scalModel, scalModel);
				}
				mcnt.TweenScale(new Vector2(1.0f, 1.0f), 0.5f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
					mLastTalkSide = leftOrRight;
				});
				window.m_ctrl_leftRight.selectedIndex = leftOrRight == ELeftOrRight.Right ? 1 : 0;
				break;
			case ETalkEffect.Waiting:
				cnt.visible = true;
				mcnt.TweenScale(new Vector2(scalModel, scalModel), 0.5f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
				});
				break;
			case ETalkEffect.MoveInBoard:
				cnt.visible = true;
				if (leftOrRight == ELeftOrRight.Left)
				{
					cnt.x = -cnt.width;
				}
				else
				{
					cnt.x = Stage.inst.width;
				}
				cnt.TweenMove(defaultPos, 1.0f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
				});
				break;
			case ETalkEffect.FadeIn:
				cnt.visible = true;
				cnt.alpha = 0;
				cnt.TweenFade(1.0f, 1.0f).OnComplete(() =>
				{
					effectFinish(leftOrRight);
				});
				break;
		}
	}

    private void effectFinish(ELeftOrRight leftOrRight)
    {
        // Called once per side for each line. The call that makes both flags true starts typing.
        switch (leftOrRight)
        {
            case ELeftOrRight.Left:
                leftEffectFinish = true;
                break;
            case ELeftOrRight.Right:
                rightEffectFinish = true;
                break;
        }
        if (leftEffectFinish && rightEffectFinish)
        {
            startTalk();
        }

    }
	private void startTalk()
	{
        // The null check keeps extra effectFinish calls from creating a second timer.
        if (m_timer==null)
        {
			m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 0.05f, TimeOutCallBack);
		}
	}
	private void showContent()
	{
		if (curPlotVO != null)
		{
			window.m_content.text = curPlotVO.talkingText.GetStringByLangID();
			if (autoPlay)
            {
				playNext();
				return;
            }
			window.m_continueRightBtn.visible = true;
			window.m_speedUpClick.visible = true;
		}
	}
	private void playNext()
    {
		 // Waits 0.5 before advancing. The timer is stored so that Continue or Close can cancel
		 // it.
		 m_onceTimer= HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.5f, (FixedTimer tm) =>
		{
			Continue(null);
		});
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
		// With no data, or when the first item is not a TalkParam, the previous state is kept and
		// no new line is shown.
		if (data == null || data.Length == 0)
		{
			return;
		}
		
		int groupId = 0;
		if (data[0] is TalkParam)
		{
			InitData();
			mParam = data[0] as TalkParam;
			groupId = mParam.GroupId;
			onFinishTalk = mParam.OnFinish;
			autoPlay = mParam.AutoPlay;
			plotList = HotSingleton<ConfigPlotMgr>.Ins.getPlots(groupId);
			if (plotList != null)
			{
				updateTalk();
			}
			else
			{
				// A group with no plot list is only logged, and the window stays open with no
				// line.
				Zero.Log.ZeroError("找不到剧本组id={0}", groupId);
			}
		}
	}

	private void clearTimer()
	{
		if (m_timer != null)
		{
			m_timer.Stop();
			m_timer=null;
		}
	}
	public override void Close()
	{
		// Both timers are stopped before base.Close so that no callback updates the closed window.
		if (m_onceTimer != null)
		{
			m_onceTimer.Stop();
			m_onceTimer = null;
		}
		clearTimer();
		base.Close();
	}

	#region onclick
	private void onClose()
	{
		// The close button ends the conversation the same way the last line does, invoking the
		// finish callback even when lines remain.
		clearTimer();
		window.m_continueLeftBtn.visible = false;
		window.m_continueRightBtn.visible = false;
		window.m_speedUpClick.visible = false;

		onFinishTalk?.Invoke();

		OnClickClose();
	}
	#endregion

    /// <summary>
    /// 更新对话框显示类型
    /// </summary>
    private void UpdateTalkType()
    {
        if (curPlotVO != null)
        {
            // Maps plotType to a background controller page. Unknown types use page 0.
            switch (curPlotVO.plotType)
            {
                case (int)ETalkType.DialogTalk:
                    window.m_ctrl_bg.selectedIndex = 0;
                    break;
                case (int)ETalkType.DialogTips:
                    window.m_ctrl_bg.selectedIndex = 1;
                    break;
                case (int)ETalkType.DialogBg:
                    window.m_ctrl_bg.selectedIndex = 2;
                    break;
                default:
                    window.m_ctrl_bg.selectedIndex = 0;
                    break;
            }
        }
    }
	//设置背景
    private void BackGroudEffect()
    {
		// An empty background leaves the previous image and its tween untouched.
		if (curPlotVO != null && !string.IsNullOrEmpty(curPlotVO.background))
        {
			float defaultScale = 1.25f;//背景初始缩放
			float leftRightMinScale = 1f;//左右运动缩小后的缩放
			float backGroudOrgW = 1280;//背景原始宽度
			float backGroudOrgH = 720;//背景原始高度
			// Each rate is the layout's size relative to 1280x720. The larger rate scales both
			// sizes so the image covers both axes. For a center of (640,360) both rates are 1 and
			// defaultScale 1.25 gives a 1600x900 image.
			float rateW = center.x / (backGroudOrgW / 2.0f);
			float rateH = center.y / (backGroudOrgH / 2.0f);
			defaultScale = rateW > rateH ? defaultScale * rateW : defaultScale * rateH;
			leftRightMinScale = rateW > rateH ? leftRightMinScale * rateW : leftRightMinScale * rateH;

			float backW = backGroudOrgW * defaultScale;
			float backH = backGroudOrgH * defaultScale;

			// moveOffset is half of the overhang. In the example above it is (160,90), so the
			// targets are left x 485, right x 795, top y 445 and bottom y 275. minOffset keeps
			// each target 5 short of the full overhang.
			Vector2 moveOffset = new Vector2(backW / 2 - center.x, backH / 2 - center.y);
			Vector2 minOffset = new Vector2(5, 5);

			Vector2 toLeftTargetPos = new Vector2(center.x - moveOffset.x + minOffset.x, center.y);
			Vector2 toRightTargetPos = new Vector2(center.x + moveOffset.x - minOffset.x, center.y);
			Vector2 toTopTargetPos = new Vector2(center.x, center.y + moveOffset.y - minOffset.y);
			Vector2 toBottomTargetPos = new Vector2(center.x, center.y - moveOffset.y + minOffset.y);

			float onceBgMoveTime = curPlotVO.time;
			// A time of 0 stays 0. Otherwise the speed is the 1280-wide image's overhang per unit
			// of time. For a center x of 640 the result equals curPlotVO.time. For a center of
			// (960,540), defaultScale is 1.875, the offset is 240 and the speed is 560/time,
			// giving about 0.43×time. A negative result is clamped to 0.
			if(curPlotVO.time != 0)
            {
				float onceMoveDistance = ((backGroudOrgW * defaultScale) / 2 - backGroudOrgW / 2) / curPlotVO.time;

				onceBgMoveTime = moveOffset.x / onceMoveDistance;
				onceBgMoveTime = onceBgMoveTime <= 0 ? 0 : onceBgMoveTime;
			}

			EBackgroundEffect backgroundEffect = (EBackgroundEffect)curPlotVO.backgroundEffect;
			SetTexture(window.m_bg, curPlotVO.background, "jpg");
            // The old tween is killed so it cannot keep moving or scaling the newly placed image.
            if (mBgTweener != null)
            {
				mBgTweener.Kill();
				mBgTweener = null;
            }

			// The image is re-centered before the switch, so Nomal and the two scale effects start
			// from the center.
			window.m_bg.x = center.x;
			window.m_bg.y = center.y;

			switch (backgroundEffect)
			{
				case EBackgroundEffect.Nomal:
					window.m_bg.scale = new Vector2(defaultScale, defaultScale);
					break;
				case EBackgroundEffect.ToBig:
					window.m_bg.scale = new Vector2(leftRightMinScale, leftRightMinScale);
					mBgTweener = window.m_bg.TweenScale(new Vector2(defaultScale, defaultScale), onceBgMoveTime);
					break;
				case EBackgroundEffect.ToSmall:
					window.m_bg.scale = new Vector2(defaultScale, defaultScale);
					mBgTweener = window.m_bg.TweenScale(new Vector2(leftRightMinScale, leftRightMinScale), onceBgMoveTime);
					break;
				// Each directional case starts at the opposite target and tweens across. In the
				// example, ToLeft moves x from 795 to 485.
				case EBackgroundEffect.ToLeft:
					window.m_bg.scale = new Vector2(defaultScale, defaultScale);
					window.m_bg.x = toRightTargetPos.x;
					window.m_bg.y = toRightTargetPos.y;
					mBgTweener =  window.m_bg.TweenMove(toLeftTargetPos, onceBgMoveTime);
					break;
				case EBackgroundEffect.ToRight:
					window.m_bg.scale = new Vector2(defaultScale, defaultScale);
					window.m_bg.x = toLeftTargetPos.x;
					window.m_bg.y = toLeftTargetPos.y;
					mBgTweener = window.m_bg.TweenMove(toRightTargetPos, onceBgMoveTime);
					break;
				case EBackgroundEffect.ToBottom:
					window.m_bg.scale = new Vector2(defaultScale, defaultScale);
					window.m_bg.x = toBottomTargetPos.x;
					window.m_bg.y = toBottomTargetPos.y;
					mBgTweener = window.m_bg.TweenMove(toTopTargetPos, onceBgMoveTime);
					break;
				case EBackgroundEffect.ToTop:
					window.m_bg.scale = new Vector2(defaultScale, defaultScale);
					window.m_bg.x = toTopTargetPos.x;
					window.m_bg.y = toTopTargetPos.y;
					mBgTweener = window.m_bg.TweenMove(toBottomTargetPos, onceBgMoveTime);
					break;

			}
		}
	}
}

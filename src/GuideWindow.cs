/*
 * Drives an in-game tutorial overlay, one guide step at a time. Steps arrive through the
 * Guide_Refresh event or Show(), are queued once per Id, and only the queue's head is active.
 * switchStepStatus moves that head through Begin, Ready, Exit and Finshed, each stage accepted
 * only from the previous one. Showing a step positions the click target, the mask and a frame
 * chosen by the config's frames value; some frames play spine animations or dialogs that set
 * waitingAnim and waitingDialog and so block clicks. Clicks, skip and next buttons finish the
 * step, and dequeuing it starts the next one.
 */
using FairyGUI;
using GameStone;
using ILGame;
using System;
using System.Collections.Generic;
using UI_Guide;
using UnityEngine;
using BrinoVex;
using BattleUnit = GameStone.BattleUnit;

/// <summary>
/// A permanent window on the Guide layer; all of its state is valid only for the step at the head
/// of guideSteps.
/// </summary>
public class GuideWindow : UIWindowBase
{
    //私有变量
    #region
    private UI_GuideWindow window;
    /// <summary>
    /// Home position of the spine dialog; playSpineHide tweens the dialog back to (defalutX,
    /// defalutY).
    /// </summary>
    private int defalutX = 560;
    private int defalutY = 668;
    /// <summary>
    /// One-shot timer that reveals the skip button after the config's time; stored so each new step
    /// or destroy can stop it.
    /// </summary>
    private Zero.FixedTimer skipTimer;
    /// <summary>
    /// Ids already queued, so a repeated Guide_Refresh for the same step does not enqueue it twice;
    /// an Id is removed again when its step finishes.
    /// </summary>
    private HashSet<int> guideSet = new HashSet<int>();
    /// <summary>
    /// Pending steps in arrival order; the head is the current step and is removed only in the
    /// Finshed stage.
    /// </summary>
    private Queue<GuideStep> guideSteps = new Queue<GuideStep>();
    /// <summary>
    /// Centre of the current target in GRoot coordinates, set by updatePos and reused by the mask,
    /// outline and spine placement.
    /// </summary>
    private Vector2 m_targetPos;

    /// <summary>
    /// Black bar components reused across steps by GSimpleRecycle and disposed in OnDestroy.
    /// </summary>
    private List<UI_blackBar> barPool = new List<UI_blackBar>();

    /// <summary>
    /// True while a dialog opened by openDialog is playing; its close callback clears it, and until
    /// then target and view clicks are ignored.
    /// </summary>
    private bool waitingDialog = false;

    /// <summary>
    /// True while a spine show or hide animation runs; clicks during this time only end the
    /// dialog's tween instead of advancing the step.
    /// </summary>
    private bool waitingAnim = false;

    // 记录上一步引导
    private GuideStep lastStep;

    #endregion

    //私有属性
    #region
    public override string name => "GuideWindow";
    public override string Package => "UI_Guide";
    public override List<string> DependPackageList => new List<string> { "UI_Public" ,"UI_Spine"};
    public override EUILiveModel UILiveModel => EUILiveModel.Forever;
    public override EUILayer UILayer => EUILayer.Guide;

    // 当前引导
    private GuideStep CurrentGuideStep
    {
        // Queue.Peek throws on an empty queue, so every caller has to check guideSteps.Count first
        // or run only while a step is queued.
        get => guideSteps.Peek();
    }
    #endregion

    /// <summary>
    /// Wires all click sources once: the target hotspot, the skip button, the full-view button, the
    /// spine dialog's next and previous buttons and both masks.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = base.getUiWindow<UI_GuideWindow>();
        window.m_target.onClick.Add(new EventCallback0(onClickGuideTarget));
        window.m_btnSkip.onClick.Add(new EventCallback0(onBtnSkipClick));
        window.m_btnView.onClick.Add(new EventCallback0(onClickView));
        var dialog = window.m_spineDialog.m_btnGroup;
        dialog.m_btnNext.onClick.Add(new EventCallback0(onNextBtnClick));
        dialog.m_btnPrevious.onClick.Add(new EventCallback0(onPreviousBtnClick));
        window.m_guideMask.onClick.Add(new EventCallback0(onMaskClick));
        window.m_rayTargetMask.onClick.Add(new EventCallback0(onMaskClick));
    }
    /// <summary>
    /// Guide_Refresh feeds new steps into updateGuide and Guide_Close hides and closes the window;
    /// RemoveListener undoes both with the same handlers.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<GuideStep>(EventID.Guide_Refresh, updateGuide);
        EventDispatcher.AddEventListener(EventID.Guide_Close, eventClose);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<GuideStep>(EventID.Guide_Refresh, updateGuide);
        EventDispatcher.RemoveEventListener(EventID.Guide_Close, eventClose);
    }
    /// <summary>
    /// The first argument, if any, is taken as a GuideStep; a non-GuideStep argument becomes null,
    /// and updateGuide then fails when it reads its Id.
    /// </summary>
    public override void Show(params System.Object[] data)
    {
        base.Show(data);
        if (data.Length > 0)
            updateGuide(data[0] as GuideStep);
    }

    /// <summary>
    /// A step can be shown only when the queue has a head with a ClickTarget, and for scene-object
    /// steps the TargetObject must also exist; an empty queue gives false.
    /// </summary>
    private bool isCanShowGuide()
    {
        // 如果有队伍且目标对象为空
        bool canShow = true;
        if (guideSteps.Count > 0 && null != CurrentGuideStep.ClickTarget)
        {
            if (CurrentGuideStep.IsSceneThingTarget && CurrentGuideStep.TargetObject == null)
                canShow = false;
        }
        else canShow = false;
        return canShow;

    }

    /// <summary>
    /// Frame types 0, 3, 6, 8, 10 and 11 use the spine character; this decides whether the spine
    /// has to animate in or out between steps and whether clicks are allowed during Begin.
    /// </summary>
    private bool isHasSpine(GuideStep guideStep)
    {
        return guideStep.ConfigGuide.frames == 0
        || guideStep.ConfigGuide.frames == 3
        || guideStep.ConfigGuide.frames == 6
        || guideStep.ConfigGuide.frames == 8
        || guideStep.ConfigGuide.frames == 10
        || guideStep.ConfigGuide.frames == 11;
    }

    #region Controller of Guide 指挥引导步骤(核心)
    // 引导开始
    private void updateGuide(GuideStep guideStep)
    {
        // The step is queued even when guiding is disabled, so it stays pending while the view is
        // hidden.
        if (!guideSet.Contains(guideStep.Id))
        {
            guideSet.Add(guideStep.Id);
            guideSteps.Enqueue(guideStep);
        }

        // When the GuideManager is disabled, the view is hidden, with the spine hide animation if
        // the last step used one, and nothing is shown.
        if (HotSingleton<GuideManager>.Ins.m_Enabled == false)
        {
            hideView();
            return;
        }
        // check
        checkGuideStep();
    }

    /// <summary>
    /// Begin is tried on the head; if it cannot show yet but more steps are waiting, the view stays
    /// as it is, and only when at most one step remains is it hidden without animation.
    /// </summary>
    private void checkGuideStep()
    {
        // 因为是Queue有可能会有多条，引导的队列会堆积
        if (isCanShowGuide())
            switchStepStatus(GuideStepStatus.Begin);

        else if (guideSteps.Count > 1)
            return;
        else hideView(needAnim: false);
    }

    /// <summary>
    /// Each case returns early unless the head is in the stage before the requested one, so
    /// repeated or out-of-order calls, such as a second click, do nothing. Begin leaves the state
    /// as NONE itself; showFrame or the spine path sets it to Begin before asking for Ready.
    /// </summary>
    private void switchStepStatus(GuideStepStatus target)
    {
        switch (target)
        {
            case GuideStepStatus.Begin:
                // Only a step that has never started can begin, so a checkGuideStep after a failed
                // show does not replay the setup.
                if (CurrentGuideStep.CurrentStepState != GuideStepStatus.NONE)
                    return;
                // 【隐藏】其他界面
                tryClearView();
                // 部分引导需要在点击后立刻执行的操作
                CurrentGuideStep.GetSpecialDealFunc(CurrentGuideStep.SelfType)?.Invoke();
                // 禁用锁定玩家行动bool
                GlobalMgr.playerMgr.SetMovable(false);
                // A timer left from the previous step must not reveal the skip button during this
                // one.
                clearSkipTimer();
                window.visible = true;
                window.m_btnSkip.visible = false;
                // finger 3 hides both the pointer and the effect; otherwise 0 hides only the
                // pointer, 2 hides only the effect, and any other value shows both.
                if (CurrentGuideStep.ConfigGuide.finger == 3)
                {
                    window.m_mouse.visible = false;
                    window.m_effect.visible = false;
                }
                else
                {
                    window.m_mouse.visible = CurrentGuideStep.ConfigGuide.finger != 0;
                    window.m_effect.visible = CurrentGuideStep.ConfigGuide.finger != 2;
                }

                // updatePos must run first because showMask and the frame renderers read
                // m_targetPos.
                updatePos();
                showMask();
                setBackground();
                playSE();
                showFrame();
                break;
            case GuideStepStatus.Ready:
                if (CurrentGuideStep.CurrentStepState != GuideStepStatus.Begin)
                    return;
                // With time 0 or less no skip timer is started, so the skip button stays hidden
                // for this step.
                if (CurrentGuideStep.ConfigGuide.time > 0)
                {
                    skipTimer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(CurrentGuideStep.ConfigGuide.time, showSkipBtn);
                }
                // While a dialog is open the full-screen view button stays hidden; otherwise it is
                // shown only for steps that finish on any click (finishedCondition 1).
                if (waitingDialog)
                    window.m_btnView.visible = false;
                else
                    window.m_btnView.visible = CurrentGuideStep.ConfigGuide.finishedCondition == 1;
                CurrentGuideStep.CurrentStepState = GuideStepStatus.Ready;
                break;
            case GuideStepStatus.Exit:
                if (CurrentGuideStep.CurrentStepState != GuideStepStatus.Ready)
                    return;
                onGuideStepExit();
                break;
            // Finishing removes the head from both the queue and guideSet, frees player movement
            // and remembers the step as lastStep, so the next step can tell whether the spine is
            // already on screen.
            case GuideStepStatus.Finshed:
                if (CurrentGuideStep.CurrentStepState != GuideStepStatus.Exit)
                    return;
                CurrentGuideStep.CurrentStepState = GuideStepStatus.Finshed;
                lastStep = CurrentGuideStep;
                guideSet.Remove(CurrentGuideStep.Id);
                guideSteps.Dequeue();
                GlobalMgr.playerMgr.SetMovable(true);
                
                // 更新一次
                checkGuideStep();
                break;
            default:
                break;
        }
    }
    #endregion

    private void showFrame()
    {
        // frames 0 selects controller page 3, which frame type 3 also uses, so both spine styles
        // share one page; a negative value selects page 0 and any other value selects its own
        // page.
        if (CurrentGuideStep.ConfigGuide.frames >= 0)
        {
            if (CurrentGuideStep.ConfigGuide.frames == 0)
                window.m_frameType.selectedIndex = 3;
            else
                window.m_frameType.selectedIndex = CurrentGuideStep.ConfigGuide.frames;
        }
        else
            window.m_frameType.selectedIndex = 0;
        // needNext marks the spine types, whose move to Ready happens inside the spine animation
        // path instead of straight after this switch.
        bool needNext = false;
        switch (CurrentGuideStep.ConfigGuide.frames)
        {
            case 1:
                openDialog();
                break;
            case 2:
                refreshBubble();
                break;
            case 0: //  spine围绕
            case 3: // spine透明挖孔
                needNext = true;
                refreshSpineFrame();
                break;
            case 4:
                refreshStaticFrame();
                break;
            case 5:
                refreshOutline();
                break;
            case 6: // spine围绕+框
                needNext = true;
                refreshSpineFrame();
                refreshOutline();
                break;
            case 7:
                refreshImage();
                break;
            case 8: // spine围绕+图片
                needNext = true;
                refreshSpineFrame();
                refreshImage();
                break;
            case 9:
                refreshBlackBar();
                break;
            case 10: // spine围绕+黑条
                needNext = true;
                refreshSpineFrame();
                refreshBlackBar();
                break;
            case 11: // spine围绕+合击
                needNext = true;
                refreshSpineFrame();
                refreshHeji();
                break;
            // Type 12 skips the common Ready step at the end because refreshBattleUnitBubble moves
            // on to Exit and so finishes the step right away.
            case 12: // 战斗单位气泡
                CurrentGuideStep.CurrentStepState = GuideStepStatus.Begin;
                switchStepStatus(GuideStepStatus.Ready);
                refreshBattleUnitBubble();
                return;
            default:
                break;
        }
        // Non-spine frames, including unknown types, go straight from Begin to Ready once their
        // content is set.
        if (!needNext)
        {
            CurrentGuideStep.CurrentStepState = GuideStepStatus.Begin;
            switchStepStatus(GuideStepStatus.Ready);
        }
    }

    /// <summary>
    /// A second call while a dialog is open does nothing. The dialog id is the only entry of
    /// frameParams; any other count falls back to page 0 and logs an error.
    /// </summary>
    private void openDialog()
    {
        if (waitingDialog)
            return;
        var frames = CurrentGuideStep.ConfigGuide.frameParams;
        if (frames.Count != 1)
        {
            window.m_frameType.selectedIndex = 0;
            Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
            return;
        }

        waitingDialog = true;
        // The callback is the only thing that clears waitingDialog, so target clicks stay blocked
        // until the dialog reports it has closed.
        HotSingleton<DialogModel>.Ins.OpenDialog(frames[0], new Action(() =>
        {
            waitingDialog = false;
        }), false);
    }

    /// <summary>
    /// Needs exactly one frameParams entry, the battle unit index, and an active battle; otherwise
    /// the frame falls back to page 0 and shows nothing.
    /// </summary>
    private void refreshBubble()
    {
        var frames = CurrentGuideStep.ConfigGuide.frameParams;
        if (frames.Count != 1)
        {
            window.m_frameType.selectedIndex = 0;
            Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
            return;
        }
        if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            window.m_frameType.selectedIndex = 0;
            return;
        }

        var targetBattleUnit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(frames[0]);
        if (targetBattleUnit == null)
        {
            window.m_frameType.selectedIndex = 0;
            Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
            return;
        }

        var ui = window.m_bubble;
        // The bubble sits 25 pixels above the unit's sprite height; for a 100-pixel-tall sprite it
        // is raised 125 pixels above the unit's screen position.
        var bubblePos = targetBattleUnit.entity.spriteRenderer.sprite.textureRect.height + 25;
        ui.m_txtBubble.text = FGUIUtils.GetStringByLangID(CurrentGuideStep.ConfigGuide.content, true);
        ui.InvalidateBatchingState(true);
        Vector3 vector3 = XSingleton<CameraMgr>.Singleton.mCamera.WorldToScreenPoint(targetBattleUnit.entity.transform.position);
        // WorldToScreenPoint has y growing upwards while FairyGUI has y growing downwards, so y is
        // flipped with Screen.height before it is turned into local coordinates.
        ui.m_pos.position = ui.GlobalToLocal(new Vector2(vector3.x, Screen.height - vector3.y - bubblePos));
    }

    /// <summary>
    /// While a show or hide animation is still running, the call does nothing; otherwise it
    /// notifies Guide_DouDin_State_Change with false, which hideView later matches with true.
    /// </summary>
    private void refreshSpineFrame()
    {
        if (waitingAnim)
            return;
        EventID.Guide_DouDin_State_Change.gameEventNotifyAll(false);
        refreshSpineAnim();
    }

    /// <summary>
    /// Resets the dialog to its steady page, loops the idle animation and fills in the text. Frame
    /// types other than 0, whose first frameParams entry is not 0, use the operation layout with a
    /// previous button on every step but index 0; all others use the description layout. It ends by
    /// requesting Ready.
    /// </summary>
    private void refreshSpineContent()
    {
        window.m_spineDialog.m_showCtrl.selectedIndex = 0;
        var frames = CurrentGuideStep.ConfigGuide.frameParams;
        UI_guideSpineDialog spineDialog = window.m_spineDialog;
        Play(spineDialog.m_spine, "zl4", true);
        if (CurrentGuideStep.ConfigGuide.frames != 0 && CurrentGuideStep.ConfigGuide.frameParams[0] != 0)
        {
            spineDialog.m_dialogType.selectedIndex = 0;
            spineDialog.m_txtOperateContent.text = FGUIUtils.GetStringByLangID(CurrentGuideStep.ConfigGuide.content, true);
            spineDialog.m_btnGroup.m_btnPrevious.visible = CurrentGuideStep.Index != 0;
        }
        else
        {
            spineDialog.m_dialogType.selectedIndex = 1;
            spineDialog.m_txtDescContent.text = FGUIUtils.GetStringByLangID(CurrentGuideStep.ConfigGuide.content, true);
        }
        switchStepStatus(GuideStepStatus.Ready);
    }

    /// <summary>
    /// Uses frameParams[1] and [2] as an exact position when the type is not 0, there are at least
    /// three entries and neither is negative; otherwise it starts from m_targetPos and moves the
    /// dialog beside the target.
    /// </summary>
    private Vector2 getSpinePos()
    {
        var frames = CurrentGuideStep.ConfigGuide.frameParams;
        Vector2 finalPos;
        float offset_x = 0;
        UI_guideSpineDialog dialog = window.m_spineDialog;
        float offset_y = 0;
        bool frameAssign = false;
        if(CurrentGuideStep.ConfigGuide.frames == 0 || frames.Count < 3 || frames[1] < 0 || frames[2] < 0)
        {
            finalPos = m_targetPos;
        } else {
            // 手动指定坐标
            finalPos = new Vector2(frames[1],frames[2]);
            frameAssign = true;
        }
        
        
        // The quadrant chooses the bubble page: x above 640 puts the dialog to the target's left,
        // and y above 360 shifts it up by 20. For example, target (800, 400), a non-forced step
        // and dialog width 300 give offset_x = -100 - 130 = -230 and offset_y = -20, so the result
        // is (570, 380) with page 0.
        if (finalPos.x > 640f)
        {
            if(!frameAssign){
                // Forced steps clear half the target's width and others a fixed 100; then half the
                // dialog's width minus 20 is added so the dialog does not cover the target. Fixed
                // positions get no x or y offset.
                offset_x = CurrentGuideStep.IsForceGuide ? -CurrentGuideStep.ClickTarget.width / 2 : -100;
                offset_x -= dialog.width / 2 - 20;
            }
            
            //上
            if (finalPos.y > 360)
            {
                offset_y -= frameAssign ? 0:20;
                dialog.m_descCtrl.selectedIndex = 0;
                dialog.m_bgCtrl.selectedIndex = 0;
            }
            //下
            else
            {
                offset_y += frameAssign ? 0:20;
                dialog.m_descCtrl.selectedIndex = 1;
                dialog.m_bgCtrl.selectedIndex = 1;
            }
        }
        else
        {
            if(!frameAssign) {
                offset_x = CurrentGuideStep.IsForceGuide ? CurrentGuideStep.ClickTarget.width / 2 : 100;
                offset_x += dialog.width / 2 + 20;
            }
            
            // 上
            if (finalPos.y > 360)
            {
                offset_y -= frameAssign ? 0:20;
                dialog.m_descCtrl.selectedIndex = 2;
                dialog.m_bgCtrl.selectedIndex = 2;
            }
            else
            {
                offset_y += frameAssign ? 0:20;
                dialog.m_descCtrl.selectedIndex = 3;
                dialog.m_bgCtrl.selectedIndex = 3;
            }
        }

        return new Vector2(finalPos.x + offset_x, finalPos.y + offset_y);
    }

    /// <summary>
    /// Chooses the spine move between steps from whether the last and current steps use the spine:
    /// both do, so only the content and position change; the spine leaves, then Ready follows; the
    /// spine enters; or, on the first step, it enters and the state is set to Ready directly.
    /// </summary>
    private void refreshSpineAnim()
    {
        CurrentGuideStep.CurrentStepState = GuideStepStatus.Begin;
        // 如果有上一个引导
        if (lastStep != null)
        {
            if (isHasSpine(lastStep))
            {
                // 当前步骤存在spine
                if (isHasSpine(CurrentGuideStep))
                {
                    refreshSpineContent();
                    window.m_spineDialog.position = getSpinePos();
                }
                else
                {
                    playSpineHide(() =>
                    {
                        switchStepStatus(GuideStepStatus.Ready);
                    });
                }
            }
            else
            {
                if (isHasSpine(CurrentGuideStep))
                {
                    playSpineShow();
                }
            }
        }
        else // 第一步
        {
            if (isHasSpine(CurrentGuideStep))
            {
                playSpineShow(() =>
                {
                    CurrentGuideStep.CurrentStepState = GuideStepStatus.Ready;
                });
            }
        }
    }

    /// <summary>
    /// Tweens the dialog to its computed position over the length of the cx2 clip. When the clip
    /// ends, the content is filled in, which also requests Ready. The entry check skips callbacks
    /// from a clip that was replaced in the meantime.
    /// </summary>
    private void playSpineShow(Action callback = null)
    {
        waitingAnim = true;
        window.m_spineDialog.m_showCtrl.selectedIndex = 1;
        Vector2 targetPos = getSpinePos();
        window.m_spineDialog.position = new Vector3(targetPos.x, targetPos.y, 0);
        Play(window.m_spineDialog.m_spine, "cx2", false, (entry) =>
        {
            if (window?.m_spineDialog?.m_spine?.spineAnimation?.state?.GetCurrent(0) == entry)
            {
                waitingAnim = false;
                refreshSpineContent();
                callback?.Invoke();
            }
        });
        // Reads the clip that Play has just put on track 0, so the move and the animation finish
        // together.
        float duration = window.m_spineDialog.m_spine.spineAnimation.state.GetCurrent(0).Animation.Duration;
        window.m_spineDialog.TweenMove(targetPos, duration);
    }

    /// <summary>
    /// Same pattern as playSpineShow, but moves the dialog back to its home position and loops tk1
    /// once tt5 has ended; waitingAnim is cleared only in that callback.
    /// </summary>
    private void playSpineHide(Action callback = null)
    {
        waitingAnim = true;
        Vector2 targetPos = new Vector2(defalutX, defalutY);
        window.m_spineDialog.m_showCtrl.selectedIndex = 1;

        Play(window.m_spineDialog.m_spine, "tt5", true, (entry) =>
        {
            if (window?.m_spineDialog?.m_spine?.spineAnimation?.state?.GetCurrent(0) == entry)
            {
                waitingAnim = false;
                Play(window.m_spineDialog.m_spine, "tk1", true);
                callback?.Invoke();
            }
        });

        float duration = window.m_spineDialog.m_spine.spineAnimation.state.GetCurrent(0).Animation.Duration;
        window.m_spineDialog.TweenMove(targetPos, duration);
    }

    private void refreshStaticFrame()
    {
        var frames = CurrentGuideStep.ConfigGuide.frameParams;
        window.m_txtContent.text = FGUIUtils.GetStringByLangID(CurrentGuideStep.ConfigGuide.content, true);
    }

    /// <summary>
    /// Puts the outline at the target centre and sizes it with setSize.
    /// </summary>
    private void refreshOutline()
    {
        window.m_frame.position = m_targetPos;//0,0，居中
        setSize(window.m_frame);
    }

    /// <summary>
    /// Type 7 reads x, y and a source flag from frameParams[0..2]; type 8 reads them from [3..5]
    /// because its first three entries belong to the spine. A flag of 0 loads frameParams1 from the
    /// UI_Guide package, and any other flag loads it as a png texture.
    /// </summary>
    private void refreshImage()
    {
        List<int> frameParams = CurrentGuideStep.ConfigGuide.frameParams;
        var offsetIndex = 0;
        if(CurrentGuideStep.ConfigGuide.frames == 8){
            offsetIndex = 3;
        }
        if (frameParams.Count < offsetIndex + 3)
        {
            window.m_frameType.selectedIndex = 0;
            Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
            return;
        }
        if(frameParams[offsetIndex + 2] == 0){
            window.m_picLoader.url = FGUIUtils.GetLoaderUrl("UI_Guide", CurrentGuideStep.ConfigGuide.frameParams1);
        } else {
            SetTexture(window.m_picLoader, CurrentGuideStep.ConfigGuide.frameParams1, "png", false);
        }
        window.m_picLoader.position = new Vector2(frameParams[offsetIndex], frameParams[offsetIndex + 1]);
    }

    /// <summary>
    /// frameParams hold pairs of battle unit index and text id, starting at 0 for type 9 and at 3
    /// for type 10; each pair becomes one recycled black bar over that unit.
    /// </summary>
    private void refreshBlackBar(){

        List<int> frames = CurrentGuideStep.ConfigGuide.frameParams;
        int paramIndex = 0;
        if(CurrentGuideStep.ConfigGuide.frames == 10){
            paramIndex = 3;
        }
        // Type 10 needs at least one pair after its three spine entries.
        if (frames.Count < Mathf.Max(3, paramIndex + 2))
        {
            window.m_frameType.selectedIndex = 0;
            Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
            return;
        }
        if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            window.m_frameType.selectedIndex = 0;
            return;
        }
        
        // Counts how many bars each unit already has, so later bars for the same unit are stacked
        // above the earlier ones.
        Dictionary<int, int> unitDic = new Dictionary<int, int>();
        // Number of pairs, rounded up; for type 10 with seven entries, (7 - 3 - 1) / 2 + 1 = 2
        // bars, read from indices 3 and 5 with their text at 4 and 6.
        int count = (frames.Count - paramIndex - 1) / 2 + 1;
        FGUIUtils.GSimpleRecycle<UI_blackBar>(barPool, count, null, (index, obj) =>
        {
            var targetIndex = paramIndex + index * 2;
            var unitPos = frames[targetIndex];
            
            var targetBattleUnit = XSingleton<BattleMgr>.Singleton.GetBattleUnit(unitPos);
            if(unitDic.ContainsKey(unitPos))
                unitDic[unitPos]++;
            else unitDic[unitPos] = 1;
            // A missing unit turns off the whole frame page but leaves the bars that were already
            // placed.
            if (targetBattleUnit == null)
            {
                window.m_frameType.selectedIndex = 0;
                Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
                return;
            }

            // Each extra bar for the same unit rises 75 more pixels: with a 100-pixel sprite the
            // first is at 100 + 0 + 25 = 125 and the second at 100 + 50 + 50 = 200.
            var bubblePos = targetBattleUnit.entity.spriteRenderer.sprite.textureRect.height + (unitDic[unitPos]-1) * 50+ unitDic[unitPos]*25;
            obj.m_txtContent.text = FGUIUtils.GetStringByLangID(frames[targetIndex + 1], true);
            obj.InvalidateBatchingState(true);
            Vector3 vector3 = XSingleton<CameraMgr>.Singleton.mCamera.WorldToScreenPoint(targetBattleUnit.entity.transform.position);
            obj.position = window.m_blackTips.GlobalToLocal(new Vector2(vector3.x, Screen.height - vector3.y - bubblePos));
        }, () =>
        {
            // Factory for GSimpleRecycle when the pool has fewer bars than needed; new bars are
            // created under m_blackTips.
            GComponent tInstance = UIPackage.CreateObject("UI_Guide", "blackBar").asCom;
            window.m_blackTips.AddChild(tInstance);
            return tInstance as UI_blackBar;
        });
    }

    /// <summary>
    /// Needs a fourth frameParams entry, which selects the c1 page directly; the three portraits
    /// are taken from battle units 10, 15 and 25, which have to exist.
    /// </summary>
    private void refreshHeji(){
        List<int> frames = CurrentGuideStep.ConfigGuide.frameParams;
        var paramIndex = 3;
        if(frames.Count < paramIndex + 1 ){
            window.m_frameType.selectedIndex = 0;
            Zero.Log.ZeroError($"引导 {CurrentGuideStep.ConfigGuide.id}的框体参数异常");
            return;
        }
        var isSelf = frames[paramIndex];
        UI_combatCom comp = window.m_heji;
        comp.m_c1.selectedIndex = isSelf;
        GLoader pic1 = comp.GetChild("pic1") as GLoader;
        var compPos1 = HotSingleton<PlayerModel>.Ins.PlayerData.Ani;
        pic1.texture = new NTexture(XSingleton<BattleMgr>.Singleton.GetBattleUnit(10).entity.animator.spriteRenderer.sprite);
        GLoader pic2 = comp.GetChild("pic2") as GLoader;
        pic2.texture = new NTexture(XSingleton<BattleMgr>.Singleton.GetBattleUnit(15).entity.animator.spriteRenderer.sprite);
        GLoader pic3 = comp.GetChild("pic3") as GLoader;
        pic3.texture = new NTexture(XSingleton<BattleMgr>.Singleton.GetBattleUnit(25).entity.animator.spriteRenderer.sprite);
    }

    /// <summary>
    /// Shows the text as a bubble on the target, then reports the click event for finishedCondition
    /// 2 or 1 and moves to Exit, so type 12 steps never wait for input.
    /// </summary>
    private void refreshBattleUnitBubble()
    {
        if (CurrentGuideStep.TargetObject != null)
        {
            if (CurrentGuideStep.IsBattleTarget)
            {
                BattleUnit battleUnit = CurrentGuideStep.TargetObject as BattleUnit;
                ThingObj targetObj = battleUnit.entity;
                float lifeTime = 7;

                string text = FGUIUtils.GetStringByLangID(CurrentGuideStep.ConfigGuide.content, true);
                if (targetObj != null)
                {
                    // A hidden battle entity returns early, before the event is reported and
                    // before Exit, so the step stays in Ready.
                    if (!targetObj.gameObject.activeInHierarchy)
                    {
                        return;
                    }

                    GameObject go = targetObj.CreatChatBubble(text);
                    GComponent ui = go.GetComponent<UIPanel>().ui.asCom;
                    go.transform.localPosition = new Vector3(-0.54f, targetObj.topOffset + 0.3f, 0);
                    // When the head status widget is visible, the bubble is lifted by its height
                    // (divided by 100) plus 0.1 so the two do not overlap.
                    if (targetObj.mheadStatueComponent != null && targetObj.mheadStatueComponent.visible)
                    {
                        go.transform.localPosition = new Vector3(-0.54f, targetObj.topOffset + 0.3f + targetObj.headStatueComponent.height / 100 + 0.1f, 0);
                    }
                    //进场气泡边框的设置
                    GRichTextField bubbleTitle = ui.GetChild("title") as GRichTextField;

                    var totalSelect = new List<BattleUnit>();
                    for (var i = 20 ; i < 30 ; i++)
                    {
                        var bu = XSingleton<BattleMgr>.Singleton.GetBattleUnit(i);
                        if (bu == null || bu.isDead)
                            continue;

                        totalSelect.Add(bu);
                    }

                    bubbleTitle.emojies = Singleton<WindowManager>.Instance.Emojis;
                    // Setting the text again, with an extra space, applies the emoji table
                    // assigned just before.
                    bubbleTitle.text = bubbleTitle.text + " ";
                    float endYpos = 60 - ui.height;

                    // Runs on every tween update and ends the bubble tweens early if the unit dies
                    // or the battle ends.
                    GTweenCallback call = () =>
                    {
                        if (battleUnit.isDead || !HotSingleton<SettingModel>.Ins.returnIsBattle())
                        {
                            GTween.Kill(ui, true);
                        }
                    };
                    // The zero-length move snaps the bubble up; the fade then keeps it for
                    // lifeTime seconds, after which the component is disposed and the GameObject
                    // destroyed.
                    ui.TweenMoveY(endYpos, 0.0f)
                        .OnComplete(() =>
                        {
                            ui.TweenFade(1f, (lifeTime)).OnComplete(() =>
                            {
                                if (ui != null)
                                {
                                    ui.RemoveFromParent();
                                    ui.Dispose();
                                    ui = null;

                                    totalSelect.Clear();
                                }

                                GameObject.Destroy(go);
                            }).OnUpdate(call);
                        })
                        .OnUpdate(call);
                }
            }
            // 场景物体
            else if (CurrentGuideStep.IsSceneThingTarget)
            {
                Thing thing = CurrentGuideStep.TargetObject as Thing;
                thing.PopUpBubble(thing.uId, FGUIUtils.GetStringByLangID(CurrentGuideStep.ConfigGuide.content, true));
            }
        }
        // 报送ui点
        if (CurrentGuideStep.ConfigGuide.finishedCondition == 2)
            EventID.Guide_ClickTarget.gameEventNotifyAll(9999);
        else if (CurrentGuideStep.ConfigGuide.finishedCondition == 1)
            EventID.Guide_ClickTarget.gameEventNotifyAll(10000);
        switchStepStatus(GuideStepStatus.Exit);
    }

    /// <summary>
    /// Exit is only a pass-through: the state is set so the Finshed guard accepts it at once.
    /// </summary>
    private void onGuideStepExit()
    {
        CurrentGuideStep.CurrentStepState = GuideStepStatus.Exit;
        switchStepStatus(GuideStepStatus.Finshed);
    }

    /// <summary>
    /// Fires once after the config's time; clearSkipTimer stops and drops the timer so it is not
    /// kept.
    /// </summary>
    private void showSkipBtn(Zero.FixedTimer timer)
    {
        window.m_btnSkip.visible = true;
        clearSkipTimer();
    }

    private void playSE()
    {
        if (CurrentGuideStep.ConfigGuide.soundEffect > 0)
            AudioManager.PlaySE(CurrentGuideStep.ConfigGuide.soundEffect);
    }

    #region 清除定时器
    private void clearSkipTimer()
    {
        if (null != skipTimer)
        {
            skipTimer.Stop();
            skipTimer = null;
        }
    }
    #endregion

    #region 更新Mask相关（Mask，鼠标相关）
    /// <summary>
    /// Only forced steps show the cut-out mask, sized like the target and centred on m_targetPos;
    /// other steps use mask page 0.
    /// </summary>
    private void showMask()
    {
        window.m_maskShow.selectedIndex = CurrentGuideStep.IsForceGuide ? 1 : 0;

        if (CurrentGuideStep.IsForceGuide)
        {
            setSize(window.m_guideMask.m_mask);
            window.m_guideMask.m_mask.position = m_targetPos;
        }
    }
    #endregion

    #region 更新Pos相关
    /// <summary>
    /// For UI targets m_targetPos is the centre of ClickTarget in GRoot space; a target at (100,
    /// 200) with size 80x40 gives (140, 220). If reading the target throws, the position falls back
    /// to (0, 0).
    /// </summary>
    private void updatePos()
    {
        if (!CurrentGuideStep.IsBattleTarget && !CurrentGuideStep.IsSceneThingTarget)
        {
            try
            {
                //得到引导目标相对于Root的位置，后面使用坐标进行一些计算
                m_targetPos = CurrentGuideStep.ClickTarget.LocalToRoot(Vector2.zero, GRoot.inst);//相对于GRoot的坐标
                m_targetPos.Set(m_targetPos.x + CurrentGuideStep.ClickTarget.width / 2, m_targetPos.y + CurrentGuideStep.ClickTarget.height / 2);
            }
            catch (Exception e)
            {
                Zero.Log.ZeroError(e.Message);
                m_targetPos = Vector2.zero;
            }

            window.m_target.position = m_targetPos;
        }
        else
        {
            if (CurrentGuideStep.TargetObject != null)
            {
                ThingObj targetThingObj = null;
                if (CurrentGuideStep.IsBattleTarget)
                    targetThingObj = (CurrentGuideStep.TargetObject as BattleUnit).entity;
                else if (CurrentGuideStep.IsSceneThingTarget)
                    targetThingObj = (CurrentGuideStep.TargetObject as Thing).mCharacter;

                // Battle and scene targets are projected through Camera.main, with y flipped for
                // FairyGUI, into GRoot space; without a TargetObject, m_targetPos keeps its last
                // value.
                Vector3 vector3 = Camera.main.WorldToScreenPoint(targetThingObj.transform.position);
                vector3.y = Screen.height - vector3.y;
                Vector2 local = GRoot.inst.GlobalToLocal(vector3);
                m_targetPos = new Vector2(local.x, local.y);
                window.m_target.position = m_targetPos;
            }
        }
    }
    #endregion

    /// <summary>
    /// 根据非战斗和非场景物体类型，我们用配置的大小
    /// 战斗用蓝色和红色线条的大小
    /// 场景则用thingObj的大小
    /// </summary>
    private void setSize(GObject obj)
    {
        if (!CurrentGuideStep.IsBattleTarget)
        {
            // Every non-battle target, scene objects included, takes ClickTarget's size.
            obj.width = CurrentGuideStep.ClickTarget.width;
            obj.height = CurrentGuideStep.ClickTarget.height;
        }
        else
        {
            if (CurrentGuideStep.TargetObject != null)
            {
                ThingObj targetThingObj = null;
                if (CurrentGuideStep.IsBattleTarget)
                {
                    targetThingObj = (CurrentGuideStep.TargetObject as BattleUnit).entity;
                }
                else if (CurrentGuideStep.IsSceneThingTarget)
                {
                    targetThingObj = (CurrentGuideStep.TargetObject as Thing).mCharacter;
                }
                // Battle targets use their sprite's texture size plus 20 pixels of padding.
                obj.width = targetThingObj.spriteRenderer.sprite.textureRect.width + 20;
                obj.height = targetThingObj.spriteRenderer.sprite.textureRect.height + 20;
            }
        }
    }

    /// <summary>
    /// When IsHideOtherWindow is not 1 and the first path segment names a window, all windows are
    /// closed through CloseAllWindow with that name as its argument.
    /// </summary>
    private void tryClearView()
    {
        if (CurrentGuideStep.ConfigGuide.IsHideOtherWindow == 1) return;
        var targer = CurrentGuideStep.TargetPath;
        if (targer != null && targer.Length > 0 && targer[0].Contains("Window"))
            Singleton<WindowManager>.Instance.CloseAllWindow(targer[0]);
    }

    private void setBackground()
    {
        if (string.IsNullOrEmpty(CurrentGuideStep.ConfigGuide.background))
            window.m_imgBG.visible = false;
        else
        {
            window.m_imgBG.visible = true;
            SetTexture(window.m_imgBG, CurrentGuideStep.ConfigGuide.background, "png", false);
        }
    }

    /// <summary>
    /// point
    /// </summary>
    private void onClickGuideTarget()
    {
        // Click order: wait for the dialog, need a queued step, need a clickable stage, and a
        // running spine tween is only ended. For finishedCondition 2 the real target is then
        // activated on the guide's behalf and the step exits.
        if (waitingDialog) return; // 需要先播放对话再做其他操作
        if (guideSteps.Count == 0) return;
        if (!couldClick()) return;
        if (waitingAnim)
        {
            GTween.Kill(window.m_spineDialog, true);
            return;
        }
        if (CurrentGuideStep.ConfigGuide.finishedCondition == 2)
        {
            if (!CurrentGuideStep.IsBattleTarget && !CurrentGuideStep.IsSceneThingTarget)
            {
                // Forwards the click to the button under the hole; an exception is logged so the
                // step still finishes below.
                try
                {
                    //调用目标按钮的事件
                    CurrentGuideStep.ClickTarget.onClick.Call();
                }
                catch (Exception e)
                {
                    Zero.Log.ZeroError($"Guide Id = {CurrentGuideStep.Id} ERROR: \n{e}");
                }
            }
            //战斗或非战斗
            else
            {
                try
                {
                    // A missing scene or battle target still reports the click and exits, so the
                    // guide does not hang on a bad config.
                    if (null == CurrentGuideStep.TargetObject)
                    {
                        Zero.Log.ZeroError($"引导 {CurrentGuideStep.Id} 的点击目标异常,请检查引导配置");
                        EventID.Guide_ClickTarget.gameEventNotifyAll(9999);
                        switchStepStatus(GuideStepStatus.Exit);
                        return;
                    }
                    //战斗人物点击目标
                    if (CurrentGuideStep.IsBattleTarget)
                    {
                        BattleUnit unit = CurrentGuideStep.TargetObject as BattleUnit;
                        // Calls UiPressSelect with 2 and then 1 on the unit.
                        XSingleton<BattleMgr>.Singleton.UiPressSelect(2, unit);
                        XSingleton<BattleMgr>.Singleton.UiPressSelect(1, unit);
                    }
                    //场景人物点击目标
                    else
                    {
                        Thing thing = CurrentGuideStep.TargetObject as Thing;

                        var mapId = thing.mData.sceneId;
                        float pointX = thing.mData.x, pointY = thing.mData.y;

                        HotSingleton<NpcDialogMgr>.Ins.NpcLogic(thing);
                    }
                }
                catch (Exception e)
                {
                    Zero.Log.ZeroError($"Guide Id = {CurrentGuideStep.Id} ERROR: \n{e}");
                }
            }
            EventID.Guide_ClickTarget.gameEventNotifyAll(9999);
            switchStepStatus(GuideStepStatus.Exit);
        }
        //点后自动隐藏型
        else if (CurrentGuideStep.ConfigGuide.finishedCondition == 1)
            onClickView();
    }

    /// <summary>
    /// Completes finishedCondition 1 steps by reporting a screen click and exiting; it uses the
    /// same click guards as onClickGuideTarget.
    /// </summary>
    private void onClickView()
    {
        if (waitingDialog) return; // 需要先播放对话再做其他操作
        if (guideSteps.Count == 0) return;
        if (!couldClick()) return;
        if (waitingAnim)
        {
            GTween.Kill(window.m_spineDialog, true);
            return;
        }
        if (CurrentGuideStep.ConfigGuide.finishedCondition == 1)
        {
            EventID.Guide_ClickScreen.gameEventNotifyAll(10000);
            switchStepStatus(GuideStepStatus.Exit);
        }
    }

    /// <summary>
    /// Ready steps always accept clicks; spine steps also accept them in Begin, so an intro
    /// animation can be ended by clicking.
    /// </summary>
    private bool couldClick()
    {
        var guideStep = CurrentGuideStep;
        return guideStep.CurrentStepState == GuideStepStatus.Ready || (isHasSpine(guideStep) && guideStep.CurrentStepState == GuideStepStatus.Begin);
    }

    /// <summary>
    /// Mask clicks never advance the step; during spine animation they only end the dialog's tween
    /// early, which completes it.
    /// </summary>
    private void onMaskClick()
    {
        if (waitingAnim)
        {
            GTween.Kill(window.m_spineDialog, true);
            return;
        }
    }

    // 右下角【跳过】
    private void onBtnSkipClick()
    {
        if (CurrentGuideStep.ConfigGuide.finishedCondition == 1)
            onClickView();
        else
        {
            onClickGuideTarget();
        }
    }

    // 下一步
    private void onNextBtnClick()
    {
        onBtnSkipClick();
    }

    // 上一步
    private void onPreviousBtnClick()
    {
        // When a previous step exists, all pending steps are dropped and it is shown; it starts
        // only if its own state is still NONE.
        if (HotSingleton<GuideManager>.Ins.TryGetPreviousGuideStep(out var previousGuide))
        {
            guideSet.Clear();
            guideSteps.Clear();
            updateGuide(previousGuide);
        }
    }

    private void eventClose()
    {
        hideView(close: true, needAnim: false);
    }

    /// <summary>
    /// Does nothing while a spine animation is running. When the last step used the spine and
    /// animation is wanted, the reset waits for the spine to leave; otherwise the window, frame and
    /// mask pages and dialog flags are reset at once. Player movement is given back in both cases.
    /// </summary>
    private void hideView(bool close = false, bool needAnim = true)
    {
        if (waitingAnim)
            return;
        window.m_btnSkip.visible = false;

        GlobalMgr.playerMgr.SetMovable(true);
        if ((null != lastStep && isHasSpine(lastStep)) && needAnim)
        {
            playSpineHide(() =>
            {
                window.visible = false;
                window.m_frameType.selectedIndex = 0;
                window.m_maskShow.selectedIndex = 0;
                lastStep = null;
                waitingDialog = false;
                waitingAnim = false;
                // Only the Guide_Close path passes close, which also closes the window through the
                // WindowManager.
                if (close)
                    Singleton<WindowManager>.Instance.Close<GuideWindow>();
                EventID.Guide_DouDin_State_Change.gameEventNotifyAll(true);
            });
        }
        else
        {
            window.visible = false;
            window.m_frameType.selectedIndex = 0;
            window.m_maskShow.selectedIndex = 0;
            waitingAnim = false;
            lastStep = null;
            waitingDialog = false;
            if (close)
                Singleton<WindowManager>.Instance.Close<GuideWindow>();
            EventID.Guide_DouDin_State_Change.gameEventNotifyAll(true);
        }
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // The pooled bars are disposed here, and the skip timer and both step collections are
        // cleared so nothing is left from before the window was destroyed.
        if (barPool.Count > 0)
        {
            for (int i = barPool.Count - 1; i >= 0; i--)
            {
                barPool[i].Dispose();
            }
        }
        clearSkipTimer();
        guideSet.Clear();
        guideSteps.Clear();
        Stage.inst.onClick.Remove(onClickView);
    }
}

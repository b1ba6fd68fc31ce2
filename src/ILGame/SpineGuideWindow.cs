/*
 * Shows a guide character as a Spine animation, with a clickable model and two tip panels that are
 * switched through the window's guide controller. Tips arrive as config objects through the event
 * dispatcher; SpineGuideEvent formats one line of text, shows it on controller page 1 and starts a
 * one-shot timer that calls resetSpineGuide when it expires. Clicking the model while the shared
 * SpriteGuideModel state is Idle either calls SpriteGuideModel.PlayOnClick or starts the cx2, hs3,
 * zy2 chain that onSpineComplete drives. resetSpineGuide is the common exit: it stops the timer,
 * loops tk1, returns to page 0, re-enables the model and sets the state to Idle. Spine callbacks
 * are attached in Show and removed in Close, and dispatcher listeners are attached in AddListener
 * and removed in RemoveListener.
 */
using System;
using FairyGUI;
using UI_MainCity;
using UnityEngine;
using Spine;
using Zero;
using BrinoVex;
using Event = Spine.Event;

namespace ILGame
{
    public class SpineGuideWindow : UIBaseViewMode
    {
        UI_SpineGuideWindow window;
        private ConfigGuidelinesGenieVO curConfig;

        public override string name
        {
            get { return "SpineGuideWindow"; }
        }

        public override string Package
        {
            get { return "UI_MainCity"; }
        }

        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                var list = new System.Collections.Generic.List<string>();
                list.Add("UI_Public");

                return list;
            }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override EUILayer UILayer
        {
            get { return EUILayer.Guide; }
        }

        public override void Init()
        {
            base.Init();
            // window must be fetched before InitBtns, which wires handlers onto its children.
            window = getUiWindow<UI_SpineGuideWindow>();

            InitBtns();
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<ConfigGuidelinesGenieVO>(EventID.Guide_Spine_Content, SpineGuideEvent);
            EventDispatcher.AddEventListener<bool>(EventID.Guide_DouDin_State_Change, SetSpineState);
            EventDispatcher.AddEventListener(EventID.TASK_LIST_UPDATE, TaskUpdateEvent);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener<ConfigGuidelinesGenieVO>(EventID.Guide_Spine_Content, SpineGuideEvent);
            EventDispatcher.RemoveEventListener<bool>(EventID.Guide_DouDin_State_Change, SetSpineState);
            EventDispatcher.RemoveEventListener(EventID.TASK_LIST_UPDATE, TaskUpdateEvent);
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // These are paired with the removals in Close, so each open adds each handler once.
            window.m_spine_guide.spineAnimation.state.Complete += onSpineComplete;
            window.m_spine_guide.spineAnimation.state.Start += onSpineStart;
        }

        public override void Close()
        {
            // Stops any pending tip timer and sets the shared state to Idle before the Spine
            // handlers are detached.
            clearSpineGuideTimer();
            window.m_spine_guide.spineAnimation.state.Complete -= onSpineComplete;
            window.m_spine_guide.spineAnimation.state.Start -= onSpineStart;
            base.Close();
        }


        /// <summary>
        /// Holds the last applied visibility; SetSpineState ignores a value equal to this, so
        /// repeated events with the same flag do nothing.
        /// </summary>
        private bool currentState = true;

        private void SetSpineState(bool active)
        {
            if (currentState == active)
            {
                return;
            }

            currentState = active;
            refreshState();
        }

        private void refreshState()
        {
            // Hides or shows the animation, the clickable model and both tip panels together.
            window.m_spine_guide.visible = currentState;
            window.m_model.visible = currentState;
            window.m_cnt_guide1.visible = currentState;
            window.m_cnt_guide2.visible = currentState;
        }


        /// <summary>
        /// Set by guide clicks and by the list buttons, and cleared by onClickStage1, which skips
        /// its reset when the click came from the guide itself.
        /// </summary>
        bool isClickSpriteGuide = false;

        private void InitBtns()
        {
            // Buttons in the list get data values 2000, 2001, 2002 and so on in child order, and
            // onBtnClickEvent switches on these values.
            InitListBtns(window.m_cnt_guide1.m_list_guide, 2000);

            window.m_model.onClick.Add(() => { onClickSpineGuide(); });
            window.m_cnt_guide1.m_btn_close.onClick.Add(() =>
            {
                isClickSpriteGuide = true;
                resetSpineGuide();
            });
            window.m_cnt_guide2.onClick.Add(() => { });

            // On iPhone the Spine guide is moved clear of the screen notch.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                ScreenNotchCtrl.FixNotch(window.m_spine_guide);
            }
        }

        private void onClickStage1()
        {
            // Resets an active guide unless the same click already came from the guide, then
            // clears the flag for the next click.
            if (!isClickSpriteGuide && HotSingleton<SpriteGuideModel>.Ins.State != SpriteGuideState.Idle)
            {
                resetSpineGuide();
            }

            isClickSpriteGuide = false;
        }

        private void onClickSpineGuide()
        {
            isClickSpriteGuide = true;
            if (HotSingleton<SpriteGuideModel>.Ins.State != SpriteGuideState.Idle)
                return;
            // Locks the model and marks the shared state Playing, so further clicks return early
            // until resetSpineGuide unlocks it.
            window.m_model.touchable = false;
            HotSingleton<SpriteGuideModel>.Ins.State = SpriteGuideState.Playing;
            // Takes the PlayOnClick branch only when the counter is zero or below and the
            // Utils.Rnd(0, 100) roll is under the configured probability. For example, with
            // probability 30 a roll of 12 takes it and a roll of 45 plays cx2 instead. Only the
            // cx2 branch decrements the counter, so the counter can go below zero.
            if (HotSingleton<SpriteGuideModel>.Ins.CountClickedSpirteGuide <= 0 &&
                Utils.Rnd(0, 100) < HotSingleton<ConfigGuidelinesGenieMgr>.Ins.getEasterEggVO().probability)
            {
                HotSingleton<SpriteGuideModel>.Ins.PlayOnClick();
            }
            else
            {
                Play(window.m_spine_guide, "cx2", false);
                HotSingleton<SpriteGuideModel>.Ins.CountClickedSpirteGuide--;
            }
        }

        private void OnAnimationEvent(TrackEntry entry, Event e)
        {
            Log.Zero1("Event: " + entry.Animation.Name + " Time: " + entry.TrackTime);
        }

        private void resetSpineGuide()
        {
            // Stopping the timer first keeps an older timer from firing a second reset later.
            clearSpineGuideTimer();
            Play(window.m_spine_guide, "tk1", true);
            window.m_ctrl_guide.selectedIndex = 0;
            window.m_model.touchable = true;
            HotSingleton<SpriteGuideModel>.Ins.State = SpriteGuideState.Idle;
            // A null config tells TaskUpdateEvent that no tip is showing.
            curConfig = null;
        }

        private void onSpineComplete(Spine.TrackEntry entry)
        {
            // Ignores completions from entries that are no longer current on track 0. The
            // null-conditional chain also returns when the window or the animation is gone.
            if (window?.m_spine_guide?.spineAnimation?.state?.GetCurrent(0) != entry)
                return;
            if (entry.Animation.Name == "cx2")
            {
                // cx2 leads into hs3 on page 2, and the timer is restarted with the easter-egg
                // persistent duration. clearSpineGuideTimer sets the state to Idle here, and it
                // stays Idle until hs3 finishes and sets Playing.
                Play(window.m_spine_guide, "hs3", false);
                window.m_ctrl_guide.selectedIndex = 2;

                clearSpineGuideTimer();
                var vo = HotSingleton<ConfigGuidelinesGenieMgr>.Ins.getEasterEggVO();
                spineGuideTimer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(vo.persistent,
                    (timer) =>
                    {
                        resetSpineGuide();
                    }
                );
            }
            else if (entry.Animation.Name == "hs3")
            {
                // hs3 settles into a looping zy2. A timer is started only when none is running, so
                // the one from the cx2 branch keeps its deadline.
                Play(window.m_spine_guide, "zy2", true);
                HotSingleton<SpriteGuideModel>.Ins.State = SpriteGuideState.Playing;
                if (spineGuideTimer == null)
                {
                    var vo = HotSingleton<ConfigGuidelinesGenieMgr>.Ins.getEasterEggVO();
                    spineGuideTimer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(vo.persistent,
                        (timer) => { resetSpineGuide(); }
                    );
                }
            }
        }

        void onSpineStart(TrackEntry entry)
        {
        }

        private void clearSpineGuideTimer()
        {
            HotSingleton<SpriteGuideModel>.Ins.State = SpriteGuideState.Idle;
            if (spineGuideTimer != null)
            {
                spineGuideTimer.Stop();
                spineGuideTimer = null;
            }
        }

        /// <summary>
        /// Holds the single pending one-shot timer, whose callback calls resetSpineGuide;
        /// clearSpineGuideTimer stops it and sets it to null.
        /// </summary>
        FixedTimer spineGuideTimer;

        private void SpineGuideEvent(ConfigGuidelinesGenieVO vo)
        {
            curConfig = vo;

            // idx picks one of the config's language ids at random, and the same idx is used for
            // both the formatting and the log line.
            var idx = Utils.Rnd(0, vo.text.Count);
            var desc = "";
            // For type 24 the text uses the player's element attributes. The first of earth,
            // water, fire and wind with a positive value fills the Max slot, and the last other
            // positive one fills the Lower slot. For example, earth 0, water 5, fire 3 and wind 2
            // give water for Max and wind for Lower, because fire is overwritten. With no positive
            // value, both ids stay 0 and both names stay empty.
            if (vo.type == 24)
            {
                var arrId = new [] { ConfigDefinitionVO.earth, ConfigDefinitionVO.water, ConfigDefinitionVO.fire, ConfigDefinitionVO.wind };
                var arrLangId = new[] { 10125, 10126, 10127, 10128 };
                var idMax = 0;
                var idLower = 0;
                var langStrMax = "";
                var langStrLower = "";

                var langStrGrowMax = "";
                var langStrGrowLower = "";
                for (int i = 0; i < arrId.Length; i++)
                {
                    var iValue = HotSingleton<PlayerModel>.Ins.PlayerData.GetAttributes().GetValue(arrId[i]);
                    if (iValue > 0)
                    {
                        if (idMax == 0)
                        {
                            idMax = arrId[i];
                            langStrMax = FGUIUtils.GetStringByLangID(arrLangId[i]);
                        }
                        else
                        {
                            idLower = arrId[i];
                            langStrLower = FGUIUtils.GetStringByLangID(arrLangId[i]);
                        }
                    }

                }

                // Each growth string comes from GetDefAttris for the chosen id. Names and growth
                // strings are joined Max then Lower to form the two format arguments.
                FGUIUtils.GetDefAttris(idMax, out langStrGrowMax);
                FGUIUtils.GetDefAttris(idLower, out langStrGrowLower);
                desc = FGUIUtils.FormatStringByLangID(vo.text[idx], langStrMax+ langStrLower, langStrGrowMax+ langStrGrowLower);


            }
            else
            {
                desc = FGUIUtils.GetStringByLangID(vo.text[idx]);
            }
            Log.Zero2($"精灵引导,配置id={vo.id}==内容：{desc}==类型：{vo.type}==语言表id:{vo.text[idx]}");

            // These tip types are shown only while BattleWindow is open. Otherwise the guide
            // resets and the tip is dropped, which also clears curConfig.
            if (vo.type == 10 || vo.type == 15 || vo.type == 19 || vo.type == 20)
            {
                if (!Singleton<WindowManager>.Instance.IsOpenWindow<BattleWindow>())
                {
                    resetSpineGuide();
                    return;
                }
            }


            // Page 1 shows the tip panel whose text is set next.
            window.m_ctrl_guide.selectedIndex = 1;
            window.m_cnt_guide2.m_txt_content.text = desc;


            // The old timer is stopped here, so only the latest tip's timer can fire its reset.
            if (spineGuideTimer != null)
            {
                spineGuideTimer.Stop();
            }
            spineGuideTimer = HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(vo.persistent,
                (timer) =>
                {
                    resetSpineGuide();
                }
            );
        }

        private void onBtnClickEvent(FairyGUI.GButton btn)
        {
            // btn.data holds the id given by InitListBtns. Ids without a case fall through to the
            // reset below.
            switch ((int)btn.data)
            {
                case 2000:
                    Singleton<WindowManager>.Instance.Open<NoviceDictionaryWindow>();
                    break;
                // Each early return in this case leaves the guide as it is; only opening
                // CustomerServiceWindow reaches the reset.
                case 2001:
                    if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
                    {
                        HotSingleton<SDKManager>.Ins.OpenURL("https://community.example/profile");
                        return;
                    }
                    else if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinGame())
                    {
                        HotSingleton<SDKManager>.Ins.ExtFunc(ExtFuncType.DOYIN_OPEN_CUSTOMER_SEND, "");
                        return;
                    }
                    else
                    {
                        if (HotSingleton<ConfigServiceMgr>.Ins.IsShow(Application.identifier))
                        {
                            Singleton<WindowManager>.Instance.Open<CustomerServiceWindow>();
                        }
                        else
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(150049);
                            return;
                        }
                    }
                    break;
                case 2002:
                    Singleton<WindowManager>.Instance.Open<ChatSystemWindow>();
                    break;
            }

            // Marks the click as a guide click and closes the tip after the chosen window is
            // opened.
            isClickSpriteGuide = true;
            resetSpineGuide();
        }


        private void InitListBtns(GList listBtns, int beginId)
        {
            // beginId advances only for GButton children, so other children do not use up an id.
            for (int i = 0; i < listBtns.numChildren; i++)
            {
                var btn = listBtns.GetChildAt(i) as FairyGUI.GButton;
                if (btn != null)
                {
                    InitBtn(btn, beginId);
                    beginId++;
                }
            }
        }

        private void InitBtn(FairyGUI.GButton btn, int btnType)
        {
            if (btn == null)
                return;
            btn.data = btnType;
            btn.onClick.Add(() => { onBtnClickEvent(btn); });
        }

        private void TaskUpdateEvent()
        {
            // Drops guides tied to the task event now in progress. It then closes the current tip
            // if the tip is task-bound (identify 1) and its first condition value names another
            // event. CheckTask runs last, after any reset.
            HotSingleton<SpriteGuideModel>.Ins.RemoveGuide(HotSingleton<TaskModel>.Ins.GoingEvnetId);
            if (curConfig != null && curConfig.identify == 1 && curConfig.condition[0][0] != HotSingleton<TaskModel>.Ins.GoingEvnetId)
            {
                resetSpineGuide();
            }

            HotSingleton<SpriteGuideModel>.Ins.CheckTask();
        }
    }
}

/*
 * Drives the activity windows and a balloon effect. ActivityBaseWindow reloads its activity list
 * by type whenever it is shown and whenever the common activity update event fires. AnswerWindow
 * reads the current question from the activity model, sends the clicked answer to the activity
 * proxy, and marks choices when the result event arrives. After a one-second timer it moves to the
 * next question or to the reward panel. BalloonEffectManager is a lazily created singleton that
 * pools balloon components and spawns them over time from coroutines. It tweens each balloon
 * upward with a sine swing, and BalloonItem holds each balloon's component and rise tweener;
 * Initialize must run before any release, because CreateBalloon refuses to spawn without a root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Zero;
using Random = UnityEngine.Random;
using Utils = ILGame.Utils;

/// <summary>
/// Base for activity windows: a subclass overrides ActType, and Show then fetches that type's
/// activities from the activity model.
/// </summary>
public class ActivityBaseWindow : ILGame.UIBaseViewMode
{
    /// <summary>
    /// Reassigned on Show and on every common update event, and may be null when the model has no
    /// activities of this type.
    /// </summary>
    public List<ILGame.ActivityInfo> mActivityInfos;
    /// <summary>
    /// Defaults to None; a subclass that keeps the enum's zero value never triggers the
    /// close-on-null path in Show.
    /// </summary>
    public virtual ILGame.ActivityType ActType => ILGame.ActivityType.None;

    public override List<string> DependPackageList
    {
        get
        {
            // A new list is built on each get, so callers can't alter a shared instance.
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILayer UILayer => EUILayer.Top;
    public override void Init()
    {
        base.Init();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        mActivityInfos = BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.GetActivitiesByType(ActType);
        // For a non-zero type with no activities, the window shows language tip 520516 and closes
        // at once; with the zero type a null list is kept and the window stays open.
        if (mActivityInfos == null && ActType != 0)
        {
            BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(520516, Array.Empty<object>());
            OnClickClose();
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        // Paired with RemoveListener, so CommonUpdate stops being called after the window's
        // listeners are removed.
        BrinoVex.EventDispatcher.AddEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        BrinoVex.EventDispatcher.RemoveEventListener(BrinoVex.EventID.ACTIVITY_COMMON_UPDATE, CommonUpdate);
    }

    public override void Close()
    {
        base.Close();
    }

    /// <summary>
    /// Only re-reads the list and does not repeat Show's close-on-null check; subclasses override
    /// it to refresh their view.
    /// </summary>
    public virtual void CommonUpdate()
    {
        mActivityInfos = BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.GetActivitiesByType(ActType);
    }
}
/// <summary>
/// Quiz window whose questions, progress and gift state all live in the activity model; it keeps
/// only the current question, its answer texts and the clicked item.
/// </summary>
public class AnswerWindow : ILGame.UIBaseViewMode
{
    private UI_Answer.UI_AnswerWindow window;
    private ILGame.Question mCurQuestion;
    /// <summary>
    /// Answer texts for the current question, which RenderAnwserItem reads by list index.
    /// </summary>
    private List<string> mAnwsers;
    /// <summary>
    /// The item the player clicked; UpdateAnswer uses it to compare with the answer from the result
    /// event.
    /// </summary>
    private UI_Answer.UI_ComAnswer mCurAnswerItem;
    /// <summary>
    /// Transition "t0", played only when the reward box is enabled.
    /// </summary>
    private Transition mTrans;

    public override string name => "AnswerWindow";
    public override string Package => "UI_Answer";

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_Answer.UI_AnswerWindow>();
        SetCloseBtn(window.m_Bg.GetChild("closeButton"));
        // The renderer is set here, before UpdateQuestion sets numItems, so the list can render
        // items as soon as a count is assigned.
        window.m_list_anwser.itemRenderer = RenderAnwserItem;
        window.m_btn_box.onClick.Add(OnClickBox);
        window.m_btn_tips.onClick.Add(OpenHelp);
        mTrans = window.GetTransition("t0");
        InitResource(window.m_cnt_resource);
    }

    public void UpdateView()
    {
    }

    public override void AddListener()
    {
        base.AddListener();
        // The result event carries an int and an answer string; UpdateAnswer is the handler.
        BrinoVex.EventDispatcher.AddEventListener<int, string>(BrinoVex.EventID.ACTIVITY_ANSWER_RESULT, UpdateAnswer);
    }

    public override void RemoveListener()
    {
        // Removes the handler before the base cleanup, mirroring AddListener in reverse order.
        BrinoVex.EventDispatcher.RemoveEventListener<int, string>(BrinoVex.EventID.ACTIVITY_ANSWER_RESULT, UpdateAnswer);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // When the model's index equals 15, the window skips straight to panel 1 instead of
        // loading a question. Here progress shows the raw index, while UpdateQuestion shows index
        // + 1.
        if (BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.CurQuestionIndex == 15)
        {
            window.m_ctrl_panel.selectedIndex = 1;

            // A true gift state disables the box; otherwise the box is enabled and "t0" plays, the
            // same as the finish branch in UpdateAnswer.
            if (BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.GiftState)
            {
                window.m_btn_box.enabled = false;
            }
            else
            {
                window.m_btn_box.enabled = true;
                mTrans.Play();
            }
            window.m_txt_progress.SetVar("cur", BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.CurQuestionIndex.ToString()).SetVar("max", BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.MaxQuestion.ToString()).FlushVars();
        }
        else
        {
            UpdateQuestion();
        }
        UpdateView();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }

    private void RenderAnwserItem(int index, GObject itemObj)
    {
        // Each rendered item is reset to state 0 before its title is set, so a reused item doesn't
        // keep a previous question's right or wrong mark.
        UI_Answer.UI_ComAnswer uI_ComAnswer = itemObj as UI_Answer.UI_ComAnswer;
        uI_ComAnswer.m_ctrl_anwser.selectedIndex = 0;
        uI_ComAnswer.title = mAnwsers[index];
    }

    private void OnClickAnwserItem(EventContext context)
    {
        UI_Answer.UI_ComAnswer uI_ComAnswer = context.data as UI_Answer.UI_ComAnswer;
        mCurAnswerItem = uI_ComAnswer;
        // The request is sent first, and the item is then marked locally through the model's
        // IsRight check without waiting for the server.
        int childIndex = window.m_list_anwser.GetChildIndex(uI_ComAnswer);
        int id = mCurQuestion.Id;
        string title = uI_ComAnswer.title;
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.activityProxy.ReqAnswer(id, title);
        if (BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.CurQuestion.IsRight(uI_ComAnswer.title))
        {
            uI_ComAnswer.m_ctrl_anwser.selectedIndex = 1;
        }
        else
        {
            uI_ComAnswer.m_ctrl_anwser.selectedIndex = 2;
        }
        // Clearing the click handler blocks a second answer to the same question; UpdateQuestion
        // adds it again for the next question.
        window.m_list_anwser.onClickItem.Clear();
    }

    private void UpdateAnswer(int result, string answer)
    {
        // Guards against a result event that arrives before any answer was clicked in this window.
        if (mCurAnswerItem == null)
        {
            return;
        }
        // The event's answer string is treated as the right one. For example, if the player
        // clicked "B" and the answer is "C", B gets state 2 and the loop below finds C and sets it
        // to state 1.
        if (mCurAnswerItem.title.Equals(answer))
        {
            mCurAnswerItem.m_ctrl_anwser.selectedIndex = 1;
        }
        else
        {
            mCurAnswerItem.m_ctrl_anwser.selectedIndex = 2;
        }
        if (mCurAnswerItem.m_ctrl_anwser.selectedIndex == 2)
        {
            // Runs only when the clicked item was marked wrong, and stops at the first title that
            // matches.
            for (int i = 0; i < window.m_list_anwser.numItems; i++)
            {
                UI_Answer.UI_ComAnswer uI_ComAnswer = window.m_list_anwser.GetChildAt(i) as UI_Answer.UI_ComAnswer;
                if (uI_ComAnswer.title.Equals(answer))
                {
                    uI_ComAnswer.m_ctrl_anwser.selectedIndex = 1;
                    break;
                }
            }
        }
        // The one-second delay keeps the marks on screen before the model advances. If IsFinish is
        // false, the model moves on and the view reloads; otherwise the view shows the reward
        // panel.
        BrinoVex.HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartOnceFixTimer(1f, delegate
        {
            if (!BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.IsFinish())
            {
                BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.NextQuestion();
                UpdateQuestion();
            }
            else
            {
                window.m_ctrl_panel.selectedIndex = 1;

                if (BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.GiftState)
                {
                    window.m_btn_box.enabled = false;
                }
                else
                {
                    window.m_btn_box.enabled = true;
                    mTrans.Play();
                }
            }
        });
    }

    /// <summary>
    /// Switches back to the question panel and caches the model's current question and its answers.
    /// </summary>
    private void UpdateQuestion()
    {
        window.m_ctrl_panel.selectedIndex = 0;
        mCurQuestion = BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.CurQuestion;
        mAnwsers = mCurQuestion.CurAnswers();
        // Setting numItems to 3 calls RenderAnwserItem for indices 0 to 2, so CurAnswers must
        // return at least three entries.
        window.m_list_anwser.numItems = 3;
        window.m_txt_anwser.text = (FGUIUtils.GetStringByLangID(mCurQuestion.QuestionVO.questions));
        // An answerParse of zero means the question has no explanation, so the tip text is blanked
        // and hidden.
        if (mCurQuestion.QuestionVO.answerParse != 0)
        {
            window.m_activitysTips.text = (FGUIUtils.FormatStringByLangID(mCurQuestion.QuestionVO.answerParse));
            window.m_TipsText.visible = true;
        }
        else
        {
            window.m_activitysTips.text = "";
            window.m_TipsText.visible = false;
        }
        // Progress is shown one-based, so model index 0 appears as "1".
        window.m_txt_progress.SetVar("cur", (BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.CurQuestionIndex + 1).ToString()).SetVar("max", BrinoVex.HotSingleton<ILGame.ActivityModel>.Ins.MaxQuestion.ToString()).FlushVars();
        window.m_list_anwser.onClickItem.Add(OnClickAnwserItem);
    }

    private void OnClickBox()
    {
        // The window closes right after sending the reward request, without waiting for its reply.
        BrinoVex.HotSingleton<ILGame.ProxyMgr>.Ins.activityProxy.ReqGetAnswerReward();
        OnClickClose();
    }

    private void OpenHelp()
    {
        BrinoVex.HotSingleton<ILGame.TipsMgr>.Ins.OpenPopup(2, ILGame.PopupViewType.HelpTips, ILGame.TipsType.NormalItem, Array.Empty<object>());
    }
}
public class BalloonEffectManager
{
        /// <summary>
        /// Created on the first Instance access and never reset, so pool and active lists persist
        /// between uses; Initialize only resets isClose and the root.
        /// </summary>
        private static BalloonEffectManager instance;
        public static BalloonEffectManager Instance
        {
            get
            {
                if (instance == null)
                    instance = new BalloonEffectManager();
                return instance;
            }
        }

        // 配置参数
        public int balloonCount = 30;          // 飘气球总数
        /// <summary>
        /// Each coroutine divides this by its count to get the gap between spawns, e.g. 3 / 30 =
        /// 0.1 seconds.
        /// </summary>
        public float spawnDuration = 3f;        // 生成持续时间（秒）
        public float minScale = 0.5f;           // 最小缩放
        public float maxScale = 1.2f;           // 最大缩放
        /// <summary>
        /// Speed is in pixels per second, since StartBalloonAnimation computes duration as distance
        /// / speed.
        /// </summary>
        public float minSpeed = 10f;            // 最小上升速度
        public float maxSpeed = 50f;            // 最大上升速度
        public float minAmplitude = 30f;        // 最小摆动幅度
        public float maxAmplitude = 100f;       // 最大摆动幅度
        /// <summary>
        /// Multiplies Time.time inside Mathf.Sin, so a frequency of 1.5 gives one full swing about
        /// every 4.2 seconds.
        /// </summary>
        public float swingFrequency = 1.5f;     // 摆动频率

        // 对象池
        private Queue<GComponent> _balloonPool = new Queue<GComponent>();
        /// <summary>
        /// Balloons with a running rise tween; entries leave the list on tween completion or in
        /// ClearAllBalloons.
        /// </summary>
        private List<BalloonItem> _activeBalloons = new List<BalloonItem>();
        private GComponent _balloonRoot;
        private GComponent _balloonPrefab;  // 气球预制体组件
        /// <summary>
        /// Screen size is captured once in Initialize and is not updated afterward.
        /// </summary>
        private float _screenWidth;
        private float _screenHeight;

        // 颜色池
        private readonly Color[] _balloonColors = new Color[]
        {
            Color.red, Color.blue, Color.green, Color.yellow,
            Color.magenta, Color.cyan, Color.white, new Color(1f, 0.5f, 0f)
        };
        /// <summary>
        /// Set by ClearAllBalloons and checked before each spawn only in ReleaseBalloonsCoroutine;
        /// Initialize clears it.
        /// </summary>
        bool isClose = false;
        // ================== 初始化 ==================

        /// <summary>
        /// 初始化气球特效管理器
        /// </summary>
        /// <param name="parent">气球父节点（建议与UI同级）</param>
        public void Initialize(GComponent parent)
        {
            _screenWidth = GRoot.inst.width;
            _screenHeight = GRoot.inst.height;
            _balloonRoot = parent;
            isClose = false;
            // 初始化对象池
            for (int i = 0; i < balloonCount; i++)
            {
                // Pre-fills the pool with balloonCount hidden balloons; each call to Initialize
                // adds another balloonCount on top of any already queued.
                GComponent balloon = CreateBalloonItem();
                ReturnBalloonToPool(balloon);
            }
        }

        // ================== 气球生成与回收 ==================

        /// <summary>
        /// 创建气球组件（从预制体克隆）
        /// </summary>
        private GComponent CreateBalloonItem()
        {
            return UI_Activitys.UI_BalloonItem.CreateInstance();
        }

        /// <summary>
        /// 从对象池获取气球
        /// </summary>
        private GComponent GetBalloonFromPool()
        {
            GComponent balloon = null;

            // An empty pool creates a new balloon, so the number of spawns isn't capped by the
            // pool size.
            if (_balloonPool.Count > 0)
            {
                balloon = _balloonPool.Dequeue();
            }
            else
            {
                balloon = CreateBalloonItem();
            }

            // 确保父节点正确
            if (balloon != null && balloon.parent != null)
            {
                balloon.parent.RemoveChild(balloon);
            }

            return balloon;
        }

        /// <summary>
        /// 回收气球到对象池
        /// </summary>
        private void ReturnBalloonToPool(GComponent balloon)
        {
            // 隐藏并重置状态
            balloon.visible = false;
            // Killing the balloon's tweens before pooling keeps a leftover move or fade from
            // touching it after reuse.
            GTween.Kill(balloon);

            // 从父节点移除
            if (balloon.parent != null)
            {
                balloon.parent.RemoveChild(balloon);
            }

            _balloonPool.Enqueue(balloon);
        }

        // ================== 气球动画 ==================

        /// <summary>
        /// 释放气球（从四周向中间飘动）
        /// </summary>
        public void ReleaseBalloons()
        {
            // The coroutine runs on ILBridge.Ins, because this manager is a plain class and can't
            // start coroutines itself.
            ILBridge.Ins.StartCoroutine(ReleaseBalloonsCoroutine());
        }

        /// <summary>
        /// 释放气球（从特定位置）
        /// </summary>
        /// <param name="x">起始X坐标</param>
        /// <param name="y">起始Y坐标</param>
        /// <param name="count">气球数量（不传则使用默认值）</param>
        public void ReleaseBalloonsAtPosition(float x, float y, int count = -1)
        {
            // The default of -1 means the configured balloonCount is used; a count of 0 makes the
            // interval infinite, but the loop then never runs.
            if (count == -1)
            {
                count = balloonCount;
            }

            ILBridge.Ins.StartCoroutine(ReleaseBalloonsAtPositionCoroutine(x, y, count));
        }

        private IEnumerator ReleaseBalloonsCoroutine()
        {
            float spawnInterval = spawnDuration / balloonCount;

            for (int i = 0; i < balloonCount; i++)
            {
                float startX, startY;

                // 气球从底部飘出（从四周向中心）
                startX = Random.Range(_screenWidth * 0.1f, _screenWidth * 0.9f);

                // Below 45 picks the left band (10–40% of width), strictly between 45 and 55 picks
                // the centre band (40–60%), and any other value, 45 included, picks the right band
                // (60–90%). On a 1000-pixel-wide screen the left band is x 100 to 400.
                int range = Utils.Rnd(0, 100);
                if (range < 45)
                {
                    startX = Random.Range(_screenWidth * 0.1f, _screenWidth * 0.4f);
                }
                else if (range > 45 && range < 55)
                {
                    startX = Random.Range(_screenWidth * 0.4f, _screenWidth * 0.6f);
                }
                else
                {
                    startX = Random.Range(_screenWidth * 0.6f, _screenWidth * 0.9f);
                }

                // Balloons start 50 pixels below the bottom edge, so they enter the screen from
                // out of view.
                startY = _screenHeight + 50;  // 从屏幕底部开始

                // Checked before each spawn, so ClearAllBalloons stops this loop at its next
                // iteration.
                if (isClose)
                {
                    yield break;
                }

                if (_balloonRoot == null)
                {
                    yield return null;
                }

                CreateBalloon(startX, startY);

                yield return new WaitForSeconds(spawnInterval);
            }
        }

        private IEnumerator ReleaseBalloonsAtPositionCoroutine(float x, float y, int count)
        {
            // The same total duration is spread over the requested count; for example, 10 balloons
            // spawn 0.3 seconds apart.
            float spawnInterval = spawnDuration / count;

            for (int i = 0; i < count; i++)
            {
                // 在指定位置周围随机偏移
                float offsetX = Random.Range(-50f, 50f);
                // Balloons spread up to 50 pixels sideways and 20 pixels vertically around the
                // given point.
                float offsetY = Random.Range(-20f, 20f);

                if (_balloonRoot == null)
                {
                    yield return null;
                }


                CreateBalloon(x + offsetX, y + offsetY);

                yield return new WaitForSeconds(spawnInterval);
            }
        }

        /// <summary>
        /// 创建气球动画
        /// </summary>
        private void CreateBalloon(float startX, float startY)
        {

            // Without a root there is nothing to attach the balloon to, so it logs and spawns
            // nothing.
            if (_balloonRoot == null)
            {
                Debug.LogError("_balloonRoot is null!");
                return;
            }
            // 从对象池获取气球（已是 GComponent 类型）
            GComponent balloonComp = GetBalloonFromPool();
            if (balloonComp == null)
            {
                Debug.LogError("Failed to get balloon component!");
                return;
            }
            balloonComp.visible = true;

            // 确保气球已经在父节点中
            if (balloonComp.parent != null)
            {
                balloonComp.parent.RemoveChild(balloonComp);
            }
            // The balloon is detached from any parent first, so it ends up as a child of the root
            // only once.
            _balloonRoot.AddChild(balloonComp);

            // 创建气球动画控制器
            BalloonItem balloonItem = new BalloonItem(balloonComp);

            // 设置随机属性
            float scale = UnityEngine.Random.Range(minScale, maxScale);
            float speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
            float amplitude = UnityEngine.Random.Range(minAmplitude, maxAmplitude);
            Color color = _balloonColors[UnityEngine.Random.Range(0, _balloonColors.Length)];

            balloonComp.SetXY(startX, startY);
            balloonComp.scale = Vector2.zero;
            balloonComp.alpha = 0;
            // SetStyle runs after the scale was zeroed, so the grow tween starts from the random
            // scale. Utils.Rnd(0, 3) is used as the ctrl_color controller index.
            balloonItem.SetStyle(scale, Utils.Rnd(0, 3));

            // 开始上升动画
            StartBalloonAnimation(balloonItem, speed, amplitude);

            // Tracked until its rise completes, so pause, resume and clear can reach it.
            _activeBalloons.Add(balloonItem);
        }

        /// <summary>
        /// 气球上升动画
        /// </summary>
        private void StartBalloonAnimation(BalloonItem balloon, float speed, float amplitude)
        {
            // The grow, fade-in and rise tweens are all started on the same component and run
            // together.
            GComponent balloonComp = balloon.component;

            // 放大动画
            balloonComp.TweenScale(Vector2.one, 0.5f)
                      .SetEase(EaseType.BackOut);

            // 淡入动画
            balloonComp.TweenFade(1f, 0.3f);

            // 计算目标位置
            float endY = -100;

            // 计算上升时间
            float distance = (_screenHeight + 100 - balloonComp.y);
            // Distance is measured against the screen height plus 100, while the tween travels to
            // y = -100. For example, with height 1000 and start y 1050, distance is 50, so at
            // speed 25 the balloon covers 1150 pixels in 2 seconds.
            float duration = distance / speed;

            // 添加左右摆动
            float startX = balloonComp.x;
            // Captured by the update closure below, which overwrites x on every frame.
            float swingOffset = 0f;

            // Each frame x is set to startX + sin(Time.time × frequency) × amplitude. Because
            // Time.time is global, all balloons with the same frequency swing in phase.
            var tweener = balloonComp.TweenMoveY(endY, duration)
                      .SetEase(EaseType.QuadOut)
                      .OnStart(() =>
                      {
                          balloon.OnRiseStart();
                      })
                      .OnUpdate(() =>
                      {
                          // 更新摆动偏移
                          if (amplitude > 0)
                          {
                              swingOffset = Mathf.Sin(Time.time * swingFrequency) * amplitude;
                              balloonComp.x = startX + swingOffset;
                          }
                      })
                      .OnComplete(() =>
                      {
                          // The balloon leaves the active list before it is pooled, so the same
                          // component is never in both.
                          balloon.OnRiseComplete();
                          _activeBalloons.Remove(balloon);
                          ReturnBalloonToPool(balloonComp); // 回收到对象池
                      });

            // 设置动画控制器的Tweener
            balloon.SetTweener(tweener);
        }

        /// <summary>
        /// 暂停所有气球动画
        /// </summary>
        public void PauseAllBalloons()
        {
            foreach (var balloon in _activeBalloons)
            {
                balloon.Pause();
            }
        }

        /// <summary>
        /// 恢复所有气球动画
        /// </summary>
        public void ResumeAllBalloons()
        {
            foreach (var balloon in _activeBalloons)
            {
                balloon.Resume();
            }
        }

        /// <summary>
        /// 清除所有气球
        /// </summary>
        public void ClearAllBalloons()
        {
            // Iterates backwards so RemoveAt never shifts entries that have not been visited yet.
            for (int i = _activeBalloons.Count - 1; i >= 0; i--)
            {
                var balloon = _activeBalloons[i];
                balloon.Stop();
                _activeBalloons.RemoveAt(i);
                ReturnBalloonToPool(balloon.component);
            }

            // The pool is emptied after the balloons are returned, so those components are
            // dropped; a later Initialize builds new ones.
            _balloonPool.Clear();
            isClose = true;
        }

        /// <summary>
        /// 获取当前气球数量
        /// </summary>
        public int GetActiveBalloonCount()
        {
            return _activeBalloons.Count;
        }
}
public class BalloonItem
{
        /// <summary>
        /// The pooled FairyGUI component; the manager's pool owns it, and this wrapper only borrows
        /// it for one rise.
        /// </summary>
        public GComponent component;
        /// <summary>
        /// The rise tweener, stored by SetTweener so that Stop can kill it.
        /// </summary>
        private GTweener _currentTweener;          // 当前动画

        public BalloonItem(GComponent comp)
        {
            component = comp;
        }

        /// <summary>
        /// 设置气球样式（已弃用，保留兼容）
        /// </summary>
        public void SetStyle(float scale, Color color)
        {
            component.scale = new Vector2(scale, scale);
        }

        public void SetStyle(float scale, int color)
        {
            component.scale = new Vector2(scale, scale);
            // The integer picks the state of the component's ctrl_color controller, so it must be
            // within that controller's page count.
            component.GetController("ctrl_color").selectedIndex = color;
        }

        /// <summary>
        /// 上升开始时的特效
        /// </summary>
        public void OnRiseStart()
        {
            // 添加一个小抖动
            component.TweenScale(component.scale * 1.1f, 0.2f)
                     .SetEase(EaseType.QuadOut)
                     .OnComplete(() =>
                     {
                         // The component grows by 1.1 and then divides its current scale by 1.1,
                         // e.g. 1.0 to 1.1 and back to 1.0.
                         component.TweenScale(component.scale / 1.1f, 0.2f)
                                  .SetEase(EaseType.QuadIn);
                     });
        }

        // 上升完成
        public void OnRiseComplete()
        {
            // Fades out over half a second and hides the component when the fade ends.
            component.TweenFade(0, 0.5f)
                     .OnComplete(() =>
                     {
                         component.visible = false;
                     });
        }

        /// <summary>
        /// 暂停动画
        /// </summary>
        public void Pause()
        {
            var tweener = _currentTweener;
        }

        /// <summary>
        /// 恢复动画
        /// </summary>
        public void Resume()
        {
            var tweener = _currentTweener;
        }

        /// <summary>
        /// 设置动画引用
        /// </summary>
        public void SetTweener(GTweener tweener)
        {
            _currentTweener = tweener;
        }

        /// <summary>
        /// 停止动画
        /// </summary>
        public void Stop()
        {
            if (_currentTweener != null)
            {
                // Kill(false) stops the tweener without completing it, so its OnComplete callback
                // does not run; ClearAllBalloons therefore removes and pools the balloon itself.
                _currentTweener.Kill(false);
            }
        }
}

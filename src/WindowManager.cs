/*
 * Manages every UI window from one singleton. Windows are keyed by their class's simple name, held
 * in an active or a deactive dictionary, and drawn on six layer components that Initialize creates
 * under GRoot. Open shows an existing window at once. Other Show requests and every Close become
 * WindowCommandData entries in a queue, and Update, driven by ILBridge, runs one entry per frame.
 * Closed Normal-model windows move to the deactive dictionary, where a periodic sweep destroys
 * stale ones. OpenWindowById maps numeric jump ids to windows, proxy requests or tips.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using Zero;
using BrinoVex;
using ILGame;
using GameCondition;

public class WindowManager : Singleton<WindowManager>
{
    /// <summary>
    /// The fixed layer size is used only on the Windows player. There, Initialize sizes each layer
    /// to 1280 by 720 and pins it to the root's left and top edges.
    /// </summary>
    public int Width = 1280;
    public int Height = 720;
    /// <summary>
    /// Seconds, used in two roles: the interval between dispose sweeps in Update, and how old a
    /// deactive window's LiveTime must be before OnOneSecTrigger destroys it.
    /// </summary>
    private float autoDisposeTick = 10;
    private List<UIWindowBase> m_wnds = new List<UIWindowBase>();

    // UI 控制存储和弹出
    private Dictionary<string, UIWindowBase> m_wndActive = new Dictionary<string, UIWindowBase>();
    /// <summary>
    /// Holds closed windows of the Normal live model, still built and ready for reuse. AddActiveUI
    /// and AddDeActiveUI remove an id from one dictionary as they add it to the other, so an id
    /// normally sits in only one.
    /// </summary>
    private Dictionary<string, UIWindowBase> m_wndDeActive = new Dictionary<string, UIWindowBase>();

    /// <summary>
    /// Index i becomes layer EUILayer (i + 1) with sortingOrder i + 1, so later names draw above
    /// earlier ones. "Buttom" is 1 and "Guide" is 6, on top.
    /// </summary>
    private string[] m_layerNames = { "Buttom", "Middle", "Top", "PopUp", "HUD", "Guide" };
    private Dictionary<EUILayer, GComponent> m_layers = new Dictionary<EUILayer, GComponent>();
    /// <summary>
    /// Collects frame time toward the next dispose sweep and goes back to 0 after each sweep.
    /// </summary>
    private float m_time = 0;
    /// <summary>
    /// A first-in, first-out queue of Show and Hide commands. Update handles only index 0 each
    /// frame, so commands run in the order they were added, one per frame.
    /// </summary>
    private List<WindowCommandData> m_WindowOperations = new List<WindowCommandData>();
    /// <summary>
    /// Caps how many expired windows one sweep destroys. With the check i &gt;= onceRemoveCount - 1
    /// and a value of 2, the loop stops at i = 1, so one window goes per sweep.
    /// </summary>
    private int onceRemoveCount = 2;
    /// <summary>
    /// AddCmd and RemoveCmd keep this equal to whether the queue holds any command.
    /// </summary>
    private bool isCmdCheck = false;
    /// <summary>
    /// HideAllWindow never closes windows with these names, on top of its layer and live-model
    /// rules.
    /// </summary>
    private List<string> ignoreViewList = new List<string> { nameof(BrawlPKOverWindow), nameof(FamilyBossBattleTipsWindow) };
    
    /// Getter/Setter
    public Action UIBindAll { private get; set; }
    /// <summary>
    /// Must run once before any window opens. It runs the UIBindAll hook, builds the layers and
    /// hooks OnUpdate into ILBridge. A second call would Add the same EUILayer keys to m_layers
    /// again, and Dictionary.Add throws on a duplicate key.
    /// </summary>
    public void Initialize()
    {
        if (UIBindAll != null)
            UIBindAll();
        // From here on, every loader the FairyGUI factory creates is a TextureGLoader.
        FairyGUI.UIObjectFactory.SetLoaderExtension(() => new TextureGLoader());
        // 初始化图层
        m_time = 0;
        for (int i = 0; i < m_layerNames.Length; i++)
        {
            GComponent com = UIObjectFactory.NewObject(ObjectType.Component).asCom;
            com.gameObjectName = m_layerNames[i];
            // Only the Windows player gets a fixed-size layer anchored top-left. On other
            // platforms the layer keeps its default size, and OpenWindow makes each view full
            // screen instead.
            if (Application.platform == RuntimePlatform.WindowsPlayer)
            {
                com.SetSize(Width, Height);
                com.AddRelation(GRoot.inst, RelationType.Left_Left);
                com.AddRelation(GRoot.inst, RelationType.Top_Top);
            }
            com.sortingOrder = i + 1;
            GRoot.inst.AddChild(com);
            // The cast assumes the EUILayer values 1 to 6 follow the order of m_layerNames,
            // because OpenWindow looks up layers by wnd.UILayer.
            m_layers.Add((EUILayer)(i + 1), com);
        }

        // From here on, the command queue and the window updates run on every ILBridge update.
        ASingletonMonoBehaviour<ILBridge>.Ins.onUpdate += OnUpdate;
    }

    /// <summary>
    /// Replaces a text field's text with language text when its data holds a positive integer id.
    /// For example, data "12" looks up id 12, and an empty result shows "no language id:12". Null
    /// data, non-numeric data, or an id of 0 or less leave the text unchanged.
    /// </summary>
    void setTextContent(GTextField txt)
    {
        if (txt==null || txt.data==null)
        {
            return;
        }
        int langID = -1;
        if (int.TryParse(txt.data.ToString(),out langID)&& langID>0)
        {
            var content = ConfigLanguageMgr.Ins.getLanguageTextByType(langID);
            if (!string.IsNullOrEmpty(content))
            {
                txt.text = content;
            }
            else
            {
                txt.text = string.Format("no language id:" + langID);
            }
        }
    }
    /// <summary>
    /// 获取一个窗口
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public UIWindowBase GetWindow<T>()
    {
        // Uses the simple class name, not the namespace-qualified one. Open, Close and
        // IsOpenWindow key windows the same way.
        Type t = typeof(T);
        return GetWindow(t.Name);
    }

    /// <summary>
    /// Returns the instance from either dictionary, or null if neither holds the id. If both held
    /// it, the deactive entry wins because it is checked second.
    /// </summary>
    public UIWindowBase GetWindow(string windowId)
    {
        UIWindowBase wnd = null;
        if (m_wndActive.ContainsKey(windowId))
        {
            wnd = m_wndActive[windowId];
        }

        if (m_wndDeActive.ContainsKey(windowId))
        {
            wnd = m_wndDeActive[windowId];
        }
        return wnd;
    }

    /// <summary>
    /// 检测并清理掉到时间的废弃窗口UI
    /// </summary>
    private void OnOneSecTrigger()
    {
        if (m_wndDeActive.Count <= 0)
        {
            return;
        }

        // Runs from Update about every autoDisposeTick seconds. It collects deactive ids whose
        // LiveTime is positive and at least autoDisposeTick seconds old. For example, LiveTime 100
        // at Time.time 112 qualifies with a tick of 10, while LiveTime 105 does not.
        float time = UnityEngine.Time.time;
        // Ids are gathered first and deleted in a second loop, because DelWindow removes entries
        // from m_wndDeActive, and the dictionary must not change while foreach enumerates it.
        List<string> list = ListPool<string>.Get();
        foreach (var item in m_wndDeActive)
        {
            UIWindowBase wnd = item.Value;
            if (wnd == null)
            {
                continue;
            }

            if (wnd.LiveTime <= 0)
            {
                continue;
            }

            if (time - wnd.LiveTime >= autoDisposeTick)
            {
                list.Add(item.Key);
            }
        }

        for (int i = 0; i < list.Count; i++)
        {
            // Expired windows past the cap stay deactive and are picked up by a later sweep.
            if (i >= onceRemoveCount - 1)
            {
                break;
            }
            string key = list[i];
            UIWindowBase wnd = GetWindow(key);
            if (wnd != null)
            {
                DelWindow(wnd, key);
            }
        }

        ListPool<string>.Release(list);
    }
    /// <summary>
    /// If the window exists, it is shown at once and callback runs right away. Otherwise a Show
    /// command is queued and callback runs when OpenWindow finishes building the window. For an
    /// existing window, this overload neither raises the view within its layer nor fires
    /// Guide_OpenWindow.
    /// </summary>
    public void Open<T>(Action<UIWindowBase> callback, params object[] param)
    {
        Type t = typeof(T);
        UIWindowBase wnd = GetWindow(t.Name);
        if (wnd != null)
        {
            AddActiveUI(t.Name, wnd);
            // isOpen is false for a hidden window, so listeners are added only then and never
            // twice for a window that is already showing.
            if (!wnd.isOpen)
                wnd.AddListener();
            wnd.Show(param);
            if (callback != null)
            {
                callback(wnd);
            }
        }
        else
        {
            WindowCommandData cmd = WindowCommandData.Show(t.Name, callback, param);
            AddCmd(cmd, -1);
        }
    }

	/// <summary>
	/// A call like Open&lt;ShopWindow&gt;(0, type) gives the window the array {0, type}. Passing an
	/// existing object[] such as values hands that array over as it is, without wrapping it.
	/// </summary>
	public void Open<T>(params object[] param)
	{
		Type t = typeof(T);
		Log.Zero1("OpenWinClass:" + t.Name);
        UIWindowBase wnd = GetWindow(t.Name);

		if (wnd != null)
		{
		    if (!wnd.isOpen) 
                wnd.AddListener();
            AddActiveUI(t.Name, wnd);
		    wnd.Show(param);
			// Setting the child index to the layer's numChildren brings an existing window's view
			// to the front of its layer each time it is shown.
			wnd.setUILayerChildIndex(m_layers[wnd.UILayer], m_layers[wnd.UILayer].numChildren);
		    // The queued path in OpenWindow fires the same guide event after showing, so both
		    // paths notify.
		    EventID.Guide_OpenWindow.gameEventNotifyAll(t.Name);
		}
		else
		{
			WindowCommandData cmd = WindowCommandData.Show(t.Name, null, param);
			AddCmd(cmd, -1);
		}
	}

    public void Close<T>()
    {
        // Closing is always queued, even for an existing window, so a Close issued after a pending
        // Show runs after that Show.
        Type t = typeof(T);
        WindowCommandData cmd = WindowCommandData.Hide(t.Name);
        AddCmd(cmd, -1);
    }

    public void Close(string name)
    {
        WindowCommandData cmd = WindowCommandData.Hide(name);
        AddCmd(cmd, -1);
    }

    /// <summary>
    /// 销毁所有操作
    /// </summary>
    public void DestroyAllWindow()
    {
        // Pending commands are dropped first so that no queued Show rebuilds a window during
        // teardown. Ids from both dictionaries are then merged without duplicates, and each window
        // is closed, stripped of listeners and destroyed.
        m_WindowOperations.Clear();
        List<string> list = new List<string>();
        list.AddRange(m_wndActive.Keys);
        foreach (var key in m_wndDeActive.Keys)
        {
            if (!list.Contains(key))
            {
                list.Add(key);
            }
        }

        for (int i = 0; i < list.Count; i++)
        {
            string key = list[i];
            UIWindowBase wnd = GetWindow(key);
            if (wnd != null)
            {
                wnd.Close();
                wnd.RemoveListener();
                DelWindow(wnd, key);
            }
        }

        // DelWindow removes ids only from m_wndDeActive, so the active dictionary has to be
        // cleared here.
        m_wndActive.Clear();
        m_wndDeActive.Clear();
    }

    private void AddCmd(WindowCommandData cmd, int index = -1)
    {
        // A negative index appends the command to the back. A non-negative index inserts it at
        // that position, so index 0 would make it run next frame.
        if (index < 0)
        {
            m_WindowOperations.Add(cmd);
        }
        else
        {
            m_WindowOperations.Insert(index, cmd);
        }
        isCmdCheck = m_WindowOperations.Count > 0;
    }

    private void RemoveCmd(int index)
    {
        // Does nothing on an empty queue, so it is a no-op when called with nothing left.
        if (m_WindowOperations.Count <= 0)
        {
            return;
        }
        if (m_WindowOperations[index] != null)
        {
            m_WindowOperations.RemoveAt(index);
        }
        isCmdCheck = m_WindowOperations.Count > 0;
    }

    private void OpenWindow(WindowCommandData data)
    {
        // Handles a dequeued Show. A new window is registered as active before its package loads,
        // so GetWindow already returns this instance to later commands and no second instance is
        // built. View creation, listeners, Show, the callback and the guide event all wait for the
        // load callback.
        UIWindowBase wnd = GetWindow(data.WindowId);
        if (wnd == null)
        {
            // The window id is the class name, built by reflection from it: a window at the top level
            // or in namespace ILGame.
            wnd = Activator.CreateInstance(Type.GetType(data.WindowId) ?? Type.GetType("ILGame." + data.WindowId)) as UIWindowBase;
            AddActiveUI(data.WindowId, wnd);
            UILoadAgent.Instance.AddPackage(wnd.Package, wnd.DependPackageList, new System.Action(() =>
            {
                // The view is created by the window's name inside its package, so wnd.name must
                // match a component in wnd.Package.
                GComponent view = UIPackage.CreateObject(wnd.Package, wnd.name).asCom as GComponent;
                
                // When the view is missing, the error is logged and nothing else runs. The window
                // stays in m_wndActive with no view, no Show and no callback.
                if (view == null)
                {
                    Logger.Error($"Package {wnd.Package} view {wnd.name} == null");
                    return;
                }
                var layer = m_layers[wnd.UILayer];
                layer.AddChild(view);
                view.fairyBatching = true;
                // Off the Windows player, each view is stretched to the screen, because only
                // Windows layers get a fixed size.
                if (Application.platform != RuntimePlatform.WindowsPlayer)
                    view.MakeFullScreen();

                wnd.CreatWindow(view);
                wnd.AddListener();
                wnd.Show(data.Param);
                data.Callback?.Invoke(wnd);
                EventID.Guide_OpenWindow.gameEventNotifyAll(wnd.name);

            }));
        }
        else
        {
            AddActiveUI(data.WindowId, wnd);
            // A second queued Show for a window the first one already opened must not register
            // its listeners again.
            if (!wnd.isOpen)
                wnd.AddListener();
            wnd.Show(data.Param);
            wnd.setUILayerChildIndex(m_layers[wnd.UILayer], m_layers[wnd.UILayer].numChildren);
            data.Callback?.Invoke(wnd);
            EventID.Guide_OpenWindow.gameEventNotifyAll(wnd.name);
        }
    }

    private void OnUpdate()
    {
        Update(Time.deltaTime);
    }

    /// <summary>
    /// Each frame it updates every open active window, runs the dispose sweep when due, and runs at
    /// most one queued command.
    /// </summary>
    private void Update(float deltaTime)
    {
        foreach (var item in m_wndActive)
        {
            if (item.Value.isOpen)
            {
                item.Value.Update(deltaTime);
            }
        }

        // With autoDisposeTick at 10, the sweep runs about every 10 seconds. m_time restarts at 0
        // afterwards, so any overshoot past 10 is dropped.
        m_time += Time.deltaTime;
        if (m_time >= autoDisposeTick)
        {
            OnOneSecTrigger();
            m_time = 0;
        }
        if (isCmdCheck&&m_WindowOperations.Count > 0)
        {
            WindowCommandData data = m_WindowOperations[0];
            switch (data.CmdType)
            {
                case EWindowCommandType.Show:
                    OpenWindow(data);
                    break;
                case EWindowCommandType.Hide:
                    UIWindowBase wnd = GetWindow(data.WindowId);
                    HideWindow(data);
                    break;
            }
            // The command is removed from the front only after its handler returns.
            RemoveCmd(0);
        }
    }

    private void HideWindow(WindowCommandData data)
    {
        // Unknown or already closed windows are ignored, so repeated Close calls for one window do
        // nothing after the first.
        UIWindowBase wnd = GetWindow(data.WindowId);
        if (wnd == null)
        {
            return;
        }

        if (!wnd.isOpen)
        {
            return;
        }

        wnd.RemoveListener();
        wnd.Close();

        // Normal windows are cached in m_wndDeActive for reuse or the dispose sweep. HideDispose
        // windows are destroyed and dropped from both dictionaries. Forever windows stay closed in
        // m_wndActive, where the sweep never looks, since it scans only m_wndDeActive.
        switch (wnd.UILiveModel)
        {
            case EUILiveModel.Normal:
                AddDeActiveUI(data.WindowId, wnd);
                break;
            case EUILiveModel.HideDispose:
                DelWindow(wnd, data.WindowId);
                RemoveActiveItem(data.WindowId);
                break;
            case EUILiveModel.Forever:
                break;
        }
    }

    private void DelWindow(UIWindowBase wnd, string windowId)
    {
        // Destroys the window and releases its package and dependent packages through UILoadAgent.
        // Only the m_wndDeActive entry is removed here, so callers holding an active id also call
        // RemoveActiveItem or clear the dictionary.
        wnd.OnDestroy();
        UILoadAgent.Instance.RemovePackage(wnd.Package, wnd.DependPackageList);
        RemoveDeActiveItem(windowId);
    }

    private void AddActiveUI(string windowId, UIWindowBase wnd = null)
    {
        // Dropping the deactive entry first keeps the id in one dictionary only, because GetWindow
        // would otherwise prefer the deactive entry.
        RemoveDeActiveItem(windowId);
        AddActiveItem(windowId, wnd);
    }

    private void AddDeActiveUI(string windowId, UIWindowBase wnd = null)
    {
        RemoveActiveItem(windowId);
        AddDeActiveItem(windowId, wnd);
    }

    private void AddActiveItem(string windowId, UIWindowBase wnd)
    {
        // Overwrites an existing entry instead of throwing, so adding an id again just replaces
        // its window. AddDeActiveItem follows the same rule.
        if (m_wndActive.ContainsKey(windowId))
        {
            m_wndActive[windowId] = wnd;
        }
        else
        {
            m_wndActive.Add(windowId, wnd);
        }
    }

    private void RemoveActiveItem(string windowId)
    {
        if (m_wndActive.ContainsKey(windowId))
        {
            m_wndActive.Remove(windowId);
        }
    }

    private void AddDeActiveItem(string windowId, UIWindowBase wnd)
    {
        if (m_wndDeActive.ContainsKey(windowId))
        {
            m_wndDeActive[windowId] = wnd;
        }
        else
        {
            m_wndDeActive.Add(windowId, wnd);
        }
    }

    private void RemoveDeActiveItem(string windowId)
    {
        if (m_wndDeActive.ContainsKey(windowId))
        {
            m_wndDeActive.Remove(windowId);
        }
    }

    public bool IsOpenWindow(string windowId)
    {
        // True only for an id in m_wndActive whose window is open. A Normal window hidden into
        // m_wndDeActive, or one whose Show is still queued, reports false.
        return m_wndActive.ContainsKey(windowId) && m_wndActive[windowId].isOpen;
    }

    public bool IsOpenWindow<T>()
    {
        Type t = typeof(T);
        return IsOpenWindow(t.Name);
    }

    public void HideAllWindow()
    {
        // Closes through the Close queue rather than directly, so m_wndActive does not change
        // while this loop enumerates it. Only open, non-Forever windows on the Middle and Top
        // layers are closed. ChatSystemWindow is spared while SettingModel reports the extended
        // window.
        foreach (var item in m_wndActive)
        {
            // When ignoreViewList is set, names in it are spared. Otherwise BrawlPKOverWindow is
            // the only window spared by name.
            if (ignoreViewList != null)
            {
                if (item.Value.isOpen && item.Value.UILiveModel != EUILiveModel.Forever)
                {
                    //只关闭中层和上层界面的UI
                    if ((item.Value.UILayer == EUILayer.Middle || item.Value.UILayer == EUILayer.Top) &&
                        !ignoreViewList.Contains(item.Value.name))
                    {
                        if (item.Value.name == nameof(ChatSystemWindow))
                        {
                            if (!SettingModel.Ins.IsExtendWindow())
                            {
                                Close(item.Value.name);
                            }
                        }
                        else
                        {
                            Close(item.Value.name);
                        }
                    }
                }
            }
            else
            {
                if (item.Value.isOpen && item.Value.UILiveModel != EUILiveModel.Forever)
                {
                    //只关闭中层和上层界面的UI
                    if (item.Value.UILayer == EUILayer.Middle || item.Value.UILayer == EUILayer.Top)
                    {
                        if (item.Value.name == nameof(ChatSystemWindow))
                        {
                            if (!SettingModel.Ins.IsExtendWindow())
                            {
                                Close(item.Value.name);
                            }
                        }
                        else if (item.Value.name == nameof(BrawlPKOverWindow))
                        {
                            
                        }
                        else
                        {
                            Close(item.Value.name);
                        }
                    }
                }
            }
        }
    }


    #region 表情相关逻辑
    //表情包数量
    const int MaxEmojis = 48;
    //emoji 标签
    public Dictionary<uint, FairyGUI.Emoji> Emojis { get; set; }
    public Dictionary<uint, string> EmojisDic = new Dictionary<uint, string>();

    /// <summary>
    /// 初始化表情字典，需要在自定义表情之前初始化
    /// </summary>
    public void InitEmojis()
    {
        // Clearing first lets a repeated call succeed, since EmojisDic.Add would throw on
        // duplicate keys. The loop covers code points 0x1F600 through 0x1F640, 65 values, each
        // named by its lowercase hex; for example, 0x1F600 becomes "1f600". Code points with no
        // loader URL in UI_Public are skipped. Emojis is reassigned on every hit, so it keeps the
        // result of the last GetDicByID call.
        EmojisDic.Clear();
        GameStone.TypeConversion tc = new GameStone.TypeConversion();
        for (uint i = 0x1F600U; i <= 0x1F640U; i++)
        {
            string hex = Convert.ToString(i, 16);
            string url = FGUIUtils.GetLoaderUrl("UI_Public", hex);
            if (!string.IsNullOrEmpty(url)) 
            {
                FairyGUI.Emoji emoji = new FairyGUI.Emoji(url);
                emoji.width = 30;
                emoji.height = 30;
                Emojis = tc.GetDicByID(i, emoji);
                EmojisDic.Add(i, hex);
            }
        }
    }

    // 防止关闭界面的白名单
    HashSet<string> ignoreView = new HashSet<string> {
        nameof(MainCityNewWindow),
        nameof(BattleWindow),
        nameof(GuideWindow),
        nameof(MarqueeWindow),
        nameof(MainCityTipsWindow),
        nameof(SpineGuideWindow)
    };
    /// <summary>
    /// Queues a Hide for every open active window except ids in ignoreView and the optional ignore
    /// id; an empty ignore spares nothing extra. ChatSystemWindow closes only while SettingModel
    /// does not report the extended window. Going through the queue keeps m_wndActive unchanged
    /// during the loop.
    /// </summary>
    public void CloseAllWindow(string ignore = "")
    {
        foreach (var item in m_wndActive)
        {
            if (!ignoreView.Contains(item.Key) && item.Value.isOpen)
            {
                if (!string.IsNullOrEmpty(ignore) && ignore == item.Key) continue;
                if (item.Key == nameof(ChatSystemWindow))
                {
                    if (!SettingModel.Ins.IsExtendWindow()) Close(item.Key);
                }
                else
                {
                    Close(item.Key);
                }
            }
        }
    }
    #endregion

    public void OpenWindowById(int id, params object[] values)
    {
        // Casts the raw id to OpenWindowTypeCommand. Any id without a matching case, including
        // values outside the enum, shows language tip 73042. Cases that read values[0] need at
        // least one value, and the BagItem cases need that value to be a BagItem, since as yields
        // null otherwise.
        OpenWindowTypeCommand openWindowId = (OpenWindowTypeCommand)id;
        switch (openWindowId)
        {
            //打开背包
            case OpenWindowTypeCommand.Bag:
                Open<BagWindow>();
                break;
            //钻石商店
            case OpenWindowTypeCommand.DiamondShop:
                if (values.Length > 0)
                {
                    // values[0] must be a boxed int, because unboxing anything else throws. A type
                    // of 0 opens ShopWindow with just 0. Any other type is passed as a second
                    // argument; for example, 3 gives {0, 3}.
                    int type = (int)values[0];
                    if (type != 0)
                    {
                        Open<ShopWindow>(0, type);
                    }
                    else
                    {
                        Open<ShopWindow>(0);
                    }
                }
                else
                {
                    Open<ShopWindow>(0);
                }
                break;
            //绑钻商店
            case OpenWindowTypeCommand.BindDiamondShop:
                Open<ShopWindow>(1);
                break;
            //集市
            case OpenWindowTypeCommand.Market:
                Open<MarketWindow>();
                break;
            //卡牌抽卡
            case OpenWindowTypeCommand.LuckyCard:
                Open<LuckCardWindow>();
                break;
            //跳转到珍宠盒
            case OpenWindowTypeCommand.SpiritBox:
                TipsMgr.Ins.ShowLanguageTips(73041);
                break;
            //幸运商店
            case OpenWindowTypeCommand.LuckyShop:
                Open<ShopWindow>(4);
                break;
            //战力商店
            case OpenWindowTypeCommand.PowerShop:
                Open<ShopWindow>(6);
                break;
            //荣耀商店
            case OpenWindowTypeCommand.HonorShop:
                Open<ShopWindow>(5);
                break;
            //限时商店
            case OpenWindowTypeCommand.VipLimitShop:
                Open<VipLimitShopWindow>();
                break;
            //珍宠兑换
            case OpenWindowTypeCommand.PetExchange:
                Open<PetExchangeWindow>();
                break;
            //首充
            case OpenWindowTypeCommand.FirstRecharge:
                TipsMgr.Ins.ShowLanguageTips(73041);
                break;
            //背包制作界面
            case OpenWindowTypeCommand.BagComposeView:
                Open<BagWindow>(2);
                break;
            //选择精炼剂使用目标
            case OpenWindowTypeCommand.UseSelectTarget:
                BagItem selectItem3 = values[0] as BagItem;
                Open<UseItemTargetSelectWindow>(selectItem3);
                break;
            //天命界面
            case OpenWindowTypeCommand.TreasureCourtWindow:
                Open<TreasureCourtWindow>();
                break;
            //选择使用绑定道具
            case OpenWindowTypeCommand.UseSelectBindItemTarget:
                BagItem bindSelectItem = values[0] as BagItem;
                Open<UseItemSelectWindow>(bindSelectItem);
                break;
            //解除绑定道具
            case OpenWindowTypeCommand.UseSpecialItemUnbindView:
                BagItem unbindItem = values[0] as BagItem;
                Open<SpecialItemUnBoundWindow>(unbindItem);
                break;
            case OpenWindowTypeCommand.NatureAttrSetView:
                Open<RoleNatureWindow>();
                break;
            //使用道具-选择使用数量
            case OpenWindowTypeCommand.UseSelectCount:
                BagItem selectItem2 = values[0] as BagItem;
                // A stack of exactly one item is used straight away through the bag proxy with
                // count 1. Larger stacks open ItemCountSelectWindow with the item and 1.
                if (selectItem2.Count == 1)
                {
                    ProxyMgr.Ins.bagProxy.ReqUseItem(selectItem2.Id, selectItem2.Index, 1);
                }
                else
                {
                    Open<ItemCountSelectWindow>(selectItem2, 1);
                }
                break;
            //选择指定道具使用
            case OpenWindowTypeCommand.SelectGiftView:
                BagItem selectGiftItem = values[0] as BagItem;
                Open<UseGiftItemWindow>(selectGiftItem);
                break;
            //角色界面
            case OpenWindowTypeCommand.RoleWindow:
                Open<RoleWindow>();
                break;
            //珍宠界面
            case OpenWindowTypeCommand.PetWindow:
                // The pet cases open PetNewWindow only when FunctionManager's Pet check passes.
                // Otherwise nothing opens here.
                if (FunctionManager.Ins.CheckFunction(FunctionType.Pet, true))
                {
                    Open<PetNewWindow>(values);
                }
                break;
            //珍宠进阶 跳转到珍宠界面，并自动选中第一个能进阶的宠物
            case OpenWindowTypeCommand.PetReincarnation:
                if (FunctionManager.Ins.CheckFunction(FunctionType.Pet, true)) 
                {
                    Open<PetNewWindow>(100);
                }
                break;
            //角色属性丹
            case OpenWindowTypeCommand.ResetAttrTips:
                // Breaks with no action unless values[0] is a BagItem. RoleReset[0, 0] picks the
                // item config whose icon the confirm dialog shows. RoleReset[0, 1] is both the
                // count shown and the count used when the player confirms.
                if (!(values[0] is BagItem)) break;
                BagItem _tempItem = values[0] as BagItem;
                ConfigItemVO configVO = ConfigItemMgr.Ins.getVO(ConfigAllControlVO.RoleReset[0, 0]);
                if (configVO != null)
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(170019, (() =>
                    {
                        ProxyMgr.Ins.bagProxy.ReqUseItem(_tempItem.Id, _tempItem.Index, ConfigAllControlVO.RoleReset[0, 1]);
                    }), null, configVO.icon, ConfigAllControlVO.RoleReset[0, 1]);
                }
                break;
            case OpenWindowTypeCommand.BagSpecialPetChoiceView:
                BagItem opetItem = values[0] as BagItem;
                Open<BagSpecialPetChoiceWindow>(opetItem);
                break;
            //每日答题
            case OpenWindowTypeCommand.Answer:
                // This case, like the dragon, practice and family cases, only sends a request
                // through a proxy and opens no window here.
                ProxyMgr.Ins.activityProxy.ReqQuestions(true);
                break;
            //每日签到
            case OpenWindowTypeCommand.DailyCheckIn:
                Open<WelfareWindow>(0);
                break;
            //神龙活动
            case OpenWindowTypeCommand.DargonActivity:
                ProxyMgr.Ins.dragonProxy.ReqDragonInfo();
                break;

            //聊天发送跑马灯
            case OpenWindowTypeCommand.ChatSendView:
                // Both chat cases open ChatWindow with a HornJump carrying a fixed item id; only
                // the id differs between them.
                Open<ChatWindow>(new HornJump() { itemId = 1014024 });
                break;
            //聊天发送大喇叭
            case OpenWindowTypeCommand.LargeChatSendView:
                Open<ChatWindow>(new HornJump() { itemId = 1014054 });
                break;
            //历练
            case OpenWindowTypeCommand.PracticeWindow:
                ProxyMgr.Ins.loginProxy.ReqPracticePage();
                break;
            case OpenWindowTypeCommand.DaliyWindow:
                Open<DailyActivitiesWindow>();
                break;
            //灵塔
            case OpenWindowTypeCommand.SpiritTowerWindow:
                Open<DungeonWindow>();
                break;
            //地图找宠
            case OpenWindowTypeCommand.WorldMapGetPetWindow:
                // A team member who is following gets tip 520323, and the method returns without
                // opening the map. LevelMap checks the same condition.
                if (TeamModel.Ins.IsMemberAndFollow()) 
                {
                    TipsMgr.Ins.ShowLanguageTips(520323);
                    return;
                }
                Open<WorldMapWindow>(2);
                break;
            //关卡地图
            case OpenWindowTypeCommand.LevelMap:
                if (TeamModel.Ins.IsMemberAndFollow()) 
                {
                    TipsMgr.Ins.ShowLanguageTips(520323);
                    return;
                }
                Open<WorldMapWindow>(1);
                break;
            //族长战
            case OpenWindowTypeCommand.ChiefFightWindow:
                Open<ChiefFightWindow>();
                break;
            //族长战 -- 地图
            case OpenWindowTypeCommand.ChiefMapWindow:
                Open<ChiefMapWindow>();
                break;
            //季度进宫小游戏
            case OpenWindowTypeCommand.QuarterlyGameWindow:
                Open<QuarterlyGameEventsWindow>();
                break;
            //三国霸业 -- 地图
            case OpenWindowTypeCommand.EmiratesSupremacyWindow:
                Open<EmiratesSupremacyWindow>();
                break;
            case OpenWindowTypeCommand.FamilyWindow:
                // openViewIndex is reset to 0 on every call and overwritten by values[0] when one
                // is given, which must then be a boxed int. A player with FamilyId 0 requests the
                // full family list; anyone else requests their own family's info.
                FamilyMoedl.Ins.openViewIndex = 0;
                if (values != null)
                {
                    if (values.Length > 0)
                    {
                        FamilyMoedl.Ins.openViewIndex = (int)values[0];
                    }
                }
                if (PlayerModel.Ins.PlayerData.FamilyId == 0)
                {
                    ProxyMgr.Ins.familyProxy.ReqAllFamilyList();
                }
                else
                {
                    ProxyMgr.Ins.familyProxy.ReqMyFamilyInfo();
                }
                break;
            //竞技场
            case OpenWindowTypeCommand.BrawIPKWindow:
                Open<BrawIPKWindow>();
                break;
            //珍宠性格
            case OpenWindowTypeCommand.PetNatureWindow:
                if (FunctionManager.Ins.CheckFunction(FunctionType.Pet, true)) 
                {
                    Open<PetNewWindow>(5);
                }
                break;
            //单人历练
            case OpenWindowTypeCommand.PracticeButton:
                Open<DungeonWindow>(2);
                break;
            //勇者副本
            case OpenWindowTypeCommand.YuushaCopy:
                Open<DungeonWindow>(1);
                break;

            //侠客
            case OpenWindowTypeCommand.PartnerWindow:
                Open<PartnerWindow>();
                break;
            //手动选择礼包
            case OpenWindowTypeCommand.OptionalGift:
                Open<WelfareWindow>(3);
                break;
            //装备产地        
            case OpenWindowTypeCommand.EquipPlaceOfOriginMap:
                Open<WorldMapWindow>(3);
                break;
            //拥有该材料方式        
            case OpenWindowTypeCommand.EquipMaterialsHaveAccess:
                Open<EquipMaterialsHaveAccessWindow>();
                break;
            //珍宠吸收   
            case OpenWindowTypeCommand.PetAbsorbSelect:
                Open<PetAbsorbSelectWindow>(values);
                break;
            //珍品商城
            case OpenWindowTypeCommand.CollectionShopNew:
                Open<CollectionShopNewWindow>();
                break;

            //限时活动
            case OpenWindowTypeCommand.LimitActivityNew:
                Open<LimitActivityWindow>(values);
                break;
            case OpenWindowTypeCommand.TaskWindow:
                Open<TaskWindow>(values);
                break;
            //选择使用仙缘丹
            case OpenWindowTypeCommand.UsePetUpLevelItemSelectView:
                BagItem petUpLevelSelectItem = values[0] as BagItem;
                Open<PetUplevelSelectWindow>(petUpLevelSelectItem);
                break;
            //装备锻造
            case OpenWindowTypeCommand.EquipForge:
                // The four equipment cases and the cooking case match but do nothing, so they
                // never reach the default tip.
                break;
            
            case OpenWindowTypeCommand.EquipIdentify:
                break;
            
            case OpenWindowTypeCommand.EquipStrengthen:
                break;
            
            case OpenWindowTypeCommand.EquipReset:
                break;
            //菜谱废弃
            case OpenWindowTypeCommand.CookingWindow:
                break;
            default:
                TipsMgr.Ins.ShowLanguageTips(73042);
                break;
        }
    }
}

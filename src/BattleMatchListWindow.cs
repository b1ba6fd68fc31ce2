/*
 * Shows a draggable window that lists the players watching the current battle. Show can take an
 * AckListWatchBattle as its first argument. After that, each BattleWatchListUpdate event replaces
 * the list, and the window closes itself when the list is empty or when HideBattleView fires. Both
 * buttons flip m_showCtrl between index 0 and 1, and Show resets it to 0.
 */
using System;
using UI_Battle;
using ILGame;
using FairyGUI;
using ProtoVO;
using System.Collections.Generic;
using BrinoVex;
using UnityEngine;


public class BattleMatchListWindow : ILGame.UIBaseViewMode
{
    private UI_BattleMatchListWindow window;

    private UI_BattleMatchListView matchView;

    /// <summary>
    /// The last watcher list received; the renderer reads its Watchers by index.
    /// </summary>
    private AckListWatchBattle m_ackListWatch;

    /// <summary>
    /// Mirrors m_showCtrl: false means index 0 and true means index 1.
    /// </summary>
    private bool showView;

    public override string name {
        get { return "BattleMatchListWindow"; }
    }

    public override string Package
    {
        get
        {
            return "UI_Battle";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            // A new list is built on each read, naming UI_Public as the only dependency.
            List<string> packageList = new List<string>();
            packageList.Add("UI_Public");
            return packageList;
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
        window = getUiWindow<UI_BattleMatchListWindow>();

        matchView = window.m_matchView;

        matchView.draggable = true;
        // The drag bounds are the window's own size, so the view stays inside the window.
        matchView.dragBounds = new Rect(0, 0, window.width, window.height);
        matchView.onDragStart.Add(dragStartClcik);

        matchView.m_playerList.itemRenderer = playerListRenderer;
        // The list is virtual, so cells are recycled and filled by playerListRenderer.
        matchView.m_playerList.SetVirtual();


        matchView.m_changeViewButton.onClick.Add(changeViewClick);
        // Both buttons share the toggle handler.
        matchView.m_tipsButton.onClick.Add(changeViewClick);
        
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckListWatchBattle>(EventID.BattleWatchListUpdate, updateView);

        EventDispatcher.AddEventListener(EventID.HideBattleView, closeView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckListWatchBattle>(EventID.BattleWatchListUpdate, updateView);

        EventDispatcher.RemoveEventListener(EventID.HideBattleView, closeView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        showView = false;
        matchView.m_showCtrl.selectedIndex = 0;

        // Without data, the previous watcher list stays in m_ackListWatch.
        if (data != null && data.Length > 0)
        {
            updateView(data[0] as AckListWatchBattle);
        }
    }


    private void playerListRenderer(int index, GObject obj)
    {
        UI_WatchPlayerItem item = (UI_WatchPlayerItem)obj;

        // Rows beyond the current watcher count are left as they are.
        if (index < this.m_ackListWatch.Watchers.Count)
        {
            WatcherInfo data = m_ackListWatch.Watchers[index];
            item.m_name.text = FGUIUtils.GetColorNameStr(data.Name, data.Transmigration);
            item.m_familyName.text = data.ClanName;
            // The HeadButton only fills the avatar cell; the instance is not kept.
            new HeadButton(item.m_PetAvatar, data.Ani, data.Eye, data.Mouth, data.Nose);
        }

    }

    /// <summary>
    /// A drag goes ahead only when the touched object has the name of m_dragTouch or of the tips
    /// button; on any other named target, PreventDefault cancels it. With no touch target or name,
    /// the method returns and the drag is not cancelled.
    /// </summary>
    private void dragStartClcik(EventContext obj)
    {
        string targetName = null;
        if (GRoot.inst.touchTarget  != null )
        {
            targetName = GRoot.inst.touchTarget.name;
        }

        if (targetName == null)
        {
            return;
        }

        if (targetName == matchView.m_dragTouch.name || targetName == matchView.m_tipsButton.name)
        {
            return;
        }

        obj.PreventDefault();
    }

    private void changeViewClick()
    {
        showView = !showView;

        this.matchView.m_showCtrl.selectedIndex = showView ? 1 : 0;
    }

    private void updateView(AckListWatchBattle _ackListWatch)
    {
        // An empty watcher list closes the window instead of showing zero rows.
        if (_ackListWatch.Watchers.Count < 1)
        {
            closeView();
            return;
        }

        m_ackListWatch = _ackListWatch;
        matchView.m_number.text = m_ackListWatch.Watchers.Count.ToString();
        // numItems is set from the same list the renderer reads, so index and data stay in step.
        matchView.m_playerList.numItems = m_ackListWatch.Watchers.Count;
    }

    private void closeView()
    {
        WindowManager.Instance.Close<BattleMatchListWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}

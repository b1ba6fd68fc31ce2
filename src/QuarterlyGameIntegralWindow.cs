/*
 * Shows a draggable points panel on the bottom UI layer with points, current and total win
 * streaks, and best streak. Values come from either a quarterly or a gold-cup point info, passed
 * to Show or delivered by events. Dragging starts only when the touch lands on the drag handle or
 * the tips button. Any map change closes the panel while it is open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ProtoVO;
using ILGame;
using Zero;
using BrinoVex;
using FairyGUI;
using EventDispatcher = BrinoVex.EventDispatcher;

public class QuarterlyGameIntegralWindow : UIBaseViewMode
{
    private UI_QuarterlyGameEvents.UI_QuarterlyGameIntegralWindow window;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameIntegralView integralView;
    private FamilyWarBattleData familyWarBattleData;

    public override string name
    {
        get { return "QuarterlyGameIntegralWindow"; }
    }
    public override string Package
    {
        get
        {
            return "UI_QuarterlyGameEvents";
        }
    }
    public override EUILayer UILayer 
    { 
        get { return EUILayer.Buttom; } 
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
        window = getUiWindow<UI_QuarterlyGameEvents.UI_QuarterlyGameIntegralWindow>();

        integralView = window.m_dragFrame;
        integralView.draggable = true;
        // The bounds cover the whole window, so the panel cannot be dragged outside it.
        integralView.dragBounds = new Rect(0, 0, window.width, window.height);
        integralView.onDragStart.Add(dragStartClcik);
    }

    /// <summary>
    /// Targets are matched by name, so any object sharing one of those two names also starts a
    /// drag. Every other named target cancels the drag with PreventDefault, while a missing target
    /// or name lets it proceed.
    /// </summary>
    private void dragStartClcik(EventContext obj)
    {
        string ssString = null;
        if (GRoot.inst.touchTarget != null)
        {
            ssString = GRoot.inst.touchTarget.name;
        }
        if (ssString == null)
        {
            return;
        }
        if (ssString == integralView.m_dragTouch.name || ssString == integralView.m_tipsButton.name)
        {

        }
        else
        {
            obj.PreventDefault();
        }
    }

    /// <summary>
    /// Public, and also the handler for Quarterly_Integral_Update.
    /// </summary>
    public void UpdateView(AckQuarterPointInfo data)
    {
        if (data != null)
        {
            integralView.m_integral.SetVar("num", data.Point.ToString()).FlushVars();
            integralView.m_continueWin.SetVar("num", data.ContinueWin.ToString()).FlushVars();
            integralView.m_addupWin.SetVar("num", data.AddupWin.ToString()).FlushVars();
            integralView.m_maxContinueWin.SetVar("num", data.MaxContinueWin.ToString()).FlushVars();
        }

    }

    /// <summary>
    /// Fills the same four labels as UpdateView from the gold-cup info.
    /// </summary>
    private void GoldCupUpdateView(AckGoldCupPointInfo data)
    {
        if (data != null)
        {
            integralView.m_integral.SetVar("num", data.Point.ToString()).FlushVars();
            integralView.m_continueWin.SetVar("num", data.ContinueWin.ToString()).FlushVars();
            integralView.m_addupWin.SetVar("num", data.AddupWin.ToString()).FlushVars();
            integralView.m_maxContinueWin.SetVar("num", data.MaxContinueWin.ToString()).FlushVars();
        }
    }

    /// <summary>
    /// Handlers are registered before the base call and removed after it.
    /// </summary>
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckQuarterPointInfo>(EventID.Quarterly_Integral_Update, UpdateView);
        EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        EventDispatcher.AddEventListener<AckGoldCupPointInfo>(EventID.GoldCup_Integral_Update, GoldCupUpdateView);
        base.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckQuarterPointInfo>(EventID.Quarterly_Integral_Update, UpdateView);
        EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        EventDispatcher.RemoveEventListener<AckGoldCupPointInfo>(EventID.GoldCup_Integral_Update, GoldCupUpdateView);
    }

    /// <summary>
    /// The map id is not checked: every change closes the panel if it is open.
    /// </summary>
    private void updateMap(int id)
    {
        if (isOpen)
        {
            closeButtonClick();
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // If the first argument is neither info type, the labels keep their previous values.
        if (data != null && data.Length > 0)
        {
            if (data[0] is AckQuarterPointInfo)
            {
                UpdateView(data[0] as AckQuarterPointInfo);
            }

            if (data[0] is AckGoldCupPointInfo)
            {
                GoldCupUpdateView(data[0] as AckGoldCupPointInfo);
            }
        }
    }

    private void closeButtonClick()
    {
        WindowManager.Instance.Close<QuarterlyGameIntegralWindow>();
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

/*
 * Keeps a draggable points panel on the EUILayer.Buttom layer during brawl PK. The panel can be
 * dragged within the window's size, but only when the drag starts on the drag handle or the tips
 * button. Points come from Show data or the BRAWLPKPOINTINFO_UPDATE event, both through
 * UpdateView. Any map change event closes the window while it is open.
 */
using ILGame;
using System.Collections.Generic;
using ProtoVO;
using BrinoVex;
using Rect = UnityEngine.Rect;

public class BrawIPKGameIntegralWindow : UIBaseViewMode
{
    private UI_BrawlPK.UI_BrawIPKGameIntegralWindow window;
    private UI_BrawlPK.UI_BrawIPKGameIntegralView integralView;

    public override string name
    {
        get { return "BrawIPKGameIntegralWindow"; }
    }

    public override string Package
    {
        get { return "UI_BrawlPK"; }
    }
    public override EUILayer UILayer => EUILayer.Buttom;
    public override List<string> DependPackageList
    {
        get
        {
            List<string> strings = new List<string>();
            strings.Add("UI_Public");
            strings.Add("UI_QuarterlyGameEvents");
            return strings;
        }
    }


    public override EUILiveModel UILiveModel => EUILiveModel.Normal;


    public override void Init()
    {
        window = getUiWindow<UI_BrawlPK.UI_BrawIPKGameIntegralWindow>();
        integralView = window.m_dragFrame;
        integralView.draggable = true;
        // The drag bounds span the window's width and height from the origin, so the panel stays
        // inside the window.
        integralView.dragBounds = new Rect(0, 0, window.width, window.height);
        integralView.onDragStart.Add(dragStartClcik);
    }

    /// <summary>
    /// Cancels the drag unless the touch began on the drag handle or the tips button; with no touch
    /// target or a null name the drag is left to proceed.
    /// </summary>
    private void dragStartClcik(FairyGUI.EventContext obj)
    {
        string name = null;
        if (FairyGUI.GRoot.inst.touchTarget != null)
        {
            name = FairyGUI.GRoot.inst.touchTarget.name;
        }
        if (name == null) return;

        if (name == integralView.m_dragTouch.name || name == integralView.m_tipsButton.name)
        {
            return;
        }
        obj.PreventDefault();
    }

    public void UpdateView(AckBrawlPKPointInfo data)
    {
        // Null data leaves the last shown points in place.
        if (data != null)
        {
            integralView.m_integral.SetVar("num", data.Point.ToString()).FlushVars();
        }
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckBrawlPKPointInfo>(EventID.BRAWLPKPOINTINFO_UPDATE, UpdateView);
        EventDispatcher.AddEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
        base.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckBrawlPKPointInfo>(EventID.BRAWLPKPOINTINFO_UPDATE, UpdateView);
        EventDispatcher.RemoveEventListener<int>(EventID.MAP_CHANGE_EVENT, updateMap);
    }
    private void updateMap(int id)
    {
        // A map change closes the window only while it is open; the map id itself is not used.
        if (this.isOpen)
        {
            closeButtonClick();
        }
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length != 0)
        {
            if (data[0] is AckBrawlPKPointInfo)
            {
                UpdateView(data[0] as AckBrawlPKPointInfo);
            }
        }
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<BrawIPKGameIntegralWindow>();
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

using UI_Common;
using UnityEngine;
using System.Collections;
using ILGame;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine.UI;
using BrinoVex;
using Zero;

public class GatheringEffectWindow : UIBaseViewMode
{
    public override string name => "GatheringEffectWindow";
    public override string Package => "UI_Common";
    
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");

            return list;
        }
    }
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    private UI_GatheringEffectWindow window;


    private Coroutine curShowing;

    public override void Init()
    {
        window = this.getUiWindow<UI_GatheringEffectWindow>();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(BrinoVex.EventID.GATHER_STATE_BEGIN, refreshPanel);
        EventDispatcher.AddEventListener(BrinoVex.EventID.GATHER_STATE_CLOSE, closePanel);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(BrinoVex.EventID.GATHER_STATE_BEGIN, refreshPanel);
        EventDispatcher.RemoveEventListener(BrinoVex.EventID.GATHER_STATE_CLOSE, closePanel);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshPanel();
    }

    void refreshPanel()
    {
        // With no task or no begin time, the window is hidden and no coroutine is started.
        if (HotSingleton<TaskModel>.Ins.CurrentGatherTask == null||HotSingleton<TaskModel>.Ins.GatherBeginTime<=0)
        {
            window.visible = false;
            return;
        }

        setGatherItemIcon();
        
        // Stops any earlier run so repeated begin events never animate the bar twice.
        clearCoroutine();
        curShowing = ASingletonMonoBehaviour<ILBridge>.Ins.StartCoroutine(this, showEffect());
    }

    void closePanel()
    {
        clearCoroutine();
        OnClickClose();
    }

    System.Collections.IEnumerator showEffect()
    {
        // The bar is full when elapsed milliseconds reach interval × 10. For example, an interval
        // of 300 gives 3000, and 1500 ms after the begin time the fill is 0.5.
        var targetTime = HotSingleton<TaskModel>.Ins.CurrentGatherTask.interval * 10;
        // Server time is read once, then advanced locally by frame time at the end of each loop
        // pass.
        var serverTimeMs = HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms;
        window.visible = true;
        // The loop ends when the task or its begin time is cleared elsewhere, and then the window
        // hides itself.
        while (HotSingleton<TaskModel>.Ins.CurrentGatherTask!=null && HotSingleton<TaskModel>.Ins.GatherBeginTime > 0)
        {
            var tempValue =
                (float) (serverTimeMs - HotSingleton<TaskModel>.Ins.GatherBeginTime) / targetTime;
            // Clamped to 0–1; the fill would be negative if the begin time is later than the
            // locally advanced server time.
            if (tempValue > 1)
                tempValue = 1;
            if (tempValue < 0)
                tempValue = 0;
            window.m_bar.fillAmount = tempValue;
            yield return null;
            serverTimeMs = serverTimeMs + (long)(Time.deltaTime * 1000);
        }

        window.visible = false;
    }

    private void setGatherItemIcon()
    {
        var itemInfo = HotSingleton<ConfigItemMgr>.Ins.getVO(HotSingleton<TaskModel>.Ins.CurrentGatherTask.item);
        FGUIUtils.ShowItemIcon(window.m_item,itemInfo.icon,IconType.PropItem);
        //根据品质设置颜色
        Color color;
        switch (itemInfo.itemQuality)
        {
            case 1:
                ColorUtility.TryParseHtmlString("#1384ec", out color);
                break;
            case 2:
                ColorUtility.TryParseHtmlString("#13c700", out color);
                break;
            case 3:
                ColorUtility.TryParseHtmlString("#7a4b98", out color);
                break;
            case 4:
                ColorUtility.TryParseHtmlString("#ff9600", out color);
                break;
            case 5:
                ColorUtility.TryParseHtmlString("#d44022", out color);
                break;
            // Any quality outside 1–5 gets the default color.
            default:
                ColorUtility.TryParseHtmlString("#565656", out color);
                break;
        }

        window.m_quality.color= color;
    }

    private void clearCoroutine()
    {
        if (curShowing != null)
        {
            ASingletonMonoBehaviour<ILBridge>.Ins.StopCoroutine(this, curShowing);
            curShowing = null;
        }
    }

    public override void Close()
    {
        clearCoroutine();
        base.Close();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}

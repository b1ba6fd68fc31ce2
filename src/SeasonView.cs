/*
 * Lists the race schedule for the current session. RefreshView runs on the schedule update event
 * and stores the message. SetData keeps only the entries whose config row has the same session as
 * the message. RefreshList then sets numItems so SeasonRender draws each kept entry from its
 * config row.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_EmiratesSupremacy;
using BrinoVex;


public class SeasonView : UIViewBase
{
    private UI_EmiratesSupremacyWindow emiratesSupremacyWindowUI;
    private EmiratesSupremacyWindow emiratesSupremacyWindow;
    private UI_SeasonView seasonViewUI;
    private AckChiefRaceScheduleInfo cmdInfo;
    /// <summary>
    /// This list holds the filtered subset of cmdInfo.Infos, and SeasonRender indexes into it. It
    /// is reused across updates.
    /// </summary>
    private List<PBChiefRaceSchedule> listDataInfo;


    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        emiratesSupremacyWindow = getWindow<EmiratesSupremacyWindow>();
        emiratesSupremacyWindowUI = getUiWindow<UI_EmiratesSupremacyWindow>();
        seasonViewUI = emiratesSupremacyWindowUI.m_seasonView;
        InitView();
    }


    private void InitView()
    {
        listDataInfo = new List<PBChiefRaceSchedule>();
        InitList();
        InitTips();
    }

    private void InitTips()
    {
    }

    void InitList()
    {
        seasonViewUI.m_seasonList.itemRenderer = SeasonRender;
    }

    void SeasonRender(int index, GObject item)
    {
        UI_SeasonItem bArea = item as UI_SeasonItem;
        PBChiefRaceSchedule data = listDataInfo[index];
        ConfigRaceScheduleVO configGetVO = HotSingleton<ConfigRaceScheduleMgr>.Ins.getVO(data.ConfigId);

        // The race name text is a format string, and the session number fills its placeholder.
        bArea.m_seasonText.text = string.Format(FGUIUtils.GetStringByLangID(configGetVO.raceName), configGetVO.session);
        // The server status value is used directly as the controller page.
        bArea.m_stateCtr.selectedIndex = data.Status;
        bArea.m_timeText.text = configGetVO.showTime;
    }
    

    public override void AddListener()
    {
        BrinoVex.EventDispatcher.AddEventListener<AckChiefRaceScheduleInfo>(EventID.ACTIVITY_CHIEFRACESCHEDULEINFO_UPDATE, RefreshView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        BrinoVex.EventDispatcher.RemoveEventListener<AckChiefRaceScheduleInfo>(EventID.ACTIVITY_CHIEFRACESCHEDULEINFO_UPDATE, RefreshView);
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    public override void Close()
    {
        base.Close();
    }

    void RefreshView(AckChiefRaceScheduleInfo obj)
    {
        cmdInfo = obj;
        SetData();
        RefreshList();
        seasonViewUI.m_versionText.SetVar("version", cmdInfo.Session.ToString()).FlushVars();
    }

    void SetData()
    {
        // Cleared so entries from an earlier update don't remain. For example, with Session 3,
        // only entries whose config row has session 3 are kept.
        listDataInfo.Clear();
        for (int i = 0; i < cmdInfo.Infos.Count; i++)
        {
            var dataInfo = cmdInfo.Infos[i];
            ConfigRaceScheduleVO configGetVO = HotSingleton<ConfigRaceScheduleMgr>.Ins.getVO(dataInfo.ConfigId);
            if (configGetVO.session == cmdInfo.Session)
            {
                listDataInfo.Add(dataInfo);
            }
        }
    }

    void RefreshList()
    {
        seasonViewUI.m_seasonList.numItems = listDataInfo.Count;
    }
}

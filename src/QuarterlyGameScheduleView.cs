/*
 * Shows the top-eight, semi-final and final brackets of the quarterly event from an
 * AckQuarterTopEight message delivered by the dispatcher. UpdateView copies each flagged group
 * into a dictionary keyed by each entry's Index, then sets the list's item count, which makes the
 * list call its renderer for each slot. Renderers look up slot index + 1, so Index values are read
 * as 1-based, and empty slots get a localized placeholder text. Clicking a filled slot requests
 * that player's info by role ID.
 */
using BrinoVex;
using FairyGUI;
using ILGame;
using ProtoVO;
using System.Collections.Generic;

public class QuarterlyGameScheduleView : UIViewBase {

    private UI_QuarterlyGameEvents.UI_QuarterlyGameEventsWindow quarterlyWindow;
    private UI_QuarterlyGameEvents.UI_QuarterlyGameScheduleView scheduleView;
    private QuarterlyGameEventsWindow m_mainWindow;

    /// <summary>
    /// Entries by 1-based bracket position. Each update overwrites entries by Index and never
    /// removes any, so a position missing from a later message keeps its old player.
    /// </summary>
    Dictionary<int,PBQuarterTop> topEightDic = new Dictionary<int, PBQuarterTop>();
    Dictionary<int,PBQuarterTop> topFourDic = new Dictionary<int, PBQuarterTop>();
    Dictionary<int,PBQuarterTop> topTwoDic = new Dictionary<int, PBQuarterTop>();

    AckQuarterTopEight topEight;
    public override void Init(GComponent ui,UIWindowBase window) {
        base.Init(ui,window);

        quarterlyWindow = this.getUiWindow<UI_QuarterlyGameEvents.UI_QuarterlyGameEventsWindow>();
        scheduleView = quarterlyWindow.m_QuarterlyGameScheduleView;
        m_mainWindow = this.getWindow<QuarterlyGameEventsWindow>();


        scheduleView.m_eightList.itemRenderer = eightListRenderer;
        scheduleView.m_semiFinalsList.itemRenderer = semiFinalsListRenderer;
        scheduleView.m_finalList.itemRenderer = finalListRenderer;
    }

    /// <summary>
    /// Slot index 0 reads key 1. A filled slot stores the player info in data, which
    /// scheduleButtonClick reads back.
    /// </summary>
    void eightListRenderer(int index,GObject obj) {
        UI_QuarterlyGameEvents.UI_scheduleItem item = obj as UI_QuarterlyGameEvents.UI_scheduleItem;
        if (topEightDic.ContainsKey(index + 1)) {
            PBQuarterTop player = topEightDic[index + 1];
            item.m_name.text = player.Player.RoleName;
            item.m_isWin.selectedIndex = player.Status;
            item.data = player.Player;
            item.onClick.Add(scheduleButtonClick);
        } else {
            item.m_name.text = FGUIUtils.FormatStringByLangID(71263);
        }
    }

    void semiFinalsListRenderer(int index,GObject obj) {
        UI_QuarterlyGameEvents.UI_scheduleItem item = obj as UI_QuarterlyGameEvents.UI_scheduleItem;
        if (topFourDic.ContainsKey(index + 1)) {
            PBQuarterTop player = topFourDic[index + 1];
            item.m_name.text = player.Player.RoleName;
            item.m_isWin.selectedIndex = player.Status;
            // Semi-final slots also set the third-place controller to 1 when Status is 2, and to 0
            // otherwise.
            item.m_isShowThird.selectedIndex = player.Status == 2 ? 1 : 0;
            item.data = player.Player;
            item.onClick.Add(scheduleButtonClick);
        } else {
            item.m_name.text = FGUIUtils.FormatStringByLangID(71263);
        }
    }

    void finalListRenderer(int index,GObject obj) {
        UI_QuarterlyGameEvents.UI_scheduleItem item = obj as UI_QuarterlyGameEvents.UI_scheduleItem;
        if (topTwoDic.ContainsKey(index + 1)) {
            PBQuarterTop player = topTwoDic[index + 1];
            item.m_name.text = player.Player.RoleName;
            item.m_isWin.selectedIndex = player.Status;
            item.data = player.Player;
            item.onClick.Add(scheduleButtonClick);
        }else {
            item.m_name.text = FGUIUtils.FormatStringByLangID(71263);
        }
    }

    /// <summary>
    /// Does nothing when the sender holds no player info; otherwise it sends the role ID as a
    /// string with a second argument of 0.
    /// </summary>
    void scheduleButtonClick(EventContext obj) {
       PBSimplePlayerInfo player = (obj.sender as GObject).data as PBSimplePlayerInfo;
       if (player != null) {
        HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(player.RoleId.ToString(),0);
       }
    }

    /// <summary>
    /// Each group is read only when its flag is set. The counts 8, 4 and 2 are fixed slot counts,
    /// so each list shows that many rows however many entries the message holds.
    /// </summary>
    public void UpdateView(AckQuarterTopEight data) {
        if (data != null) {
            topEight = data;

            if (topEight.TopEightFlag_) {
                for (int i = 0; i < topEight.TopEight.Count; i++) {
                    topEightDic[topEight.TopEight[i].Index] = topEight.TopEight[i];
                }
                scheduleView.m_eightList.numItems = 8;
            }
            if (topEight.TopFourFlag_) {
                for (int i = 0; i < topEight.TopFour.Count; i++) {
                    topFourDic[topEight.TopFour[i].Index] = topEight.TopFour[i];
                }
                scheduleView.m_semiFinalsList.numItems = 4;
            }
            if (topEight.TopTwoFlag_) {
                for (int i = 0; i < topEight.TopTwo.Count; i++) {
                    topTwoDic[topEight.TopTwo[i].Index] = topEight.TopTwo[i];
                }
                scheduleView.m_finalList.numItems = 2;
            }

        }
    }

    public override void AddListener() {
        base.AddListener();
        EventDispatcher.AddEventListener<AckQuarterTopEight>(EventID.Quarterly_Schedule_Update,UpdateView);
    }
    public override void RemoveListener() {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckQuarterTopEight>(EventID.Quarterly_Schedule_Update,UpdateView);
    }

    public override void Show(params object[] data) {
        base.Show(data);
    }

    private void closeButtonClick() {

    }

    public override void Close() {
        base.Close();
    }
}

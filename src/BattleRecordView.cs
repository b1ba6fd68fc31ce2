/*
 * Drives a battle-replay browser with a record list on one side and a detail pane on the other,
 * filled from one of two server responses held in fields. View type 0 shows a categorized panel
 * (AckRecordPanel) split by page index, and any other type shows the player's own records
 * (AckMyRecords). Both responses arrive through events that store them and call updateView.
 * updateView rebuilds m_recordInfos via getListCount and sizes the virtual list; when
 * m_refreshView is set it auto-clicks the first row, so onClickRecordItem selects that row and
 * updateViewDetail fills the pane. Play, delete and rename act on m_selectRecord and send requests
 * through the record proxy.
 */
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using Google.Protobuf.Collections;
using BrinoVex;
using FairyGUI;

public class BattleRecordView : UIViewBase
{
    private UI_BattleRecord.UI_BattleRecordView m_view;

    private AckRecordPanel m_ackRecordPanel;
    private AckMyRecords m_myRecords;
    /// <summary>
    /// 0 selects the categorized panel and any other value the player's own records; it also
    /// decides which window onPlayBattleRecord closes.
    /// </summary>
    private int m_viewType;
    /// <summary>
    /// Category within view type 0: pages 0, 1, 3 and 4 map straight to response fields, pages 2
    /// and 6 are filtered by the page tab, and every other value falls through to Yongzhe6.
    /// </summary>
    private int m_pageIndex;
    /// <summary>
    /// Rows currently shown, rebuilt from scratch by getListCount; the row renderer and the
    /// selection lookup both index into it.
    /// </summary>
    private List<RecordInfo> m_recordInfos;
    private RecordInfo m_selectRecord;
    /// <summary>
    /// When true, the next updateView auto-selects the first row; onChangedText clears it so a list
    /// refresh after a rename keeps the current selection instead.
    /// </summary>
    private bool m_refreshView;
    /// <summary>
    /// Colored win/lose suffixes, built once in Show from language strings and appended to names by
    /// recordItemRenderer.
    /// </summary>
    private string victoryStr = "";
    private string failureStr = "";
    //具体的头像列表
    private List<HeadInfo> m_allHeadList;

    #region 继承方法
    public override void Init(FairyGUI.GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_BattleRecord.UI_BattleRecordView>();
        m_recordInfos = new List<RecordInfo>();
        m_view.m_recordList.itemRenderer = recordItemRenderer;
        m_view.m_recordList.SetVirtual();
        m_view.m_recordList.onClickItem.Add(onClickRecordItem);

        m_view.m_teamList1.itemRenderer = onPlayerRenderer;
        m_view.m_teamList1.SetVirtual();

        m_view.m_teamList2.itemRenderer = onPlayerRenderer2;
        m_view.m_teamList2.SetVirtual();

        m_view.m_teamList3.itemRenderer = onPlayerRenderer3;
        m_view.m_teamList3.SetVirtual();
        m_view.m_list_opt.onClickItem.Add(onClickItem);
        m_view.m_playBtn.onClick.Add(onPlayBattleRecord);
        m_view.m_delBtn.onClick.Add(onDelBattleRecord);
        // Typing in the title input renames the selected record through onChangedText.
        m_view.m_recordTitle.GetChild("title").asTextInput.onChanged.Add(onChangedText);
        // Starts true so the first populated list selects its first row.
        m_refreshView = true;
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckRecordPanel>(EventID.BattleRecordPanelUpdate, updateAllRecords);
        EventDispatcher.AddEventListener<AckMyRecords>(EventID.BattleMyRecordsUpdate, updateMyRecords);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);

        // Built on the first Show only; later Shows reuse the cached text.
        if (string.IsNullOrEmpty(victoryStr))
        {
            victoryStr = string.Format("[color=#E72B00]{0}[/color]", FGUIUtils.FormatStringByLangID(860199));
        }

        if (string.IsNullOrEmpty(failureStr))
        {
            failureStr = string.Format("[color=#185AB4]{0}[/color]", FGUIUtils.FormatStringByLangID(860627));
        }

        // data[0] is the view type and the optional data[1] is the page index, both unboxed as
        // int; a Show with no data leaves the current list and selection untouched.
        if (data != null && data.Length > 0)
        {
            m_viewType = (int)data[0];
            m_pageIndex = data.Length > 1 ? (int)data[1] : 0;
            // Clearing the selection and the list highlight lets the new list auto-select its
            // first row.
            m_selectRecord = null;
            m_refreshView = true;
            m_view.m_recordList.ClearSelection();
            m_view.m_viewTypeCtrl.selectedIndex = m_viewType;
            updateView();
        }
    }
    private void updateView()
    {
        //ui的详细切换
        if (m_viewType == 0)
        {
            // Only the filtered pages (2 and 6) show the sub-tab bar whose index filterRecordData
            // reads.
            if (m_pageIndex == 2 || m_pageIndex == 6)
            {
                m_view.m_ctrl_hasTab.selectedIndex = 1;
            }
            else
            {
                m_view.m_ctrl_hasTab.selectedIndex = 0;
            }

            // Until the matching response has arrived the list stays empty, since getListCount
            // reads the response fields without a null check.
            if (m_ackRecordPanel != null)
            {
                m_view.m_recordList.numItems = getListCount();
            }
            else
            {
                m_view.m_recordList.numItems = 0;
            }
        }
        else
        {
            if (m_myRecords != null)
            {
                m_view.m_recordList.numItems = getListCount();
            }
            else
            {
                m_view.m_recordList.numItems = 0;
            }
        }

        // The simulated click on the first row goes through the list's item-click handler, which
        // sets m_selectRecord and refreshes the detail pane itself, hence the early return.
        if (m_view.m_recordList.numChildren > 0 && m_refreshView)
        {
            m_view.m_recordList.GetChildAt(0).onClick.Call();
            m_view.m_isNull.selectedIndex = 0;
            return;
        }
        else
        {
            m_view.m_isNull.selectedIndex = 1;

            // For own records, the selected record is found again by Uid in the rebuilt list,
            // since a new response holds new objects; if it is gone the selection becomes null and
            // the pane shows placeholders.
            if (m_viewType == 1)
            {
                if (m_selectRecord != null)
                {
                    m_selectRecord = m_recordInfos.Find(a => a.Uid == m_selectRecord.Uid);
                    if (m_selectRecord != null)
                    {
                        m_view.m_isNull.selectedIndex = 0;
                    }
                }
            }
        }

        updateViewDetail();
    }

    private void updateViewDetail()
    {
        if (m_selectRecord != null)
        {
            //更新右边的详情数据
            m_view.m_txtSeason.text = m_selectRecord.Name;
            m_view.m_recordTitle.text = m_selectRecord.Name;

            m_view.m_recordName.SetVar("name1", m_selectRecord.Attacker).SetVar("name2", m_selectRecord.Defencer).FlushVars();

            // Title rows are matched by position: row 0 gets the time, row 1 the size with a KB
            // suffix, and every later row the round count.
            for (int i = 0; i < m_view.m_recordTitleList.numChildren; i++)
            {
                var item = m_view.m_recordTitleList.GetChildAt(i) as UI_BattleRecord.UI_RecordTitleItem;
                if (i == 0)
                {
                    item.m_value.text = m_selectRecord.Time;
                }
                else if (i == 1)
                {
                    item.m_value.text = string.Format("{0}KB", m_selectRecord.Size);
                }
                else
                {
                    item.m_value.text = m_selectRecord.Round.ToString();
                }
            }

            m_view.m_teamList1.numItems = m_selectRecord.AttackerIcon.Count;
            m_view.m_teamList2.numItems = m_selectRecord.DefencerIcon.Count;
            // Attackers then defenders in one list for teamList3; it must be built before numItems
            // is set, because setting numItems renders rows through onPlayerRenderer3.
            m_allHeadList = new List<HeadInfo>(m_selectRecord.AttackerIcon);
            m_allHeadList.AddRange(m_selectRecord.DefencerIcon);
            m_view.m_teamList3.numItems = m_allHeadList.Count;
        }
        else
        {
            // With no selection every field shows placeholder language text and all three team
            // lists are emptied.
            m_view.m_txtSeason.text = FGUIUtils.FormatStringByLangID(73077);
            m_view.m_recordTitle.text = FGUIUtils.FormatStringByLangID(80186);

            m_view.m_recordName.SetVar("name1", FGUIUtils.FormatStringByLangID(73077)).SetVar("name2", FGUIUtils.FormatStringByLangID(73077)).FlushVars();

            for (int i = 0; i < m_view.m_recordTitleList.numChildren; i++)
            {
                var item = m_view.m_recordTitleList.GetChildAt(i) as UI_BattleRecord.UI_RecordTitleItem;
                item.m_value.text = FGUIUtils.FormatStringByLangID(73077);
            }

            m_view.m_teamList1.numItems = 0;
            m_view.m_teamList2.numItems = 0;
            m_view.m_teamList3.numItems = 0;
        }

        // Renaming is enabled only while a record is selected.
        var title = m_view.m_recordTitle.GetChild("title").asTextInput;
        title.enabled = m_selectRecord != null;
    }

    /// <summary>
    /// Refills m_recordInfos from the response matching the view type and page and returns the row
    /// count; the response must be non-null, which updateView checks first.
    /// </summary>
    private int getListCount()
    {
        m_recordInfos.Clear();
        if (m_viewType == 0)
        {
            //pk场，需要做下过滤
            if (m_pageIndex == 0)
            {
                m_recordInfos.AddRange(m_ackRecordPanel.Jidusai);
            }
            else if (m_pageIndex == 1)
            {
                m_recordInfos.AddRange(m_ackRecordPanel.Xianjinsai);
            }
            else if (m_pageIndex == 2)
            {
                filterRecordData(m_ackRecordPanel.Jiazuzhan);
            }
            else if (m_pageIndex == 3)
            {
                m_recordInfos.AddRange(m_ackRecordPanel.Qiuzhangzhan);
            }
            else if (m_pageIndex == 4)
            {
                m_recordInfos.AddRange(m_ackRecordPanel.Yongzhe5);
            }
            else if (m_pageIndex == 6)
            {
                filterRecordData(m_ackRecordPanel.BrawlPK);
            }
            else
            {
                m_recordInfos.AddRange(m_ackRecordPanel.Yongzhe6);
            }
        }
        else
        {
            m_recordInfos.AddRange(m_myRecords.Records);
        }
        return m_recordInfos.Count;
    }

    /// <summary>
    /// Appends only records whose video config param1 equals the page tab index plus one, with
    /// param1 5 also accepted on tab 3; records without a config entry are skipped. Example: tab 1
    /// keeps param1 2, and tab 3 keeps param1 4 or 5.
    /// </summary>
    private void filterRecordData(RepeatedField<RecordInfo> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            var data = list[i];
            var configData = ConfigVideoMgr.Ins.getVO(data.VideoId);
            if (configData != null)
            {
                if (configData.param1 == m_view.m_ctrl_page.selectedIndex + 1 || (configData.param1 == 5 && m_view.m_ctrl_page.selectedIndex == 3))
                {
                    m_recordInfos.Add(data);
                }
            }
        }
    }

    /// <summary>
    /// A page tab change rebuilds the filtered list and auto-selects its first row.
    /// </summary>
    private void onClickItem()
    {
        m_selectRecord = null;
        m_refreshView = true;
        updateView();
    }

    /// <summary>
    /// Each event handler stores the latest response; updateView only reads the one matching the
    /// current view type.
    /// </summary>
    private void updateAllRecords(AckRecordPanel ackRecord)
    {
        m_ackRecordPanel = ackRecord;
        updateView();
    }

    private void updateMyRecords(AckMyRecords records)
    {
        m_myRecords = records;
        updateView();
    }

    /// <summary>
    /// Virtual list cells are recycled, so the rank widgets are reset to a default state before the
    /// record's values are applied.
    /// </summary>
    private void recordItemRenderer(int index, FairyGUI.GObject cell)
    {
        var item = cell as UI_BattleRecord.UI_RecordItem;
        item.m_cnt_rank1.m_ctrl_bg.selectedIndex = 3;
        item.m_cnt_rank1.m_ctrl_rank.selectedIndex = 4;
        item.m_cnt_rank2.m_ctrl_bg.selectedIndex = 3;
        item.m_cnt_rank2.m_ctrl_rank.selectedIndex = 4;
        if (m_recordInfos.Count > index)
        {
            var data = m_recordInfos[index];
            var isWin = data.Win;
            // Win is taken from the attacker's side: the attacker gets the victory suffix when Win
            // is true and the defender gets the opposite.
            item.m_name1.text = data.Attacker + (isWin ? victoryStr : failureStr);
            item.m_name2.text = data.Defencer + (isWin ? failureStr : victoryStr);
            item.m_name1Sever.text = data.AttackerServer;
            item.m_name2Sever.text = data.DefencerServer;

            // Stored on the cell so onClickRecordItem can read the record back.
            item.data = data;
            updateRankItem(data.AttackerRank, item.m_cnt_rank1);
            updateRankItem(data.DefencerRank, item.m_cnt_rank2);
        }
    }

    /// <summary>
    /// Ranks 1-3 use background 0 and frames 0-2; ranks 4-10 use background 1 and ranks 11 and up
    /// background 2, both with frame 3 and the number as text; zero or a negative rank hides the
    /// badge. Example: rank 7 gives background 1, frame 3 and text "7".
    /// </summary>
    private void updateRankItem(int rank, UI_BattleRecord.UI_RecordRankItem item)
    {
        if (rank > 0)
        {
            item.visible = true;
            if (rank < 4)
            {
                int index = rank - 1;
                item.m_ctrl_bg.selectedIndex = 0;
                item.m_ctrl_rank.selectedIndex = index;
            }
            else
            {
                if (rank < 11)
                {
                    item.m_ctrl_bg.selectedIndex = 1;
                }
                else
                {
                    item.m_ctrl_bg.selectedIndex = 2;
                }
                item.m_ctrl_rank.selectedIndex = 3;
                item.m_txt_rank.text = rank.ToString();
            }
        }
        else
        {
            item.visible = false;
        }
    }

    private void onClickRecordItem(EventContext obj)
    {
        // The clicked cell carries its record in data, which recordItemRenderer set.
        m_selectRecord = (obj.data as UI_BattleRecord.UI_RecordItem).data as RecordInfo;
        updateViewDetail();
    }

    /// <summary>
    /// m_selectRecord is non-null here because the team lists only get items while a record is
    /// selected.
    /// </summary>
    private void onPlayerRenderer(int index, FairyGUI.GObject cell)
    {
        var item = cell as UI_BattleRecord.UI_HeadItem;
        if (m_selectRecord.AttackerIcon.Count > index)
        {
            var headInfo = m_selectRecord.AttackerIcon[index];
            showHead(item, headInfo);
        }
    }

    private void onPlayerRenderer2(int index, FairyGUI.GObject cell)
    {
        var item = cell as UI_BattleRecord.UI_HeadItem;
        if (m_selectRecord.DefencerIcon.Count > index)
        {
            var headInfo = m_selectRecord.DefencerIcon[index];
            showHead(item, headInfo);
        }
    }

    private void onPlayerRenderer3(int index, FairyGUI.GObject cell)
    {
        var item = cell as UI_BattleRecord.UI_HeadItem;
        if (m_allHeadList.Count > index)
        {
            var headInfo = m_allHeadList[index];
            showHead(item, headInfo);
        }
    }

    /// <summary>
    /// Kind chooses the head style; kinds other than 11, 17 and 13, or a kind 17 icon that does not
    /// parse as an integer, leave the cell as it was.
    /// </summary>
    private void showHead(UI_BattleRecord.UI_HeadItem item, HeadInfo data)
    {
        if (data.Kind == 11)
        {
            //角色
            item.m_headType.selectedIndex = 0;
            new HeadButton(item.m_roleHead, data.Ani, data.Eye, data.Mouth, data.Nose, 0);
        }
        else if (data.Kind == 17)
        {
            //头像
            int photoId;
            if (int.TryParse(data.Icon, out photoId))
            {
                item.m_headType.selectedIndex = 0;
                // For kind 17 the parsed Icon is looked up in the partner model config, which
                // supplies each face part.
                var head = new HeadButton(item.m_roleHead);
                var configData = ConfigPartnerModelMgr.Ins.getVO(photoId);
                head.SetBdg(configData.background);
                head.SetBody(configData.body);
                head.SetEye(configData.eye);
                head.SetHair(configData.hair);
                head.SetMouth(configData.mouth);
                head.SetNose(configData.nose);
            }
        }
        else if (data.Kind == 13)
        {
            //怪物
            item.m_headType.selectedIndex = 1;
            // Every monster shows the same boss icon inside the pet-head frame.
            item.m_petHead.GetController("showPetHeadCon").selectedIndex = 1;
            item.m_petHead.GetController("isShowNumCon").selectedIndex = 0;
            item.m_petHead.GetController("qualityCon").selectedIndex = 3;
            item.m_petHead.icon = FGUIUtils.GetLoaderUrl("UI_Public", "petHead_boss");
        }
    }

    /// <summary>
    /// Removes the same two event handlers that AddListener registered.
    /// </summary>
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckRecordPanel>(EventID.BattleRecordPanelUpdate, updateAllRecords);
        EventDispatcher.RemoveEventListener<AckMyRecords>(EventID.BattleMyRecordsUpdate, updateMyRecords);
    }

    /// <summary>
    /// Dropping the stored responses means a reopened view shows an empty list until new responses
    /// arrive.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        m_ackRecordPanel = null;
        m_myRecords = null;
        m_selectRecord = null;
        m_refreshView = true;
    }

    #endregion

    #region 响应
    private void onPlayBattleRecord()
    {
        if (m_selectRecord != null)
        {
            // The view type is sent with the request; afterwards BattleRecordWindow is closed for
            // type 0 and SystemSettingWindow for any other type.
            ProxyMgr.Ins.recordProxy.ReqViewRecord(m_selectRecord.Uid, m_viewType);
            if (m_viewType == 0)
            {
                Singleton<WindowManager>.Instance.Close<BattleRecordWindow>();
            }
            else
            {
                Singleton<WindowManager>.Instance.Close<SystemSettingWindow>();
            }
        }
    }

    private void onDelBattleRecord()
    {
        if (m_selectRecord != null)
        {
            // Deletion only happens after confirmation; the refresh flag makes the list update
            // that follows select its first row, and the selection is cleared right after the
            // request is sent.
            TipsMgr.Ins.OpenNoticeConfirmWindow(400016, ()=>
            {
                m_refreshView = true;
                ProxyMgr.Ins.recordProxy.ReqDelRecord(m_selectRecord.Uid);
                m_selectRecord = null;
            });
        }
    }

    private void onSaveBttleRecord()
    {
        if (m_selectRecord != null)
        {
        }
    }
    /// <summary>
    /// Runs on each text change; clearing m_refreshView keeps the current selection when the
    /// renamed list comes back, and an empty title is not sent.
    /// </summary>
    private void onChangedText()
    {
        if (m_selectRecord != null)
        {
            m_refreshView = false;
            var title = m_view.m_recordTitle.title;
            if (!string.IsNullOrEmpty(title))
            {
                ProxyMgr.Ins.recordProxy.ReqRemainRecordName(m_selectRecord.Uid, title);
            }
        }
    }
    #endregion
}

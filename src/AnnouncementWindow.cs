/*
 * Shows the notices passed to Show as page tabs and displays the selected notice's title and
 * content. Next to them it shows a list of feature teasers read from the teaser config. Init wires
 * the close actions, link clicks and list renderers once. Show fills the notice tabs, selects the
 * first one and then builds the teaser list. Teaser progress is stored per role under
 * SettingModel's PreviewKey: refreshOldId loads it into previewOldId, titleRender marks newer
 * teasers with a red point, and onTitleClick moves it forward when a newer teaser is opened.
 */
using System;
using System.Collections.Generic;
using UI_Login;
using UI_Public;
using BrinoVex;
using ILGame;
using UnityEngine;
using ProtoVO;
using FairyGUI;
using Zero;

public class AnnouncementWindow : UIBaseViewMode
{
    private UI_AnnouncementWindow window;

    /// <summary>
    /// The teaser most recently shown by refreshPreviewContent; onOpClick and evaluationRender read
    /// its options and onSubmitClick hands it to AdviseWindow, and it stays null until a teaser has
    /// been shown.
    /// </summary>
    private ConfigFeatureTeasersVO _csv;

    //保存的id前一次
    private int previewOldId;

    /// <summary>
    /// Replaced on every Show call, and set to null when Show receives no list, so every reader has
    /// to check it first.
    /// </summary>
    public List<NoticeInfoItem> noticeInfoItems = new List<NoticeInfoItem>();

    public override string name { get { return "AnnouncementWindow"; } }
    public override string Package { get { return "UI_Login"; } }
    public override List<string> DependPackageList { get 
    {
        List<string> list = new List<string>();
        list.Add("UI_Public"); 
        return list; 
    } }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    /// <summary>
    /// Sets up handlers once per window instance: the black backdrop, the OK button and the close
    /// button all go to OnClickClose.
    /// </summary>
    public override void Init()
    {
        AddBlackView();
        window = getUiWindow<UI_AnnouncementWindow>();
        if (mBlackView != null)
        {
            mBlackView.onClick.Add(OnClickClose);
        }
        window.m_btn_ok.onClick.Add(() => {
            OnClickClose();
        });
        window.m_closeButton.onClick.Add(() => {
            OnClickClose();
        });
        
        window.m_btn_submit.onClick.Add(onSubmitClick);

        // 添加链接点击监听器
        window.m_label_content.onClickLink.Add(OnLinkClicked);

        window.m_pageBtnList.itemRenderer = RightTitleRender;
        window.m_previewTitles.itemRenderer = titleRender;
        // The clicked child's position in m_pageBtnList is used directly as the index into
        // noticeInfoItems.
        window.m_pageBtnList.onClickItem.Add((EventContext context) =>
        {
            GObject target = (GObject)context.data;
            int itemIndex = window.m_pageBtnList.GetChildIndex(target);
            RefreshNoticeContent(itemIndex);

        });
    }

    public override void AddListener()
    {
        base.AddListener();
        // A vote update redraws the notice on the tab that is currently selected; RemoveListener
        // has to remove this same handler pair.
        EventDispatcher.AddEventListener<AckPlayerVoteInfo>(EventID.Notice_Vote_Update, onNoticeVoteUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckPlayerVoteInfo>(EventID.Notice_Vote_Update, onNoticeVoteUpdate);
    }

    private void onNoticeVoteUpdate(AckPlayerVoteInfo info)
    {
        RefreshNoticeContent(window.m_pageBtnList.selectedIndex);
    }

    private void OnLinkClicked(EventContext context)
    {
        // 获取链接数据（超链接的值）
        string link = (string)context.data;

        // 显示链接信息
        Log.Zero1("点击的链接: " + link);

        // The "event:" prefix is 6 characters, so a link such as "event:shop" passes "shop" to
        // HandleGameEvent and returns before the URL check.
        if (link.StartsWith("event:"))
        {
            HandleGameEvent(link.Substring(6));
            return;
        }

        // Any other link that starts with "http" is opened through SDKManager; links matching
        // neither prefix are only logged.
        if (link.StartsWith("http") || link.StartsWith("https"))
        {
            HotSingleton<SDKManager>.Ins.OpenURL(link);
        }
    }

    private void HandleGameEvent(string eventName)
    {
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // data[0] holds the notice list; a call with no arguments has none.
        noticeInfoItems = data != null && data.Length > 0 ? data[0] as List<NoticeInfoItem> : null;
        // A missing or empty list returns after base.Show without touching the tabs or the teaser
        // list.
        if (noticeInfoItems == null || noticeInfoItems.Count <= 0)
        {
            return;
        }
        window.m_pageBtnList.numItems = noticeInfoItems.Count;
        window.m_pageBtnList.selectedIndex = 0;
        window.m_txt_title.visible = false;
        //SelectFirst
        RefreshNoticeContent(0);
        // Builds the teaser list only after the notice tabs are filled; it ends by clicking a
        // teaser, which shows that teaser's content.
        refreshPreviewView();
    }

    /// <summary>
    /// The index must be in the range 0..Count-1; callers pass the selected tab index or 0.
    /// </summary>
    private void RefreshNoticeContent(int index)
    {
        if (noticeInfoItems == null || noticeInfoItems.Count <= 0)
        {
            return;
        }

        NoticeInfoItem info = noticeInfoItems[index];
        window.m_txt_title.text = info.title;
        window.m_label_content.text = info.content;
    }

    /// <summary>
    /// Item renderer for m_previewTitles, where index is a position in GetTotalTeaser(). The index
    /// is stored in node.data so that onTitleClick can read it back. A red point appears when the
    /// teaser's ID is above previewOldId, so with previewOldId 5, IDs 6 and up are marked. onClick
    /// is cleared before the handler is added because list items are reused, and handlers would
    /// otherwise pile up. Teasers of type 2 are hidden while LoginWindow is open.
    /// </summary>
    private void titleRender(int index, GObject obj)
    {
        Debug.LogError("titleRender:" + index);
        ConfigFeatureTeasersVO csv = HotSingleton<ConfigFeatureTeasersMgr>.Ins.GetTotalTeaser()[index];
        UI_TreeNewItem1 node = obj as UI_TreeNewItem1;
        node.data = index;

        node.title = FGUIUtils.GetStringByLangID(csv.label);
        node.m_redpoint.visible = csv.ID > previewOldId;
        node.onClick.Clear();
        node.onClick.Add(onTitleClick);
        if (csv.type == 2 && Singleton<WindowManager>.Instance.IsOpenWindow<LoginWindow>())
        {
            node.visible = false;
        }
    }

    /// <summary>
    /// Renders one option of _csv.option; the lambda captures index so that onOpClick gets the
    /// matching option. The item is marked selected when getSaveOpId equals the option's language
    /// id.
    /// </summary>
    private void evaluationRender(int index, GObject obj)
    {
        int sid = _csv.option[index];
        UI_CntEvaluationItem node = obj as UI_CntEvaluationItem;
        node.data = index;

        node.title = FGUIUtils.GetStringByLangID(sid);
        node.onClick.Clear();
        node.onClick.Add(() => { onOpClick(index); });
        if (getSaveOpId() == sid)
        {
            node.selected = true;
        }     
    }

    private void RightTitleRender(int index, GObject obj)
    {
        UI_tagButton_01 mButton = obj as UI_tagButton_01;
        mButton.data = index;

        mButton.title = noticeInfoItems[index].title;

    }

    /// <summary>
    /// When a saved value is non-zero and differs from the clicked option's id, shows language tip
    /// 20067; otherwise it does nothing.
    /// </summary>
    private void onOpClick(int index)
    {
        if (_csv == null)
        {
            return;
        }
        int sid = _csv.option[index];
        int oldId = getSaveOpId();
        if (oldId > 0 && sid != oldId)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(20067);
            return;
        }
    }

    /// <summary>
    /// The "preview" tab's red point comes from CheckNewTeaser with the stored role value; the
    /// submit button's red point shows only while getSaveOpId returns 0.
    /// </summary>
    private void refreshPreviewRed()
    {
        ((window.m_pageBtnList.GetChild("preview")) as UI_Public.UI_tagButton_01).m_redPoint.visible = HotSingleton<ConfigFeatureTeasersMgr>.Ins.CheckNewTeaser
            (PlayerPrefsTool.GetRoleInt(HotSingleton<SettingModel>.Ins.PreviewKey));
        (window.m_btn_submit.GetChild("redPoint")).visible = (getSaveOpId() == 0);
    }

    /// <summary>
    /// With an empty id list, previewOldId keeps its earlier value. A stored value of 0, or one
    /// below the first listed id, resets it to 0 so that every teaser counts as new: with ids [3,
    /// 4, 7], stored 2 gives 0 and stored 4 gives 4.
    /// </summary>
    private void refreshOldId()
    {
        int oldId = PlayerPrefsTool.GetRoleInt(HotSingleton<SettingModel>.Ins.PreviewKey);
        List<int> idxs = HotSingleton<ConfigFeatureTeasersMgr>.Ins.GetIdList();
        if (idxs.Count == 0)
        {
            return;
        }
        if (oldId == 0 || oldId <idxs[0])
        {
            previewOldId = 0;
            return;

        }
        previewOldId = oldId;
    }

    /// <summary>
    /// Child 1 of m_pageBtnList, the teaser tab, is hidden when there are no teasers. Otherwise the
    /// list is searched from the end for the teaser whose ID equals previewOldId, falling back to
    /// index 0. That item's click is then fired through ItemIndexToChildIndex, which runs
    /// onTitleClick.
    /// </summary>
    private void refreshPreviewView(params object[] data)
    {
        refreshOldId();
        List<ConfigFeatureTeasersVO> list = HotSingleton<ConfigFeatureTeasersMgr>.Ins.GetTotalTeaser();
        if (list.Count == 0)
        {
            window.m_pageBtnList.GetChildAt(1).visible = false;
            return;
        }
        window.m_pageBtnList.GetChildAt(1).visible = true;
        window.m_previewTitles.numItems = list.Count;
        window.m_previewTitles.ResizeToFit();
        int index = 0;
        if (previewOldId > 0)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].ID == previewOldId)
                {
                    index = i;
                    break;
                }
            }
        }
        var child = window.m_previewTitles.ItemIndexToChildIndex(index);
        window.m_previewTitles.GetChildAt(child).onClick.Call();
    }

    /// <summary>
    /// Each preview text is cleared when its language id is 0 or less, so text from the teaser
    /// shown before does not stay. Page 1 of m_ctrl_type is chosen only for type-2 teasers while
    /// LoginWindow is not open.
    /// </summary>
    private void refreshPreviewContent(ConfigFeatureTeasersVO csv)
    {
        _csv = csv;
        if (csv.preview1 > 0)
        {
            window.m_txtPreview.m_txtPreview_0.text = FGUIUtils.GetStringByLangID(csv.preview1);
        }
        else
        {
            window.m_txtPreview.m_txtPreview_0.text = string.Empty;
        }
        if (csv.preview2 > 0)
        {
            window.m_txtPreview.m_txtPreview_1.text = FGUIUtils.GetStringByLangID(csv.preview2);
        }
        else
        {
            window.m_txtPreview.m_txtPreview_1.text = string.Empty;
        }
        if (csv.preview3 > 0)
        {
            window.m_txtPreview.m_txtPreview_2.text = FGUIUtils.GetStringByLangID(csv.preview3);
        }
        else
        {
            window.m_txtPreview.m_txtPreview_2.text = string.Empty;
        }
        if (csv.type == 2)
        {
            if (Singleton<WindowManager>.Instance.IsOpenWindow<LoginWindow>())
            {
                window.m_ctrl_type.selectedIndex = 0;
            }
            else
            {
                window.m_ctrl_type.selectedIndex = 1;
            }
        }
        else
        {
            window.m_ctrl_type.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Reads the teaser index that titleRender stored in the item's data. A teaser newer than
    /// previewOldId has its ID saved, and refreshPreviewView runs again; when that ID is not below
    /// the first entry of GetIdList, the second pass finds it equal to previewOldId and falls
    /// through to refreshPreviewContent.
    /// </summary>
    private void onTitleClick(EventContext @event)
    {
        int index = (int)((@event.sender as UI_Public.UI_TreeNewItem1).data);
        ConfigFeatureTeasersVO csv = HotSingleton<ConfigFeatureTeasersMgr>.Ins.GetTotalTeaser()[index];
        window.m_previewTitles.selectedIndex = index;
        if (csv.ID > previewOldId)
        {

            PlayerPrefsTool.SetRoleInt(HotSingleton<SettingModel>.Ins.PreviewKey,csv.ID);
            refreshPreviewView();
            EventID.Notice_Preview_ID_Update.gameEventNotifyAll();
            refreshPreviewRed();
            return;
        }
        refreshPreviewContent(csv);
    }

    /// <summary>
    /// Passes _csv, which is still null if no teaser has been shown.
    /// </summary>
    private void onSubmitClick()
    {
        Singleton<WindowManager>.Instance.Open<AdviseWindow>(_csv);
    }

    /// <summary>
    /// Returns the number of VoteInfo entries in the last vote info, or 0 when there is no vote
    /// info yet.
    /// </summary>
    private int getSaveOpId()
    {
        if (HotSingleton<SettingModel>.Ins.LastVoteInfo != null)
        {
            return HotSingleton<SettingModel>.Ins.LastVoteInfo.VoteInfo.Count;
        }
        return 0;
    }

    public override void Close()
    {
        base.Close();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }
}

/*
 * Shows a survey entry from a ConfigFeatureTeasersVO passed to Show, lets the player pick one
 * option and write a comment, and sends both with ReqVoteNotice. The config is held in _csv, and
 * the player's past answers are read from SettingModel.LastVoteInfo. The option list, reward frame
 * and edit-count text are rebuilt from those two sources on Show and on each vote-update event.
 * The draft comment lives in SettingModel.VoteContent, so it survives closing and reopening the
 * window; it is cleared after a successful vote result for this config.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Login;
using UI_Public;
using BrinoVex;

public class AdviseWindow : UIBaseViewMode
{
    private UI_Login.UI_AdviseWindow window;
    /// <summary>
    /// Config of the survey on display, set by Show and read by the renderer and handlers; several
    /// of them return early while it is null.
    /// </summary>
    private ConfigFeatureTeasersVO _csv;

    public override string name => nameof(AdviseWindow);
    public override string Package => "UI_Login";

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
        window = getUiWindow<UI_Login.UI_AdviseWindow>();
        window.m_closeButton.onClick.Add(() => OnClickClose());
        window.m_cnt_evalution.m_list_evaluation.itemRenderer = evaluationRender;
        window.m_cnt_evalution.m_btn_submit.onClick.Add(onSubmitClick);
        // Copies each edit into SettingModel.VoteContent and caps the stored copy at textlimit
        // characters. For example, with textlimit 200 and 205 typed characters, the model keeps
        // the first 200. The counter shows textlimit minus the typed length, with textlimit as the
        // total.
        window.m_cnt_evalution.m_input_evaluation.onChanged.Add((str) =>
        {
            HotSingleton<SettingModel>.Ins.VoteContent = window.m_cnt_evalution.m_input_evaluation.text;
            int cd = _csv.textlimit;
            int length = HotSingleton<SettingModel>.Ins.VoteContent.Length;
            if (length > cd)
            {
                // 超出最大字符数则截断
                HotSingleton<SettingModel>.Ins.VoteContent = HotSingleton<SettingModel>.Ins.VoteContent.Substring(0, cd);
            }

            window.m_cnt_evalution.m_txt_leftcontent.SetVar("left", (cd - length).ToString()).SetVar("total", cd.ToString())
                .FlushVars();
        });
    }

    private void OnClose()
    {
    }

    public override void AddListener()
    {
        base.AddListener();
        // RemoveListener removes both events with the same handlers, so the two methods must stay
        // in step.
        EventDispatcher.AddEventListener<AckPlayerVoteInfo>(EventID.Notice_Vote_Update, onNoticeVoteUpdate);
        EventDispatcher.AddEventListener<AckVoteNotice>(EventID.Notice_Vote_Result, onNoticeVoteResult);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckPlayerVoteInfo>(EventID.Notice_Vote_Update, onNoticeVoteUpdate);
        EventDispatcher.RemoveEventListener<AckVoteNotice>(EventID.Notice_Vote_Result, onNoticeVoteResult);
    }

    /// <summary>
    /// A vote-info update can change the saved answer and the remaining edit count, so both the
    /// preview area and the option list are rebuilt.
    /// </summary>
    private void onNoticeVoteUpdate(AckPlayerVoteInfo info)
    {
        if (_csv == null)
        {
            return;
        }

        refreshPreviewContent(_csv);
        refreshOptionList();
    }

    private void onNoticeVoteResult(AckVoteNotice info)
    {
        // Results for other surveys are ignored. On success the draft is cleared before closing,
        // so the next opening starts with an empty input.
        if (info.ConfigId == _csv.ID)
        {
            if (info.Succeed)
            {
                HotSingleton<SettingModel>.Ins.VoteContent = String.Empty;
                OnClickClose();
            }
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without data, the previous _csv is kept, so showing again without arguments displays the
        // last survey.
        if (data != null && data.Length > 0)
        {
            _csv = data[0] as ConfigFeatureTeasersVO;
        }

        // Restores the stored draft into the input field before the preview and list are rebuilt.
        window.m_cnt_evalution.m_input_evaluation.text = HotSingleton<SettingModel>.Ins.VoteContent;
        refreshPreviewContent(_csv);
        refreshOptionList();
    }

    /// <summary>
    /// The list calls this for each index after numItems is set. The index is kept in item.data for
    /// onOpClick. The click handler is removed before it is added because list items are reused
    /// across renders and would otherwise collect duplicate handlers. An item is selected only when
    /// its option id equals the saved answer, so a survey that was already answered opens with that
    /// option selected.
    /// </summary>
    private void evaluationRender(int index, GObject obj)
    {
        int opid = _csv.option[index];
        UI_CntEvaluationItem item = obj as UI_CntEvaluationItem;
        item.data = index;
        item.title = FGUIUtils.GetStringByLangID(opid, true);
        item.m_ctrl_type.selectedIndex = index;
        item.onClick.Remove(onOpClick);
        item.onClick.Add(onOpClick);
        if (getSaveOpId() == opid)
        {
            item.selected = true;
        }
        else
        {
            item.selected = false;
        }
    }

    private void onOpClick(EventContext context)
    {
        if (_csv == null)
        {
            return;
        }

        // Maps the clicked item back to its option id through the index that evaluationRender
        // stored.
        int index = (int) (context.sender as GButton).data;
        int opid = _csv.option[index];
        int oldOpId = getSaveOpId();
        // Once an answer is saved, picking a different option rebuilds the list, which moves the
        // selection back to the saved option, and shows tip 72113. A first pick, or a click on the
        // saved option, is left alone.
        if (oldOpId > 0 && opid != oldOpId)
        {
            // 有旧数据
            refreshOptionList();
            TipsMgr.Ins.ShowLanguageTips(72113);
        }
    }

    /// <summary>
    /// 刷新上方预览区
    /// </summary>
    private void refreshPreviewContent(ConfigFeatureTeasersVO csv)
    {
        _csv = csv;

        // The input's maxLength follows textlimit, the same value that caps the stored draft in
        // the change handler.
        window.m_cnt_evalution.m_input_evaluation.maxLength = csv.textlimit;

        if (csv.optionReward.Count > 0)
        {
            CommonConfigItemData data = new CommonConfigItemData();
            // Only the first reward row is shown; its elements 0 and 1 are passed to Creation.
            data.Creation(csv.optionReward[0][0], 0, csv.optionReward[0][1],0);
            setItemData(window.m_cnt_evalution.m_reward, data);
            UI_ItemPublicFrame item = window.m_cnt_evalution.m_reward as UI_ItemPublicFrame;
            // With a saved answer the frame is greyed and labelled with text 520094; otherwise it
            // is shown normally with the gift label.
            if (getSaveOpId() > 0)
            {
                item.m_isGrayed.selectedIndex = 1;
                item.m_bindCtrl.selectedIndex = 5;
                // 已领取
                item.m_txtLabel.text = FGUIUtils.GetStringByLangID(520094, true);
            }
            else
            {
                item.m_isGrayed.selectedIndex = 0;
                item.m_bindCtrl.selectedIndex = 5;
                // 未领取
                item.m_txtLabel.text = "礼品";
            }
        }

        if (HotSingleton<SettingModel>.Ins.LastVoteInfo != null)
        {
            // The count defaults to submitMax and is replaced by CanEditCount when an entry for
            // this survey exists. If LastVoteInfo is null, the text is left as it was.
            window.m_cnt_evalution.m_txt_times.SetVar("num", _csv.submitMax.ToString()).FlushVars();
            for (int i = 0; i < HotSingleton<SettingModel>.Ins.LastVoteInfo.VoteInfo.Count; i++)
            {
                PBVoteInfo info = HotSingleton<SettingModel>.Ins.LastVoteInfo.VoteInfo[i];
                if (info != null && info.ConfigId == _csv.ID)
                {
                    window.m_cnt_evalution.m_txt_times.SetVar("num", info.CanEditCount.ToString()).FlushVars();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 刷新选项列表
    /// </summary>
    private void refreshOptionList()
    {
        // Only the 问卷调查 type fills the list. For other types numItems is not touched and the list
        // keeps its previous contents.
        if (_csv != null)
        {
            switch (_csv.type)
            {
                case (int) TConfigFeatureTeasersType.问卷调查:
                    window.m_cnt_evalution.m_list_evaluation.numItems = _csv.option.Count;
                    break;
            }
        }
    }

    // 提交按钮点击
    private void onSubmitClick()
    {
        if (_csv == null)
        {
            return;
        }

        // selectedIndex is negative when nothing is selected, so the player must pick an option
        // before submitting.
        if (window.m_cnt_evalution.m_list_evaluation.selectedIndex < 0)
        {
            //请选择你的回答
            TipsMgr.Ins.ShowLanguageTips(72122);
            return;
        }
        int opid = _csv.option[window.m_cnt_evalution.m_list_evaluation.selectedIndex];
        // Option ids of 0 or less are never sent.
        if (opid > 0)
        {
            string content = window.m_cnt_evalution.m_input_evaluation.text;
            // The comment text is optional on a first answer but required once an answer is saved.
            if (getSaveOpId() > 0 && String.IsNullOrEmpty(content))
            {
                // 需要进行评论文本检查
                // 请输入评论并提交
                TipsMgr.Ins.ShowLanguageTips(72115);
                return;
            }

            // Exactly one option is sent, wrapped in a list. The window closes only when the
            // matching result event reports success.
            List<int> options = new List<int>();
            options.Add(opid);
            ProxyMgr.Ins.loginProxy.ReqVoteNotice(_csv.ID, content, options);
        }
    }

    /// <summary>
    /// Returns the option id saved for the current survey, or 0. It takes the first VoteInfo entry
    /// whose ConfigId matches _csv.ID and returns that entry's first option, with values of 0 or
    /// less mapped to 0. An entry with an empty option list is skipped and the search goes on. For
    /// example, Option [7, 9] gives 7 and Option [-1] gives 0.
    /// </summary>
    private int getSaveOpId()
    {
        if (HotSingleton<SettingModel>.Ins.LastVoteInfo != null)
        {
            for (int i = 0; i < HotSingleton<SettingModel>.Ins.LastVoteInfo.VoteInfo.Count; i++)
            {
                PBVoteInfo info = HotSingleton<SettingModel>.Ins.LastVoteInfo.VoteInfo[i];
                if (info.ConfigId == _csv.ID)
                {
                    for (int j = 0; j < info.Option.Count; j++)
                    {
                        if (info.Option[j] <= 0)
                        {
                            return 0;
                        }

                        return info.Option[j];
                    }
                }
            }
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

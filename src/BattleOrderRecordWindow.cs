using FairyGUI;
using UI_Battle;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using ILGame;
using BrinoVex;
public class BattleOrderRecordWindow : UIBaseViewMode
{
    private UI_BattleOrderRecordWindow window;
    public override string name
    {
        get { return "BattleOrderRecordWindow"; }
    }

    public override string Package
    {
        get { return "UI_Battle"; }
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
        get { return EUILiveModel.Normal; }
    }
    public override void Init()
    {
        window = this.getUiWindow<UI_BattleOrderRecordWindow>();
        window.m_saveBtn.onClick.Add(() =>
        {
            HotSingleton<ProxyMgr>.Ins.recordProxy.ReqSaveRecord();
            Singleton<WindowManager>.Instance.Close<BattleOrderRecordWindow>();
        });

        window.m_closeBtn.onClick.Add(() =>
        {
            Singleton<WindowManager>.Instance.Close<BattleOrderRecordWindow>();
        });
        window.m_recordList.itemRenderer = playerListRenderer;
        window.m_recordList.SetVirtual();
    }

    List<int> m_reportRounds = new List<int>();
    List<string> m_reports = new List<string>();

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.BattleRoundStartPlay, updateView);
        EventDispatcher.AddEventListener(EventID.HideBattleView, closeView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.BattleRoundStartPlay, updateView);
        EventDispatcher.RemoveEventListener(EventID.HideBattleView, closeView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
        {
            Singleton<WindowManager>.Instance.Close<BattleOrderRecordWindow>();
            return;
        }

        window.m_saveBtn.enabled = !(HotSingleton<SettingModel>.Ins.IsSaveBattleRecording || HotSingleton<SettingModel>.Ins.IsPlaybackBattle || HotSingleton<SettingModel>.Ins.IsWatchBattle);
        if (HotSingleton<SettingModel>.Ins.IsPlaybackBattle || HotSingleton<SettingModel>.Ins.IsWatchBattle)
        {
            window.m_state.selectedIndex = 2;
        }
        else if (HotSingleton<SettingModel>.Ins.IsSaveBattleRecording)
        {
            window.m_state.selectedIndex = 1;
        }
        else
        {
            window.m_state.selectedIndex = 0;
        }
        updateView();
    }

    private void playerListRenderer(int index, GObject obj)
    {
        UI_RecordLabel item = obj as UI_RecordLabel;
        if (m_reports.Count > index)
        {
            string str = m_reports[index];
            item.m_styleCtrl.selectedIndex = 2;
            item.title = str;
        }
    }

    void updateView()
    {
        m_reportRounds.Clear();
        m_reportRounds.AddRange(HotSingleton<Hot_BattleMgr>.Ins.GetBattleReports.Keys);
        m_reportRounds.Sort((a, b) => { return a.CompareTo(b); });
        m_reports.Clear();
        for (int i = 0, length = m_reportRounds.Count; i < length; i++)
        {
            int round = m_reportRounds[i];
            List<string> roundReports = HotSingleton<Hot_BattleMgr>.Ins.GetBattleReports[round];
            m_reports.AddRange(roundReports);
        }
        window.m_recordList.numItems = m_reports.Count;
        window.m_recordList.ScrollToView(m_reports.Count - 1);
    }

    void closeView()
    {
        Singleton<WindowManager>.Instance.Close<BattleOrderRecordWindow>();
    }
}

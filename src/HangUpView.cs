/*
 * Builds a small idle-battle menu with quick battle, battle settings, offline idle and auto-hunt
 * actions. The labels of quick battle and auto-hunt follow the SettingModel flags. They are
 * refreshed on Show and whenever a QuickBattleRefresh or AutoMeetEnemy event fires, so a click
 * only sends a request and the label changes when the matching event arrives. Each action closes
 * the menu after acting, except a refused auto-hunt.
 */
using FairyGUI;
using ILGame;
using UI_MainCity;
using UnityEngine;
using Zero;
using BrinoVex;
using UniRx;
using EventType = UnityEngine.EventType;
using ProtoVO;

public class HangUpView : UIViewBase
{
    private UI_MainCity.UI_HangUp m_view;
    
    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_MainCity.UI_HangUp>();
        m_view.m_closeBtn.onClick.Add(onClickCloseBtn);
        m_view.m_quickBattleBtn.onClick.Add(onClickQuickBattleBtn);
        m_view.m_battleSettingBtn.onClick.Add(onClickBattleSettingBtn);
        m_view.m_offLineBtn.onClick.Add(onClickOffLineBtn);
        m_view.m_autoMeetEnemyBtm.onClick.Add(onClickAutoEnmeyBtn);
        
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.QuickBattleRefresh, refreshView);
        EventDispatcher.AddEventListener(EventID.AutoMeetEnemy, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.QuickBattleRefresh, refreshView);
        EventDispatcher.RemoveEventListener(EventID.AutoMeetEnemy, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        refreshView();
    }

    /// <summary>
    /// Each label is picked by its flag, for example 520201 when quick battle is on and 520202 when
    /// it is off.
    /// </summary>
    private void refreshView()
    {
        // 快速战斗
        if (HotSingleton<SettingModel>.Ins.IsQuickBattle)
        {
            m_view.m_quickBattleBtn.text = FGUIUtils.FormatStringByLangID(520201);
        }
        else
        {
            m_view.m_quickBattleBtn.text = FGUIUtils.FormatStringByLangID(520202);
        }
        
        // 自动赶怪
        if (HotSingleton<SettingModel>.Ins.IsAutoMeetEnemy)
        {
            m_view.m_autoMeetEnemyBtm.text = FGUIUtils.FormatStringByLangID(520181);
        }
        else
        {
            m_view.m_autoMeetEnemyBtm.text = FGUIUtils.FormatStringByLangID(520180);
        }
    }
    
    // 快速战斗
    private void onClickQuickBattleBtn()
    {
        // Turning quick battle off is sent at once. Turning it on first opens confirm notice
        // 121000, whose confirm callback sends the request. The menu closes right away in both
        // cases.
        if (HotSingleton<SettingModel>.Ins.IsQuickBattle)
        {
            Singleton<BattleProxy>.Instance.ReqFastBattle(false);
        }
        else
        {
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(121000, 
                reqQuickBattle);
        }

        Close();
    }

    private void reqQuickBattle()
    {
        Singleton<BattleProxy>.Instance.ReqFastBattle(true);
    }

    // 战斗设置
    private void onClickBattleSettingBtn()
    {
       Singleton<WindowManager>.Instance.Open<SystemSettingWindow>(1);
        Close();
    }

    // 离线挂机
    private void onClickOffLineBtn()
    {
        // Each item in the bag counts as 10 minutes. For example, 13 items give 130 minutes, which
        // shows as 2 hours and 10 minutes together with the item count in notice 121001.
        long offLineCount = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.quick_fight_cost_item);

        var time = (int)offLineCount * 10;
        var hour = time / 60;
        var min = time % 60;
        HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(121001, reqReqOffLine, null, offLineCount, hour, min);
        Close();
    }

    private void reqReqOffLine()
    {
        Singleton<BattleProxy>.Instance.ReqOffLineBattle();
    }

    // 自动赶怪
    private void onClickAutoEnmeyBtn()
    {
        // A team member who is following gets tip 520324, and the method returns without toggling
        // or closing the menu.
        if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520324);
            return;
        }

        if (HotSingleton<SettingModel>.Ins.IsAutoMeetEnemy)
        {
            Singleton<BattleProxy>.Instance.ReqAutoEnemy(false);
        }
        else
        {
            Singleton<BattleProxy>.Instance.ReqAutoEnemy(true);
        }

        Close();
       
    }

    private void onClickCloseBtn()
    {
        Close();
    }
    
    public override void Close()
    {
        base.Close();
    }
}

/*
 * Shows a dungeon tower page. Init wires the buttons, selects the first difficulty entry and
 * requests the tower page from the server. refreshView then reads the tower data from DungeonModel
 * and fills in boss details, damage, damage rank and challenge counts. It picks the SimpleMode
 * fields or the regular fields by the selected difficulty index. The same refresh runs on Show, on
 * Dungeon_Tower_Update while listening, and on every difficulty click. One animator is created on
 * the first refresh, reused after that and disposed on Close.
 */
using System;
using System.Collections.Generic;
using Zero;
using FairyGUI;
using BrinoVex;
using ProtoVO;

public class DungeonTowerView : UIViewBase
{
    DungeonWindow m_mainView;
    UI_Dungeon.UI_DungeonPage1 m_view;

    ILGame.UIModel m_model;
    /// <summary>
    /// Last tower snapshot taken in refreshView; null until a refresh passes the open check, so the
    /// buy handler ignores clicks before then.
    /// </summary>
    AckElfTowerPage m_data;
    ILGame.ConfigElfTowerRulerVO m_configElfTower;
    ILGame.ConfigElfIntroduceVO m_configElfIntroduce;

    /// <summary>
    /// Purchase configs indexed by how many purchases were already made (BuyTimes).
    /// </summary>
    private List<ILGame.ConfiGameplayPurchaseVO> _confiGameplayPurchaseVosList;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_view = getUiWindow<UI_Dungeon.UI_DungeonPage1>();
        m_mainView = getWindow<DungeonWindow>();

        // The same id 2 is passed to ReqBuyChallengetTimes below.
        _confiGameplayPurchaseVosList = ILGame.ConfiGameplayPurchaseMgr.Ins.getListById(2);
        
        m_view.m_challengeBtn.onClick.Add(onClickChallengeBtn);
        m_view.m_rankBtn.onClick.Add(onClickRankBtn);
        m_view.m_rewardBtn.onClick.Add(onClickRewardBtn);
        m_view.m_count_add.onClick.Add((() =>
        {
            if (m_data == null)
            {
                return;
            }
                        
            // While BuyTimes is below the list length, a confirm window shows the next entry's
            // cost and the purchases left; e.g. 3 entries and BuyTimes 1 gives entry 1's
            // consume[0][1] and 2 left. Otherwise the request goes out without confirmation.
            if (m_data.BuyTimes < _confiGameplayPurchaseVosList.Count)
            {
                ILGame.TipsMgr.Ins.OpenNoticeConfirmWindow(300014, () =>
                {
                    ILGame.ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes(2);
                }, null, _confiGameplayPurchaseVosList[m_data.BuyTimes].consume[0][1], _confiGameplayPurchaseVosList.Count - m_data.BuyTimes);
            }
            else
            {
                ILGame.ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes(2);
            }
        }));

        m_view.m_challengeLevel.selectedIndex = 1;
        // Index 0 is the simple mode read by isSimpleMode.
        m_view.m_difficultyList.selectedIndex = 0;
        m_view.m_difficultyList.onClickItem.Add(() =>
        {
            refreshView();
        });
         
        // Only sends the request; the page is filled later by refreshView.
        ILGame.ProxyMgr.Ins.dungeonProxy.ReqElfTowerPage();
    }

    /// <summary>
    /// Chooses the SimpleMode fields in refreshView and battle mode 1 over 2 in
    /// onClickChallengeBtn.
    /// </summary>
    public bool isSimpleMode
    {
        get
        {
            return m_view.m_difficultyList.selectedIndex == 0;
        }
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Dungeon_Tower_Update, refreshView);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Dungeon_Tower_Update, refreshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    void refreshView()
    {
        // Skipped while the page is closed; Show runs it again on opening.
        if (!isOpen)
        {
            return;
        }

        m_data = ILGame.DungeonModel.Ins.getTowerData();
        // A zero SimpleModeElfId is taken as no data yet, and the view keeps its previous
        // contents.
        if (m_data.SimpleModeElfId == 0)
            return;

        Log.Zero1("DungeonTowerView refreshView m_data: SimpleModeElfId : " + m_data.SimpleModeElfId + " SimpleModeRulerId :  " + m_data.SimpleModeRulerId);
        Log.Zero1("DungeonTowerView refreshView m_data: ElfId : " + m_data.ElfId + " m_data.RulerId :  " + m_data.RulerId);

        m_configElfTower = ILGame.ConfigElfTowerRulerMgr.Ins.getVO(isSimpleMode ? m_data.SimpleModeRulerId : m_data.RulerId);
        m_configElfIntroduce = ILGame.ConfigElfIntroduceMgr.Ins.getVO(isSimpleMode ? m_data.SimpleModeConfigId : m_data.ConfigId);

        m_view.m_attrDes.SetVar("attr", FGUIUtils.GetStringByLangID(m_configElfTower.message)).FlushVars();
        m_view.m_bossLv.text = m_configElfIntroduce.level.ToString();
        m_view.m_challengeLv.text = string.Format("{0}", ILGame.ConfigAllControlVO.ElfBattleLevel);
        // The animator is created once and later refreshes only switch its animation, so changing
        // difficulty reuses the same model.
        if (m_model == null)
        {
            m_model = m_mainView.AddAnimator((uint)m_configElfIntroduce.profile, m_view.m_model);
        }
        else
        {
            m_model.SetAnimation((uint)m_configElfIntroduce.profile, true);
        }
        
        m_view.m_bossName.text = FGUIUtils.GetStringByLangID(m_configElfIntroduce.name);
        m_view.m_ruleDes.m_ruleDes.text = FGUIUtils.GetStringByLangID(m_configElfIntroduce.elfAccount);
        m_view.m_hurt.text = isSimpleMode ? m_data.SimpleModeHurt.ToString() : m_data.Hurt.ToString();

        // The rank level comes from the damage of the current mode, not always the regular one.
        m_view.m_hurtLevel.selectedIndex = ILGame.ConfigElfAwardMgr.Ins.getHurtRankLevel(isSimpleMode ? m_data.SimpleModeHurt : m_data.Hurt);

        m_view.m_count.text = m_data.ChallengeTimes + " / " + m_data.DayTotalTimes;

        // The rank button appears only in the non-simple mode.
        m_view.m_rankBtn.visible = !isSimpleMode;
    }
    
    void onClickChallengeBtn()
    {
        // Battle is refused with a tip while already in battle or following as a team member.
        if (ILGame.SettingModel.Ins.returnIsBattle())
        {
            ILGame.TipsMgr.Ins.ShowLanguageTips(70011);
            return;
        }
        if (ILGame.TeamModel.Ins.IsMemberAndFollow())
        {
            ILGame.TipsMgr.Ins.ShowLanguageTips(520354);
            return;
        }
        // Mode 1 for simple, 2 otherwise; the dungeon window closes right after the request.
        ILGame.ProxyMgr.Ins.dungeonProxy.ReqElfTowerBattle(isSimpleMode ? 1 : 2);
        WindowManager.Instance.Close<DungeonWindow>();
    }

    void onClickRankBtn()
    {
        WindowManager.Instance.Open<TowerRankWindow>();
    }

    void onClickRewardBtn()
    {
        WindowManager.Instance.Open<TowerAwardRankWindow>();
    }

    public override void Close()
    {
        base.Close();
        // Nulling lets the next refresh after reopening build a fresh animator.
        if (m_model != null)
        {
            m_model.Dispose();
            m_model = null;
        }
    }

}

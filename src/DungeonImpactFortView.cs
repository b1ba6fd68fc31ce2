/*
 * Drives the impact-fort page. It shows a five-button tower for the current stage of five floors,
 * the attempt count, best-floor and time texts, a one-key sweep, buying of extra attempts, and
 * links to reward, rank and shop windows. Init binds the buttons and loads the purchase tiers.
 * Show and every Dungeon_ImpactFort_Update call refreshView, which re-reads AckImpactFortInfo from
 * DungeonModel and picks setStartState when no floor is cleared, or setLayerData for the stage
 * holding the highest cleared floor; both end in setViewData. The click handlers read m_passData,
 * which only refreshView sets, so they act on the last refresh.
 */
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Dungeon;
using UnityEngine;
using BrinoVex;
using Random = UnityEngine.Random;
using ILGame;
using UI_Public;

public class DungeonImpactFortView : UIViewBase
{
    private DungeonWindow m_mainView;
    private UI_DungeonPage4 m_view;

    ProtoVO.AckImpactFortInfo m_passData;
    private List<UI_TowerButton> m_layers;
    private List<GImage> m_lines;

    /// <summary>
    /// Floors per stage, matching the five tower buttons; the floor formula in setLayerData also
    /// uses a literal 5.
    /// </summary>
    private int m_maxLayerCount = 5;
    /// <summary>
    /// 1-based stage number shown in m_passTex.
    /// </summary>
    private int m_layerLevel = 0;
    private List<ConfiGameplayPurchaseVO> _confiGameplayPurchaseVosList;

    
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui,window);
        m_view = getUiWindow<UI_DungeonPage4>();
        m_mainView = getWindow<DungeonWindow>();
        m_view.m_oneKeyBtn.onClick.Add(onClickOneKeyBtn);
        m_view.m_goBtn.onClick.Add(onClickChallengeBtn);
        m_view.m_rankBtn.onClick.Add(onClickRankBtn);
        m_view.m_shopBtn.onClick.Add(onClickShopBtn);
        m_view.m_rewardBtn.onClick.Add(onClickRewardBtn);
        _confiGameplayPurchaseVosList = ConfiGameplayPurchaseMgr.Ins.getListById(4);
        
        m_layers = new List<UI_TowerButton>();
        m_lines = new List<GImage>();
        m_view.m_point.onClick.Add(onClickCoin);
        m_view.m_count_add.onClick.Add(countAddButton);
        
        // The reward button's red dot is registered under id 1403, the same id refreshRedPoint
        // reads.
        window.RegisterRedDot(1403,m_view.m_rewardBtn.m_redPoint);
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.Dungeon_ImpactFort_Update, refreshView);
        EventDispatcher.AddEventListener<string,bool>(EventID.RedDot_Update, refreshRedPoint);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.Dungeon_ImpactFort_Update, refreshView);
        EventDispatcher.RemoveEventListener<string,bool>(EventID.RedDot_Update, refreshRedPoint);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        refreshView();
    }

    private void refreshRedPoint(string redDotType, bool state)
    {
        if (!isOpen) return;
        // The event's arguments are ignored; the dot state for id 1403 is read again on every
        // red-dot update.
        m_view.m_rewardBtn.m_redPoint.visible = RedDotManager.Ins.GetRedDotValueById(1403);
    }

    private void refreshView()
    {
        if (!isOpen) return;
        
        m_view.m_challengeLv.SetVar("challengeLv", ConfigAllControlVO.FortLevelopen.ToString()).FlushVars();
        m_passData = DungeonModel.Ins.GetImpactFortInfo();
        // Buttons and lines are collected once, on the first refresh. m_lines[k] is the line
        // leading into button k+1, so there is one line fewer than there are buttons.
        if (m_layers.Count == 0)
        {
            m_layers.Add(m_view.m_pass_1);
            m_layers.Add(m_view.m_pass_2);
            m_layers.Add(m_view.m_pass_3);
            m_layers.Add(m_view.m_pass_4);
            m_layers.Add(m_view.m_pass_5);
            m_lines.Add(m_view.m_line_2);
            m_lines.Add(m_view.m_line_3);
            m_lines.Add(m_view.m_line_4);
            m_lines.Add(m_view.m_line_5);
        }

        m_view.m_playCount.visible = false;
        if (m_passData != null)
        {
            m_view.m_fight_count.text = m_passData.LastTimes + "/" + m_passData.AllTimes;
            // A High of 0 or below means nothing is cleared, so floors 1 to 5 are shown.
            if (m_passData.High <= 0)
            {
                setStartState();
            }
            else
            {
                setLayerData();
            }
        }
        else
        {
            // Without model data, the start state is shown and the attempt text reads 0/0.
            setStartState();
            m_view.m_fight_count.text = "0/0";
        }
    }

    private void setStartState()
    {
        m_layerLevel = 1;
        for (int i = 0; i < m_layers.Count; i++)
        {
            m_layers[i].m_passOver.selectedIndex = 0;
            m_layers[i].m_maxPass.selectedIndex = 0;
            m_layers[i].m_pass.SetVar("pass",(i + 1).ToString()).FlushVars();
            // Only the fifth button is marked as the top floor.
            m_layers[i].m_topLayer.selectedIndex = i == m_maxLayerCount - 1 ? 1 : 0;
            if (i > 0)
            {
                m_lines[i - 1].grayed = false;
            }
        }

        setViewData();
    }

    private void setLayerData()
    {
        int pass = m_passData!=null? m_passData.High :0;
        // The stage is High divided by 5, rounded up. For example, High 12 gives 12 % 5 = 2 and
        // stage 3 with floors 11–15, while High 10 gives stage 2 with floors 6–10, all cleared.
        m_layerLevel = pass%m_maxLayerCount != 0 ? pass/m_maxLayerCount+1:pass/m_maxLayerCount;
        for (int i = 0; i < m_layers.Count; i++)
        {
            int layer = 5* (m_layerLevel-1) + i+1;
            // Floors at or below High are marked passed, with grayed icons and a grayed incoming
            // line, and the floor equal to High gets the max-pass mark. With High 12, floors 11
            // and 12 are passed, 12 is the max, and 13–15 stay open.
            m_layers[i].m_passOver.selectedIndex =layer>pass?0:1;
            m_layers[i].m_maxPass.selectedIndex =layer == pass ? 1 : 0;
            m_layers[i].m_pass.SetVar("pass",layer.ToString()).FlushVars();
            m_layers[i].m_topLayer.selectedIndex = i == m_maxLayerCount - 1 ? 1 : 0;
            m_layers[i].m_icon1.grayed =  layer>pass?false:true;
            m_layers[i].m_icon2.grayed =  layer>pass?false:true;
            if (i > 0)
            {
                m_lines[i - 1].grayed = layer>pass?false:true;
            }
        }

        setViewData();
    }

    private void setViewData()
    {
        m_view.m_desTex.text = FGUIUtils.GetStringByLangID(640002);
        m_view.m_passTex.SetVar("pass", m_layerLevel.ToString()).FlushVars();

        long myNumTemp = 0;
        myNumTemp = BagModel.Ins.GetBagItemCount(ConfigDefinitionVO.ZhanLiPoints);
        m_view.m_point.title = myNumTemp.ToString();
        // Without data, the best floor shows 0 and the time shows the formatted value of 0.
        m_view.m_masPassTex.SetVar("maxPass", m_passData != null ? m_passData.High.ToString() : 0.ToString()).FlushVars();
        m_view.m_timeTex.SetVar("time", m_passData != null ? Utils.TimeHourMinuteSec(m_passData.Time,false) : Utils.TimeHourMinuteSec(0,false)).FlushVars();
        m_view.m_numTex.visible = false;
        int cost = getCostCount();
        m_view.m_oneKeyCost.title = string.Format("{0}", cost);

        // The one-key sweep is enabled only after a historic best above 0.
        m_view.m_oneKeyBtn.enabled = m_passData != null ? m_passData.HistoryHigh > 0 : false;
    }
    private void countAddButton()
    {
        if (m_passData == null)
        {
            return;
        }
        // While tiers remain, a confirmation shows the next tier's price and the purchases left;
        // once all are used, the request is sent directly.
        if (m_passData.BuyTimes < _confiGameplayPurchaseVosList.Count)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(300014, () =>
            {
                ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes((int) CostType.DungeonImpactFort);
            }, null, new object[]
            {
                _confiGameplayPurchaseVosList[m_passData.BuyTimes].consume[0][1],
                _confiGameplayPurchaseVosList.Count-m_passData.BuyTimes
            });
            return;
        }
        ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes((int) CostType.DungeonImpactFort);
    }

    private int getCostCount()
    {
        // FortOneKeyExpend is a 2-D array read as rows of three, so Length / 3 is the row count.
        // The row is OneKeyNum + 1, clamped to the last row, and column 2 holds the cost. For
        // example, 4 rows and OneKeyNum 6 give index 7, which is clamped to 4, so the cost comes
        // from row 3.
        int index = m_passData != null ? m_passData.OneKeyNum + 1 : 1;
        index = index > ConfigAllControlVO.FortOneKeyExpend.Length / 3
            ? ConfigAllControlVO.FortOneKeyExpend.Length / 3
            : index;
        return ConfigAllControlVO.FortOneKeyExpend[index - 1, 2];
    }
    
    
    
    private void onClickOneKeyBtn()
    {
        if (m_passData != null)
        {
            // HistoryHigh is reduced by the damping percent and rounded up for the prompt; the
            // multiplication is integer math before the float division. For example, HistoryHigh
            // 23 and damping 20 give 23 * 80 / 100 = 18.4, shown as 19.
            float oneKeySubPass = m_passData.HistoryHigh * (100 - ConfigAllControlVO.FortOneKeyDamping) / 100f;
            int cost = getCostCount();
            TipsMgr.Ins.OpenNoticeConfirmWindow(300006, () =>
            {
                ProxyMgr.Ins.dungeonProxy.ReqImpactFortOneKey();
                // Right after the sweep request is sent, the bag count of item 400001 is compared
                // with the cost computed at click time; the dungeon window closes only when the
                // count covers it.
                if (BagModel.Ins.GetBagItemCount(400001) >= cost)
                {
                    Singleton<WindowManager>.Instance.Close<DungeonWindow>();
                }

            }, null, new object[] {cost,Mathf.CeilToInt(oneKeySubPass)});

        }
    }

    private void onClickChallengeBtn()
    {
        // Battle and team-follow states block the challenge with a tip; otherwise the dungeon
        // window closes before the battle request is sent.
        if (SettingModel.Ins.returnIsBattle())
        {
            TipsMgr.Ins.ShowLanguageTips(70011);
            return;
        }
        if (TeamModel.Ins.IsMemberAndFollow())
        {
            TipsMgr.Ins.ShowLanguageTips(520354);
            return;
        }
        Singleton<WindowManager>.Instance.Close<DungeonWindow>();
        ProxyMgr.Ins.dungeonProxy.ReqImpactFortBattle();
    }

    private void onClickRewardBtn()
    {
        Singleton<WindowManager>.Instance.Open<ImpactFortFirstPassRewardWindow>();
    }

    private void onClickRankBtn()
    {
        Singleton<WindowManager>.Instance.Open<ImpactFortRankWindow>();
    }

    private void onClickShopBtn()
    {
        Singleton<WindowManager>.Instance.Open<ImpactFortShopWindow>();
    }

    private void onClickCoin()
    {
        // Opens the tip for the same item whose bag count setViewData shows on this button.
        ItemTipsMgr.Ins.ShowItemTipPanel(ConfigDefinitionVO.ZhanLiPoints ,TipsType.NormalItem); 
    }

    public override void Close()
    {
        base.Close();
    }
}

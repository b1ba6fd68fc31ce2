/*
 * Shows the player's arena rank tier details: the current tier icon and description, a short list
 * of nearby tier rows with score ranges, and the player's place within their tier as a percentage.
 * Show takes a RankingType, resets the tier to 1 and calls refreshView. refreshView reads the
 * arena data for the current cross-server value, derives m_curLevel from its rank config, sizes
 * the virtual list and then calls showRankNum. The row renderer and setItemData read the
 * m_curLevel and m_arenaData that refreshView sets, so it must run before rows render.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using UI_Arena;
using UnityEngine;
using BrinoVex;

public class ArenaRankDetailsWindow : UIWindowBase
{

    UI_ArenaRankDetailsWindow window;
    // 满阶等级
    int m_maxLevel = 6;
    //1,段位等级0
    int m_curLevel = 1;
    ProtoVO.AckArenaHomePage m_arenaData;
    RankingType m_rankingType;
    public override string name
    {
        get
        {
            return "ArenaRankDetailsWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Arena";
        }
    }

    public override EUILayer UILayer
    {
        get
        {
            return EUILayer.Top;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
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

    public override int sortOrder
    {
        get
        {
            return base.sortOrder;
        }
    }

    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_ArenaRankDetailsWindow>();
        initView();
    }

    void initView()
    {
        this.window.m_closeBtn.onClick.Add(onClickCloseBtn);
        window.m_rankLevelList.itemRenderer = onItemRenderer;
        window.m_rankLevelList.SetVirtual();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without arguments, the window keeps the tier and ranking type left by the previous Show.
        if(data != null && data.Length > 0)
        {
            m_curLevel = 1;
            m_rankingType = (RankingType)data[0];
            refreshView();
        }      
    }

    void refreshView()
    {
        int crossService = ArenaModel.Ins.crossService;
        m_arenaData = ArenaModel.Ins.GetArenaData(crossService);
        if (m_arenaData != null)
        {
            ConfigRankingVO configRank = ConfigRankingMgr.Ins.getVO(m_arenaData.RankConfigId);
            // A missing rank config falls back to tier 1, so the icon index becomes 0 rather than
            // -1.
            m_curLevel = configRank != null ? configRank.TypeIndex : 1;
            window.m_rankLevel.m_LevelIcons.selectedIndex = m_curLevel - 1;
            if (configRank != null) window.m_rankDes.text = FGUIUtils.GetStringByLangID(configRank.Rankingtxt, true);
            // Tier 1 and the top tier have a neighbour on one side only, so they get two rows; a
            // middle tier such as 3 gets three.
            if (m_curLevel == 1 || m_curLevel == m_maxLevel)
            {
                window.m_rankLevelList.numItems = 2;
            }
            else
            {
                window.m_rankLevelList.numItems = 3;
            }
        }
        else
        {
            // With no arena data, the description comes from rank config 1 and m_curLevel keeps
            // the 1 set in Show.
            ConfigRankingVO configRank = ConfigRankingMgr.Ins.getVO(1);
            if (configRank != null) window.m_rankDes.text = FGUIUtils.GetStringByLangID(configRank.Rankingtxt, true);
            window.m_rankLevel.m_LevelIcons.selectedIndex = m_curLevel - 1;
            window.m_rankLevelList.numItems = 2;
        }
        showRankNum();
    }

    void showRankNum()
    {
        List<RankPlayerInfo> rankList = RankingModel.Ins.GetRankingInfo(m_rankingType);
        int rank = 0;
        int levelPlayerNum = 0;
        if (m_arenaData != null)
        {
            // Counts the entries whose rank config tier equals the player's tier. When the
            // player's own entry is reached, rank takes the count so far, which is the player's
            // place among same-tier entries in list order.
            for (int i = 0; i < rankList.Count; i++)
            {
                ConfigRankingVO configRank = ConfigRankingMgr.Ins.getVO(rankList[i].Value4);
                int level = configRank != null ? configRank.TypeIndex : 1;
                if (m_curLevel == level)
                {
                    levelPlayerNum++;
                }
                if (rankList[i].RoleId == PlayerModel.Ins.PlayerData.RoleId)
                {
                    rank = levelPlayerNum;
                }            
            }

            if(rank == 0)
            {
                window.m_rankNum.text = string.Format("{0}%", 0);
            }
            else
            {
                // Example: third of twelve same-tier entries gives 3 / 12 * 100 = 25, shown as
                // "25%".
                window.m_rankNum.text = string.Format("{0}%", Math.Round((float)rank / levelPlayerNum * 100, 0));
            }
         }
         else
         {
            window.m_rankNum.text = string.Format("{0}%", 0);
         }

        // The score hint shows only when the player was not found in the ranking list or there is
        // no arena data.
        window.m_scoreDes.visible = rank == 0 ? true : false; 
    }

    void onItemRenderer(int index, GObject cell)
    {
        UI_RankLevelItem item = cell as UI_RankLevelItem;
        // Rows as (level, state) by index: tier 1 gives (1, 2), (0, 1); top tier 6 gives (5, 1),
        // (4, 0); a middle tier such as 3 gives (3, 2), (2, 1), (1, 0). In every case the state-1
        // row uses index m_curLevel-1, the same index as the header icon.
        if(m_curLevel == 1)
        {
            int level = index == 0 ? 1 : m_curLevel-1;
            int state = index == 0 ? 2 : 1;
            setItemData(level, item, state);
        }
        else if(m_curLevel == m_maxLevel)
        {
            int level = index == 0 ? m_maxLevel-1 : m_maxLevel-2;
            int state = index == 0 ? 1 : 0;
            setItemData(level, item, state);
        }
        else
        {
            int level = index == 1 ? m_curLevel -1: index == 0 ? m_curLevel : m_curLevel-2;
            int state = index ==1 ? 1 : index == 0 ?  2 : 0;
            setItemData(level, item, state);
        }
    }

    void setItemData(int level,UI_RankLevelItem item , int state = 0)
    {
        item.m_rankLevel.selectedIndex = level;
        item.m_rankIcon.m_ranklevel.selectedIndex = level;
        item.m_levelCtrl.selectedIndex = state;

        // Every row uses the player's current rank config, or config 1 without arena data, not a
        // config for the row's own tier.
        ConfigRankingVO config = ConfigRankingMgr.Ins.getVO(m_arenaData != null ? m_arenaData.RankConfigId : 1);
        int score1 = 0;
        int score2 = 0;
        if (config != null)
        {
            // Example with UpgradeTerm 20 and DemotionTerm 30: state 0 yields 71 and 100, state 1
            // yields 20 and 70, and state 2 yields 0 and 19. Without a config, both values stay 0.
            if(state == 0)
            {
                score1 = 100 - config.DemotionTerm + 1;
                score2 = 100;
            }
            else if(state == 1)
            {
                score1 = config.UpgradeTerm;
                score2 = 100 - config.DemotionTerm;
            }
            else
            {
                score1 = 0;
                score2 = config.UpgradeTerm-1;
            }
        }
        item.m_scoreText.SetVar("score1", score1.ToString()).
                        SetVar("score2", score2.ToString()).FlushVars();

    }

    void onClickCloseBtn()
    {
        WindowManager.Instance.Close<ArenaRankDetailsWindow>();
    }

    public override void Close()
    {
        base.Close();
    }

    

}

/*
 * Shows a list of family elite monster rewards. Show accepts either a list of drop-group ids,
 * listing each group's first reward, or a monster drop config, whose guaranteed drop groups are
 * expanded and de-duplicated, followed by one entry per random drop rank. An optional second
 * argument is a language id for the title. The renderer draws fixed rewards first and random
 * entries after them, storing data on each frame that the click handler uses to choose which tip
 * to open.
 */
#region using

using FairyGUI;
using System;
using System.Collections.Generic;
using ILGame;
using UI_Family;
using UI_Public;
using BrinoVex;

#endregion

public class FamilyAwardShowWindow : UIBaseViewMode
{
    UI_FamilyAwardShowWindow window;

    /// <summary>
    /// Fixed rewards; the renderer reads elements 0 to 2 of each entry.
    /// </summary>
    List<List<int>> awardList;
    ConfigFamilyEliteMonsterDropVO monsterDropVO;

    /// <summary>
    /// Stays null when there are no random entries, which decides the row count in Show.
    /// </summary>
    List<int> randomAward;//随机掉落

    #region override
    public override string name => "FamilyAwardShowWindow";
    public override string Package => "UI_Family";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> lit = new List<string>();
            lit.Add("UI_Public");
            return lit;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    /// <summary>
    /// Binds the close button and renderer once; Show fills the list later.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_FamilyAwardShowWindow>();

        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        window.m_itemList.itemRenderer = itemListRenderer;

    }
    #endregion
    #region listener
    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }
    #endregion
    #region show hide

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Without arguments nothing changes and the previous list stays.
        if (data != null && data.Length > 0)
        {
            if (awardList == null)
            {
                awardList = new List<List<int>>();
            }
            // Both are reset on each show so entries from an earlier show do not carry into the
            // count.
            awardList.Clear();
            randomAward = null;

            if (data[0] is List<int>)
            {
                List<int> list = data[0] as List<int>;
                for (int i = 0; i < list.Count; ++i)
                {
                    ConfigFamilyEliteMonsterDropGroVO monsterGroVO = ConfigFamilyEliteMonsterDropGroMgr.Ins.getVO(list[i]);
                    // Groups missing from config or without rewards are skipped.
                    if (monsterGroVO != null && monsterGroVO.reward.Count > 0)
                    {
                        awardList.Add(monsterGroVO.reward[0]);
                    }
                }
            }
            else if (data[0] is ConfigFamilyEliteMonsterDropVO)
            {
                monsterDropVO = data[0] as ConfigFamilyEliteMonsterDropVO;

                bool isExist = false;

                for (int i = 0; i < monsterDropVO.GuaranteedDrop.Count; ++i)
                {
                    // Only the first element of each GuaranteedDrop entry is used, as the group
                    // key.
                    List<ConfigFamilyEliteMonsterDropGroVO> guaranteedDropList = ConfigFamilyEliteMonsterDropGroMgr.Ins.getMonsterDropGroList(monsterDropVO.GuaranteedDrop[i][0]);
                    if (guaranteedDropList != null)
                    {
                        for (int j = 0; j < guaranteedDropList.Count; ++j)
                        {
                            ConfigFamilyEliteMonsterDropGroVO guaranteedvo = guaranteedDropList[j];
                            if (guaranteedvo.reward.Count > 0)
                            {
                                isExist = false;
                                for (int k = 0; k < awardList.Count; ++k)
                                {
                                    // A reward is added only if no listed one has the same first
                                    // two elements, so a reward shared by two groups appears once.
                                    if (awardList[k][0] == guaranteedvo.reward[0][0] &&
                                        awardList[k][1] == guaranteedvo.reward[0][1])
                                    {
                                        isExist = true;
                                        break;
                                    }
                                }
                                if (!isExist)
                                {
                                    awardList.Add(guaranteedvo.reward[0]);
                                }
                            }

                        }
                    }
                }
                // An empty RandomDropRank leaves randomAward null, so no random rows are drawn.
                if (monsterDropVO.RandomDropRank.Count > 0)
                {
                    randomAward = monsterDropVO.RandomDropRank;
                }
            }

            if (data.Length > 1)
            {
                // data[1] must be a boxed int; any other type makes this cast throw.
                window.m_bg.title = FGUIUtils.FormatStringByLangID((int)data[1]);
            }

            // Fixed rewards come first: 3 fixed and 2 random ranks give 5 rows, rows 3 and 4 being
            // random.
            if (randomAward != null)
            {
                window.m_itemList.numItems = awardList.Count + randomAward.Count;
            }
            else
            {
                window.m_itemList.numItems = awardList.Count;
            }
        }
    }

    private void itemListRenderer(int index, GObject obj)
    {
        UI_familyBossMaterItem mater = obj as UI_familyBossMaterItem;
        UI_ItemPublicFrame item = mater.m_item as UI_ItemPublicFrame;

        // Rows below awardList.Count are fixed rewards; later rows map to randomAward at index
        // minus awardList.Count.
        if (index < awardList.Count)
        {
            CommonConfigItemData configItem = new CommonConfigItemData().Creation(
               awardList[index][0], 0, awardList[index][1],0, awardList[index][2]
               , false, false);

            setItemData(mater.m_item, configItem, null);
            mater.title = FGUIUtils.GetItemName(awardList[index][0], false);
            mater.m_item.data = awardList[index];
        }
        else
        {
            // The frame holds the monster config and the row holds the random index, both read by
            // itemListClick.
            mater.m_item.data = monsterDropVO;
            mater.data = index - awardList.Count;

            // Random entries have no item data, so the frame's controllers and count text are set
            // by hand.
            item.m_qualityCon.selectedIndex = 7;
            item.m_bindCtrl.selectedIndex = 0;
            item.m_isMaxCount.selectedIndex = 0;
            item.m_num.SetVar("num", "").FlushVars();

            // Ranks 1 and 2 each pick their own icon and any other value a third; the title comes
            // from monsterDropVO.name at the same random index, so name needs an entry per rank.
            if (randomAward[index - awardList.Count] == 1)
            {
                FGUIUtils.ShowItemIcon(item.m_itemIcon, 57712, IconType.PropItem);
                mater.title = FGUIUtils.FormatStringByLangID(monsterDropVO.name[index - awardList.Count]);
            }
            else if (randomAward[index - awardList.Count] == 2)
            {
                FGUIUtils.ShowItemIcon(item.m_itemIcon, 57758, IconType.PropItem);
                mater.title = FGUIUtils.FormatStringByLangID(monsterDropVO.name[index - awardList.Count]);
            }
            else
            {
                FGUIUtils.ShowItemIcon(item.m_itemIcon, 57714, IconType.PropItem);
                mater.title = FGUIUtils.FormatStringByLangID(monsterDropVO.name[index - awardList.Count]);
            }
        }
        mater.m_item.onClick.Add(itemListClick);
    }

    private void itemListClick(EventContext obj)
    {
        UI_ItemPublicFrame item = obj.sender as UI_ItemPublicFrame;
        UI_familyBossMaterItem mater = item.parent as UI_familyBossMaterItem;
        // The type of data on the clicked frame decides the tip: a monster config opens the random
        // reward popup with the row's index, a reward list opens an item tip.
        if (item.data is ConfigFamilyEliteMonsterDropVO)
        {
            int index = (int)mater.data;
            ConfigFamilyEliteMonsterDropVO monster = ((GObject)obj.sender).data as ConfigFamilyEliteMonsterDropVO;
            TipsMgr.Ins.OpenPopup(monster.id, PopupViewType.FamilyBossAwardRandomTips, TipsType.NormalItem, ((GObject)obj.sender), monster, index);
        }
        else if (item.data is List<int>)
        {
            List<int> reward = item.data as List<int>;
            int type = 0;//参考FGUIUtils)CreateItemData
            // A fourth element, when present, is passed as the tip type; otherwise 0 is used.
            if (reward.Count > 3)
            {
                type = reward[3];
            }
            Item item1 = FGUIUtils.CreateItemData(reward[0], reward[1], reward[2]);
            ItemTipsMgr.Ins.ShowItemTipPanel(item1.Id, TipsType.RestsWindowBagItem, obj.sender, item1, type);
        }
    }

    //界面关闭
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<FamilyAwardShowWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
    #endregion
}

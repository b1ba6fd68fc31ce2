/*
 * Drives a ranking window with several tabs: per-species pet rankings, two brave-trial
 * leaderboards, a pet-collection/horsemanship leaderboard and family-battle rankings per hamlet.
 * Init wires each tab's list renderers and click handlers once. Show starts a one-shot cut-over
 * timer and auto-requests the first hamlet's family ranking. Server replies arrive as dispatcher
 * events (pet, generic rank and family rank), which store the payload in fields the renderers
 * read, then set list item counts so the lists re-render. Clicking a ranked pet name copies that
 * pet into petdata, and showPetData redraws the whole detail panel from it; a null pet resets the
 * panel to zeros.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Google.Protobuf.Collections;
using ILGame;
using ProtoVO;
using Spine.Unity;
using UI_Ranking;
using UI_Public;
using UnityEngine;
using BrinoVex;
using FixedTimer = Zero.FixedTimer;


/// <summary>
/// Lifecycle runs Init once to bind UI, AddListener/RemoveListener to subscribe and unsubscribe
/// server events, Show on each opening, and Close to stop the cut-over timer. Most handlers read
/// fields set by earlier events, so a renderer can only fill rows after the matching data has
/// arrived.
/// </summary>
public class RankingView : UIViewBase
{
    /// <summary>
    /// Holds the derived growth and attribute values for the selected pet. showPetData replaces it
    /// for each pet and indexes it without key checks, so returnPetAttriButes must fill every key
    /// read there.
    /// </summary>
    private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();
    /// <summary>
    /// Filled in Init with the four codes 101 to 104; slot index 0 to 3 of the equipment list maps
    /// to one code, which getPetEquipInfo compares with each equipment's type.
    /// </summary>
    private List<int> petIndexType = new List<int>();
    private UI_RankingView rankingView;
    private UI_RankingAchievementWindow m_mainWindow;
    private RankingAchievementWindow rankingWindow;
    private UI_petRankingView petRankingView;
    private UI_FamilyRankingView familyRankingView;
    private UI_theBraveCopyRankingView theBraveCopyRankingView;
    /// <summary>
    /// The pet shown in the detail panel, set from the clicked name row; null means nothing is
    /// selected and buttons show a fallback.
    /// </summary>
    private PetData petdata;
    /// <summary>
    /// Created lazily on the first pet shown and then reused, only swapping its animation for later
    /// pets.
    /// </summary>
    private UIModel model;
    /// <summary>
    /// Created lazily by whichever branch of showPetData runs first; it wraps the nature-bar
    /// component.
    /// </summary>
    private UINatureInfo mNatureInfo;
    
    private AckPetRank nowSelectPetRank; //当前选中宠物排名信息
    private List<ConfigBraveAwardVO> braveAwardVOList; //勇者试炼奖励魔界村
    private List<ConfigHamletVO> ConfigHamletList;//魔界村族谱查询列表
    private List<PBFamilyRankInfo> pbFamilyRankInfoList;
    /// <summary>
    /// Row data shared by the brave-trial tab and the collection/horsemanship tab; updateRankInfo
    /// only overwrites it while the matching tab is selected, so each list reads the data it asked
    /// for.
    /// </summary>
    private List<RankPlayerInfo> rankPlayerInfo;
    /// <summary>
    /// The local player's own entry for the same leaderboard; when null, the own-rank row is left
    /// as it was.
    /// </summary>
    private RankPlayerInfo playerRankInfo;
    private UI_petCollectAndHmsRankingView petCollectRankingView;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        // Adds 101, 102, 103 and 104; the upper bound is exclusive, so four codes result, one per
        // equipment slot.
        for (int i = 101; i < 105; i++)
        {
            petIndexType.Add(i);
        }
        this.rankingWindow = getWindow<RankingAchievementWindow>();
        this.m_mainWindow = getUiWindow<UI_RankingAchievementWindow>();
        this.rankingView = m_mainWindow.m_RankingView;
        // Each click on a tab button runs rankingTypeButtonClick, which reads the ranking
        // controller to pick what to request.
        rankingView.m_rankingType.onClickItem.Add(rankingTypeButtonClick);
        petRankingView = rankingView.m_petRankingView;

        // The render callback must be set before treeNodeUpdateData adds nodes and clicks the
        // first entries.
        petRankingView.m_petMapList.treeNodeRender = TreeNodeRender;
        petRankingView.m_petMapList.onClickItem.Add(treeNodeRendeClick);
        // Builds the pet tree and auto-selects its first leaf, which already sends a pet ranking
        // request during Init.
        treeNodeUpdateData();

        petRankingView.m_petDataList.m_magnifierButton.onClick.Add(magnifierButtonClick);
        petRankingView.m_petDataList.m_equipList.itemRenderer = petEquipListRenderer;
        // The provider decides per index whether a row is a category title or a player name; the
        // renderer then fills it accordingly.
        petRankingView.m_playerNameList.itemProvider = petRankingTitleTypeProvider;
        petRankingView.m_playerNameList.itemRenderer = petRankingNameRenderer;
        petRankingView.m_playerNameList.onClickItem.Add(playerNameListRenderer);
        FGUIUtils.SetSignTipsDec(89, petRankingView.m_petDataList.m_isRank);

        // Hides five tab buttons by child position, so changing the tab order in the layout shifts
        // which tabs disappear.
        rankingView.m_rankingType.GetChildAt(1).visible = false;
        rankingView.m_rankingType.GetChildAt(2).visible = false;
        rankingView.m_rankingType.GetChildAt(4).visible = false;
        rankingView.m_rankingType.GetChildAt(6).visible = false;
        rankingView.m_rankingType.GetChildAt(7).visible = false;
        petRankingView.m_petDataList.m_previousNameButton.onClick.Add(previousNameButtonClick);
        rankingView.m_tipsBtn.onClick.Add(tipsBtnClick);
        //勇者试炼随机魔界村排行榜
        braveAwardVOList = ConfigBraveAwardMgr.Ins.getBraveAwardVOList();
        theBraveCopyRankingView = rankingView.m_theBraveCopyRankingView;
        theBraveCopyRankingView.m_rewardPreviewButton.onClick.Add(rewardPreviewButtonClick);
        theBraveCopyRankingView.m_theBraveCopyRankingList.itemRenderer = theBraveCopyRankingListRenderer;
        // Virtual lists create only the visible rows and reuse them while scrolling, so the
        // renderer rewrites each field every time it is called.
        theBraveCopyRankingView.m_theBraveCopyRankingList.SetVirtual();
        //家族战
        familyRankingView = rankingView.m_familyRankingView;
        familyRankingView.m_manorList.itemRenderer = manorFamilyListRenderer;
        familyRankingView.m_familyRankingList.itemRenderer = familyRankingListRenderer;
        // Loaded once; manorFamilyListRenderer and setFamilyRankingLeftList both index this list,
        // so it must not be null.
        ConfigHamletList = ConfigHamletMgr.Ins.getConfigHamletList();
        
        //宠物图鉴 战斗排行
        petCollectRankingView = rankingView.m_petCollectRankingView;
        petCollectRankingView.m_theBraveCopyRankingList.itemRenderer = petCollectRankingListRenderer;
        // Also virtual, so its renderer rewrites every field of each reused row.
        petCollectRankingView.m_theBraveCopyRankingList.SetVirtual();
    }

    private void tipsBtnClick()
    {
        TipsMgr.Ins.OpenPopup(3, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    private void playerNameListRenderer(EventContext obj)
    {
        // Each name row keeps its PetData in data (set by petRankingNameRenderer), which may be
        // null when that rank had no entry; showPetData then clears the panel.
        this.petdata = ((GObject)obj.data).data as PetData;
        showPetData();
    }

    /// <summary>
    /// 放大镜信息按钮
    /// </summary>
    private void magnifierButtonClick()
    {
        // With a selected pet, localized string 20010 is filled with the pet name, the creating
        // player's name and the creating player's id as arguments {0}, {1} and {2}.
        if (petdata != null)
        {
            string playerStr = string.Format(FGUIUtils.GetStringByLangID(20010), petdata.Name, petdata.CreatePlayerName, petdata.CreatePlayerId);
            TipsMgr.Ins.ShowTips(playerStr, TipsViewType.WordTips);
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(750920);
        }
    }

    /// <summary>
    /// 树节点展示方式
    /// </summary>
    /// <param name="node"></param>
    /// <param name="obj"></param>
    private void TreeNodeRender(GTreeNode node, GComponent obj)
    {
        // Folder nodes carry a ConfigRaceVO and leaf nodes a ConfigPetTypeVO, as built by
        // treeNodeUpdateData; the cast for the other kind would yield null.
        if (node.isFolder)
        {
            UI_TreeNewItem2 item = obj as UI_TreeNewItem2;
            var configMoveVo = node.data as ConfigRaceVO;
            item.title = FGUIUtils.GetStringByLangID(configMoveVo.name);
            item.m_isHotCon.selectedIndex = configMoveVo.hotType;
            FGUIUtils.ShowItemIcon(item.GetChild("icon") as GLoader, configMoveVo.classIcon, IconType.PetItem);
        }
        else
        {
            var item = obj as UI_TreeSubNewItem;
            var configPetTypeVo = node.data as ConfigPetTypeVO;
            item.m_titleText.text = FGUIUtils.GetStringByLangID(configPetTypeVo.name);
            // Leaf data holds a former enemy id, so the current enemy config is looked up through
            // it to get quality and head icon.
            var configEnemyBaseVo = ConfigEnemyBaseMgr.Ins.getCfgByFormerId(configPetTypeVo.enemyBaseId);
            var frame = item.m_item;
            // With no enemy config found, quality and icon keep whatever the reused cell showed
            // before.
            if (configEnemyBaseVo != null)
            {
                frame.m_qualityCon.selectedIndex = configEnemyBaseVo.petQuality;
                frame.m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", configEnemyBaseVo.icon_pethead);
            }
        }
    }

    private void showPetData()
    {
        // Fills every widget of the detail panel from petdata; the else branch writes neutral
        // values to the same widgets, so a field added to one branch should also be added to the
        // other.
        if (petdata != null)
        {
            petAttriDic = PetModel.Ins.returnPetAttriButes(petdata);
            
            var isRebirth = false;

            Dictionary<int,int> dic = null;
            // Equipment attribute sums keyed by attribute id; the equipment attribute rows below
            // are only filled when this is non-null.
            dic = PetModel.Ins.returnPetEquipAttri(petdata.EquipInfos);
            var attriNum = 0;
            // Row 0 shows level only; rows 1 to 4 show max HP, attack, defense and speed, each
            // with current, initial, forecast and growth values.
            for (int i = 0; i < petRankingView.m_petDataList.m_attriList.numItems; i++)
            {
                var item = petRankingView.m_petDataList.m_attriList.GetChildAt(i) as UI_attriItem;
                var itemAttri = item.m_nowValue;
                if (i == 0)
                {
                    itemAttri.text = petdata.Level.ToString();
                    item.m_initialValue.text = "";
                    item.m_forecastValue.text = "";
                    item.m_growUpValue.text = "";
                }
                else if (i == 1)
                {
                    // The current value is the original attribute followed by getAttrAdd's result,
                    // joined as text rather than summed numerically; a missing key shows 0.
                    item.m_nowValue.text = (petdata.OriginalAttrs.ContainsKey(ConfigDefinitionVO.maxHp)
                                               ? petdata.OriginalAttrs[ConfigDefinitionVO.maxHp]
                                               : 0).ToString() +
                                           PetModel.Ins.getAttrAdd(petdata, ConfigDefinitionVO.maxHp);
                    // At level 1 or below the forecast is fixed at "0.000"; higher levels show the
                    // max value from petAttriDic.
                    if (petdata.Level <= 1)
                    {
                        item.m_forecastValue.text = "0.000";
                    }
                    else
                    {
                        item.m_forecastValue.text = petAttriDic[PetAttriButesViewType.hpMax].ToString();
                    }

                    item.m_initialValue.text = (petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.maxHp)
                        ? petdata.BaseAttrs[ConfigDefinitionVO.maxHp]
                        : 0).ToString();
                    item.m_growUpValue.text = petAttriDic[PetAttriButesViewType.hp].ToString();

                    // attriNum is a per-species threshold from pet type config; explode lights up
                    // only when the threshold is nonzero and the forecast max exceeds it, e.g.
                    // threshold 50 and max 52.3 gives 1, threshold 0 always gives 0.
                    attriNum = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petdata.EnemyBaseId, 1,
                        ConfigDefinitionVO.maxHp, petdata.Transmigration);
                    item.m_isExplodeCon.selectedIndex = (attriNum != 0 && petAttriDic[PetAttriButesViewType.hpMax] > attriNum) ? 1 : 0;
                    // The burst flag depends only on whether the server listed this attribute in
                    // BoomAttrs.
                    item.m_isBurstCon.selectedIndex = petdata.BoomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 1 : 0;
                }
                else if (i == 2)
                {
                    // Same layout as the HP row, using the attack attribute and the atkMax and atk
                    // entries.
                    item.m_nowValue.text = (petdata.OriginalAttrs.ContainsKey(ConfigDefinitionVO.attack)
                                               ? petdata.OriginalAttrs[ConfigDefinitionVO.attack]
                                               : 0).ToString() +
                                           PetModel.Ins.getAttrAdd(petdata, ConfigDefinitionVO.attack);
                    if (petdata.Level <= 1)
                    {
                        item.m_forecastValue.text = "0.000";
                    }
                    else
                    {
                        item.m_forecastValue.text = petAttriDic[PetAttriButesViewType.atkMax].ToString();
                    }

                    item.m_initialValue.text = (petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack)
                        ? petdata.BaseAttrs[ConfigDefinitionVO.attack]
                        : 0).ToString();
                    item.m_growUpValue.text = petAttriDic[PetAttriButesViewType.atk].ToString();

                    attriNum = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petdata.EnemyBaseId, 1,
                        ConfigDefinitionVO.attack, petdata.Transmigration);
                    item.m_isExplodeCon.selectedIndex = (attriNum != 0 && petAttriDic[PetAttriButesViewType.atkMax] > attriNum) ? 1 : 0;
                    item.m_isBurstCon.selectedIndex = petdata.BoomAttrs.Contains(ConfigDefinitionVO.attack) ? 1 : 0;
                }
                else if (i == 3)
                {
                    // Same layout as the HP row, using defense and the defMax and def entries.
                    item.m_nowValue.text = (petdata.OriginalAttrs.ContainsKey(ConfigDefinitionVO.def)
                                               ? petdata.OriginalAttrs[ConfigDefinitionVO.def]
                                               : 0).ToString() +
                                           PetModel.Ins.getAttrAdd(petdata, ConfigDefinitionVO.def);
                    if (petdata.Level <= 1)
                    {
                        item.m_forecastValue.text = "0.000";
                    }
                    else
                    {
                        item.m_forecastValue.text = petAttriDic[PetAttriButesViewType.defMax].ToString();
                    }

                    item.m_initialValue.text = (petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.def)
                        ? petdata.BaseAttrs[ConfigDefinitionVO.def]
                        : 0).ToString();
                    item.m_growUpValue.text = petAttriDic[PetAttriButesViewType.def].ToString();

                    attriNum = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petdata.EnemyBaseId, 1,
                        ConfigDefinitionVO.def, petdata.Transmigration);
                    item.m_isExplodeCon.selectedIndex = (attriNum != 0 && petAttriDic[PetAttriButesViewType.defMax] > attriNum) ? 1 : 0;
                    item.m_isBurstCon.selectedIndex = petdata.BoomAttrs.Contains(ConfigDefinitionVO.def) ? 1 : 0;
                }
                else if (i == 4)
                {
                    // Same layout as the HP row, using the quick attribute and the dexMax and dex
                    // entries.
                    item.m_nowValue.text = (petdata.OriginalAttrs.ContainsKey(ConfigDefinitionVO.quick)
                                               ? petdata.OriginalAttrs[ConfigDefinitionVO.quick]
                                               : 0).ToString() +
                                           PetModel.Ins.getAttrAdd(petdata, ConfigDefinitionVO.quick);
                    if (petdata.Level <= 1)
                    {
                        item.m_forecastValue.text = "0.000";
                    }
                    else
                    {
                        item.m_forecastValue.text = petAttriDic[PetAttriButesViewType.dexMax].ToString();
                    }

                    item.m_initialValue.text = (petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick)
                        ? petdata.BaseAttrs[ConfigDefinitionVO.quick]
                        : 0).ToString();
                    item.m_growUpValue.text = petAttriDic[PetAttriButesViewType.dex].ToString();

                    attriNum = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petdata.EnemyBaseId, 1,
                        ConfigDefinitionVO.quick, petdata.Transmigration);
                    item.m_isExplodeCon.selectedIndex = (attriNum != 0 && petAttriDic[PetAttriButesViewType.dexMax] > attriNum) ? 1 : 0;
                    item.m_isBurstCon.selectedIndex = petdata.BoomAttrs.Contains(ConfigDefinitionVO.quick) ? 1 : 0;
                }
            }

            if (mNatureInfo == null)
            {
                mNatureInfo = new UINatureInfo(petRankingView.m_petDataList.m_comNatureInfo);
            }

            // The four element values are passed in the order earth, water, wind, fire; a missing
            // element counts as 0.
            mNatureInfo.UpdateBar(
                petdata.AttriButes.ContainsKey(ConfigDefinitionVO.earth)
                    ? petdata.AttriButes[ConfigDefinitionVO.earth]
                    : 0,
                petdata.AttriButes.ContainsKey(ConfigDefinitionVO.water)
                    ? petdata.AttriButes[ConfigDefinitionVO.water]
                    : 0,
                petdata.AttriButes.ContainsKey(ConfigDefinitionVO.wind)
                    ? petdata.AttriButes[ConfigDefinitionVO.wind]
                    : 0,
                petdata.AttriButes.ContainsKey(ConfigDefinitionVO.fire)
                    ? petdata.AttriButes[ConfigDefinitionVO.fire]
                    : 0);

            Dictionary<int, int> mInitialAttri = null;
            if (isRebirth)
            {
                mInitialAttri = new Dictionary<int, int>();
                mInitialAttri[ConfigDefinitionVO.maxHp] =
                    dic.ContainsKey(ConfigDefinitionVO.maxHp) ? dic[ConfigDefinitionVO.maxHp] : 0;
                mInitialAttri[ConfigDefinitionVO.attack] =
                    dic.ContainsKey(ConfigDefinitionVO.attack) ? dic[ConfigDefinitionVO.attack] : 0;
                mInitialAttri[ConfigDefinitionVO.def] =
                    dic.ContainsKey(ConfigDefinitionVO.def) ? dic[ConfigDefinitionVO.def] : 0;
                mInitialAttri[ConfigDefinitionVO.quick] =
                    dic.ContainsKey(ConfigDefinitionVO.quick) ? dic[ConfigDefinitionVO.quick] : 0;
                if (petdata.PersonalityType > 0)
                {
                    mInitialAttri[ConfigDefinitionVO.maxHp] +=
                        petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.maxHp)
                            ? petdata.PersonalityAttris[ConfigDefinitionVO.maxHp]
                            : 0;
                    mInitialAttri[ConfigDefinitionVO.attack] +=
                        petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.attack)
                            ? petdata.PersonalityAttris[ConfigDefinitionVO.attack]
                            : 0;
                    mInitialAttri[ConfigDefinitionVO.def] +=
                        petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.def)
                            ? petdata.PersonalityAttris[ConfigDefinitionVO.def]
                            : 0;
                    mInitialAttri[ConfigDefinitionVO.quick] +=
                        petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.quick)
                            ? petdata.PersonalityAttris[ConfigDefinitionVO.quick]
                            : 0;
                }

                PetModel.Ins.returnPetEquipGrowth(petdata, mInitialAttri);
            }

            // Difference between total growth and base growth; for growth 2.500 and total 2.750
            // the label becomes 2.500 followed by a green (+0.250), while zero or a negative
            // difference adds nothing.
            var sumAttri = PetModel.Ins.returnPetCalAttri(petdata.AttriButes, petdata.BaseAttrs, PetSpecialAttri.totalGrowth,
                petdata.Level) - petAttriDic[PetAttriButesViewType.growth];
            petRankingView.m_petDataList.m_allGrowUp.text = petAttriDic[PetAttriButesViewType.growth].ToString("0.000") +
                                           (sumAttri > 0 ? string.Format("[color=#137200](+{0})[/color]", sumAttri.ToString("0.000")) : "");
            petRankingView.m_petDataList.m_commonFighThing.SetVar("num",
                PetModel.Ins.returnPetFightingNew(petdata, 1).ToString()).FlushVars();

            petRankingView.m_petDataList.m_isRebirth.selectedIndex = petdata.Transmigration == 1 ? 1 : 0;
            // The first pet creates the animator inside the panel's model holder; later pets reuse
            // it and only change the model id.
            if (model == null)
            {
                model = rankingWindow.AddAnimator(
                    PetModel.Ins.getPetShowModelId(petdata),
                    petRankingView.m_petDataList.m_petModel);
            }
            else
            {
                model.SetAnimation(PetModel.Ins.getPetShowModelId(petdata), true);
            }

            int _index = petRankingView.m_playerNameList.selectedIndex;
            // Name-list positions 1, 2 and 3 are ranks 1 to 3 of the first category, and only
            // those pass their position as the effect index; any other row passes 0.
            if (_index == 3 || _index == 1 || _index == 2)
            {
                model.showOrConcealEffect(_index);
            }
            else
            {
                model.showOrConcealEffect(0);
            }

            petRankingView.m_petDataList.m_petName.text = petdata.Name;
            petRankingView.m_petDataList.m_petBloodTypeButton.GetController("petGrowUpStateCon").selectedIndex = petdata.Blood;
            // Setting the count to four re-runs petEquipListRenderer for each slot, so the slots
            // pick up the new pet's equipment.
            petRankingView.m_petDataList.m_equipList.numItems = 4;
            // Nature lock controller: 0 when the pet has no personality, 1 when it has one still
            // locked, 2 when unlocked.
            if (!petdata.IsHasPersonality)
            {
                petRankingView.m_petDataList.m_petNatureLockState.selectedIndex = 0;
            }
            else
            {
                petRankingView.m_petDataList.m_petNatureLockState.selectedIndex = petdata.IsUnlockPetNature ? 2 : 1;
            }

            // The nature icon is only replaced when a personality type is set, so otherwise it
            // keeps the previous pet's icon.
            if (petdata.PersonalityType > 0)
            {
                petRankingView.m_petDataList.m_petNature.url =
                    ConfigPersonalityIconMgr.Ins.getIcon(petdata.PersonalityType);
            }

            // Rows 0 to 3 show max HP, attack, defense and speed; row 4 shows growth.
            for (int i = 0; i < petRankingView.m_petDataList.m_equipAttriList.numItems; i++)
            {
                var item = petRankingView.m_petDataList.m_equipAttriList.GetChildAt(i) as UI_equipAttriItem;
                if (dic != null)
                {
                    if (i == 0)
                    {
                        if (isRebirth)
                        {
                            var index = (dic.ContainsKey(ConfigDefinitionVO.maxHp)
                                ? dic[ConfigDefinitionVO.maxHp]
                                : 0);
                            if (petdata.PersonalityType > 0)
                            {
                                index += petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.maxHp)
                                    ? petdata.PersonalityAttris[ConfigDefinitionVO.maxHp]
                                    : 0;
                            }

                            item.m_nowValue.text =
                                string.Format("{0}",
                                    (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp)
                                        ? petdata.AttriButes[ConfigDefinitionVO.maxHp]
                                        : 0) -
                                    index);
                        }
                        else
                        {
                            // Both the current and the equipment column show the pet's full
                            // attribute value for this row.
                            item.m_nowValue.text = (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp)
                                ? petdata.AttriButes[ConfigDefinitionVO.maxHp]
                                : 0).ToString();
                        }

                        item.m_equipNowValue.text = string.Format("{0}",
                            petdata.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp)
                                ? petdata.AttriButes[ConfigDefinitionVO.maxHp]
                                : 0);
                    }
                    else if (i == 1)
                    {
                        if (isRebirth)
                        {
                            var index = (dic.ContainsKey(ConfigDefinitionVO.attack)
                                ? dic[ConfigDefinitionVO.attack]
                                : 0);
                            if (petdata.PersonalityType > 0)
                            {
                                index += petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.attack)
                                    ? petdata.PersonalityAttris[ConfigDefinitionVO.attack]
                                    : 0;
                            }

                            item.m_nowValue.text =
                                string.Format("{0}",
                                    (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.attack)
                                        ? petdata.AttriButes[ConfigDefinitionVO.attack]
                                        : 0) -
                                    index);
                        }
                        else
                        {
                            item.m_nowValue.text = (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.attack)
                                ? petdata.AttriButes[ConfigDefinitionVO.attack]
                                : 0).ToString();
                        }

                        item.m_equipNowValue.text = string.Format("{0}",
                            petdata.AttriButes.ContainsKey(ConfigDefinitionVO.attack)
                                ? petdata.AttriButes[ConfigDefinitionVO.attack]
                                : 0);
                    }
                    else if (i == 2)
                    {
                        if (isRebirth)
                        {
                            var index = (dic.ContainsKey(ConfigDefinitionVO.def) ? dic[ConfigDefinitionVO.def] : 0);

                            if (petdata.PersonalityType > 0)
                            {
                                index += petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.def)
                                    ? petdata.PersonalityAttris[ConfigDefinitionVO.def]
                                    : 0;
                            }

                            item.m_nowValue.text =
                                string.Format("{0}",
                                    (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.def)
                                        ? petdata.AttriButes[ConfigDefinitionVO.def]
                                        : 0) -
                                    index);
                        }
                        else
                        {
                            item.m_nowValue.text = (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.def)
                                ? petdata.AttriButes[ConfigDefinitionVO.def]
                                : 0).ToString();
                        }

                        item.m_equipNowValue.text = string.Format("{0}",
                            petdata.AttriButes.ContainsKey(ConfigDefinitionVO.def)
                                ? petdata.AttriButes[ConfigDefinitionVO.def]
                                : 0);
                    }
                    else if (i == 3)
                    {
                        if (isRebirth)
                        {
                            var index = (dic.ContainsKey(ConfigDefinitionVO.quick)
                                ? dic[ConfigDefinitionVO.quick]
                                : 0);
                            if (petdata.PersonalityType > 0)
                            {
                                index += petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.quick)
                                    ? petdata.PersonalityAttris[ConfigDefinitionVO.quick]
                                    : 0;
                            }

                            item.m_nowValue.text =
                                string.Format("{0}",
                                    (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.quick)
                                        ? petdata.AttriButes[ConfigDefinitionVO.quick]
                                        : 0) -
                                    index);
                        }
                        else
                        {
                            item.m_nowValue.text = (petdata.AttriButes.ContainsKey(ConfigDefinitionVO.quick)
                                ? petdata.AttriButes[ConfigDefinitionVO.quick]
                                : 0).ToString();
                        }

                        item.m_equipNowValue.text = string.Format("{0}",
                            petdata.AttriButes.ContainsKey(ConfigDefinitionVO.quick)
                                ? petdata.AttriButes[ConfigDefinitionVO.quick]
                                : 0);
                    }
                    else if (i == 4)
                    {
                        if (isRebirth)
                        {
                            Dictionary<int, int> dict = new Dictionary<int, int>();
                            dict[ConfigDefinitionVO.maxHp] =
                                dic.ContainsKey(ConfigDefinitionVO.maxHp) ? dic[ConfigDefinitionVO.maxHp] : 0;
                            dict[ConfigDefinitionVO.attack] =
                                dic.ContainsKey(ConfigDefinitionVO.attack) ? dic[ConfigDefinitionVO.attack] : 0;
                            dict[ConfigDefinitionVO.def] =
                                dic.ContainsKey(ConfigDefinitionVO.def) ? dic[ConfigDefinitionVO.def] : 0;
                            dict[ConfigDefinitionVO.quick] =
                                dic.ContainsKey(ConfigDefinitionVO.quick) ? dic[ConfigDefinitionVO.quick] : 0;
                            if (petdata.PersonalityType > 0)
                            {
                                dict[ConfigDefinitionVO.maxHp] +=
                                    petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.maxHp)
                                        ? petdata.PersonalityAttris[ConfigDefinitionVO.maxHp]
                                        : 0;
                                dict[ConfigDefinitionVO.attack] +=
                                    petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.attack)
                                        ? petdata.PersonalityAttris[ConfigDefinitionVO.attack]
                                        : 0;
                                dict[ConfigDefinitionVO.def] +=
                                    petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.def)
                                        ? petdata.PersonalityAttris[ConfigDefinitionVO.def]
                                        : 0;
                                dict[ConfigDefinitionVO.quick] +=
                                    petdata.PersonalityAttris.ContainsKey(ConfigDefinitionVO.quick)
                                        ? petdata.PersonalityAttris[ConfigDefinitionVO.quick]
                                        : 0;
                            }

                            var eDouble = PetModel.Ins.returnPetEquipGrowth(petdata, dict);
                            item.m_equipNowValue.text = petAttriDic[PetAttriButesViewType.growth].ToString("#0.000");
                            item.m_nowValue.text = eDouble.ToString("#0.000");
                            dict.Clear();
                        }
                        else
                        {
                            // Both growth columns show the same value formatted to three decimals,
                            // e.g. 2.5 becomes "2.500".
                            item.m_nowValue.text = petAttriDic[PetAttriButesViewType.growth].ToString("#0.000");
                            item.m_equipNowValue.text = petAttriDic[PetAttriButesViewType.growth].ToString("#0.000");
                        }
                    }
                }
            }

            //装备战力
            petRankingView.m_petDataList.m_equipFighting.text =
                PetModel.Ins.returnPetFightingNew(petdata, 1).ToString();
            // Calls the same fighting-power calculation as the header, so both labels show the
            // same number.
            petRankingView.m_petDataList.m_equipGrowUp.text = PetModel.Ins.returnPetFightingNew(petdata, 1).ToString();
            petRankingView.m_petDataList.m_lv.text = petdata.Level.ToString();
            petRankingView.m_petDataList.m_petAptitudeTextItem.GetController("levelCon").selectedIndex =
                petdata.MeltQuality;

            // getVO is used without a null check, so a pet whose EnemyBaseId has no config throws
            // here.
            petRankingView.m_petDataList.m_gradeButton.GetController("gradeCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petQuality;
            petRankingView.m_petDataList.m_gradeButton.visible = true;


            // Shows pearls used against the limit held at index 1 of the GiftedPearlLimit config
            // array.
            petRankingView.m_petDataList.m_lingShiText
                .SetVar("num", petdata.UseItemCount.ToString()).SetVar("maxNum",
                    ConfigAllControlVO.GiftedPearlLimit[1].ToString()).FlushVars();
        }
        else //改为null后要数据全部清零，优化后的方法
        {
            // Reset path: the level row gets blank extras, attribute rows get zeros, and every
            // flag controller goes back to 0.
            for (int i = 0; i < petRankingView.m_petDataList.m_attriList.numItems; i++)
            {
                var item = petRankingView.m_petDataList.m_attriList.GetChildAt(i) as UI_attriItem;
                if (i == 0)
                {
                    item.m_initialValue.text = "";
                    item.m_forecastValue.text = "";
                    item.m_growUpValue.text = "";
                }
                else
                {
                    item.m_initialValue.text = "0";
                    item.m_forecastValue.text = "0";
                    item.m_growUpValue.text = "0.000";
                }
                item.m_nowValue.text = "0";
                item.m_isBurstCon.selectedIndex = 0;
                item.m_isExplodeCon.selectedIndex = 0;
            }

            if (mNatureInfo == null)
            {
                mNatureInfo = new UINatureInfo(petRankingView.m_petDataList.m_comNatureInfo);
            }
            mNatureInfo.UpdateBar(0,0,0,0);

            // The model only exists once a pet has been shown; it is switched to model id 0 with
            // no effect rather than removed.
            if (model != null)
            {
                model.SetAnimation(0, true);
                model.showOrConcealEffect(0);
            }

            petRankingView.m_petDataList.m_allGrowUp.text = "0.000";
            petRankingView.m_petDataList.m_commonFighThing.SetVar("num", "0").FlushVars();
            petRankingView.m_petDataList.m_isRebirth.selectedIndex = 0;
            petRankingView.m_petDataList.m_petName.text = "";
            petRankingView.m_petDataList.m_petBloodTypeButton.GetController("petGrowUpStateCon").selectedIndex = 0;
            // Still re-renders the four equipment slots; with petdata null each slot falls back to
            // its empty placeholder.
            petRankingView.m_petDataList.m_equipList.numItems = 4;
            // The grade button is hidden while empty; showPetData makes it visible again.
            petRankingView.m_petDataList.m_gradeButton.visible = false;
            petRankingView.m_petDataList.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = 0;
            for (int i = 0; i < petRankingView.m_petDataList.m_equipAttriList.numItems; i++)
            {
                var item = petRankingView.m_petDataList.m_equipAttriList.GetChildAt(i) as UI_equipAttriItem;
                item.m_nowValue.text = "0";
                item.m_equipNowValue.text = "0";
            }

            petRankingView.m_petDataList.m_equipFighting.text = "0";
            petRankingView.m_petDataList.m_equipGrowUp.text = "0";
            petRankingView.m_petDataList.m_lv.text = "0";

            petRankingView.m_petDataList.m_lingShiText.SetVar("num", "0").SetVar("maxNum", "0").FlushVars();
        }
    }


    /// <summary>
    /// 宠物 装备 列表渲染
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void petEquipListRenderer(int index, GObject obj)
    {
        // Slot index 0 to 3 is turned into an equipment type code through petIndexType.
        var item = obj as UI_ItemPublicFrame;
        var equipiTem = getPetEquipInfo(petIndexType[index]);
        if (equipiTem != null)
        {
            // The slot number passed on is index + 1, so slots are numbered 1 to 4.
            var commonConfigEquipData = new CommonConfigEquipData(equipiTem, 2, index + 1);
            rankingWindow.setItemData(obj, commonConfigEquipData);
        }
        else
        {
            // Empty slot: a placeholder icon for slot type index + 1, quality reset, and click
            // handlers removed so the reused cell no longer opens the previous item.
            item.m_itemIcon.icon = FGUIUtils.setPetEquipIconShow((EquipPetType)(index + 1));
            item.m_qualityCon.selectedIndex = 0;
            item.onClick.Clear();
        }
    }

    private EquipItem getPetEquipInfo(int type)
    {
        // Linear scan of the pet's equipment returning the first item whose configured type equals
        // the code; with no pet or no match the result is null.
        if (petdata != null)
        {
            for (int i = 0; i < petdata.EquipInfos.Count; i++)
            {
                var equipItem = petdata.EquipInfos[i];
                if (ConfigPetEquipMgr.Ins.getPetEquipType(equipItem.ConfigId) == type)
                {
                    return equipItem;
                }
            }
        }

        return null;
    }


    private void treeNodeUpdateData()
    {
        // Every race entry becomes a folder; its pet types become leaves, and a race without a pet
        // list stays an empty folder.
        List<ConfigRaceVO> lineList = ConfigRaceMgr.Ins.getRankingListConfigRaceVo();
        for (int i = 0; i < lineList.Count; i++)
        {
            var GTreeNode = new GTreeNode(true, UI_TreeNewItem2.URL);
            GTreeNode.data = lineList[i];
            petRankingView.m_petMapList.rootNode.AddChild(GTreeNode);
            var configTeamVo = ConfigPetTypeMgr.Ins.returnPetList(lineList[i].id);
            if (configTeamVo != null)
            {
                for (int j = 0; j < configTeamVo.Count; j++)
                {
                    var GTreeSubNode = new GTreeNode(false, UI_TreeSubNewItem.URL);
                    var subInfo = configTeamVo[j];
                    GTreeSubNode.data = subInfo;
                    GTreeNode.AddChild(GTreeSubNode);
                }
            }
        }

        // After building, the first folder is clicked and then its first child's cell, so the
        // first pet's ranking is requested without user input.
        if (petRankingView.m_petMapList.numItems > 0)
        {
            var item = petRankingView.m_petMapList.GetChildAt(0) as UI_TreeNewItem2;
            item.onClick.Call();
            if (item.treeNode.numChildren > 0)
            {
                // The folder click comes first so the child row has a cell to click.
                item.treeNode.GetChildAt(0).cell.onClick.Call();
            }
        }
    }

    /// <summary>
    /// 宠物图鉴列表点击事件
    /// </summary>
    /// <param name="context"></param>
    private void treeNodeRendeClick(EventContext context)
    {
        var tempTreenNode = (context.data as GObject).treeNode;
        // Only leaf rows holding a pet type send a request; folder clicks do nothing here.
        if (!tempTreenNode.isFolder && tempTreenNode.data is ConfigPetTypeVO)
        {
            ConfigPetTypeVO vo1 = tempTreenNode.data as ConfigPetTypeVO;
            // The stored id is a former enemy id, so it is mapped to the current enemy config id
            // before the request; the reply arrives via RANK_PET_UPDATE.
            ProxyMgr.Ins.rankingProxy.ReqPetRank(ConfigEnemyBaseMgr.Ins.getVOByFormerId(vo1.enemyBaseId).id);
        }
    }

    private void petRankingNameRenderer(int index, GObject obj)
    {
        // Every fourth row (index 0, 4, 8, 12, 16) is a title; index / 4 picks the category label.
        if (obj is UI_rankTypeTitleButton)
        {
            (obj as UI_rankTypeTitleButton).m_titleNameCon.selectedIndex = index / 4;
            return;
        }

        var item = obj as UI_RankingPlayerName;
        // index / 4 selects the category (0 fight, 1 HP, 2 attack, 3 defense, 4 speed) and index %
        // 4 the rank 1 to 3, e.g. index 6 is HP rank 2.
        var mIndex = index / 4;
        var mMedal = index % 4;
        // The medal controller is zero-based, so rank 1 maps to 0.
        item.m_isRank.selectedIndex = mMedal - 1;

        PetData pbPetRankInfo = null;
        switch (mIndex)
        {
            case 0:
                pbPetRankInfo = returnPetData(nowSelectPetRank.FigthRanks, mMedal);
                break;
            case 1:
                pbPetRankInfo = returnPetData(nowSelectPetRank.HpRanks, mMedal);
                break;
            case 2:
                pbPetRankInfo = returnPetData(nowSelectPetRank.AttackRanks, mMedal);
                break;
            case 3:
                pbPetRankInfo = returnPetData(nowSelectPetRank.DefRanks, mMedal);
                break;
            case 4:
                pbPetRankInfo = returnPetData(nowSelectPetRank.QuickRanks, mMedal);
                break;
        }

        if (pbPetRankInfo != null)
        {
            item.m_name.text = pbPetRankInfo.MasterName;
        }
        else
        {
            // A rank with no entry shows localized string 10025 and stores null, which clears the
            // panel when clicked.
            item.m_name.text = FGUIUtils.FormatStringByLangID( 10025);
        }

        item.data = pbPetRankInfo;
    }

    private string petRankingTitleTypeProvider(int index)
    {
        // Same 4-row grouping as the renderer: position 0 of each group uses the title template,
        // the others use the name template.
        if (index % 4 == 0)
        {
            return FGUIUtils.GetLoaderUrl("UI_Ranking", "rankTypeTitleButton");
        }

        return FGUIUtils.GetLoaderUrl("UI_Ranking", "RankingPlayerName");
    }

    private PetData returnPetData(RepeatedField<PBPetRankInfo> rankingList, int rankingIndex)
    {
        // Looks up the entry whose Rank equals the requested number; list order does not matter.
        for (int i = 0; i < rankingList.Count; i++)
        {
            if (rankingList[i].Rank == rankingIndex)
            {
                // A new PetData is built on every render from the protobuf pet info, so each row
                // holds its own copy.
                PetData vo = new PetData();
                vo.setPetData(rankingList[i].PetInfo);
                return vo;
            }
        }

        // null when the server sent no entry for that rank.
        return null;
    }

    private void previousNameButtonClick() {
        // The popup is anchored to the button and shows the pet's state before rebirth.
        if (petdata  != null) {
            TipsMgr.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem, petRankingView.m_petDataList.m_previousNameButton, petdata.PetBeForeRebirth, 1);
        }
    }

    private void theBraveCopyRankingListRenderer(int index, GObject obj)
    {
        var item = obj as UI_theBraveCopyRankingItem;
        // The count check keeps reused virtual rows from reading past the data.
        if (index < rankPlayerInfo.Count)
        {
            var mData = rankPlayerInfo[index];
            // Ranks above 3 use controller state 3 with the number as text; ranks 1 to 3 use
            // states 0 to 2.
            if (mData.Rank > 3)
            {
                item.m_rankingCon.selectedIndex = 3;
                item.m_rankText.text = mData.Rank.ToString();
            }
            else
            {
                item.m_rankingCon.selectedIndex = mData.Rank - 1;
            }

            item.m_name.text = mData.Name;
            item.m_familyName.text = mData.FamilyName;

            // Only Value1 of 4, 5 or 6 sets a localized tier label; other values leave the row's
            // existing text.
            switch (mData.Value1)
            {
                case 4:
                    item.m_tierNum.text = FGUIUtils.FormatStringByLangID( 10052);
                    break;
                case 5:
                    item.m_tierNum.text = FGUIUtils.FormatStringByLangID(10053);
                    break;
                case 6:
                    item.m_tierNum.text = FGUIUtils.FormatStringByLangID(10054);
                    break;
            }

            item.m_number.text = mData.Value2.ToString();
            //排行榜的显示方式修改
            if (theBraveCopyRankingView.m_showType.selectedIndex == 1)
            {
                item.m_timeNum.text = mData.Value3.ToString();
            }
            else
            {
                item.m_timeNum.text = Utils.TimeHourMinuteSec(mData.Value3, false);
            }

            // The row keeps its entry so the click handler can look up that player by role id.
            item.data = mData;
            item.onClick.Add(theBraveCopyRankingListRenderClick);
        }
    }

    private void theBraveCopyRankingListRenderClick(EventContext obj)
    {
        var data = (obj.sender as GObject).data as RankPlayerInfo;
        if (data != null)
        {
            // Requests the player's profile by role id sent as a string.
            ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(data.RoleId.ToString(), 0);
        }
    }

    private void rewardPreviewButtonClick()
    {
        rankingWindow.showCopyAwardView(braveAwardVOList);
    }

    private void updateTheBraveCopyRankingList()
    {
        // Setting the count re-renders the visible rows with the current rankPlayerInfo.
        theBraveCopyRankingView.m_theBraveCopyRankingList.numItems = rankPlayerInfo.Count;
        if (playerRankInfo != null)
        {
            // State 4 is the own-player style, separate from the 0 to 3 states used by list rows.
            theBraveCopyRankingView.m_theBraveCopyItem.m_rankingCon.selectedIndex = 4;
            // A rank of zero or below shows localized string 520115 instead of a number.
            theBraveCopyRankingView.m_theBraveCopyItem.m_rankText.text = playerRankInfo.Rank <= 0 ? FGUIUtils.FormatStringByLangID(520115) : playerRankInfo.Rank.ToString();
            theBraveCopyRankingView.m_theBraveCopyItem.m_name.text = playerRankInfo.Name;
            theBraveCopyRankingView.m_theBraveCopyItem.m_familyName.text = playerRankInfo.FamilyName;
            //排行榜的显示方式修改
            if (theBraveCopyRankingView.m_showType.selectedIndex == 1)
            {
                theBraveCopyRankingView.m_theBraveCopyItem.m_timeNum.text = playerRankInfo.Value3.ToString();
            }
            else {
                theBraveCopyRankingView.m_theBraveCopyItem.m_timeNum.text = Utils.TimeHourMinuteSec(playerRankInfo.Value3, false);
            }
            switch (playerRankInfo.Value1)
            {
                case 0:
                    theBraveCopyRankingView.m_theBraveCopyItem.m_tierNum.text = "";
                    break;
                case 4:
                    theBraveCopyRankingView.m_theBraveCopyItem.m_tierNum.text = FGUIUtils.FormatStringByLangID( 10052);
                    break;
                case 5:
                    theBraveCopyRankingView.m_theBraveCopyItem.m_tierNum.text = FGUIUtils.FormatStringByLangID( 10053);
                    break;
                case 6:
                    theBraveCopyRankingView.m_theBraveCopyItem.m_tierNum.text = FGUIUtils.FormatStringByLangID( 10054);
                    break;
            }

            theBraveCopyRankingView.m_theBraveCopyItem.m_number.text = playerRankInfo.Value2.ToString();
            // The own row is made non-interactive so it cannot open a profile.
            theBraveCopyRankingView.m_theBraveCopyItem.touchable = false;
        }
    }

    private void manorFamilyListRenderer(int index, GObject obj)
    {
        var item = obj as UI_TreeNewItem1;
        // Each hamlet row stores its config and on click requests that hamlet's family ranking.
        if (index < ConfigHamletList.Count)
        {
            ConfigHamletVO vo = ConfigHamletList[index];
            // The localized name is formatted with one empty argument.
            item.title = FGUIUtils.FormatStringByLangID(vo.name, "");
            item.data = vo;
            item.onClick.Add(manorFamilyListRenderClick);
        }
    }

    private void manorFamilyListRenderClick(EventContext obj)
    {
        var data = (obj.sender as GObject).data as ConfigHamletVO;
        if (data != null)
        {
            ProxyMgr.Ins.rankingProxy.ReqFamilyRank(data.id);
        }
    }

    private void familyRankingListRenderer(int index, GObject obj)
    {
        var item = obj as UI_familyRankingItem;
        // The count check guards reused rows against indexes beyond the list.
        if (index < pbFamilyRankInfoList.Count)
        {
            var mData = pbFamilyRankInfoList[index];
            if (mData.Rank > 3)
            {
                item.m_rankingCon.selectedIndex = 3;
                item.m_rankText.text = mData.Rank.ToString();
            }
            else
            {
                item.m_rankingCon.selectedIndex = mData.Rank - 1;
            }
            
            item.m_oneVS.text = mData.ServerName;
            // Both the second and the total column display Param1.
            item.m_twoVS.text = mData.Param1.ToString();
            item.m_allVS.text = mData.Param1.ToString();
            item.m_familyName.text = mData.FamilyName;
        }
    }
    
    /// <summary>
    /// 家族战4个按钮切换刷新
    /// </summary>
    /// <param name="data"></param>
    public void UpdateFamilyRankingView(object data)
    {
        // Only AckFamilyRank payloads are used; anything else is ignored.
        if (data != null && data is AckFamilyRank)
        {
            var selectRank = data as AckFamilyRank;
            // The list is created once and then cleared and refilled, so earlier results never mix
            // with the new ones.
            if (pbFamilyRankInfoList == null)
            {
                pbFamilyRankInfoList = new List<PBFamilyRankInfo>();
            }
            else
            {
                pbFamilyRankInfoList.Clear();
            }

            for (int i = 0; i < selectRank.Ranks.Count; i++)
            {
                pbFamilyRankInfoList.Add(selectRank.Ranks[i]);
            }
            // isCross returns a value starting at 1 for the rank type; subtracting 1 gives the
            // zero-based controller index.
            familyRankingView.m_pvpType.selectedIndex = ConfigHamletMgr.Ins.isCross(selectRank.Type)-1;
            familyRankingView.m_familyRankingList.numItems = pbFamilyRankInfoList.Count;
            // The empty-state controller is 1 when no ranks came back and 0 otherwise.
            familyRankingView.m_isNull.selectedIndex = pbFamilyRankInfoList.Count > 0 ? 0 : 1;
        }
    }

    public void setFamilyRankingLeftList()
    {
        // Fills the hamlet list, then clicks the first row so its ranking is requested right away.
        familyRankingView.m_manorList.numItems = ConfigHamletList.Count;
        if (ConfigHamletList.Count > 0)
        {
            var item = familyRankingView.m_manorList.GetChildAt(0) as UI_TreeNewItem1;
            item.onClick.Call();
        }
    }
    private void petCollectRankingListRenderer(int index, GObject obj)
    {
        var item = obj as UI_petCollectRankingItem;
        // Shared by the collection and horsemanship leaderboards, which both store into
        // rankPlayerInfo.
        if (index < rankPlayerInfo.Count)
        {
            var mData = rankPlayerInfo[index];
            if (mData.Rank > 3)
            {
                item.m_rankingCon.selectedIndex = 3;
                item.m_rankText.text = mData.Rank.ToString();
            }
            else
            {
                item.m_rankingCon.selectedIndex = mData.Rank - 1;
            }
            item.m_name.text = mData.Name;
            item.m_tierNum.text = mData.Value1.ToString();
            item.m_number.text = mData.Value2.ToString();
            // Value3 is turned into a date, and its slashes are replaced with dots in the
            // displayed text.
            item.m_timeNum.text = Utils.ConvertIntToDateTime(mData.Value3).ToString().Replace("/", ".");

            item.data = mData;
            item.onClick.Add(petCollectRankingListRenderClick);
        }
    }


    private void updatePetCollectRankingList()
    {
        petCollectRankingView.m_theBraveCopyRankingList.numItems = rankPlayerInfo.Count;
        if (playerRankInfo != null)
        {
            petCollectRankingView.m_theBraveCopyItem.m_rankingCon.selectedIndex = 4;
            // A rank of zero or below shows localized string 520115.
            petCollectRankingView.m_theBraveCopyItem.m_rankText.text = playerRankInfo.Rank > 0 ? playerRankInfo.Rank.ToString() : FGUIUtils.FormatStringByLangID(520115);
            petCollectRankingView.m_theBraveCopyItem.m_name.text = playerRankInfo.Name;
            petCollectRankingView.m_theBraveCopyItem.m_tierNum.text = playerRankInfo.Value1.ToString();
            petCollectRankingView.m_theBraveCopyItem.m_number.text = playerRankInfo.Value2.ToString();
            // A zero Value3 is shown as "0" instead of being converted to a date.
            petCollectRankingView.m_theBraveCopyItem.m_timeNum.text = playerRankInfo.Value3 != 0 ? Utils.ConvertIntToDateTime(playerRankInfo.Value3).ToString().Replace("/", ".") : "0";
            petCollectRankingView.m_theBraveCopyItem.touchable = false;
        }
    }

    private void petCollectRankingListRenderClick(EventContext obj)
    {
        // Same profile lookup as the brave-trial rows.
        var data = (obj.sender as GObject).data as RankPlayerInfo;
        if (data != null)
        {
            ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(data.RoleId.ToString(), 0);
        }
    }

    //宠物排行更新
    public void UpdatePetRankingView(object data)
    {
        // Stores the reply for petRankingNameRenderer, then rebuilds the name list.
        if (data != null && data is AckPetRank)
        {
            nowSelectPetRank = (data as AckPetRank);
            // Twenty rows make five categories of four rows: a title plus ranks 1 to 3.
            petRankingView.m_playerNameList.numItems = 20;
            // Row 1 is rank 1 of the first category; clicking it fires the list's item click, so
            // that pet loads into the detail panel.
            petRankingView.m_playerNameList.GetChildAt(1).onClick.Call();
        }
    }

    public override void AddListener()
    {
        // Each subscription here has a matching removal in RemoveListener with the same handler,
        // so listeners are not left behind.
        EventDispatcher.AddEventListener<AckPetRank>(EventID.RANK_PET_UPDATE, UpdatePetRankingView);
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
        EventDispatcher.AddEventListener<AckFamilyRank>(EventID.RANK_FamilyBATTLE_UPDATE, UpdateFamilyRankingView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckPetRank>(EventID.RANK_PET_UPDATE, UpdatePetRankingView);
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, updateRankInfo);
        EventDispatcher.RemoveEventListener<AckFamilyRank>(EventID.RANK_FamilyBATTLE_UPDATE, UpdateFamilyRankingView);
        
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Re-arms the cut-over timer each time the window opens.
        addChangeTimer();
        // Requests the first hamlet's family ranking on every Show.
        setFamilyRankingLeftList();
    }
    
    //更新勇者试炼视图
    private void updateRankInfo(int rankType = 0)
    {
        // rankType is the code sent with RANK_UPDATE; only codes 6, 31, 24 and 25 are handled,
        // each only when its tab (3, 6 or 7) is selected, and others are ignored.
        switch (rankType)
        {
            case 6:
                if (rankingView.m_Ranking.selectedIndex == 3)
                {
                    rankPlayerInfo = RankingModel.Ins.GetRankingInfo(RankingType.theBraveCopyRanking);
                    playerRankInfo = RankingModel.Ins.GetMyRankingInfo(RankingType.theBraveCopyRanking);
                    updateTheBraveCopyRankingList();
                }
                break;
            case 31:
                if (rankingView.m_Ranking.selectedIndex == 3)
                {
                    rankPlayerInfo = RankingModel.Ins.GetRankingInfo(RankingType.theBraveRoundRanking);
                    playerRankInfo = RankingModel.Ins.GetMyRankingInfo(RankingType.theBraveRoundRanking);
                    updateTheBraveCopyRankingList();
                }
                break;
            case 24:
                if (rankingView.m_Ranking.selectedIndex == 6)
                {
                    rankPlayerInfo = RankingModel.Ins.GetRankingInfo(RankingType.PetCollect);
                    playerRankInfo = RankingModel.Ins.GetMyRankingInfo(RankingType.PetCollect);
                    updatePetCollectRankingList();
                }
                break;
            case 25:
                if (rankingView.m_Ranking.selectedIndex == 7)
                {
                    rankPlayerInfo = RankingModel.Ins.GetRankingInfo(RankingType.PetHorsemanship);
                    playerRankInfo = RankingModel.Ins.GetMyRankingInfo(RankingType.PetHorsemanship);
                    updatePetCollectRankingList();
                }
               
                break;
        }
      
    }

    private void rankingTypeButtonClick()
    {
        // Tab 3 is brave trial, tab 6 pet collection and tab 7 horsemanship; other tabs send
        // nothing from here.
        if (rankingView.m_Ranking.selectedIndex == 3)
        {
            // Server time is seconds from the Unix epoch; starting eight hours past the epoch
            // gives wall-clock time in UTC+8.
            DateTime begin = new DateTime(1970, 1, 1, 0, 0, 0).AddHours(8);
            begin = begin.AddSeconds(HotSingleton<ZeroTimerManager>.Ins.ServerTime);
            //只在5月26日区分记录
            if (begin.Year == 2025 && begin.Month == 5 && begin.Day <= 25)
            {
                theBraveCopyRankingView.m_showType.selectedIndex = 0;
                ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.theBraveCopyRanking);
            }
            else {
                theBraveCopyRankingView.m_showType.selectedIndex = 1;
                ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.theBraveRoundRanking);
            }
        }

        // Collection and horsemanship share one view, and a state controller switches its layout
        // between them.
        if (rankingView.m_Ranking.selectedIndex == 6)
        {
            petCollectRankingView.m_stateCon.selectedIndex = 0;
            ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.PetCollect);
        }

        if (rankingView.m_Ranking.selectedIndex == 7)
        {
            petCollectRankingView.m_stateCon.selectedIndex = 1;   
            ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.PetHorsemanship);
        }

    }

    private FixedTimer braveChangeTimer;
    private void addChangeTimer() {
        DateTime now = new DateTime(1970, 1, 1, 0, 0, 0).AddHours(8);
        now = now.AddSeconds(HotSingleton<ZeroTimerManager>.Ins.ServerTime);
        DateTime afterDate = new DateTime(2025, 5, 26, 0, 0, 0);
        // Stops a previously stored timer before a new one is started.
        if (braveChangeTimer != null)
        {
            braveChangeTimer.Stop();
            braveChangeTimer = null;
        }
        // Delay is the seconds left until the fixed cut-over moment plus one, so the callback
        // fires just after it.
        ZeroTimerManager.Ins.StartOnceFixTimer((float)(afterDate - now).TotalSeconds+1, onBraveChangeTime);
    }

    private void onBraveChangeTime(FixedTimer arg) // 切换天数了，切换排行榜数据
    {
        // Re-runs the brave-trial tab logic only when that tab is open, so it switches to the
        // other leaderboard.
        if (rankingView.m_Ranking.selectedIndex == 3)
        {
            rankingTypeButtonClick();
        }
    }

    private void closeButtonClick()
    {
    }

    public override void Close()
    {
        // Stops the stored cut-over timer before the base close.
        if (braveChangeTimer != null)
        {
            braveChangeTimer.Stop();
            braveChangeTimer = null;
        }
        base.Close();
    }
}

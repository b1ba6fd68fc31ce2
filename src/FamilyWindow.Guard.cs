/*
 * Drives the family guardian panel: the player picks one of two guard types, then a part, then one
 * of its attributes, then a stage of that attribute, and the view shows progress bars, costs and a
 * cultivation state for that choice. Selection flows downward through simulated clicks:
 * guardTypeChanged reloads config and server data, updateGuardParticularsView clicks the selected
 * part button, guardPartClick calls directUpdate, which clicks the selected attribute row, and
 * that handler builds the stage bars and clicks the selected stage. Fields such as nowClickPartId,
 * nowSelectPartAttri, nowSelectAttriLevel and attributeVO are shared across these handlers and are
 * filled in that order before the cost renderers read them. Before each comprehend or complement
 * request, setReqData records the stage list, and the server update events compare fresh data
 * against that record to find which stage gained value and animate the gain.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UI_Family;
using BrinoVex;

/// <summary>
/// Tab view hosted by FamilyWindow; it owns the guardian entry page (tag 0) and the particulars
/// page (tag 1) reached through m_tagCon.
/// </summary>
public class FamilyGuardView : UIViewBase
{
    private UI_FamilyWindow m_MainWindow = null;
    private FamilyWindow familyWindow;
    private UI_FamilyGuardView familyGuardView;
    private UI_FamilyGuardParticularsView familyGuardParticularsView;

    /// <summary>
    /// Part configs for the current guard type; position i pairs with button i in nowUseButtonList.
    /// </summary>
    private List<ConfigFamilyGuardianPartVO> guardianPartVOList;
    private ConfigFamilyGuardianPartVO nowSelectGuardianPartVO;
    /// <summary>
    /// Key into familyGuardData.GuardianComponentDic for every lookup of the selected part.
    /// </summary>
    private int nowClickPartId;
    /// <summary>
    /// Attribute configs for the selected part at its current level; one row of m_attriList per
    /// entry, and the row index is also passed as the attribute index to getGuardianAttributeVO.
    /// </summary>
    private List<ConfigFamilyGuardianAttributeVO> nowSelectPartAttributeList;
    private ConfigFamilyGuardianAttributeVO nowSelectPartAttri;
    private FamilyGuardData familyGuardData;
    private int nowSelectAttriIndex;
    /// <summary>
    /// Zero-based stage index within the selected attribute; the code treats stage index i as stage
    /// level i + 1.
    /// </summary>
    private int nowSelectAttriLevel;
    /// <summary>
    /// Set true after an attribute row click; when true, picking a different row resets the stage
    /// to the part's level stage.
    /// </summary>
    private bool isUpdateNowSelectAttriLevel;
    private int nowSelectPartIndex;
    private List<GButton> peoPlePartList;
    private List<GButton> petPartList;
    private List<GButton> nowUseButtonList;
    /// <summary>
    /// Stage entries recorded by setReqData just before a request, used by the update events to
    /// find the changed stage.
    /// </summary>
    private List<PBFamilyGuardianMysteryStage> reqMysteryStageList;
    /// <summary>
    /// Gates the m_ani3 highlight animation so it plays once per real selection change.
    /// </summary>
    private bool isPlaySelectAni;
    /// <summary>
    /// Config for the selected part, stage level and attribute index; judgeNumStage, updateBagList
    /// and the cost renderers all read it, so selectAttriListClick must run first.
    /// </summary>
    private ConfigFamilyGuardianAttributeVO attributeVO;
    public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
    {
        // base.Init must run first so getUiWindow and getWindow can resolve the host window.
        base.Init(ui, window);
        m_MainWindow = getUiWindow<UI_FamilyWindow>();
        familyWindow = getWindow<FamilyWindow>();

        familyGuardView = m_MainWindow.m_FamilyGuardView;
        familyGuardView.m_button1.onClick.Add(buttonClick1);
        familyGuardView.m_button2.onClick.Add(buttonClick2);

        familyGuardParticularsView = familyGuardView.m_FamilyGuardParticularsView;
        familyGuardParticularsView.m_returnButton.onClick.Add(returnButtonClick);
        familyGuardParticularsView.m_guardCutButton.onClick.Add(guardCutButtonClick);
        familyGuardParticularsView.m_attriList.itemRenderer = attriListRenderer;

        familyGuardParticularsView.m_complementItemList.itemRenderer = complementItemListRenderer;
        familyGuardParticularsView.m_comprehendItemList.itemRenderer = comprehendItemListRenderer;
        familyGuardParticularsView.m_comprehendItemList1.itemRenderer = comprehendItemList1Renderer;
        familyGuardParticularsView.m_complementButton.onClick.Add(complementButtonClick);
        familyGuardParticularsView.m_comprehendButton.onClick.Add(comprehendButtonClick);
        familyGuardParticularsView.m_comprehendButton1.onClick.Add(comprehendButton1Click);
        familyGuardParticularsView.m_lookButton.onClick.Add(lookButtonClick);
        // Three buttons share partItemClick, which opens the break window.
        familyGuardParticularsView.m_breakButton.onClick.Add(partItemClick);
        familyGuardParticularsView.m_previewButton.onClick.Add(partItemClick);
        familyGuardParticularsView.m_previewButton1.onClick.Add(partItemClick);
        familyGuardParticularsView.m_tipsButton.onClick.Add(particularsTipsButton);
        m_MainWindow.m_FamilyGuardView.m_tipsButton.onClick.Add(tipsButtonClick);

        // The delegates are stored once so every rendered row and stage bar registers the same
        // handler instances.
        callback = attriListRendererClick;
        callback1 = selectAttriListClick;
        peoPlePartList = new List<GButton>();
        // Eight people buttons named "people0" to "people7"; each button's data is its position,
        // which guardPartClick reads back as the part index.
        for (int i = 0; i < 8; i++)
        {
            GButton item = familyGuardParticularsView.GetChild("people" + i) as GButton;
            item.data = i;
            item.onClick.Add(guardPartClick);
            peoPlePartList.Add(item);
        }
        petPartList = new List<GButton>();
        // The pet buttons follow the same scheme with names "pet0" to "pet7".
        for (int i = 0; i < 8; i++)
        {
            GButton item = familyGuardParticularsView.GetChild("pet" + i) as GButton;
            item.data = i;
            item.onClick.Add(guardPartClick);
            petPartList.Add(item);
        }
        initRedDots();
    }
    private void tipsButtonClick()
    {
        // Opens the help popup with the fixed entry id 95.
        TipsMgr.Ins.OpenPopup(95, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    /// <summary>
    /// Joins the description text of every attribute of the selected part that has a translation
    /// entry with attriDes above zero, one per line; no popup opens when nothing is selected yet or
    /// no descriptions exist.
    /// </summary>
    private void particularsTipsButton()
    {
        string str = "";
        if (nowSelectPartAttributeList != null)
        {
            for (int i = 0; i < nowSelectPartAttributeList.Count; i++)
            {

                ConfigFamilyGuardianAttributeVO vo = nowSelectPartAttributeList[i];
      
                ConfingAttrTranslationVO attrTranslationVO = ConfingAttrTranslationMgr.Ins.getVO(vo.AttrType);
                if (attrTranslationVO != null && attrTranslationVO.attriDes > 0)
                {
                    string name = FGUIUtils.GetStringByLangID(attrTranslationVO.attriDes, true);
                    string strNew = name+"\n";
                    str = str + strNew; 
                }
            }
        }
        if (!string.IsNullOrEmpty(str))
        {
            TipsMgr.Ins.OpenPopup(0, PopupViewType.HelpTips, TipsType.Other, str);
        }
        
    }
    /// <summary>
    /// Registers the red points on the two entry buttons with the host window under ids 205 and
    /// 206.
    /// </summary>
    void initRedDots()
    {
        familyWindow.RegisterRedDot(205, familyGuardView.m_button1.m_redPoint);
        familyWindow.RegisterRedDot(206, familyGuardView.m_button2.m_redPoint);
    }
    /// <summary>
    /// The three guardian events arrive after server responses to comprehend, complement and break;
    /// bag updates refresh the cost lists. RemoveListener must remove the same four pairs.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.FamilyGuard_Comprehend_Update, EventReturnUpdate1);
        EventDispatcher.AddEventListener(EventID.FamilyGuard_Complement_Update, EventReturnUpdate2);
        EventDispatcher.AddEventListener(EventID.FamilyGuard_Break_Update, EventReturnUpdate3);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateBagList);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.FamilyGuard_Comprehend_Update, EventReturnUpdate1);
        EventDispatcher.RemoveEventListener(EventID.FamilyGuard_Complement_Update, EventReturnUpdate2);
        EventDispatcher.RemoveEventListener(EventID.FamilyGuard_Break_Update, EventReturnUpdate3);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateBagList);
    }
    /// <summary>
    /// isPlaySelectAni is reset, and when the view reopens on the particulars page (tag not 0),
    /// that page is rebuilt from current data.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        isPlaySelectAni = false;
        if (familyGuardView.m_tagCon.selectedIndex != 0)
        {
            guardTypeChanged();
        }
    }
    /// <summary>
    /// Entry button 1 opens the particulars page for guard type 0, which uses the people buttons,
    /// starting at the first part.
    /// </summary>
    private void buttonClick1()
    {
        familyGuardParticularsView.m_guardTypeCon.selectedIndex = 0;
        familyGuardView.m_tagCon.selectedIndex = 1;
        nowSelectPartIndex = 0;
        guardTypeChanged();
    }
    /// <summary>
    /// Entry button 2 does the same for guard type 1, which uses the pet buttons.
    /// </summary>
    private void buttonClick2()
    {
        familyGuardParticularsView.m_guardTypeCon.selectedIndex = 1;
        familyGuardView.m_tagCon.selectedIndex = 1;
        nowSelectPartIndex = 0;
        guardTypeChanged();
    }
    /// <summary>
    /// Guard type index 0 maps to peoPlePartList and any other index to petPartList. When the
    /// config returns null, the button list is still switched but nothing is refreshed.
    /// </summary>
    private void guardTypeChanged()
    {
        int index = familyGuardParticularsView.m_guardTypeCon.selectedIndex;
        guardianPartVOList = ConfigFamilyGuardianPartMgr.Ins.getGuardianPartDicList(index);
        nowUseButtonList = index == 0 ? peoPlePartList : petPartList;
        if (guardianPartVOList != null)
        {
            getFamilyGuardData();
            updateGuardParticularsView();
        }
    }
    /// <summary>
    /// Handles the comprehend result. The view is redrawn first, then each stage's TotalValue is
    /// compared with the recorded snapshot. For example, snapshot totals [30, 0, 0] and new totals
    /// [30, 12, 0] give attriLevelIndex 1 and stageTotalValue 12. With no snapshot or no
    /// difference, both stay 0.
    /// </summary>
    private void EventReturnUpdate1()
    {
        getFamilyGuardData();
        directUpdate();
        UI_guardAttriItem item = familyGuardParticularsView.m_attriList.GetChildAt(nowSelectAttriIndex) as UI_guardAttriItem;
        int attriLevelIndex = 0;
        int stageTotalValue = 0;
        if (reqMysteryStageList != null)
        {
            // The same index i reads both the fresh stage list and the snapshot; only the first
            // changed stage is used.
            for (var i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages.Count; i++)
            {
                PBFamilyGuardianMysteryStage PBStageVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[i];
                PBFamilyGuardianMysteryStage reqStageVO = reqMysteryStageList[i];
                if (reqStageVO.TotalValue != PBStageVO.TotalValue)
                {
                    attriLevelIndex = i;
                    stageTotalValue = PBStageVO.TotalValue - reqStageVO.TotalValue;
                    break;
                }
            }
        }
        // judgeNumStage grades the gain against the GreenFly ranges of attributeVO, which the
        // directUpdate call above has just refreshed.
        item.m_attriAddItem.m_levelCon.selectedIndex = judgeNumStage(stageTotalValue);
        item.m_attriLevelAddCon.selectedIndex = attriLevelIndex;
        // Grade 4 picks familyGuardAni1 to 3 by stage, and other grades pick familyGuardAni4 to 6.
        // With attriLevelIndex 1, grade 4 shows familyGuardAni2 and any other grade shows
        // familyGuardAni5.
        if (item.m_attriAddItem.m_levelCon.selectedIndex == 4)
        {
            item.m_upLevelAni.icon = FGUIUtils.GetLoaderUrl("UI_Family", "familyGuardAni" + (attriLevelIndex + 1));
        }
        else
        {
            item.m_upLevelAni.icon = FGUIUtils.GetLoaderUrl("UI_Family", "familyGuardAni" + (attriLevelIndex + 4));
        }
        // The animation is placed over the changed stage bar, offset by a fixed 185 from the bar's
        // x inside the stage list.
        item.m_upLevelAni.x = 185 + item.m_selectAttriList.GetChildAt(attriLevelIndex).x;
        // addTypeCon 0 marks a comprehend gain; the complement handler uses 1.
        item.m_attriAddItem.m_addTypeCon.selectedIndex = 0;
        item.m_attriAddItem.m_attriText.text = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(nowSelectPartAttri.AttrType, stageTotalValue, false, true);
        item.m_ani1.invalidateBatchingEveryFrame = true;
        item.m_ani1.Play();
    }

    /// <summary>
    /// Returns the index of the first GreenFly range [min, max] that contains num, with both ends
    /// inclusive, or 1 when no range matches. With GreenFly [[1,5],[6,10]], 7 gives 1, 3 gives 0,
    /// and 0 falls through to 1.
    /// </summary>
    private int judgeNumStage(int num)
    {
        for (int i = 0; i < attributeVO.GreenFly.Count; i++)
        {
            List<int> intList = attributeVO.GreenFly[i];
            if (num >= intList[0] && num <= intList[1])
            {
                return i;
            }
        }
        return 1;

    } 

    /// <summary>
    /// Handles the complement result with the same snapshot comparison as EventReturnUpdate1. The
    /// gain is always shown at grade 4 with addTypeCon 1 and plays m_ani2 instead of m_ani1.
    /// </summary>
    private void EventReturnUpdate2()
    {
        getFamilyGuardData();
        directUpdate();
        UI_guardAttriItem item = familyGuardParticularsView.m_attriList.GetChildAt(nowSelectAttriIndex) as UI_guardAttriItem;
        int attriLevelIndex = 0;
        int stageTotalValue = 0;
        if (reqMysteryStageList != null)
        {
            for (var i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages.Count; i++)
            {
                PBFamilyGuardianMysteryStage PBStageVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[i];
                PBFamilyGuardianMysteryStage reqStageVO = reqMysteryStageList[i];
                if (reqStageVO.TotalValue != PBStageVO.TotalValue)
                {
                    attriLevelIndex = i;
                    stageTotalValue = PBStageVO.TotalValue - reqStageVO.TotalValue;
                    break;
                }
            }
        }
        item.m_attriLevelAddCon.selectedIndex = attriLevelIndex;
        item.m_upLevelAni1.x = 185 + item.m_selectAttriList.GetChildAt(attriLevelIndex).x;
        item.m_attriAddItem1.m_addTypeCon.selectedIndex = 1;
        item.m_attriAddItem1.m_levelCon.selectedIndex = 4;
        item.m_attriAddItem1.m_attriText.text = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(nowSelectPartAttri.AttrType, stageTotalValue, false, true);
        item.m_ani2.invalidateBatchingEveryFrame = true;
        item.m_ani2.Play();
    }

    /// <summary>
    /// Handles the break result. The part's level may have risen, so the attribute list is reloaded
    /// for the new level and the selected stage is moved to that level's stage (Level - 1) before
    /// redrawing with the selection animation.
    /// </summary>
    private void EventReturnUpdate3()
    {
        getFamilyGuardData();
        if (familyGuardData != null && familyGuardData.GuardianComponentDic.ContainsKey(nowClickPartId))
        {
            nowSelectPartAttributeList = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeList(nowClickPartId, familyGuardData.GuardianComponentDic[nowClickPartId].Level);
        }
        else
        {
            nowSelectPartAttributeList = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeList(nowClickPartId, 1);
        }
        nowSelectAttriLevel = familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1;
        isPlaySelectAni = true;
        // Called without true, so attriListRendererClick keeps the nowSelectAttriLevel set above.
        directUpdate();
    }

    /// <summary>
    /// Lets only parts whose config has open == 1 be clicked and shows their "aniClick" child;
    /// configs beyond the button count are ignored. It then simulates a click on the selected part
    /// button, which runs guardPartClick and fills the whole page.
    /// </summary>
    private void updateGuardParticularsView()
    {
        if (familyGuardData == null)
        {
            return;
        }
        if (nowUseButtonList == null)
        {
            return;
        }
        for (int i = 0; i < guardianPartVOList.Count; i++)
        {
            ConfigFamilyGuardianPartVO PartVO = guardianPartVOList[i];
            if (i < nowUseButtonList.Count)
            {
                GButton nowUseButton = nowUseButtonList[i];
                if (PartVO.open == 1)
                {
                    nowUseButton.GetChild("aniClick").visible = true;
                    nowUseButton.touchable = true;
                }
                else
                {
                    nowUseButton.GetChild("aniClick").visible = false;
                    nowUseButton.touchable = false;
                }
            }
        }
        nowUseButtonList[nowSelectPartIndex].onClick.Call();
    }
    /// <summary>
    /// Refreshes familyGuardData from FamilyMoedl. For each open part, it sets the button's
    /// "iconCon" to 1 when AllMysteryCount has reached the sum of Cultures over the part's
    /// attributes at its level and the level is not 3, which is the same test directUpdate uses for
    /// m_isBreakCon.
    /// </summary>
    private void getFamilyGuardData()
    {
        familyGuardData = FamilyMoedl.Ins.getFamilyGuardData();
        for (int i = 0; i < guardianPartVOList.Count; i++)
        {
            ConfigFamilyGuardianPartVO PartVO = guardianPartVOList[i];
            if (i < nowUseButtonList.Count)
            {
                GButton nowUseButton = nowUseButtonList[i];
                if (PartVO.open == 1)
                {
                    // This local shadows the field, so the selected part id is left unchanged
                    // while other parts are scanned.
                    int nowClickPartId = guardianPartVOList[i].id;
                    List<ConfigFamilyGuardianAttributeVO> nowPartAttributeList = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeList(nowClickPartId, familyGuardData.GuardianComponentDic[nowClickPartId].Level);
                    int countAllMeridians = 0;
                    for (int j = 0; j < nowPartAttributeList.Count; j++)
                    {
                        countAllMeridians = countAllMeridians + nowPartAttributeList[j].Cultures;
                    }
                    // Example: attributes with Cultures 10, 10 and 20 sum to 40; an
                    // AllMysteryCount of 40 at level 2 gives icon state 1, and the same count at
                    // level 3 gives 0.
                    if (familyGuardData.GuardianComponentDic[nowClickPartId].AllMysteryCount >= countAllMeridians&&
                        familyGuardData.GuardianComponentDic[nowClickPartId].Level != 3)
                    {
                        nowUseButton.GetController("iconCon").selectedIndex = 1;
                    }
                    else
                    {
                        nowUseButton.GetController("iconCon").selectedIndex = 0;
                    }
                }
            }
        }
    }
    /// <summary>
    /// The button's data gives the part index, and the attribute selection restarts at row 0.
    /// </summary>
    private void guardPartClick(EventContext obj)
    {
        nowSelectPartIndex = (int)(obj.sender as GButton).data;
        nowSelectAttriIndex = 0;
        for (int i = 0; i < nowUseButtonList.Count; i++)
        {
            nowUseButtonList[i].GetController("isSelect").selectedIndex = (i == nowSelectPartIndex) ? 1 : 0;
            if (i == nowSelectPartIndex)
            {
                // Re-adding the already present selected button moves it to the last child
                // position, so it draws above its neighbouring part buttons.
                familyGuardParticularsView.AddChild(nowUseButtonList[i]);
            }
        }
        nowClickPartId = guardianPartVOList[nowSelectPartIndex].id;
        // Without server data for the part, the level 1 attribute configs are used.
        if (familyGuardData!=null && familyGuardData.GuardianComponentDic.ContainsKey(nowClickPartId))
        {
            nowSelectPartAttributeList = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeList(nowClickPartId, familyGuardData.GuardianComponentDic[nowClickPartId].Level);
        }
        else
        {
            nowSelectPartAttributeList = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeList(nowClickPartId, 1);
        }
        // Starts on the stage that matches the part's current level.
        nowSelectAttriLevel = familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1;
        isPlaySelectAni = true;
        directUpdate(true);
    }

    /// <summary>
    /// Rebuilds the attribute rows, then the part header: a level prefix text (level 1, level 2,
    /// otherwise a third text) plus the part name, a quality state of Level - 1, and a ceiling bar
    /// of AllMysteryCount over the summed Cultures. The break button is hidden at level 3 and
    /// above.
    /// </summary>
    private void directUpdate(bool isUpdate = false)
    {
        // Stored for attriListRendererClick, which runs synchronously from the click below.
        isUpdateNowSelectAttriLevel = isUpdate;
        // Setting numItems re-renders every row through attriListRenderer before the selected row
        // is clicked.
        familyGuardParticularsView.m_attriList.numItems = nowSelectPartAttributeList.Count;
        // The clicked row is already the selected index, so attriListRendererClick takes its else
        // branch and keeps nowSelectAttriLevel.
        familyGuardParticularsView.m_attriList.GetChildAt(nowSelectAttriIndex).onClick.Call();
        nowSelectGuardianPartVO = ConfigFamilyGuardianPartMgr.Ins.getVO(nowClickPartId);
        string str = "";
        if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 1)
        {
            str = FGUIUtils.FormatStringByLangID(54119);
            familyGuardParticularsView.m_breakButton.visible = true;
        }
        else if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 2)
        {
            str = FGUIUtils.FormatStringByLangID(54120);
            familyGuardParticularsView.m_breakButton.visible = true;
        }
        else
        {
            str = FGUIUtils.FormatStringByLangID(54121);
            familyGuardParticularsView.m_breakButton.visible = false;
        }
        str = str + FGUIUtils.FormatStringByLangID(nowSelectGuardianPartVO.name);
        familyGuardParticularsView.m_partName.text = str;
        int countAllMeridians = 0;
        for (int i = 0; i < nowSelectPartAttributeList.Count; i++)
        {
            countAllMeridians = countAllMeridians + nowSelectPartAttributeList[i].Cultures;
        }
        if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 3)
        {
            familyGuardParticularsView.m_isShowTips.visible = false;
        }
        else
        {
            familyGuardParticularsView.m_isShowTips.visible = true;
        }
        familyGuardParticularsView.m_ceilingNumPro.value = familyGuardData.GuardianComponentDic[nowClickPartId].AllMysteryCount;
        familyGuardParticularsView.m_ceilingNumPro.max = countAllMeridians;
        familyGuardParticularsView.m_partItem.m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Family", nowSelectGuardianPartVO.icon_shouHu);
        familyGuardParticularsView.m_partItem.m_qualityCon.selectedIndex = familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1;
        familyGuardParticularsView.m_singleMaxTitle.SetVar("name", FGUIUtils.FormatStringByLangID(nowSelectGuardianPartVO.name)).FlushVars();
        // The break state shows once every attribute's Cultures are used up and the part is below
        // level 3.
        if (familyGuardData.GuardianComponentDic[nowClickPartId].AllMysteryCount >= countAllMeridians && 
            familyGuardData.GuardianComponentDic[nowClickPartId].Level!=3)
        {
            familyGuardParticularsView.m_isBreakCon.selectedIndex = 1;
        }
        else
        {
            familyGuardParticularsView.m_isBreakCon.selectedIndex = 0;
        }
    }
    /// <summary>
    /// Fills one attribute row. visCount sums TotalValue over all of the attribute's stages, while
    /// anyAttrMax sums AttrMax only over stages whose level does not exceed the part level. With
    /// stage AttrMax 100, 200 and 300 at part level 2, the maximum is 300, and totals of 100 and 50
    /// give 150/300. Stored integers are shown through Utils.ConvertIntToFloat.
    /// </summary>
    private void attriListRenderer(int index, GObject obj)
    {
        UI_guardAttriItem item = obj as UI_guardAttriItem;
        ConfigFamilyGuardianAttributeVO vo = nowSelectPartAttributeList[index];
        var PBStageVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[vo.AttrType].Stages[familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1];
        int visCount = 0;
        int anyAttrMax = 0;
        for (var i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[vo.AttrType].Stages.Count; i++)
        {
            PBFamilyGuardianMysteryStage PBAnyStageVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[vo.AttrType].Stages[i];
            visCount += PBAnyStageVO.TotalValue;
            if (PBAnyStageVO.Level <= familyGuardData.GuardianComponentDic[nowClickPartId].Level)
            {
                // The row index is passed as the attribute index, so the config's attribute order
                // must match nowSelectPartAttributeList.
                anyAttrMax += ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(nowClickPartId, PBAnyStageVO.Level, index).AttrMax;
            }
        }
        item.m_attriPro.value = visCount;
        item.m_attriPro.max = anyAttrMax;
        item.m_attriPro.titleText = string.Format("{0}/{1}", Utils.FloatFormat(Utils.ConvertIntToFloat(visCount)), Utils.FloatFormat(Utils.ConvertIntToFloat(anyAttrMax)));
        item.m_attriText.text = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(vo.AttrType, visCount, false, false);
        item.m_attriName.text = ConfingAttrTranslationMgr.Ins.getAttriName(vo.AttrType) + ":";
        // The row keeps its index in data for attriListRendererClick.
        item.data = index;
        item.onClick.Add(callback);
    }
    EventCallback1 callback;
    /// <summary>
    /// Selects an attribute row and builds its stage bars. When the flag is already set and a
    /// different row is picked, the stage resets to the part's level stage and the highlight
    /// animation replays; otherwise the flag is only set.
    /// </summary>
    private void attriListRendererClick(EventContext obj)
    {
        var sender = obj.sender as UI_guardAttriItem;
        int index = (int)(obj.sender as UI_guardAttriItem).data;
        if (isUpdateNowSelectAttriLevel && nowSelectAttriIndex != index)
        {
            isPlaySelectAni = true;
            nowSelectAttriLevel = familyGuardData.GuardianComponentDic[nowClickPartId].Level - 1;
        }
        else
        {
            isUpdateNowSelectAttriLevel = true;
        }
        nowSelectAttriIndex = index;
        nowSelectPartAttri = nowSelectPartAttributeList[nowSelectAttriIndex];
        int selectAttriListWidth = 0;
        // The total AttrMax over all stages, locked ones included, is used as the full width of
        // the stage list.
        for (var i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages.Count; i++)
        {
            PBFamilyGuardianMysteryStage PBStageVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[i];
            selectAttriListWidth += ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(nowClickPartId, PBStageVO.Level, nowSelectAttriIndex).AttrMax;
        }
        int forAttrMax = 0;
        GList selectList = sender.GetChild("selectAttriList") as GList;
        // Each bar's width is its stage's share of the list width. With a list 600 wide and
        // AttrMax 100, 200 and 300, the bars are 100, 200 and 300 wide and are labelled with the
        // running totals 100, 300 and 600.
        selectList.itemRenderer = (index1, obj1) =>
        {
            var item = obj1 as UI_guardAttriProgressBar;
            ConfigFamilyGuardianAttributeVO PBValueVO = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(nowClickPartId, familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[index1].Level, nowSelectAttriIndex);
            item.width = (selectList.width / selectAttriListWidth) * PBValueVO.AttrMax;
            item.max = PBValueVO.AttrMax;
            item.value = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[index1].TotalValue;
            // A stage with no value has its fill child collapsed to width 0.
            if (item.value <= 0)
            {
                item.GetChild("bar").width = 0;
            }
            // forAttrMax is captured by the renderer and accumulates across calls, so the labels
            // are correct only while items render in index order after it is reset to 0.
            forAttrMax = forAttrMax + PBValueVO.AttrMax;
            item.m_value.text = ConfingAttrTranslationMgr.Ins.getAttriFloatNum(nowSelectPartAttri.AttrType, forAttrMax, false, false);
            // Stages above the part's level are locked and cannot be clicked.
            if (familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[index1].Level > familyGuardData.GuardianComponentDic[nowClickPartId].Level)
            {
                item.touchable = false;
                item.m_isLockCon.selectedIndex = 1;
            }
            else
            {
                item.touchable = true;
                item.m_isLockCon.selectedIndex = 0;
            }
            item.data = index1;
            item.onClick.Add(callback1);
        };
        selectList.numItems = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages.Count;
        // Settles the item positions so selectAttriListClick can read a correct x for the
        // highlight.
        selectList.EnsureBoundsCorrect();
        // Clicks the bar at nowSelectAttriLevel, which runs selectAttriListClick and loads
        // attributeVO.
        selectList.GetChildAt(nowSelectAttriLevel).onClick.Call();
    }
    EventCallback1 callback1;
    /// <summary>
    /// Selects a stage, moves the highlight, loads attributeVO for that stage's level, and chooses
    /// the cultivation state and cost lists.
    /// </summary>
    private void selectAttriListClick(EventContext obj)
    {
        UI_guardAttriProgressBar item = obj.sender as UI_guardAttriProgressBar;
        int index = (int)item.data;
        if (index != nowSelectAttriLevel)
        {
            isPlaySelectAni = true;
        }
        nowSelectAttriLevel = index;
        // The stage bar's parent is the stage list, and its parent is the attribute row.
        UI_guardAttriItem uI_GuardAttriItem = (obj.sender as UI_guardAttriProgressBar).parent.parent as UI_guardAttriItem;
        // The highlight is 10 wider than the bar and starts 5 to its left, leaving a margin of 5
        // on each side.
        uI_GuardAttriItem.m_select.width = item.width + 10;
        uI_GuardAttriItem.m_select.x = uI_GuardAttriItem.m_selectAttriList.x + item.x - 5;
        if (isPlaySelectAni)
        {
            uI_GuardAttriItem.m_ani3.Play();
            isPlaySelectAni = false;
        }

        var nowPBStageVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[nowSelectAttriLevel];
        bool selectIsMaxStage = true;
        bool nowIsMaxStage = true;
        attributeVO = ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(nowClickPartId, nowSelectAttriLevel+1, nowSelectAttriIndex);
   
        // selectIsMaxStage stays true only when every stage has reached its AttrMax; nowIsMaxStage
        // turns false only when the stage whose level is nowSelectAttriLevel + 1 is still below
        // its AttrMax.
        for (var i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages.Count; i++)
        {
            PBFamilyGuardianMysteryStage PBArdValueVO = familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[i];
            if (PBArdValueVO.TotalValue < ConfigFamilyGuardianAttributeMgr.Ins.getGuardianAttributeVO(nowClickPartId, 
                familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[i].Level, nowSelectAttriIndex).AttrMax)
            {
                selectIsMaxStage = false;
                if (PBArdValueVO.Level == nowSelectAttriLevel + 1)
                {
                    nowIsMaxStage = false;
                }
            }
        }
        // State 2 means everything is full or the selected stage is full at level 3; state 3 means
        // the selected stage is full below level 3; otherwise the stage is either in complement
        // (1, or 4 at level 3) or in comprehend (0).
        if (selectIsMaxStage)
        {
            familyGuardParticularsView.m_cultivateStateCon.selectedIndex = 2;
        }
        else
        {
            if (nowIsMaxStage)
            {
                if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 3)
                {
                    familyGuardParticularsView.m_cultivateStateCon.selectedIndex = 2;

                }
                else
                {
                    familyGuardParticularsView.m_cultivateStateCon.selectedIndex = 3;
                }
            }
            else
            {
                // Once the stage's comprehend count reaches Cultures, the page switches from
                // comprehending to complementing and shows the perfect counts and the current
                // perfect value.
                if (nowPBStageVO.MysteryCount >= attributeVO.Cultures)
                {
                    familyGuardParticularsView.m_complementNum.SetVar("num", string.Format("{0}/{1}", nowPBStageVO.AlreadyPerfectCount, nowPBStageVO.PerfectCount)).FlushVars();
                    familyGuardParticularsView.m_complementForecastNum.SetVar("num", Utils.ConvertIntToFloat(nowPBStageVO.CurrPerfectValue).ToString()).FlushVars();
                    if (familyGuardData.GuardianComponentDic[nowClickPartId].Level == 3)
                    {
                        familyGuardParticularsView.m_cultivateStateCon.selectedIndex = 4;
                    }
                    else
                    {
                        familyGuardParticularsView.m_cultivateStateCon.selectedIndex = 1;
                    }
                }
                else
                {
                    familyGuardParticularsView.m_comprehendNum.SetVar("num", string.Format("{0}/{1}", nowPBStageVO.MysteryCount, attributeVO.Cultures)).FlushVars();
                    familyGuardParticularsView.m_scopeText.SetVar("num", string.Format("{0}-{1}", Utils.ConvertIntToFloat(attributeVO.RandomDropRank[0][0]), Utils.ConvertIntToFloat(attributeVO.RandomDropRank[0][1]))).FlushVars();
                    // The average gain per comprehend is AttrMax divided by Cultures with integer
                    // division before conversion; for example, AttrMax 100 and Cultures 3 give 33.
                    familyGuardParticularsView.m_scopeText1.SetVar("num", string.Format("{0}-{1}", Utils.ConvertIntToFloat(attributeVO.AttrMax / attributeVO.Cultures), Utils.ConvertIntToFloat(attributeVO.AttrMax / attributeVO.Cultures))).FlushVars();
                    familyGuardParticularsView.m_cultivateStateCon.selectedIndex = 0;
                }
            }
        }
        familyGuardParticularsView.m_complementSuccess.SetVar("num", Utils.ConvertIntToFloat(attributeVO.successRate).ToString()).FlushVars();
        familyGuardParticularsView.m_comprehendSuccess.SetVar("num", Utils.ConvertIntToFloat(attributeVO.successRate).ToString()).FlushVars();
        // Refreshes the cost lists from the attributeVO just loaded.
        updateBagList();
    }
    /// <summary>
    /// Also runs on bag updates; it does nothing until an attribute has been selected. The
    /// comprehend list always holds exactly one item.
    /// </summary>
    private void updateBagList()
    {
        if(nowSelectPartAttri == null)
        {
            return;
        }
        familyGuardParticularsView.m_complementItemList.numItems = attributeVO.upConsume.Count;
        familyGuardParticularsView.m_comprehendItemList.numItems = 1;
        familyGuardParticularsView.m_comprehendItemList1.numItems = attributeVO.consume.Count;
        familyWindow.setResourceShow(true,attributeVO);
    }
    /// <summary>
    /// Each upConsume entry is [item id, count]; the item id goes into data so
    /// familyWindow.resourceIconClick can identify the item.
    /// </summary>
    private void complementItemListRenderer(int index, GObject obj)
    {
        UI_guardResourceButton item = obj as UI_guardResourceButton;
        item.m_posCon.selectedIndex = 1;
        List<int> costList = attributeVO.upConsume[index];
        if (costList != null)
        {
            FGUIUtils.ShowItemIconById(item.GetChild("icon") as GLoader, costList[0], IconType.PropItem);
            item.title = FGUIUtils.GetNumColor(costList[1], costList[0], true, true, "#075B01", true);
            item.data = costList[0];
            item.onClick.Add(familyWindow.resourceIconClick);
        }

    }
    /// <summary>
    /// Always shows consume[1] whatever the index; its list has one item.
    /// </summary>
    private void comprehendItemListRenderer(int index, GObject obj)
    {
        UI_guardResourceButton item = obj as UI_guardResourceButton;
        List<int> costList = attributeVO.consume[1];
        if (costList != null)
        {
            FGUIUtils.ShowItemIconById(item.GetChild("icon") as GLoader, costList[0], IconType.PropItem);
            item.title = FGUIUtils.GetNumColor(costList[1], costList[0], true, true, "#075B01", true);
            item.data = costList[0];
            item.onClick.Add(familyWindow.resourceIconClick);
        }
    }
    /// <summary>
    /// Shows every consume entry in order, in the same [item id, count] form.
    /// </summary>
    private void comprehendItemList1Renderer(int index, GObject obj)
    {
        UI_guardResourceButton item = obj as UI_guardResourceButton;
        item.m_posCon.selectedIndex = 1;
        List<int> costList = attributeVO.consume[index];
        if (costList != null)
        {
            FGUIUtils.ShowItemIconById(item.GetChild("icon") as GLoader, costList[0], IconType.PropItem);
            item.title = FGUIUtils.GetNumColor(costList[1], costList[0], true, true, "#075B01", true);
            item.data = costList[0];
            item.onClick.Add(familyWindow.resourceIconClick);
        }
    }

    /// <summary>
    /// Records the stage list before the request so EventReturnUpdate2 can find the gain. The
    /// button is blocked for 0.2 seconds to absorb repeated taps, and the stage is sent as level
    /// nowSelectAttriLevel + 1.
    /// </summary>
    private void complementButtonClick()
    {
        if (nowSelectPartAttri != null)
        {
            setReqData();
            familyGuardParticularsView.m_complementButton.touchable = false;
            GTween.To(0, 1, 0.2f).OnComplete(() =>
            {
                familyGuardParticularsView.m_complementButton.touchable = true;
            });
            ProxyMgr.Ins.familyProxy.ReqFamilyGuardianPerfect(nowClickPartId, nowSelectPartAttri.AttrType, nowSelectAttriLevel + 1);
        }
    }
    /// <summary>
    /// Sends a comprehend request with the flag false, after the same snapshot and 0.2 second
    /// block.
    /// </summary>
    private void comprehendButtonClick()
    {
        if (nowSelectPartAttri != null)
        {
            setReqData();
            familyGuardParticularsView.m_comprehendButton.touchable = false;
            GTween.To(0, 1, 0.2f).OnComplete(() =>
            {
                familyGuardParticularsView.m_comprehendButton.touchable = true;
            });
            ProxyMgr.Ins.familyProxy.ReqFamilyGuardianMeditate(nowClickPartId, nowSelectPartAttri.AttrType, false);
        }
    }
    /// <summary>
    /// Same as comprehendButtonClick but sends the flag true from the second comprehend button.
    /// </summary>
    private void comprehendButton1Click()
    {
        if (nowSelectPartAttri != null)
        {
            setReqData();
            familyGuardParticularsView.m_comprehendButton1.touchable = false;
            GTween.To(0, 1, 0.2f).OnComplete(() =>
            {
                familyGuardParticularsView.m_comprehendButton1.touchable = true;
            });
            ProxyMgr.Ins.familyProxy.ReqFamilyGuardianMeditate(nowClickPartId, nowSelectPartAttri.AttrType, true);
        }
    }
    /// <summary>
    /// The list is created once and cleared before each use, so it only holds the stages of the
    /// latest request.
    /// </summary>
    private void setReqData()
    {
        if(reqMysteryStageList == null)
        {
             reqMysteryStageList = new List<PBFamilyGuardianMysteryStage>();
        }
        reqMysteryStageList.Clear();
        for (int i = 0; i < familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages.Count; i++)
        {
            reqMysteryStageList.Add(familyGuardData.GuardianComponentDic[nowClickPartId].Mysteries[nowSelectPartAttri.AttrType].Stages[i]);
        }
    }
    /// <summary>
    /// Opens the attribute summary window for the current guard type index.
    /// </summary>
    private void lookButtonClick()
    {
        WindowManager.Instance.Open<FamilyGuardAttriSumUpWindow>(familyGuardParticularsView.m_guardTypeCon.selectedIndex);
    }
    /// <summary>
    /// Does nothing at level 3 or above; otherwise it opens the break window with the part's server
    /// data and its current attribute configs.
    /// </summary>
    private void partItemClick()
    {
        if (familyGuardData.GuardianComponentDic[nowClickPartId].Level >= 3)
        {
            return;
        }
        WindowManager.Instance.Open<FamilyGuardBreakWindow>(familyGuardData.GuardianComponentDic[nowClickPartId], nowSelectPartAttributeList);
    }
    /// <summary>
    /// Returns to the entry page and hides the resource bar that updateBagList turned on.
    /// </summary>
    private void returnButtonClick()
    {
        familyGuardView.m_tagCon.selectedIndex = 0;
        familyWindow.setResourceShow(false);
    }
    /// <summary>
    /// Toggles between guard types 0 and 1 and restarts at the first part.
    /// </summary>
    private void guardCutButtonClick()
    {
        if (familyGuardParticularsView.m_guardTypeCon.selectedIndex == 0)
        {
            familyGuardParticularsView.m_guardTypeCon.selectedIndex = 1;
        }
        else
        {
            familyGuardParticularsView.m_guardTypeCon.selectedIndex = 0;
        }
        nowSelectPartIndex = 0;
        guardTypeChanged();
    }
    public override void Close()
    {
        base.Close();

    }
}

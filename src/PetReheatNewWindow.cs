/*
 * Drives a pet re-roll panel. It shows the pet's current four attributes and fighting score, lists
 * pending re-roll results, shows material slots, and sends re-roll or save requests. Show must get
 * an AckPetMelt first: updateMeltData turns it into petData and the sorted tenBackData list, and
 * showNowAttri, showMeltBackAttri and showItemList then render from that shared state.
 * showItemList fills four demandMater slots, and their renderers record sufficiency in
 * itemNumIsEnough, which judgeGeneralButtonState reads to gray the buttons. A button press runs
 * judgeTipsMessage through four confirmation stages, the last of which calls petProxy.ReqPetMelt,
 * and replies return through the events registered in AddListener.
 */
using System;
using UI_Public;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using FairyGUI;
using ProtoVO;
using UI_Pet;
using BrinoVex;
using ILGame;

public class PetReheatNewWindow : UIBaseViewMode
{
    /// <summary>
    /// Root window component; fetched once in Init and used there only to reach petReheatView.
    /// </summary>
    UI_PetReheatNewWindow window;
    public override string name => "PetReheatNewWindow";
    public override string Package => "UI_Pet";
    /// <summary>
    /// Returns a new single-entry list on each read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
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
    /// Main view component that every renderer and handler writes through, so Init must run before
    /// any of them.
    /// </summary>
    UI_PetReheatNewView petReheatView;
    /// <summary>
    /// Pet being re-rolled, looked up in PetModel by the id from the last AckPetMelt. It is null
    /// until updateMeltData has run, or when the id is not in the model, and most methods
    /// dereference it without a check.
    /// </summary>
    PetData petData;
    /// <summary>
    /// 处方数据
    /// </summary>
    private List<PetRehatDataStorage> tenBackData = new List<PetRehatDataStorage>();

    /// <summary>
    /// Copied from the last AckPetMelt; requests are sent with petData.Id instead.
    /// </summary>
    int petId;
    /// <summary>
    /// Last server reply; its NormalBack and TenBack entries are unpacked into tenBackData.
    /// </summary>
    AckPetMelt ackPetMeltList;
    /// <summary>
    /// 洗练所需装备
    /// </summary>
    List<BagMaterData> demandMater;
    /// <summary>
    /// demandMater slot that the bag selection window was opened for; BagComposeUpdateView writes
    /// the returned stacks into this slot.
    /// </summary>
    int nowIndex;
    /// <summary>
    /// 洗练消耗的材料-仙晶
    /// </summary>
    List<List<int>> mainMater;

    #region 用于提示弹窗
    /// <summary>
    /// Refreshed by showNowAttri and updateMeltData; result rows and the first two warning stages
    /// compare against it.
    /// </summary>
    double nowSelectFight = 0;//当前的战斗力
    bool meltFightJudge = false;//十连的洗练中是否有战斗力大于当前战斗力的处方
    /// <summary>
    /// Reset to 0 whenever results are redrawn and changed by clicking a result; the save path of
    /// every warning stage reads it.
    /// </summary>
    int nowSelectTenReheatIndex = 0;//当前选择的十连洗练处方

    bool tenMeltBloodJudge = false;//十连的洗练判断是否有仙格大于宠物当前仙格的属性
    #endregion

    /// <summary>
    /// 保存一个key，判断消耗的材料是否足够
    /// </summary>
    private Dictionary<int, bool> itemNumIsEnough = new Dictionary<int, bool>();
    /// <summary>
    /// 是否显示高级洗炼材料
    /// </summary>
    private bool isShowsuperReset = true;
    /// <summary>
    /// 高级单抽和保留开关
    /// </summary>
    UI_petReheatMaterItem2 ratingLockItem;
    /// <summary>
    /// 快速超脱开关
    /// </summary>
    UI_petReheatMaterItem2 rapidlyTranscendentItem;
    /// <summary>
    /// 用于设置洗练开光的Item对象
    /// </summary>
    private Dictionary<int, UI_PetSettingToggle> dic_PetSettingToggle = new Dictionary<int, UI_PetSettingToggle>();
    /// <summary>
    /// 用于获取所需洗练或者合成的数据
    /// </summary>
    private Dictionary<int, BagMaterData> dic_BagMater = new Dictionary<int, BagMaterData>();

    /// <summary>
    /// Wires the view once. The one-item list shows slots 0 and 1 and the ten-item list shows slots
    /// 2 and 3, each with its own renderer, and the result list uses resultListRenderer.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_PetReheatNewWindow>();
        demandMater = new List<BagMaterData>();
        petReheatView = window.m_petReheatNewView;
        petReheatView.m_closeButton.onClick.Add(closeButtonClick);
        petReheatView.m_resultList.itemRenderer = resultListRenderer;
        petReheatView.m_oneItemList.itemRenderer = materListRenderer;
        petReheatView.m_tenItemList.itemRenderer = materListRenderer1;
        petReheatView.m_reheatButton.onClick.Add(reheatButtonClick);
        petReheatView.m_reheatTenButton.onClick.Add(reheatTenButtonClick);
        petReheatView.m_saveButton.onClick.Add(saveButtonClick);
        // With opaque off, the ten-item list does not catch touches on its empty area, so those
        // touches reach what lies beneath it.
        petReheatView.m_tenItemList.opaque = false;
    }

    /// <summary>
    /// Subscribes four handlers. Pet data changes redraw the current attributes, re-roll replies
    /// replace the result list, bag changes recompute the material slots, and the bag selection
    /// window reports the stacks picked for slot nowIndex.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdateView);
        EventDispatcher.AddEventListener<AckPetMelt>(EventID.PetMeltBackUpdate, MeltBackUpdate);
        EventDispatcher.AddEventListener(EventID.BagList_Update, showItemList);
        EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, BagComposeUpdateView);
    }

    #region 数据
    /// <summary>
    /// Must mirror AddListener handler for handler, so that no delegate stays subscribed after the
    /// window is removed.
    /// </summary>
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdateView);
        EventDispatcher.RemoveEventListener<AckPetMelt>(EventID.PetMeltBackUpdate, MeltBackUpdate);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, showItemList);
        EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, BagComposeUpdateView);
        base.RemoveListener();
    }
    #endregion

    /// <summary>
    /// Order matters. updateMeltData sets petData, which every later step reads, and showItemList
    /// creates the toggle items and dic_BagMater entries that UpdatetipText2 needs. The first
    /// element of data must be the AckPetMelt for the pet to be found.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        updateMeltData(data);
        UpdateView();
        showMeltBackAttri();
        showItemList();
        UpdatetipText2();
    }
    /// <summary>
    /// 洗练数据返回
    /// </summary>
    /// <param name="data"></param>
    private void MeltBackUpdate(AckPetMelt data)
    {
        // Wrapped in an array to match the Show parameter shape; the material slots are left as
        // they are and only the result list is redrawn.
        updateMeltData(new object[] { data });
        showMeltBackAttri();
    }

    /// <summary>
    /// 更新页面UI
    /// </summary>
    public void UpdateView()
    {
        // Redraws only the current pet; results and materials have their own refresh paths.
        showNowAttri();
    }

    /// <summary>
    /// 展示当前角色的属性
    /// </summary>
    public void showNowAttri()
    {
        // With no resolved pet nothing is redrawn, and the previous display stays.
        if (petData != null)
        {
            petReheatView.m_petName.text = petData.Name;
            // The config row for the pet's base id supplies the quality and head icon used below.
            ConfigEnemyBaseVO petVO = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId);

            petReheatView.m_PetHead.GetController("showPetHeadCon").selectedIndex = 1;//巨型头像
            petReheatView.m_PetHead.GetController("qualityCon").selectedIndex = petVO.petQuality;//角色品质展示
            petReheatView.m_PetHead.icon = FGUIUtils.GetLoaderUrl("UI_Public", petVO.icon_pethead);

            UI_petReheatAttriNewItem attri = petReheatView.m_nowReheatAttriItem;

            attri.m_aptitudeLevelCon.selectedIndex = petData.MeltQuality;
            // Shows the threshold number for the pet's quality tier as "(n+)".
            attri.m_meltQualityNum.text = string.Format("({0}+)", ConfigAllControlMgr.Ins.getMeltQualityNum(petData.MeltQuality));

            // Sets the shared nowSelectFight that result rows and the first two warning stages
            // compare against.
            nowSelectFight = PetModel.Ins.JudegeFightingFloat(petData.BaseAttrs);
            attri.m_totalGrowth.value = nowSelectFight;
            // The bar maximum is the pet type's fight cap looked up with blood 0.
            attri.m_totalGrowth.max = ConfigPetTypeMgr.Ins.getPetTypeAttriFightNum(petData.EnemyBaseId, 0);
            // Index 4 is the marker that result rows use when a value equals the current one, so
            // the current panel shows no up or down marker.
            attri.m_totalGrowth.GetController("petMeltBackShow").selectedIndex = 4;
            attri.m_isNow.selectedIndex = 1;
            attri.m_bindState.GetController("bindStateCon").selectedIndex = petData.Binding;

            // Assigned on every call so the closure reads the current petData. Rows 0 to 3 are
            // maxHp, attack, def and quick. Each shows the base value (0 if the key is absent)
            // against the per-attribute cap at blood 0, with a burst marker when the attribute is
            // in BoomAttrs.
            attri.m_attriList.itemRenderer = (int index, GObject obj) =>
            {
                UI_AttriAdiModuleProgressBarsNew item = obj as UI_AttriAdiModuleProgressBarsNew;
                // Attribute label indices start at 3 here, while result rows start at 0.
                item.m_attriCon.selectedIndex = 3 + index;

                UI_petAttriProgressBarNew probar = item.m_proBar;
                probar.m_petMeltBackShow.selectedIndex = 4;

                switch (index)
                {
                    case 0:
                        probar.m_colorShow.selectedIndex = 6;
                        item.m_showBurst.selectedIndex =
                            (petData.BoomAttrs.Contains(ConfigDefinitionVO.maxHp)) ? 1 : 0;
                        probar.value =
                            (double)(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? petData.BaseAttrs[ConfigDefinitionVO.maxHp] : 0);
                        probar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.maxHp, 0);
                        break;
                    case 1:
                        probar.m_colorShow.selectedIndex = 5;
                        item.m_showBurst.selectedIndex =
                            (petData.BoomAttrs.Contains(ConfigDefinitionVO.attack)) ? 1 : 0;
                        probar.value =
                            (double)(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack) ? petData.BaseAttrs[ConfigDefinitionVO.attack] : 0);
                        probar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.attack, 0);
                        break;
                    case 2:
                        probar.m_colorShow.selectedIndex = 3;
                        item.m_showBurst.selectedIndex =
                            (petData.BoomAttrs.Contains(ConfigDefinitionVO.def)) ? 1 : 0;
                        probar.value =
                            (double)(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.def) ? petData.BaseAttrs[ConfigDefinitionVO.def] : 0);
                        probar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.def, 0);
                        break;
                    case 3:
                        probar.m_colorShow.selectedIndex = 2;
                        item.m_showBurst.selectedIndex =
                            (petData.BoomAttrs.Contains(ConfigDefinitionVO.quick)) ? 1 : 0;
                        probar.value =
                            (double)(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick) ? petData.BaseAttrs[ConfigDefinitionVO.quick] : 0);
                        probar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.quick, 0);
                        break;

                }
            };
            // Setting numItems runs the renderer above once per row.
            attri.m_attriList.numItems = 4;

            // Does nothing until showItemList has rendered the toggle items, because UpdateTipText
            // returns early while they are null.
            UpdateTipText();
        }
    }

    /// <summary>
    /// 更新洗练信息
    /// </summary>
    /// <param name="data"></param>
    private void updateMeltData(params object[] data)
    {
        // If the first element is not an AckPetMelt, the previous results and flags stay
        // untouched.
        if (data != null && data[0] is AckPetMelt)
        {
            ackPetMeltList = data[0] as AckPetMelt;
            petId = ackPetMeltList.PetId;
            // Both warning flags are rebuilt for this reply; each ends true when at least one
            // result qualifies.
            meltFightJudge = false;
            tenMeltBloodJudge = false;
            // Null when the pet is missing from PetModel. The steps below dereference petData
            // whenever the reply carries results, so such a reply relies on the pet being present.
            petData = PetModel.Ins.getData().ContainsKey(petId) ? PetModel.Ins.getData()[petId] : null;
            tenBackData.Clear();
            if (ackPetMeltList.NormalBack != null || ackPetMeltList.TenBack.Count > 0)
            {
                // Recomputed so that comparisons use the pet's score at the time of the reply.
                nowSelectFight = PetModel.Ins.JudegeFightingFloat(petData.BaseAttrs);
            }
            if (ackPetMeltList.NormalBack != null)
            {
                // When present, the single-roll result becomes the first entry.
                PetRehatDataStorage data2 = new PetRehatDataStorage();
                data2.setAttri(ackPetMeltList.NormalBack, petData.EnemyBaseId);
                tenBackData.Add(data2);
                // Higher fighting alone is not enough; quality must not drop either. Example: with
                // a current score of 1200 and quality 3, a result of 1300 at quality 3 sets the
                // flag, but 1300 at quality 2 does not.
                meltFightJudge = (data2.fighting > nowSelectFight && data2.meltQuality >= petData.MeltQuality) ? true : false;
                // Only a strictly higher quality sets it; equal quality leaves it false.
                tenMeltBloodJudge = (data2.meltQuality > petData.MeltQuality) ? true : false;
            }
            if (ackPetMeltList.TenBack.Count > 0)
            {
                for (int i = 0; i < ackPetMeltList.TenBack.Count; i++)
                {
                    PetRehatDataStorage data2 = new PetRehatDataStorage();
                    data2.setAttri(ackPetMeltList.TenBack[i], petData.EnemyBaseId);
                    tenBackData.Add(data2);
                    // Once a flag is true, later results cannot clear it.
                    if (!meltFightJudge)
                    {
                        meltFightJudge = (data2.fighting > nowSelectFight && data2.meltQuality >= petData.MeltQuality) ? true : false;
                    }
                    if (!tenMeltBloodJudge)
                    {
                        tenMeltBloodJudge = (data2.meltQuality > petData.MeltQuality) ? true : false;
                    }
                }
                // Sorts only when ten-roll results came back: quality descending, then fighting
                // descending, then hp descending. Example: (3,900), (4,800), (4,950) become
                // (4,950), (4,800), (3,900). Positions then no longer match the reply, so saves
                // send each entry's own index field.
                tenBackData.Sort((PetRehatDataStorage a, PetRehatDataStorage b) =>
                {
                    if (a.meltQuality != b.meltQuality)
                    {
                        return -(a.meltQuality - b.meltQuality);
                    }
                    else if (a.fighting != b.fighting)
                    {
                        return b.fighting.CompareTo(a.fighting);
                    }
                    else
                    {
                        return -(a.hp - b.hp);
                    }
                });
            }

            // Controller page 0 shows the result list when there are results, and page 1 when
            // there are none.
            petReheatView.m_isShowList.selectedIndex = tenBackData.Count>0?0:1;
        }
    }

    /// <summary>
    /// Rebuilds the four material slots from the pet's config and the bag. Slot 0 comes from
    /// byResetConsume, slot 1 has id 0 and amount 0, slot 2 comes from resetConsume, and slot 3
    /// asks for ten times the resetConsume amount. Stacks come from GetFillReheatItem, whose flag
    /// is true when the pet's Binding is 1.
    /// </summary>
    public void showItemList()
    {
        if (petData != null)
        {
            ConfigEnemyBaseVO petVO = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId);
            //判断洗练所需材料应该放在什么地方
            Dictionary<int, List<BagItem>> fillReheatItem;
            // The superResetConsume item id joins the lookup only when that config list has
            // entries. resetConsume and byResetConsume are indexed at [0][0] in both branches, so
            // those lists must not be empty.
            if (petVO.superResetConsume.Count > 0)
            {
                fillReheatItem = BagModel.Ins.GetFillReheatItem(
               new List<int>() { petVO.resetConsume[0][0], petVO.byResetConsume[0][0], petVO.superResetConsume[0][0] },
                petData.Binding == 1
                );
            }
            else
            {
                fillReheatItem = BagModel.Ins.GetFillReheatItem(
              new List<int>() { petVO.resetConsume[0][0], petVO.byResetConsume[0][0] },
               petData.Binding == 1
               );
            }

            int id = 0;
            int itemNum = 0;
            for (int i = 0; i < 4; i++)
            {
                //洗练1次
                if (i == 0)
                {
                    id = petVO.byResetConsume[0][0];
                    itemNum = petVO.byResetConsume[0][1];
                }
                //洗练快速获得高级洗练石
                else if (i == 1)
                {
                    // Each pass clears isShowsuperReset here, so after the loop the flag is false
                    // and the one-item list below is trimmed to one entry.
                    id = 0;
                    itemNum = 0;
                    isShowsuperReset = false;
                }
                //洗练十次
                else if (i == 2)
                {
                    id = petVO.resetConsume[0][0];
                    itemNum = petVO.resetConsume[0][1];
                }
                //洗练十次快速获得高级洗练石
                else if (i ==3)
                {
                    id = petVO.resetConsume[0][0];
                    // Example: a resetConsume amount of 3 makes slot 3 ask for 30.
                    itemNum = petVO.resetConsume[0][1]*10;
                }

                BagMaterData materData;
                // Slots are created on the first pass and updated in place afterwards, so
                // dic_BagMater and nowIndex keep referring to the same objects.
                if (demandMater.Count > i)
                {
                    materData = demandMater[i];
                }
                else
                {
                    materData = new BagMaterData(id, itemNum, 0, 1, null, petVO, true);
                    demandMater.Add(materData);
                }

                List<BagItem> itemList = null;
                // If the bag holds the slot's item, getCost picks the covering stacks. Otherwise
                // itemData becomes null, which the renderers draw as an empty, grayed slot.
                if (fillReheatItem.TryGetValue(id, out itemList))
                {
                    List<BagItem> costList = getCost(itemList, itemNum);
                    materData.setBagMaterData(id, itemNum, 0, 1, costList, petVO);
                }
                else
                {
                    materData.setBagMaterData(id, itemNum, 0, 1, null, petVO);
                }

            }
            // Redraws both lists and re-grays the buttons from the updated slots.
            updateItemRenderer();

            // Runs after updateItemRenderer has drawn two entries, so slot 1's sufficiency entry
            // stays in itemNumIsEnough even when only one entry remains visible.
            if (!isShowsuperReset)
            {
                petReheatView.m_oneItemList.numItems = 1;
            }
            else
            {
                petReheatView.m_oneItemList.numItems = 2;
            }
            petReheatView.m_oneItemList.EnsureBoundsCorrect();
        }
    }

    /// <summary>
    /// Takes stacks in list order until their counts reach num, so the chosen stacks can exceed
    /// num. Example: stacks of 3, 5 and 4 with num 6 give the first two (3, then 8 ≥ 6). If all
    /// stacks together fall short, all are returned; a num of zero or less gives an empty list.
    /// </summary>
    private List<BagItem> getCost(List<BagItem> items, int num)
    {
        if (num <= 0)
        {
            return new List<BagItem>();
        }

        int count = 0;
        List<BagItem> ret = new List<BagItem>();
        for (int i = 0; i < items.Count; i++)
        {
            ret.Add(items[i]);
            count += items[i].Count;
            if (count >= num)
            {
                break;
            }
        }
        return ret;
    }

    /// <summary>
    /// 高级洗炼开关按钮
    /// </summary>
    private void advancedOneSelectButtonClick()
    {
        // Flips this toggle, then turns every other registered toggle off, so at most one option
        // is on after the click.
        if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 0)
            ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex = 1;
        else
            ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex = 0;

        foreach (var item in dic_PetSettingToggle)
        {
            if (item.Key != 0)
            {
                item.Value.m_selectCtrl.selectedIndex = 0;
            }
        }

        // The gray states depend on the toggles because an enabled option adds its slot to the
        // requirement.
        petReheatView.m_reheatButton.grayed = !judgeGeneralButtonState(false);
        petReheatView.m_reheatTenButton.grayed = !judgeGeneralButtonState(true);
        UpdateTipText();
    }

    /// <summary>
    /// Shows the option hint when either toggle is on; if both are on, the rapid text is written
    /// second and wins. The quality label is a colored name for MeltQuality 1 to 5 and stays empty
    /// for other values.
    /// </summary>
    private void UpdateTipText()
    {
        // The toggle items exist only after materListRenderer has run, so earlier calls change
        // nothing.
        if (rapidlyTranscendentItem == null || ratingLockItem == null)
        {
            return;
        }

        petReheatView.m_tipText.visible = (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 || rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1);

        string str = "";

        switch (petData.MeltQuality)
        {
            case 5: str = "[color=#C13200]" + FGUIUtils.GetStringByLangID(397047, true) + "[/color]"; break;
            case 4: str = "[color=#BA29BF]" + FGUIUtils.GetStringByLangID(397046, true) + "[/color]"; break;
            case 3: str = "[color=#174FDD]" + FGUIUtils.GetStringByLangID(397045, true) + "[/color]"; break;
            case 2: str = "[color=#2D6A00]" + FGUIUtils.GetStringByLangID(77058, true) + "[/color]"; break;
            case 1: str = "[color=#4A4A4A]" + FGUIUtils.GetStringByLangID(397043, true) + "[/color]"; break;
        }
        if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
        {
            petReheatView.m_tipText.text = string.Format(FGUIUtils.GetStringByLangID(77056, true), str);
        }
        if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
        {
            // The argument is 100 minus SpeedCount; for example, a SpeedCount of 37 gives 63.
            petReheatView.m_tipText.text = string.Format(FGUIUtils.GetStringByLangID(77054, true), 100 - petData.SpeedCount);
        }
        petReheatView.m_tipText2.visible = (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1);
        UpdatetipText2();
    }

    /// <summary>
    /// 快速超脱开关按钮
    /// </summary>
    private void rapidlyTranscendentClick()
    {
        // Mirror of advancedOneSelectButtonClick for toggle 1: it flips this toggle, turns toggle
        // 0 off, re-grays both buttons, and writes the rapid hint directly instead of going
        // through UpdateTipText.
        if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 0)
            rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex = 1;
        else
            rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex = 0;

        foreach (var item in dic_PetSettingToggle)
        {
            if (item.Key != 1)
            {
                item.Value.m_selectCtrl.selectedIndex = 0;
            }
        }
        petReheatView.m_reheatButton.grayed = !judgeGeneralButtonState(false);
        petReheatView.m_reheatTenButton.grayed = !judgeGeneralButtonState(true);
        petReheatView.m_tipText.visible = (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1);

        // The text is written even when the toggle was just turned off; the visibility line above
        // hides it in that case.
        petReheatView.m_tipText.text = string.Format(FGUIUtils.GetStringByLangID(77054,true), 100-petData.SpeedCount);

        petReheatView.m_tipText2.visible = (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1);
        UpdatetipText2();
    }

    private void UpdatetipText2()
    {
        // Shows the slot-1 item amount when the rapid toggle is on and the slot-0 amount
        // otherwise. It needs rapidlyTranscendentItem and both dic_BagMater entries, which
        // materListRenderer creates, so it must run after showItemList.
        petReheatView.m_tipText2.visible = (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1);
        BagMaterData data;
        if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
        {
            data = dic_BagMater[1];
        }
        else
        {
            data = dic_BagMater[0];
        }
        petReheatView.m_tipText2.text = string.Format(FGUIUtils.GetStringByLangID(77057, true), data.itemNum.ToString());
    }

    /// <summary>
    /// 判断是否显示角色洗练需要消耗的东西
    /// </summary>
    private bool judgeGeneralButtonState(bool isTen)
    {
        //十连 
        if (isTen)
        {
            // Fewer than four entries means the slot renderers have not all run since the Clear in
            // updateItemRenderer, so the button stays gray.
            if (itemNumIsEnough.Count < 4)
            {
                return false;
            }
            // With rating lock on, slot 0 must cover ten rolls and its entry is overwritten.
            // Example: an amount of 2 with 15 owned passes the single check (15 ≥ 2) but fails
            // here (15 < 20), which shows the shortage label.
            if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                BagMaterData itemdata = demandMater[0];
                bool ifenough = itemdata.OwnItemNum >= itemdata.itemNum * 10;
                itemNumIsEnough[0] = ifenough;
                // Inside this branch the toggle is on, so this reduces to slot 0 and slot 3 both
                // being sufficient.
                bool isbool = (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1) ? itemNumIsEnough[0] && itemNumIsEnough[3] : itemNumIsEnough[3];
                //超出数量之后的提示
                if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 && !itemNumIsEnough[0])
                {
                    petReheatView.m_TenSelectNum.visible = true;
                }
                else
                {
                    petReheatView.m_TenSelectNum.visible = false;
                }
                // Both labels name the option's own item, with the ten-roll label showing ten
                // times its amount.
                BagMaterData itemdata1;
                if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    itemdata1 = dic_BagMater[0];
                }
                else
                {
                    itemdata1 = dic_BagMater[1];
                }
                petReheatView.m_oneSelectNum.SetVar("num",
                    itemdata1.itemNum.ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();
                petReheatView.m_TenSelectNum.SetVar("num",
                    (itemdata1.itemNum * 10).ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();

                return isbool;
            }
            else if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                // Rapid option: slot 1's flag is used as rendered, without scaling by ten,
                // together with slot 3.
                bool isbool = (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1) ? itemNumIsEnough[1] && itemNumIsEnough[3] : itemNumIsEnough[3];
                //超出数量之后的提示
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 && !itemNumIsEnough[1])
                {
                    petReheatView.m_TenSelectNum.visible = true;
                }
                else
                {
                    petReheatView.m_TenSelectNum.visible = false;
                }
                BagMaterData itemdata1;
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    itemdata1 = dic_BagMater[1];
                }
                else
                {
                    itemdata1 = dic_BagMater[0];
                }
                petReheatView.m_oneSelectNum.SetVar("num",
                    itemdata1.itemNum.ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();
                petReheatView.m_TenSelectNum.SetVar("num",
                    (itemdata1.itemNum * 10).ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();
                return isbool;
            }
            else
            {
                // With no option on, only the ten-roll slot decides and the shortage label is
                // hidden.
                petReheatView.m_TenSelectNum.visible = false;
                return itemNumIsEnough[3];
            }
        }
        else
        {
            if (itemNumIsEnough.Count < 4)
            {
                return false;
            }
            // Single roll with rating lock: slot 0 is rechecked against one roll's amount and
            // combined with slot 2.
            if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                BagMaterData itemdata = demandMater[0];
                bool ifenough = itemdata.OwnItemNum >= itemdata.itemNum;
                itemNumIsEnough[0] = ifenough;
                bool isbool = (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1) ? itemNumIsEnough[0] && itemNumIsEnough[2] : itemNumIsEnough[2];
                //超出数量之后的提示
                if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 && !itemNumIsEnough[0])
                {
                    petReheatView.m_oneSelectNum.visible = true;
                }
                else
                {
                    petReheatView.m_oneSelectNum.visible = false;
                }
                BagMaterData itemdata1;
                if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    itemdata1 = dic_BagMater[0];
                }
                else
                {
                    itemdata1 = dic_BagMater[1];
                }
                petReheatView.m_oneSelectNum.SetVar("num",
                    itemdata1.itemNum.ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();
                petReheatView.m_TenSelectNum.SetVar("num",
                    (itemdata1.itemNum * 10).ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();

                return isbool;
            }
            else if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                // Rapid single roll: slot 1 together with slot 2.
                bool isbool = (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1) ? itemNumIsEnough[1] && itemNumIsEnough[2] : itemNumIsEnough[2];
                //超出数量之后的提示
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 && !itemNumIsEnough[1])
                {
                    petReheatView.m_oneSelectNum.visible = true;
                }
                else
                {
                    petReheatView.m_oneSelectNum.visible = false;
                }
                BagMaterData itemdata1;
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    itemdata1 = dic_BagMater[1];
                }
                else
                {
                    itemdata1 = dic_BagMater[0];
                }
                petReheatView.m_oneSelectNum.SetVar("num",
                   itemdata1.itemNum.ToString()).SetVar("name",
                   FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();
                petReheatView.m_TenSelectNum.SetVar("num",
                    (itemdata1.itemNum * 10).ToString()).SetVar("name",
                    FGUIUtils.GetItemName(itemdata1.id, false)).FlushVars();

                return isbool;
            }
            else
            {
                petReheatView.m_oneSelectNum.visible = false;
                // With no option on, only slot 2 decides.
                return itemNumIsEnough[2];
            }
        }

    }


    /// <summary>
    /// 刷新外层list数量
    /// </summary>
    private void updateItemRenderer()
    {
        // Clearing must come first: setting numItems makes the renderers re-add all four entries,
        // and judgeGeneralButtonState treats fewer than four as not ready.
        itemNumIsEnough.Clear();
        petReheatView.m_oneItemList.numItems = 2;
        petReheatView.m_oneItemList.EnsureBoundsCorrect();
        petReheatView.m_tenItemList.numItems = 2;
        petReheatView.m_tenItemList.EnsureBoundsCorrect();
        petReheatView.m_reheatButton.grayed = !judgeGeneralButtonState(false);
        petReheatView.m_reheatTenButton.grayed = !judgeGeneralButtonState(true);
    }

    /// <summary>
    /// 材料框
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void materListRenderer(int index, GObject obj)
    {
        // Renders option slots 0 and 1. It keeps each item as its toggle, registers it in
        // dic_PetSettingToggle so that each toggle can switch the other off, draws the slot's item
        // and sufficiency, and stores the slot in dic_BagMater for the labels.
        UI_petReheatMaterItem2 item = obj as UI_petReheatMaterItem2;
        UI_ItemPublicFrame materInfo = item.m_item as UI_ItemPublicFrame;

        if (index == 0)
        {
            ratingLockItem = item;
            ratingLockItem.m_toggleBtn.onClick.Add(advancedOneSelectButtonClick);
            if (!dic_PetSettingToggle.ContainsKey(index))
            {
                dic_PetSettingToggle.Add(index, ratingLockItem.m_toggleBtn);
            }
            else
            {
                dic_PetSettingToggle[index] = ratingLockItem.m_toggleBtn;
            }
            item.m_titleText.text = FGUIUtils.GetStringByLangID(77053, true);
        }
        if (index == 1)
        {
            rapidlyTranscendentItem = item;
            rapidlyTranscendentItem.m_toggleBtn.onClick.Add(rapidlyTranscendentClick);
            if (!dic_PetSettingToggle.ContainsKey(index))
            {
                dic_PetSettingToggle.Add(index, rapidlyTranscendentItem.m_toggleBtn);
            }
            else
            {
                dic_PetSettingToggle[index] = rapidlyTranscendentItem.m_toggleBtn;
            }
            item.m_titleText.text = FGUIUtils.GetStringByLangID(77052, true);
        }
        bool bl = false;
        if (index < demandMater.Count)
        {

            BagMaterData data = demandMater[index];
            // With no stacks chosen, the slot shows the add marker and an owned count of 0 and is
            // marked insufficient.
            if (data.itemData == null)
            {
                materInfo.m_isShowAddCon.selectedIndex = 1;
                CommonConfigItemData csd = new CommonConfigItemData().Creation(data.id, 0, 0, 0, 0, false);
                setItemData(materInfo, csd);
                materInfo.m_isGrayed.selectedIndex = 1;
                item.title = FGUIUtils.GetItemName(data.id, false);
                if (itemNumIsEnough.ContainsKey(index))
                {
                    itemNumIsEnough[index] = false;
                }
                else
                {
                    itemNumIsEnough.Add(index, false);
                }
                bl = false;

                if (dic_BagMater.ContainsKey(index))
                {
                    dic_BagMater[index] = data;
                }
                else
                {
                    dic_BagMater.Add(index, data);
                }
            }
            else
            {
                materInfo.m_isShowAddCon.selectedIndex = 0;
                CommonConfigItemData csd = new CommonConfigItemData().Creation(data.id, 0, data.OwnItemNum, 0, 0, false);
                setItemData(materInfo, csd);
                item.title = FGUIUtils.GetItemName(data.id, false);
                materInfo.m_isGrayed.selectedIndex = 0;
                if (itemNumIsEnough.ContainsKey(index))
                {
                    itemNumIsEnough[index] = data.OwnItemNum >= data.itemNum;
                }
                else
                {
                    itemNumIsEnough.Add(index, data.OwnItemNum >= data.itemNum);
                }
                // The slot is enough when the owned count covers its amount.
                bl = (data.OwnItemNum >= data.itemNum);

                if (dic_BagMater.ContainsKey(index))
                {
                    dic_BagMater[index] = data;
                }
                else
                {
                    dic_BagMater.Add(index, data);
                }
            }

            if (itemNumIsEnough.ContainsKey(index))
            {
                itemNumIsEnough[index] = bl;
            }
            else
            {
                itemNumIsEnough.Add(index, bl);
            }
            // The slot index stored on the frame tells materListRenderClick which slot to open.
            item.m_item.data = index;
            item.m_item.onClick.Add(materListRenderClick);

        }
    }
    /// <summary>
    /// 材料框
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void materListRenderer1(int index, GObject obj)
    {
        // Rows 0 and 1 of the ten-item list map to slots 2 and 3.
        int index2 = 2 + index;
        UI_petReheatMaterItem item = obj as UI_petReheatMaterItem;
        UI_ItemPublicFrame materInfo = item.m_item as UI_ItemPublicFrame;
        item.m_textCon.selectedIndex = 1;
        bool bl = false;
        if (index2 < demandMater.Count)
        {

            BagMaterData data = demandMater[index2];
            if (data.itemData == null)
            {
                materInfo.m_isShowAddCon.selectedIndex = 1;
                CommonConfigItemData csd = new CommonConfigItemData().Creation(data.id, 0, 0, data.itemNum, 0, false);
                setItemData(materInfo, csd);
                // The frame's own count is hidden and its template values are copied to the row's
                // count text, which is then colored by sufficiency.
                materInfo.m_num.visible = false;
                item.m_num.templateVars = materInfo.m_num.templateVars;
                // With no stacks, the row gets the shortage color unless the slot asks for
                // nothing.
                if (0 >= data.itemNum)
                {
                    item.m_num.SetVar("color", "#FFFFFF").FlushVars();
                }
                else
                {
                    item.m_num.SetVar("color", "#FF3A3A").FlushVars();
                }
                materInfo.m_isGrayed.selectedIndex = 1;
                item.title = FGUIUtils.GetItemName(data.id, false);

                bl = false;
            }
            else
            {
                materInfo.m_isShowAddCon.selectedIndex = 0;
                CommonConfigItemData csd = new CommonConfigItemData().Creation(data.id, 0, data.OwnItemNum, data.itemNum, 0, false);
                setItemData(materInfo, csd);
                materInfo.m_num.visible = false;
                item.m_num.templateVars = materInfo.m_num.templateVars;
                if (data.OwnItemNum >= data.itemNum)
                {
                    item.m_num.SetVar("color", "#FFFFFF").FlushVars();
                }
                else
                {
                    item.m_num.SetVar("color", "#FF3A3A").FlushVars();
                }
                item.title = FGUIUtils.GetItemName(data.id, false);
                materInfo.m_isGrayed.selectedIndex = 0;

                bl = (data.OwnItemNum >= data.itemNum);
            }

            if (itemNumIsEnough.ContainsKey(index2))
            {
                itemNumIsEnough[index2] = bl;
            }
            else
            {
                itemNumIsEnough.Add(index2, bl);
            }
            obj.data = index2;
            // Cleared before adding, so repeated renders keep a single click handler on the row.
            obj.onClick.Clear();
            obj.onClick.Add(materListRenderClick);
        }
    }
    /// <summary>
    /// 打开材料进入ComposeSelectWindow
    /// </summary>
    /// <param name="obj"></param>
    private void materListRenderClick(EventContext obj)
    {
        // Opens the bag selection window for the clicked slot with its current stacks; nowIndex
        // remembers the slot so that BagComposeUpdateView can write the answer back.
        int index = (int)((GObject)obj.sender).data;
        if (index < demandMater.Count)
        {
            nowIndex = index;
            BagMaterData data = demandMater[index];
            ComposeSelectParam param = ComposeSelectParam.Create(ComposeSelectType.PetReheat, data.Param, data.id, index, data.itemData);
            WindowManager.Instance.Open<BagComposeSelectWindow>(param);
        }
    }

    /// <summary>
    /// 十洗展示的面板
    /// </summary>
    public void showMeltBackAttri()
    {
        // A single result is centered; several results are laid out from the top left.
        if (tenBackData.Count > 0)
        {
            if (tenBackData.Count == 1)
            {
                petReheatView.m_resultList.align = AlignType.Center;
                petReheatView.m_resultList.verticalAlign = VertAlignType.Middle;
            }
            else
            {
                petReheatView.m_resultList.align = AlignType.Left;
                petReheatView.m_resultList.verticalAlign = VertAlignType.Top;
            }
            // Selection starts at the first, best-sorted result. The simulated click on the first
            // child fires that row's click handlers, including petTenMeltBackListRenderClick.
            nowSelectTenReheatIndex = 0;
            petReheatView.m_resultList.numItems = tenBackData.Count;
            petReheatView.m_resultList.GetChildAt(0).onClick.Call();
            petReheatView.m_saveButton.enabled = true;
        }
        else
        {
            // With no results there is nothing to save.
            petReheatView.m_saveButton.enabled = false;
        }
        UpdateTipText();
    }

    private void resultListRenderer(int index, GObject obj)
    {
        // Draws one result: its quality, a fighting bar with a marker (4 equal, 1 lower, 2 higher
        // than the current score), its bind state, and four attribute rows compared with the pet's
        // base values. The row's data holds its position in tenBackData for selection.
        UI_petReheatWashNewItem item = obj as UI_petReheatWashNewItem;
        PetRehatDataStorage data = tenBackData[index];
        item.m_aptitudeLevelCon.selectedIndex = data.meltQuality;
        item.m_meltQualityNum.text = string.Format("({0}+)", ConfigAllControlMgr.Ins.getMeltQualityNum(data.meltQuality));

        item.m_totalGrowth.value = data.fighting;
        item.m_totalGrowth.max = ConfigPetTypeMgr.Ins.getPetTypeAttriFightNum(petData.EnemyBaseId, 0);
        item.m_totalGrowth.GetController("petMeltBackShow").selectedIndex
            = (nowSelectFight == data.fighting ? 4 : (nowSelectFight > data.fighting ? 1 : 2));
        item.m_bindState.GetController("bindStateCon").selectedIndex = data.bind;

        // Attribute rows use label indices 0 to 3 and the result's quality tier; each row passes
        // the result's blood so that the bar cap matches that result.
        item.m_attriList.itemRenderer = (int index1, GObject obj1) =>
        {
            UI_reheatWashItem itemattri = obj1 as UI_reheatWashItem;
            itemattri.m_attriCon.selectedIndex = index1;
            itemattri.m_aptitudeLevelCon.selectedIndex = data.meltQuality;

            switch (index1)
            {
                case 0:
                    itemattri.m_showBurst.selectedIndex =
                        data.boomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 1 : 0;

                    judgeTenPropState(
                         petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.maxHp) ? petData.BaseAttrs[ConfigDefinitionVO.maxHp] : 0,
                         data.hp, itemattri, data.blood, ConfigDefinitionVO.maxHp);
                    break;
                case 1:
                    itemattri.m_showBurst.selectedIndex =
                        data.boomAttrs.Contains(ConfigDefinitionVO.attack) ? 1 : 0;

                     judgeTenPropState(
                        petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack) ? petData.BaseAttrs[ConfigDefinitionVO.attack] : 0,
                        data.atk, itemattri, data.blood, ConfigDefinitionVO.attack);
                    break;
                case 2:
                    itemattri.m_showBurst.selectedIndex =
                        data.boomAttrs.Contains(ConfigDefinitionVO.def) ? 1 : 0;

                    judgeTenPropState(
                        petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.def) ? petData.BaseAttrs[ConfigDefinitionVO.def] : 0,
                        data.def, itemattri, data.blood, ConfigDefinitionVO.def);
                    break;
                case 3:
                    itemattri.m_showBurst.selectedIndex =
                        data.boomAttrs.Contains(ConfigDefinitionVO.quick) ? 1 : 0;

                    judgeTenPropState(
                        petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick) ? petData.BaseAttrs[ConfigDefinitionVO.quick] : 0,
                        data.dex, itemattri, data.blood, ConfigDefinitionVO.quick);
                    break;
            }
        };
        item.m_attriList.numItems = 4;
        item.data = index;
        item.onClick.Add(petTenMeltBackListRenderClick);
    }

    /// <summary>
    /// 判断十连的洗练结果是否有增加或者减少
    /// </summary>
    /// <param name="frontValue"></param>
    /// <param name="backValue"></param>
    /// <param name="item"></param>
    /// <param name="blood"></param>
    /// <param name="attri"></param>
    public void judgeTenPropState(
        double frontValue, double backValue, GObject item, int blood, int attri)
    {
        // The value is floored for display, but the marker below compares unfloored values, so 500
        // against 500.4 shows a change while the bar reads 500.
        UI_reheatWashItem itemattri = item as UI_reheatWashItem;
        itemattri.m_proBar.value = Math.Floor(backValue);
        if (attri == -1)
        {
            // A value of -1 for attri selects the fight cap; any other value selects the pet
            // type's cap for that attribute at the given blood.
            itemattri.m_proBar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriFightNum(petData.EnemyBaseId, 0);
        }
        else
        {
            itemattri.m_proBar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petData.EnemyBaseId, blood, attri,0);
        }
        // The literal cases choose the bar color; any other attribute id leaves the color as it
        // was.
        switch (attri)
        {
            case 9: itemattri.m_proBar.m_colorShow.selectedIndex = 6; break;
            case 13: itemattri.m_proBar.m_colorShow.selectedIndex = 5; break;
            case 15: itemattri.m_proBar.m_colorShow.selectedIndex = 3; break;
            case 17: itemattri.m_proBar.m_colorShow.selectedIndex = 2; break;
        }
        // Marker 4 means equal, 1 means the current value is higher, and 2 means the result is
        // higher; for example, 500 current against 520 result gives 2.
        if (frontValue == backValue)
        {
            itemattri.m_proBar.m_petMeltBackShow.selectedIndex = 4;
        }
        else
        {
            if (frontValue > backValue)
            {
                itemattri.m_proBar.m_petMeltBackShow.selectedIndex = 1;
            }
            else
            {
                itemattri.m_proBar.m_petMeltBackShow.selectedIndex = 2;
            }
        }
    }
    /// <summary>
    /// 选择某个属性
    /// </summary>
    /// <param name="obj"></param>
    private void petTenMeltBackListRenderClick(EventContext obj)
    {
        int index = (int)(((GObject)obj.sender).data);
        // Only records the index; the save path of the warning stages reads it later.
        nowSelectTenReheatIndex = index;
    }

    /// <summary>
    /// 某一项选择刷新
    /// </summary>
    public void BagComposeUpdateView(List<BagItem> bagItem)
    {
        // Handles the answer from the selection window for slot nowIndex. A non-empty list becomes
        // the slot's stacks and the slot's id takes the first stack's config id; an empty list
        // clears the stacks. Slots and buttons are then redrawn as in showItemList.
        if (bagItem.Count > 0)
        {
            var itemData = bagItem[0];
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = bagItem;
                demandMater[nowIndex].id = itemData.ConfigId;
            }
        }
        else
        {
            if (nowIndex < demandMater.Count)
            {
                demandMater[nowIndex].itemData = null;
            }
        }

        updateItemRenderer();
        if (!isShowsuperReset)
        {
            petReheatView.m_oneItemList.numItems = 1;
        }
        else
        {
            petReheatView.m_oneItemList.numItems = 2;
        }
        petReheatView.m_oneItemList.EnsureBoundsCorrect();
    }

    #region 按钮点击
    /// <summary>
    /// 按属性洗练按钮
    /// </summary>
    private void reheatButtonClick()
    {
        // For Binding 3, the same checks run only after the 180008 confirmation. The pet's Status
        // must be 0 and the button must not be gray; then the chain starts with meltNum 5 when the
        // rapid option is on, or 1 otherwise.
        if (petData.Binding == 3)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(180008, () => {
                if (petData.Status != 0)
                {
                    TipsMgr.Ins.ShowLanguageTips(50121);
                    return;
                }
                if (petReheatView.m_reheatButton.grayed)
                {
                    TipsMgr.Ins.ShowLanguageTips(520535);
                    return;
                }
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    judgeTipsMessage(1, 5);
                }
                else
                {
                    judgeTipsMessage(1, 1);
                }
            });
        }
        else
        {
            if (petData.Status != 0)
            {
                TipsMgr.Ins.ShowLanguageTips(50121);
                return;
            }
            if (petReheatView.m_reheatButton.grayed)
            {
                TipsMgr.Ins.ShowLanguageTips(520535);
                return;
            }
            if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                judgeTipsMessage(1, 5);
            }
            else
            {
                judgeTipsMessage(1, 1);
            }
        }

    }
    /// <summary>
    /// 按属性洗练十次按钮
    /// </summary>
    private void reheatTenButtonClick()
    {
        // Same flow as the single roll, with meltNum 6 when the rapid option is on and 2
        // otherwise.
        if (petData.Binding == 3)
        {
            TipsMgr.Ins.OpenNoticeConfirmWindow(180008, () => {
                if (petData.Status != 0)
                {
                    TipsMgr.Ins.ShowLanguageTips(50121);
                    return;
                }
                if (petReheatView.m_reheatTenButton.grayed)
                {
                    TipsMgr.Ins.ShowLanguageTips(520535);
                    return;
                }
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    judgeTipsMessage(1, 6);
                }
                else
                {
                    judgeTipsMessage(1, 2);
                }
            });
        }
        else
        {
            if (petData.Status != 0)
            {
                TipsMgr.Ins.ShowLanguageTips(50121);
                return;
            }
            if (petReheatView.m_reheatTenButton.grayed)
            {
                TipsMgr.Ins.ShowLanguageTips(520535);
                return;
            }
            if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                judgeTipsMessage(1, 6);
            }
            else
            {
                judgeTipsMessage(1, 2);
            }
        }
    }
    /// <summary>
    /// 洗练保存
    /// </summary>
    private void saveButtonClick()
    {
        // Same status check as the roll buttons; there is no gray check because the save button is
        // disabled instead.
        if (petData.Status != 0)
        {
            TipsMgr.Ins.ShowLanguageTips(50121);
            return;
        }

        // Fewer than ten stored results is treated as a single re-roll save (meltNum 3); ten or more
        // is a ten-roll save (meltNum 4) that sends the chosen result's own index, since the list has
        // been re-sorted.
        if (tenBackData.Count < 10)
        {
            judgeTipsMessage(1, 3);
        }
        else
        {
            judgeTipsMessage(1, 4);
        }
    }

    //判断提示字段的顺序
    private void judgeTipsMessage(int stateIndex,int meltNum = 0)
    {
        // Runs the stages in order 1 to 4. Each stage either shows a confirmation whose confirm
        // callback calls the next stage, or calls the next stage directly, so declining a dialog
        // ends the chain without a request. Callers pass meltNum 1 or 2 for a single or ten roll,
        // 5 or 6 for those rolls with the rapid option, and 3 or 4 for saves.
        switch (stateIndex)
        {
            case 1: tipsStateOne(meltNum); break;
            case 2: tipsStateTwo(meltNum); break;
            case 3: tipsStateThree(meltNum); break;
            case 4: tipsStateFour(meltNum); break;
        }
    }
    //第一个提示，战斗力是否大于出现的处方
    private void tipsStateOne(int meltNum)
    {//提示消息：如果此处处方战斗力小于原角色的战斗力是否继续洗練

        // Roll codes 1 and 2 warn when the pending results include one with higher fighting and no
        // lower quality. Every other code, 5 and 6 included, checks the selected result instead
        // and warns when it has lower fighting and no higher quality.
        if (meltNum == 1 || meltNum == 2)
        {
            if (tenBackData.Count > 0 && meltFightJudge)
            {
                openNoticeConfirmWindow(102003, () => { judgeTipsMessage(2,meltNum); });
            }
            else
            {
                judgeTipsMessage(2, meltNum);
            }
        }
        else 
        {
            if (nowSelectTenReheatIndex < tenBackData.Count && tenBackData[nowSelectTenReheatIndex].fighting < nowSelectFight
                && tenBackData[nowSelectTenReheatIndex].meltQuality <= petData.MeltQuality)
            {
                openNoticeConfirmWindow(102001, () => { judgeTipsMessage(2, meltNum); });
            }
            else
            {
                judgeTipsMessage(2, meltNum);
            }
        }
    }

    //第二个提示，判断宠物资质是否大于出现的处方
    private void tipsStateTwo(int meltNum)
    {//提示消息：如果此处处方的资质小于当前资质是否继续洗练（如果十洗只有一种出现了资质低于原资质则提示）

        // Codes 1 and 2 warn when any pending result has a higher quality than the pet; other
        // codes warn when the selected result's quality is below the pet's.
        if (meltNum == 1 || meltNum == 2)
        {
            if (tenBackData.Count > 0 && tenMeltBloodJudge)
            {
                openNoticeConfirmWindow(102000, () => { judgeTipsMessage(3, meltNum); });
            }
            else
            {
                judgeTipsMessage(3, meltNum);
            }
        }
        else
        {
            if (nowSelectTenReheatIndex != -1 && nowSelectTenReheatIndex < tenBackData.Count && petData.MeltQuality > tenBackData[nowSelectTenReheatIndex].meltQuality)
            {
                openNoticeConfirmWindow(102012, () => { judgeTipsMessage(3, meltNum); });
            }
            else
            {
                judgeTipsMessage(3, meltNum);
            }
        }
    }

    //第三个提示，判断绑定程度是否下降
    private void tipsStateThree(int meltNum)
    {//提示消息：绑定程度下降的提示--所处方绑定值比当前绑定值低，是否继续洗镰

        int bindnum = 0;
        // A save compares the selected result's bind with the pet's; only bind values 1 and 2 have
        // a message, and other higher values continue without one.
        if (meltNum == 3 || meltNum == 4)
        {
            if (nowSelectTenReheatIndex != -1 && nowSelectTenReheatIndex < tenBackData.Count && petData.Binding < tenBackData[nowSelectTenReheatIndex].bind)
            {
                if (tenBackData[nowSelectTenReheatIndex].bind == 1)
                {
                    openNoticeConfirmWindow(102034, () => { judgeTipsMessage(4, meltNum); }, null, petData.Name);
                }
                else if (tenBackData[nowSelectTenReheatIndex].bind == 2)
                {
                    openNoticeConfirmWindow(102035, () => { judgeTipsMessage(4, meltNum); }, null, petData.Name);
                }
                else
                {
                    judgeTipsMessage(4, meltNum);
                }
            }
            else
            {
                judgeTipsMessage(4, meltNum);
            }
        }
        else
        {
            // A roll collects the slots it will spend: slot 0 or 1 when its toggle is on, then
            // slot 2 for meltNum 1 and slot 3 for any other code. The highest Bind among each
            // slot's first stack is then compared with the pet's Binding. Example: Binding 0 and a
            // first stack in slot 3 with Bind 2 give bindnum 2 and message 102019.
            List<int> indexList = new List<int>();
            if (ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                indexList.Add(0);
            }
            if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
            {
                indexList.Add(1);
            }
            if (meltNum == 1)
            {
                indexList.Add(2);
            }
            else
            {
                indexList.Add(3);
            }

            for (int i = 0; i < indexList.Count; i++)
            {
                int index = indexList[i];
                if (demandMater.Count > i && demandMater[index].itemData != null && demandMater[index].itemData.Count > 0)
                {
                    if (demandMater[index].itemData[0].Bind > bindnum)
                    {
                        bindnum = demandMater[index].itemData[0].Bind;
                    }
                }
            }
            if (petData.Binding < bindnum)
            {
                if (bindnum == 1)
                {
                    openNoticeConfirmWindow(102004, () => {
                        judgeTipsMessage(4, meltNum);
                    }, null, petData.Name);
                }
                else if (bindnum == 2)
                {
                    openNoticeConfirmWindow(102019, () => { judgeTipsMessage(4, meltNum); }, null, petData.Name);
                }
                else
                {
                    judgeTipsMessage(4, meltNum);
                }
            }
            else
            {
                //绑定度不下降
                judgeTipsMessage(4, meltNum);
            }
        }
    }
    //第四个提示，是否寄格出现变换
    private void tipsStateFour(int meltNum)
    {//提示消息：寄格是否有所处方

        // The final stage sends the request. Roll codes go through SendReqPetMelt with their pair
        // (1/2 or 5/6). Saves disable the save button and send 3, or 4 with the selected result's
        // index field, which can differ from its sorted position.
        if (meltNum == 1 || meltNum == 2)
        {
            SendReqPetMelt(meltNum, 1, 2);
        }
        else if (meltNum == 3)
        {
            petReheatView.m_saveButton.enabled = false;
            ILGame.GlobalMgr.proxyMgr.petProxy.ReqPetMelt(petData.Id, 3);
        }
        else if (meltNum == 4)
        {
            // A selection index past the end of the list sends nothing.
            if (nowSelectTenReheatIndex < tenBackData.Count)
            {
                petReheatView.m_saveButton.enabled = false;
                ILGame.GlobalMgr.proxyMgr.petProxy.ReqPetMelt(petData.Id, 4, tenBackData[nowSelectTenReheatIndex].index);
            }
        }
        else if (meltNum == 5 || meltNum == 6)
        {
            SendReqPetMelt(meltNum, 5, 6);
        }
    }

    private void SendReqPetMelt(int meltNum, int meltType1, int meltType2)
    {
        // reheatNum is the first type when meltNum equals it and the second type otherwise.
        // mainMater gets one [id, count] pair per stack of each spent slot: slot 0 or 1 if its
        // toggle is on, slot 2 for the first type, slot 3 for the second. Example: a single roll
        // with rating lock on sends the stacks of slots 0 and 2.
        int reheatNum = 0;
        if (meltNum == meltType1)
        {
            reheatNum = meltType1;
        }
        else
        {
            reheatNum = meltType2;
        }
        if (demandMater.Count > 0)
        {
            if (mainMater == null)
            {
                mainMater = new List<List<int>>();
            }
            // The list object is reused and cleared, so pairs from an earlier request are not sent
            // again.
            mainMater.Clear();
            for (int i = 0; i < demandMater.Count; i++)
            {
                bool judge = false;
                if (i == 0)
                {
                    judge = ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1;
                }
                else if (i == 1)
                {
                    judge = rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1;
                }
                else if (i == 2)
                {
                    judge = reheatNum == meltType1;
                }
                else
                {
                    judge = reheatNum == meltType2;
                }
                if (judge)
                {
                    if (demandMater.Count > i && demandMater[i].itemData != null && demandMater[i].itemData.Count > 0)
                    {
                        for (int a = 0; a < demandMater[i].itemData.Count; a++)
                        {
                            var thirdInfo = new List<int>()
                                                {
                                                  demandMater[i].itemData[a].Id,
                                                  demandMater[i].itemData[a].Count
                                                };
                            mainMater.Add(thirdInfo);
                        }
                    }
                }
            }
            // A nonzero Transmigration adds one more confirmation before the request is sent.
            if (petData.Transmigration != 0)
            {
                openNoticeConfirmWindow(102015, () => {
                    // Both roll buttons stay gray until a later refresh reruns
                    // judgeGeneralButtonState, which blocks repeat sends.
                    petReheatView.m_reheatButton.grayed = true;
                    petReheatView.m_reheatTenButton.grayed = true;
                    if (meltType1 == 1 || meltType1 == 2)
                    {
                        // The flag argument is the rating-lock state for types 1 and 2, and the
                        // rapid state for types 5 and 6.
                        ILGame.GlobalMgr.proxyMgr.petProxy.ReqPetMelt(petData.Id, reheatNum, ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 ? 1 : 0, mainMater);
                    }
                    else
                    {
                        ILGame.GlobalMgr.proxyMgr.petProxy.ReqPetMelt(petData.Id, reheatNum, rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 ? 1 : 0, mainMater);
                    };
                }, null, petData.Name);
            }
            else
            {
                petReheatView.m_reheatButton.grayed = true;
                petReheatView.m_reheatTenButton.grayed = true;
                if (meltType1 == 1 || meltType1 == 2)
                {
                    ILGame.GlobalMgr.proxyMgr.petProxy.ReqPetMelt(petData.Id, reheatNum, ratingLockItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 ? 1 : 0, mainMater);
                }
                else
                {
                    ILGame.GlobalMgr.proxyMgr.petProxy.ReqPetMelt(petData.Id, reheatNum, rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1 ? 1 : 0, mainMater);
                }
            }
        }
        else
        {
            // An empty demandMater, which happens when showItemList has not filled it for a pet,
            // gives a tip instead of a request.
            TipsMgr.Ins.ShowLanguageTips(70499);
        }

    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    private void closeButtonClick()
    {
        // The window closes itself by type through WindowManager, the same manager that opens the
        // selection window.
        WindowManager.Instance.Close<PetReheatNewWindow>();
    }
    #endregion
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        base.Close();
    }
}

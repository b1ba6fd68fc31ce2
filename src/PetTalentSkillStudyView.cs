/*
 * Lets the player pick one of their pets and see its talent skills: a pet list, the pet's built-in
 * talent skills from its base config, and the numbered talent grids it can fill or unlock. Show
 * resets the selection and calls updaetePetList, which selects a pet by invoking the rendered
 * row's click handler. PetDataUpdate reruns the same refresh but keeps selectPetIndex. That click
 * sets nowSelectPetData before assigning numItems on the two skill lists, and both skill renderers
 * read it, so it must be set first. Clicking an open empty grid records its index in
 * nowSelectStudySkillIndex.
 */
using FairyGUI;
using System.Collections.Generic;
using ILGame;
using BrinoVex;
using Zero;

/// <summary>
/// 宠物天赋技能学习页面
/// </summary>
public class PetTalentSkillStudyView : UIViewBase
{
    UI_Pet.UI_PetTalentWindow m_window;
    UI_Pet.UI_PetTalentSkillStudyView m_view;
    /// <summary>
    /// Owning window, used here for long-press registration and for drawing item slots in locked
    /// grids.
    /// </summary>
    PetTalentWindow m_mainWindow;
    // 宠物列表
    private List<PetData> petList;
    // 当前选中宠物数据
    private PetData nowSelectPetData;
    /// <summary>
    /// Index into petList of the selected pet. It is kept across PetDataUpdate refreshes and reset
    /// to 0 by Show.
    /// </summary>
    private int selectPetIndex = 0;
    // 当前选中学习技能格子
    private int nowSelectStudySkillIndex;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_view = ui as UI_Pet.UI_PetTalentSkillStudyView;
        m_mainWindow = getWindow<PetTalentWindow>();
        m_window = getUiWindow<UI_Pet.UI_PetTalentWindow>();
        m_view.m_petList.itemRenderer = petListRenderer;
        // Only the pet list is virtual, so its rows are created on demand; the two skill lists
        // render every row as soon as numItems is set.
        m_view.m_petList.SetVirtual();
        m_view.m_bornTalentSkillList.itemRenderer = bornTalentSkillListRenderer;
        m_view.m_skillList.itemRenderer = skillListRenderer;
    }

    public override void AddListener()
    {
        base.AddListener();
        // Any pet data change rebuilds the list and clicks the selected row again, so the skill
        // panels follow the new data.
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updaetePetList);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updaetePetList);
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Each opening starts on the first pet, not the one chosen last time.
        selectPetIndex = 0;
        nowSelectPetData = null;
        updaetePetList();
    }

    /// <summary>
    /// 更新宠物列表
    /// </summary>
    private void updaetePetList()
    {
        petList = HotSingleton<PetModel>.Ins.getPetListData();
        // Assigning numItems makes the virtual list render its visible rows, and petListRenderer
        // reads petList, so petList must be assigned first.
        m_view.m_petList.numItems = petList.Count;
        // Controller page 1 when there is at least one pet, page 0 when there are none.
        m_view.m_isOwnPet.selectedIndex = petList.Count > 0 ? 1 : 0;
        // The chosen grid is cleared on every refresh because the grids are rebuilt for whichever
        // pet ends up selected.
        nowSelectStudySkillIndex = 0;
        if (petList.Count > 0)
        {
            // Clamps a stale index after pets were removed: with 3 pets left and selectPetIndex 5,
            // it becomes 2.
            if (selectPetIndex >= petList.Count)
            {
                selectPetIndex = petList.Count - 1;
            }
            // Scrolling first makes the virtual list create a child for this item.
            // ItemIndexToChildIndex then maps the item index to that child, and Call runs
            // petListRendererClick as if the row were tapped.
            m_view.m_petList.ScrollToView(selectPetIndex);
            int petListChildCount = m_view.m_petList.ItemIndexToChildIndex(selectPetIndex);
            m_view.m_petList.GetChildAt(petListChildCount).onClick.Call();
        }
    }
    /// <summary>
    /// 宠物列表宠物
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void petListRenderer(int index, GObject obj)
    {
        UI_Pet.UI_petTalentSkillExchangeItem item = obj as UI_Pet.UI_petTalentSkillExchangeItem;
        PetData data = petList[index];
        item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
        item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
        // The quality page and head icon both come from the pet's base enemy config, looked up by
        // EnemyBaseId.
        item.m_PetAvatar.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
        item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);
        item.m_petName.text = data.Name;
        item.m_isStateCon.selectedIndex = data.Status;
        item.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = data.MeltQuality;
        item.m_gradeButton.GetController("gradeCon").selectedIndex = data.getEnemyBaseQuality;
        item.m_fightText.SetVar("num", HotSingleton<PetModel>.Ins.returnPetFightingNew(data, 2).ToString()).FlushVars();
        PetUtil.petPropertyShow(item.m_petNewPropertyItemList, data, false);
        // The row keeps its list index in data; the click and long-press handlers read it back to
        // find the pet in petList.
        item.data = index;
        item.onClick.Add(petListRendererClick);
        // A long press on the row goes to petListRenderLongPressClick, separately from the
        // ordinary click.
        m_mainWindow.LongPressAdd(item, true, 0f, 0.65f, petListRenderLongPressClick);
    }
    /// <summary>
    /// 宠物列表宠物长按点击
    /// </summary>
    /// <param name="obj"></param>
    private void petListRenderLongPressClick(EventContext obj)
    {
        // The gesture's host is the row, whose data holds the index stored by petListRenderer. The
        // bound check skips an index that is no longer inside petList.
        int index = (int)(obj.sender as LongPressGesture).host.data;
        if (index < petList.Count)
        {
            // The popup is given the full pet list and the pressed index.
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petList, index);
        }
    }
    /// <summary>
    /// 宠物列表宠物点击
    /// </summary>
    /// <param name="obj"></param>
    private void petListRendererClick(EventContext obj)
    {
        selectPetIndex = (int)((obj.sender as GObject).data);
        // The pet is stored before the skill lists are resized, because setting numItems renders
        // their rows at once and both renderers read nowSelectPetData.
        nowSelectPetData = petList[selectPetIndex];
        if (nowSelectPetData != null)
        {
            // A pet with no configured talent skills still shows one row. With numItems 1 and an
            // empty skill array, index 0 fails the bound check in bornTalentSkillListRenderer,
            // which then draws the empty placeholder.
            if(nowSelectPetData.EnemyBaseConfig.skill.Count <= 0)
            {
                m_view.m_bornTalentSkillList.numItems = 1;
            }
            else
            {
                m_view.m_bornTalentSkillList.numItems = nowSelectPetData.EnemyBaseConfig.skill.Count;
            }
            // Bounds are updated before ResizeToFit so the list height matches the rows just
            // rendered.
            m_view.m_bornTalentSkillList.EnsureBoundsCorrect();
            m_view.m_bornTalentSkillList.ResizeToFit();
            // UnlockTheGrids is two-dimensional and Length counts every cell, so dividing by 4
            // gives its row count when each row has four columns: 24 cells give 6 grids.
            m_view.m_skillList.numItems = ConfigPetTalentConstantVO.UnlockTheGrids.Length / 4;
            m_view.m_skillList.EnsureBoundsCorrect();
            m_view.m_skillList.ResizeToFit();
        }
    }
    /// <summary>
    /// 宠物天赋技能渲染器
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void bornTalentSkillListRenderer(int index, GObject obj)
    {
        UI_Pet.UI_talentSkill2 item = obj as UI_Pet.UI_talentSkill2;
        UI_Pet.UI_SkillIcon skillIcon = item.m_skillIcon;
        skillIcon.touchable = false;
        skillIcon.m_isShowLevelCon.selectedIndex = 0;
        // An index past the configured skills occurs only for the single placeholder row that is
        // set up when the pet has none.
        if (index < nowSelectPetData.EnemyBaseConfig.skill.Count)
        {
            // The separator line is hidden on the last skill, so it appears only between rows.
            if (index == nowSelectPetData.EnemyBaseConfig.skill.Count - 1)
            {
                item.m_line.visible = false;
            }
            else
            {
                item.m_line.visible = true;
            }
            PetTalentSkillData data = null;
            // Linear search for the pet's talent whose SkillId equals the first element of this
            // config skill entry.
            for (int i = 0; i < nowSelectPetData.TalentSkillData.Count; i++)
            {
                PetTalentSkillData talentSkillData = nowSelectPetData.TalentSkillData[i];
                if (talentSkillData.SkillId == nowSelectPetData.EnemyBaseConfig.skill[index][0])
                {
                    data = talentSkillData;
                    break;
                }
            }
            // A configured skill with no matching pet talent is drawn as empty and logged as a
            // data error.
            if (data != null)
            {
                item.m_stateCon.selectedIndex = 0;
                item.m_name.text = FGUIUtils.FormatStringByLangID(data.Config.name);
                item.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(data.Quality)).FlushVars();
                item.m_level.SetVar("level", data.Level.ToString()).FlushVars();
                item.m_desc.text = data.Desc;
                skillIcon.m_addSkillCon.selectedIndex = 1;
                skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", data.Config.icon);
                skillIcon.m_isShowLevelCon.selectedIndex = 1;
                skillIcon.m_level.GetController("gradeCon").selectedIndex = data.Config.petSkillQuality;
            }
            else
            {
                item.m_stateCon.selectedIndex = 1;
                skillIcon.m_addSkillCon.selectedIndex = 0;
                Log.ZeroError("数据错误，未找到天赋技能id= " + nowSelectPetData.EnemyBaseConfig.skill[index][0]);
            }
        }
        else
        {
            item.m_stateCon.selectedIndex = 1;
            skillIcon.m_addSkillCon.selectedIndex = 0;
            item.m_line.visible = false;
        }
    }
    /// <summary>
    /// 学习技能渲染器
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void skillListRenderer(int index, GObject obj)
    {
        UI_Pet.UI_talentSkill3 item = obj as UI_Pet.UI_talentSkill3;
        UI_Pet.UI_SkillIcon skillIcon = item.m_skillIcon;
        skillIcon.touchable = false;
        skillIcon.grayed = false;
        skillIcon.m_isShowLevelCon.selectedIndex = 0;
        // Grids are numbered from 1 in GridId, so index 0 is grid 1. With UnlockGridCount 2,
        // indices 0 and 1 are open, index 2 is the next to unlock, and index 3 onward stay locked.
        if (nowSelectPetData.UnlockGridCount >= index + 1)
        {
            PetTalentSkillData data = null;
            for (int i = 0; i < nowSelectPetData.TalentSkillData.Count; i++)
            {
                PetTalentSkillData talentSkillData = nowSelectPetData.TalentSkillData[i];
                // Finds the talent placed in this grid by its 1-based GridId.
                if (talentSkillData.GridId == index + 1)
                {
                    data = talentSkillData;
                    break;
                }
            }
            if (data != null)
            {
                item.m_stateCon.selectedIndex = 3;
                item.m_name.text = FGUIUtils.FormatStringByLangID(data.Config.name);
                item.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(data.Quality)).FlushVars();
                item.m_level.SetVar("level", data.Level.ToString()).FlushVars();
                item.m_desc.text = data.Desc;
                skillIcon.m_addSkillCon.selectedIndex = 1;
                skillIcon.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", data.Config.icon);
                skillIcon.m_isShowLevelCon.selectedIndex = 1;
                skillIcon.m_level.GetController("gradeCon").selectedIndex = data.Config.petSkillQuality;
            }
            else
            {
                // State 2 marks an open grid with no talent; skillListRendererClick records the
                // index only for this state.
                item.m_stateCon.selectedIndex = 2;
                skillIcon.m_addSkillCon.selectedIndex = 6;
            }
        }
        else
        {
            // Only the first locked grid, whose index equals UnlockGridCount, gets state 1 and the
            // unlock button; grids after it get state 0.
            if (nowSelectPetData.UnlockGridCount + 1 == index + 1)
            {
                item.m_stateCon.selectedIndex = 1;
                item.m_unlockButton.onClick.Add(unlockButtonClick);
            }
            else
            {
                item.m_stateCon.selectedIndex = 0;
            }
            skillIcon.m_addSkillCon.selectedIndex = 3;
            skillIcon.grayed = true;
            CommonConfigItemData commonConfigItemData = new CommonConfigItemData();
            // Columns 1 and 2 of this grid's UnlockTheGrids row describe the item shown in the
            // locked slot.
            commonConfigItemData.Creation(ConfigPetTalentConstantVO.UnlockTheGrids[index, 1], 0, ConfigPetTalentConstantVO.UnlockTheGrids[index, 2]);
            m_mainWindow.setItemData(item.m_item, commonConfigItemData, null);
        }
        // Every grid, open or locked, stores its index and gets the click handler.
        item.data = index;
        item.onClick.Add(skillListRendererClick);
    }
    /// <summary>
    /// 学习技能格子点击
    /// </summary>
    /// <param name="obj"></param>
    private void skillListRendererClick(EventContext obj)
    {
        UI_Pet.UI_talentSkill3 item = obj.sender as UI_Pet.UI_talentSkill3;
        // The handler reads stateCon back from the clicked row instead of recomputing from pet
        // data, so it depends on the state set by skillListRenderer.
        if (item.GetController("stateCon").selectedIndex == 2)
        {
            nowSelectStudySkillIndex = (int)item.data;
        }
        else
        {
            // Clicking a grid in any other state sets the chosen index back to 0.
            nowSelectStudySkillIndex = 0;
        }
    }
    /// <summary>
    /// 解锁技能按钮
    /// </summary>
    private void unlockButtonClick()
    {
        if(nowSelectPetData != null)
        {
            // The unlock request carries only the pet id; no grid index is passed.
            HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetTalentSkillUnlock(nowSelectPetData.Id);
        }
    }
    /// <summary>
    /// 遗忘技能按钮
    /// </summary>
    /// <param name="obj"></param>
    private void delButtonClick(EventContext obj)
    {
        int index = (int)((obj.sender as GObject).data);
        if(nowSelectPetData != null)
        {
            HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetTalentSkillRemove(nowSelectPetData.Id, index);
        }
    }
    public override void Close()
    {
        base.Close();
    }
}

/*
 * Drives one page of a pet talent window: the pet list on the left, the selected pet's talent
 * skill rows on the right, and a lower-right panel that upgrades, enhances or fills the selected
 * row. Data moves in one direction on each refresh. updaetePetList reloads the pets and simulates
 * a click on one pet row, which sizes the skill list and simulates a click on one skill row.
 * skillListRenderer stores a state index in each row's m_stateCon, and skillListRendererClick
 * reads that index back to choose the panel through m_gridTypeCon, so a row must be rendered
 * before it is selected. The fields shared across handlers are the selected pet and skill, a
 * snapshot of the skill taken before an upgrade request, the put-in parameter (demandMater), and
 * two flags that pair each request with its later refresh.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Pet;
using UI_Public;
using Zero;
using BrinoVex;

/// <summary>
/// A page view inside PetTalentWindow. Init runs first and wires the lists and buttons; Show then
/// performs the first refresh.
/// </summary>
public class PetTalentSkillCultivateView : UIViewBase
{
    private UI_PetTalentWindow m_window;
    private UI_PetTalentSkillCultivateView m_view;

    /// <summary>
    /// The owning window. It supplies setItemData for unlock costs and resourceIconClick for cost
    /// icons.
    /// </summary>
    private PetTalentWindow m_mainWindow;
    /// <summary>
    /// Reloaded on each refresh. Pet row item indices and selectPetIndex index into this list.
    /// </summary>
    List<PetData> petList;
    //当前选择的宠物
    private PetData nowSelectPetData;
    //由天赋技能面板传来的宠物数据
    private PetData deliveryPetData;
    /// <summary>
    /// Item index into petList, not a child index, because the pet list is virtual.
    /// </summary>
    private int selectPetIndex;
    /// <summary>
    /// Row index in the skill list. It survives switching pets and refreshes, so the same row
    /// position is reselected. realizeBtnClick also turns it into a grid id.
    /// </summary>
    private int selectTalentSkillIndex;
    //当前选择天赋技能
    private PetTalentSkillData nowSelectSkillData;
    //缓存当前天赋技能，用于对比天赋数据有没有变化
    private PetTalentSkillData cacheSelectSkillData;
    //放入天赋技能格子的技能信息
    private PetTalentSkillComposeSelectParam demandMater;
    //长按“强化”按钮事件
    LongPressGesture pressGesture;
    /// <summary>
    /// Allows only one upgrade request at a time. okBtnClick clears it and any upgrade ack sets it
    /// again. This keeps the repeating long-press from sending several requests before a reply.
    /// </summary>
    private bool isClickOK;
    //判断是不是直接领悟天赋功能
    private bool isAddSkillClick;
    private int okBtnTouchId;
    /// <summary>
    /// Pool of floating "+exp" labels. Created on first use; a label goes back into the pool when
    /// its animation finishes.
    /// </summary>
    private Queue<UI_talentskillUpLevelText> talentSkillQueue;
    /// <summary>
    /// Hooks renderers and buttons only. Data loading waits for Show.
    /// </summary>
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<PetTalentWindow>();
        m_window = getUiWindow<UI_PetTalentWindow>();
        m_view = m_window.m_petTalentSkillCultivateView;
        m_view.m_petList.itemRenderer = petListRenderer;
        // The pet list is virtual, so its children are recycled. Selection code therefore converts
        // item indices to child indices before calling GetChildAt.
        m_view.m_petList.SetVirtual();

        // The skill list is addressed with GetChildAt(rowIndex) directly, treating child index and
        // row index as the same.
        m_view.m_skillList.itemRenderer = skillListRenderer;
        m_view.m_okBtn.onClick.Add(okBtnClick);
        // The confirm button and the lift button share okBtnClick. Which one is shown depends on
        // m_uplevelTypeCon, set in skillListRendererClick.
        m_view.m_liftBtn.onClick.Add(okBtnClick);
        m_view.m_addSkillItem.onClick.Add(()=> 
        {  addSkillItemClick();});
        m_view.m_realizeBtn.onClick.Add(() => { realizeBtnClick(); });
        // Holding the confirm button also routes to okBtnClick. Extra calls stop at the isClickOK
        // gate until the ack arrives.
        pressGesture = FGUIUtils.LongPressAdd(m_view.m_okBtn, false, 0.5f, 0.1f, okBtnClick, null);
    }

    #region 监听
    /// <summary>
    /// A pet data change redraws everything. Bag and currency changes only redraw the cost list.
    /// The compose-select event delivers the chosen source item for the put-in cell.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updaetePetList);
        EventDispatcher.AddEventListener<object>(EventID.TalentSkillComposeSelect_Update, updatePutInSkillItem);
        EventDispatcher.AddEventListener<AckPetUpgradeTalentSkill>(EventID.PetTalentSkillUpLevel_Update, updateTalentSkillUpLevel);    
        EventDispatcher.AddEventListener<AckPetComprehendTalentSkill>(EventID.PetComprehendTalentSkill_Update, updatePetComprehendTalentSkill);

        EventDispatcher.AddEventListener(EventID.BagList_Update, updateBagItem);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_RESOURCE, updateBagItem);
    }
    /// <summary>
    /// Detaches exactly the handlers attached in AddListener, using the same method groups and
    /// generic types, so each pair must be edited together.
    /// </summary>
    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updaetePetList);
        EventDispatcher.RemoveEventListener<object>(EventID.TalentSkillComposeSelect_Update, updatePutInSkillItem);
        EventDispatcher.RemoveEventListener<AckPetUpgradeTalentSkill>(EventID.PetTalentSkillUpLevel_Update, updateTalentSkillUpLevel);     
        EventDispatcher.RemoveEventListener<AckPetComprehendTalentSkill>(EventID.PetComprehendTalentSkill_Update, updatePetComprehendTalentSkill);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateBagItem);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_RESOURCE, updateBagItem);
    }
    #endregion
    /// <summary>
    /// Optional data: data[0] is a PetData to preselect and data[1] must be a boxed int row index,
    /// or the unboxing cast throws. With fewer than two entries, both fields keep their earlier
    /// values.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length > 1)
        {
            deliveryPetData = data[0] as PetData;
            selectTalentSkillIndex = (int)data[1];
        }
        // Starting from index 0 means the first pet is chosen unless the delivered pet is found. A
        // null current pet also stops petListRendererClick from clearing the upgrade snapshot on
        // this first selection.
        selectPetIndex = 0;
        nowSelectPetData = null;

        // Re-enables upgrades and clears the add-animation flag, even if a reply from an earlier
        // opening never arrived.
        isClickOK = true;
        isAddSkillClick = false;
        updaetePetList();
    }
    #region 刷新面板
    //刷新面板
    private void updaetePetList()
    {
        //重新拿宠物列表数据
        petList = PetModel.Ins.getPetListData();
        // Setting numItems makes the list render its visible rows through petListRenderer.
        m_view.m_petList.numItems = petList.Count;
        // Controller page 0 when the player has pets, page 1 for the empty state.
        m_view.m_isOwnPet.selectedIndex = petList.Count > 0 ? 0 : 1;
        // The delivered pet is only looked for while the current index is still valid.
        if (selectPetIndex < petList.Count)
        {
            for (int i = 0; i < petList.Count; i++)
            {
                if (deliveryPetData != null && deliveryPetData.Id == petList[i].Id)
                {
                    // Once the delivered pet is found it is cleared, so it only forces the
                    // selection once. Later data refreshes keep the user's current pet.
                    selectPetIndex = i;
                    deliveryPetData = null;
                    break;
                }
            }
        }else
        {
            // The list shrank below the old index. For example, index 4 with only 3 pets left
            // falls back to the first pet.
            selectPetIndex = 0;
        }
        // Selection goes through the row's click handler, so the skill list and caches rebuild by
        // the same path as a real click. An empty list has no row to select.
        if (petList.Count <= 0)
        {
            return;
        }
        // Scrolling first makes sure the target row has a live child in the virtual list. The item
        // index is then mapped to that child and its click handlers run.
        m_view.m_petList.ScrollToView(selectPetIndex);
        int selectChildIndex = m_view.m_petList.ItemIndexToChildIndex(selectPetIndex);
        m_view.m_petList.GetChildAt(selectChildIndex).onClick.Call();

    }
    # endregion

    # region 左侧宠物
    /// <summary>
    /// Fills one pet row. Storing the item index in item.data is how petListRendererClick finds the
    /// pet, because virtual rows are reused for other indices.
    /// </summary>
    private void petListRenderer(int index, GObject obj)
    {
        UI_PetNewRanking item = obj as UI_PetNewRanking;
        PetData petData = petList[index];

        //头像控制
        item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
        item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
        // Quality frame and head icon both come from the pet's base config, looked up by
        // EnemyBaseId.
        item.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
        item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
        //名字控制
        item.m_petName.text = petData.Name;
        //属性
        item.m_showTypeCon.selectedIndex = 1;
        // Status is used directly as the controller page index.
        item.m_isStateCon.selectedIndex = petData.Status;
        PetUtil.petPropertyShow(item.m_petNewPropertyItemList, petData, false);
        item.data = index;
        item.onClick.Add(petListRendererClick);
    }
    /// <summary>
    /// Selects a pet and rebuilds its skill rows, then reselects the remembered row.
    /// </summary>
    private void petListRendererClick(EventContext obj)
    {
        selectPetIndex = (int)((GObject)obj.sender).data;
        //缓存天赋技能信息
        if (nowSelectPetData != null && nowSelectPetData.Id != petList[selectPetIndex].Id)
        {
            cacheSelectSkillData = null;
        }
        nowSelectPetData = petList[selectPetIndex];
        // Row count is innate skills plus Length / 4 rows from UnlockTheGrids. A pet with no
        // innate skills still gets one placeholder row. For example, 3 innate skills and a
        // 20-element table give 3 + 5 = 8 rows; no innate skills gives 1 + 5 = 6.
        if (nowSelectPetData.EnemyBaseConfig.skill.Count <= 0)
        {
            m_view.m_skillList.numItems = 1 + ConfigPetTalentConstantVO.UnlockTheGrids.Length / 4;
        }
        else
        {
            m_view.m_skillList.numItems = nowSelectPetData.EnemyBaseConfig.skill.Count + ConfigPetTalentConstantVO.UnlockTheGrids.Length / 4;
        }
        // Forces layout, so the children and their heights are current before a row's click
        // handlers are invoked.
        m_view.m_skillList.EnsureBoundsCorrect();
        // If the remembered row does not exist for this pet, no row is clicked and the lower panel
        // keeps its previous content.
        if (selectTalentSkillIndex < m_view.m_skillList.numItems)
        {
            m_view.m_skillList.GetChildAt(selectTalentSkillIndex).onClick.Call();
        }
    }

    #endregion

    # region 右侧技能
    /// <summary>
    /// Renders one of three row kinds: innate skill rows first, then talent grid rows (unlocked
    /// with a skill, unlocked and empty, next to unlock, locked). The m_stateCon page set here (0
    /// to 5) is what skillListRendererClick later branches on.
    /// </summary>
    private void skillListRenderer(int index, GObject obj)
    {
        UI_talentSkill1 item = obj as UI_talentSkill1;
        UI_SkillIcon skillItem = item.m_skillIcon;
        // Rows are re-rendered in place when numItems changes, so per-row visuals go back to their
        // defaults before each kind sets its own.
        skillItem.m_select.visible = false;
        skillItem.m_isShowLevelCon.selectedIndex = 0;
        // Base heights. A row grows by however much the description exceeds 70: a 100-high
        // description gives a background of 97 + 30 = 127.
        int bgOgrHeight = 97;
        int descOgrHeight = 70;
        item.m_bg.height = bgOgrHeight;
        PetTalentSkillData skillData = null;
        //天生技能
        if (index < nowSelectPetData.EnemyBaseConfig.skill.Count)
        {
            for (int i = 0; i < nowSelectPetData.TalentSkillData.Count; i++)
            {
                PetTalentSkillData talentSkillData = nowSelectPetData.TalentSkillData[i];
                if (talentSkillData.SkillId == nowSelectPetData.EnemyBaseConfig.skill[index][0])
                {
                    skillData = talentSkillData;
                    break;
                }
            }
            if (skillData != null)
            {
                //天赋技能升级参数
                ConfigPetTalentSkillLevelVO petSkillLevelData = ConfigPetTalentSkillLevelMgr.Ins.getSkillLevelVO(skillData.Config.petSkillQuality, skillData.Level);
                // Page 3 when a level config exists with exp other than -1, which gives an upgrade
                // panel with an exp bar. Page 5 otherwise, which gives the enhancement panel.
                if (petSkillLevelData != null && petSkillLevelData.exp != -1)
                {
                    item.m_stateCon.selectedIndex = 3;
                }else
                {
                    item.m_stateCon.selectedIndex = 5;
                }
                //判断是不是存在属性强化
                item.m_enhanceBtn.visible = skillData.Quality < ConfigPetTalentSkillAttrMgr.Ins.getSkillAttrDic(skillData.Config.ID).Count ? true : false;
                // The skill object is stored on the row and its buttons; every click handler reads
                // it back from sender.data.
                item.m_enhanceBtn.data = skillData;
                item.m_delButton.data = skillData;
                item.data = skillData;
                item.m_name.text = FGUIUtils.FormatStringByLangID( skillData.Config.name);
                //品阶
                item.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(skillData.Quality)).FlushVars();
                //等级
                item.m_level.SetVar("level", skillData.Level.ToString()).FlushVars();
                ///描述
                item.m_desc.text = skillData.Desc;
                
                item.m_isExclusiveCon.selectedIndex = skillData.PetBornSkill ? 1 : 0;
                //替换技能图标
                skillItem.m_addSkillCon.selectedIndex = 1;
                skillItem.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", skillData.Config.icon);
                skillItem.m_isShowLevelCon.selectedIndex = 1;
                skillItem.m_level.GetController("gradeCon").selectedIndex = skillData.Config.petSkillQuality;
                // The icon's exclusive page marks the row kind: 2 for innate, 1 for grid skills, 0
                // for empty or locked cells.
                skillItem.m_isExclusiveCon.selectedIndex = 2;
                // Innate skills cannot be replaced, so the replace button stays hidden.
                item.m_delButton.visible = false;
                if ((item.m_desc.height - descOgrHeight) > 0) {
                    item.m_bg.height = bgOgrHeight + (item.m_desc.height - descOgrHeight);
                    item.m_desc.y = 11;
                }

            }else
            {
                // The config lists an innate skill the pet's data lacks. The row shows the same
                // page 4 as the placeholder row, and the id is logged.
                item.m_stateCon.selectedIndex = 4;
                skillItem.m_isExclusiveCon.selectedIndex = 0;
                item.m_delButton.visible = false;
                Log.ZeroError("数据错误，未找到天赋技能id= "+ nowSelectPetData.EnemyBaseConfig.skill[index][0].ToString());
            }
        }else
        {
            //天赋技能格子开启条件

            if (index == 0)
            {
                // Placeholder row 0 for pets without innate skills. Page 4 makes its click show
                // gridType 0.
                item.m_stateCon.selectedIndex = 4;
                item.m_delButton.visible = false;
            }else
            {
                // Number of rows before the grid rows begin. It is 1 when the pet has no innate
                // skills, because of the placeholder row.
                int count = nowSelectPetData.EnemyBaseConfig.skill.Count <= 0 ? 1: nowSelectPetData.EnemyBaseConfig.skill.Count;
                //已经解锁的格子

                if (index - count < nowSelectPetData.UnlockGridCount)
                {
                    
                    for (int i = 0; i < nowSelectPetData.TalentSkillData.Count; i++)
                    {
  
                        PetTalentSkillData talentSkillData = nowSelectPetData.TalentSkillData[i];
                        // Grid-slot skills are matched by GridId, which starts at 1.
                        if (talentSkillData.GridId == (index - count) + 1)
                        {
                            skillData = talentSkillData;
                            break;
                        }

                    }
                    if (skillData != null)
                    {
                        //天赋技能升级参数
                        ConfigPetTalentSkillLevelVO petSkillLevelData = ConfigPetTalentSkillLevelMgr.Ins.getSkillLevelVO(skillData.Config.petSkillQuality, skillData.Level);
                        if (petSkillLevelData != null && petSkillLevelData.exp != -1)
                        {
                            item.m_stateCon.selectedIndex = 3;
                        }
                        else
                        {
                            item.m_stateCon.selectedIndex = 5;
                        }
                        item.m_delButton.data = skillData;
                        item.data = skillData;

                        //判断是不是存在属性强化
                        item.m_enhanceBtn1.visible = skillData.Quality < ConfigPetTalentSkillAttrMgr.Ins.getSkillAttrDic(skillData.Config.ID).Count ? true : false;
                        item.m_enhanceBtn1.data = skillData;
                        item.m_name.text = FGUIUtils.FormatStringByLangID(skillData.Config.name);
                        //品阶
                        item.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(skillData.Quality)).FlushVars();
                        //等级
                        item.m_level.SetVar("level", skillData.Level.ToString()).FlushVars();
                        ///描述
                        item.m_desc.text = skillData.Desc;
                       
                        item.m_isExclusiveCon.selectedIndex = skillData.PetBornSkill ? 1 : 0;
                        //替换技能图标
                        skillItem.m_addSkillCon.selectedIndex = 1;
                        skillItem.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", skillData.Config.icon);
                        skillItem.m_isShowLevelCon.selectedIndex = 1;
                        skillItem.m_level.GetController("gradeCon").selectedIndex = skillData.Config.petSkillQuality;
                        skillItem.m_isExclusiveCon.selectedIndex = 1;
                        // Only grid skills get the replace button, which opens the lift-quality
                        // window in mode 2.
                        item.m_delButton.visible = true;
                        if ((item.m_desc.height - descOgrHeight) > 0)
                        {
                            item.m_bg.height = bgOgrHeight + (item.m_desc.height - descOgrHeight);
                            item.m_desc.y = 11;
                        }
                    }
                    else
                    {
                        // An unlocked, empty grid. Clicking it opens the put-in flow through
                        // gridType 1 or 2.
                        item.m_stateCon.selectedIndex = 2;
                        skillItem.m_isExclusiveCon.selectedIndex = 0;
                        skillItem.m_addSkillCon.selectedIndex = 6;
                        item.m_delButton.visible = false;
                    }

                }else
                {
                    //可解锁的格子
                    if (nowSelectPetData.UnlockGridCount + 1 == (index + 1) - count)
                    {
                        item.m_stateCon.selectedIndex = 1;
                    }
                    else {
                        item.m_stateCon.selectedIndex = 0;
                    }
                    skillItem.m_addSkillCon.selectedIndex = 3;
                    skillItem.m_isExclusiveCon.selectedIndex = 0;
                    item.m_delButton.visible = false;
                    CommonConfigItemData commonConfigItemData = new CommonConfigItemData();
                    // The unlock cost for this grid comes from columns 1 and 2 of its
                    // UnlockTheGrids row, indexed by the 0-based grid number.
                    commonConfigItemData.Creation(ConfigPetTalentConstantVO.UnlockTheGrids[index - count, 1], 0, ConfigPetTalentConstantVO.UnlockTheGrids[index - count, 2]);
                    m_mainWindow.setItemData(item.m_item, commonConfigItemData);
                }
               


            }
        }

        // Button and row handlers are attached on every render, whatever the row kind.
        item.m_unlockButton.onClick.Add(unlockButtonClick);
        item.m_delButton.onClick.Add(skillDelButton);
        item.m_enhanceBtn.onClick.Add(enhanceRowBtnClick);
        item.m_enhanceBtn1.onClick.Add(enhanceRowBtnClick);
        item.onClick.Add(skillListRendererClick);


    }
    //解锁格子
    private void unlockButtonClick(EventContext obj)
    {
        // Sends only the pet id; the request names no grid.
        if (nowSelectPetData != null)
        {
            ProxyMgr.Ins.petProxy.ReqPetTalentSkillUnlock(nowSelectPetData.Id);
        }
    }
    //天赋技能替换按钮
    private void skillDelButton(EventContext obj)
    {
        // Reads the grid skill stored on the button at render time.
        PetTalentSkillData skillData = (obj.sender as GObject).data as PetTalentSkillData;
        if (skillData != null)
        {
            Singleton<WindowManager>.Instance.Open<PetTalentSkillLiftQualityWindow>(nowSelectPetData.Id, skillData.SkillId,2);
            
        }
    }

    //选择技能
    private void skillListRendererClick(EventContext obj)
    {
        // Finds the clicked row by id, records its index, and sets the lower panel from the row's
        // state page. Every other row's background is resized on the same pass.
        int bgOgrHeight = 97; 
        int descOgrHeight = 70;
        // The clicked row itself. Its data holds the skill for pages 3 and 5.
        UI_talentSkill1 giveupBtn = obj.sender as UI_talentSkill1;
        for (int i = 0; i < m_view.m_skillList.numItems; i++)
        {
            UI_talentSkill1 item = m_view.m_skillList.GetChildAt(i) as UI_talentSkill1;
            if (item.id == giveupBtn.id)
            {
                selectTalentSkillIndex = i;
                //天赋技能升级
                if (item.m_stateCon.selectedIndex == 3)
                {
                    nowSelectSkillData = (obj.sender as GObject).data as PetTalentSkillData;
                    if (nowSelectSkillData != null)
                    {                      
                        //升级参数
                        ConfigPetTalentSkillAttrVO attrVo = ConfigPetTalentSkillAttrMgr.Ins.getSkillAttrVO(nowSelectSkillData.SkillId,nowSelectSkillData.Quality, nowSelectSkillData.Level + 1);

                        if (attrVo == null)
                        {
                            attrVo = ConfigPetTalentSkillAttrMgr.Ins.getSkillAttrVO(nowSelectSkillData.SkillId, nowSelectSkillData.Quality, nowSelectSkillData.Level);
                        }
                        if (attrVo == null)
                        {
                            Log.ZeroError("技能配置错误id=" + nowSelectSkillData.SkillId + " 品质=" + nowSelectSkillData.Quality + " 等级=" + nowSelectSkillData.Level);
                            return;
                        }
                        // How far the description exceeds its base height, never below 0.
                        var descHeiht = item.m_desc.height - descOgrHeight > 0 ? item.m_desc.height - descOgrHeight : 0;
                        m_view.m_nextname.text = FGUIUtils.FormatStringByLangID(nowSelectSkillData.Config.name);
                        //品阶
                        m_view.m_nextquality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(nowSelectSkillData.Quality)).FlushVars();
                        //等级
                        m_view.m_nextlevel.SetVar("level", (attrVo.level).ToString()).FlushVars();
                        ///描述
                        m_view.m_nextdesc.text = ConfigPetTalentSkillAttrMgr.Ins.getDesc(nowSelectSkillData.SkillId, nowSelectSkillData.Quality, attrVo.level);
                    
                        //修改技能等级
                        ConfigPetTalentSkillLevelVO vo = ConfigPetTalentSkillLevelMgr.Ins.getSkillLevelVO(nowSelectSkillData.Config.petSkillQuality, nowSelectSkillData.Level);
                        if (vo != null)
                        {
                            //修改进度条数据
                            m_view.m_schedule.max = (double)vo.exp;
                            m_view.m_schedule.m_showIcon.visible = nowSelectSkillData.Exp > 0;
                           
                            // No snapshot, or a snapshot of another skill, means this is a plain
                            // selection, so the bar jumps straight to the value.
                            if (cacheSelectSkillData == null || cacheSelectSkillData.SkillId != nowSelectSkillData.SkillId)
                            {
                                m_view.m_schedule.value= (double)nowSelectSkillData.Exp;
                                // No snapshot while the learn flag is set means this is the first
                                // show of a newly learned skill. The add animation plays once and
                                // the flag is cleared.
                                if (cacheSelectSkillData == null && isAddSkillClick)
                                {
                                    isAddSkillClick = false;
                                    item.m_skillQuityAni.selectedIndex = nowSelectSkillData.Quality;
                                    item.m_addSkillAni.y = item.m_bg.height / 2;
                                    item.m_addSkillAni.visible = true;
                                    item.m_addSkillAni.movieClip.SetPlaySettings(0, -1, 1, -1);
                                    item.m_addSkillAni.movieClip.onPlayEnd.Add(() => {
                                        item.m_addSkillAni.visible = false;
                                    });
                                    item.m_addSkillAni.playing = true;
                                }
                                cacheSelectSkillData = null;
                            }else
                            {
                                //经验上升飘字
                                if (cacheSelectSkillData.Exp != nowSelectSkillData.Exp && cacheSelectSkillData.Level == nowSelectSkillData.Level)
                                {
                                    m_view.m_schedule.TweenValue(nowSelectSkillData.Exp, 0.1f);
                                    
                                    if (talentSkillQueue == null)
                                    {
                                        talentSkillQueue = new Queue<UI_talentskillUpLevelText>();
                                    }
                                  
                                    UI_talentskillUpLevelText talentskillUpLevelText;
                                    if (talentSkillQueue.Count > 0)
                                    {
                                        talentskillUpLevelText = talentSkillQueue.Dequeue();
                                    }else
                                    {
                                        GComponent comp = UIPackage.CreateObject("UI_Pet", "talentskillUpLevelText").asCom;
                                        talentskillUpLevelText = comp as UI_talentskillUpLevelText;
                                    }
                                    // A pooled label is added to the view again each time and
                                    // placed at the m_posText anchor.
                                    m_view.AddChild(talentskillUpLevelText);
                                    talentskillUpLevelText.position = m_view.m_posText.position;
                                    talentskillUpLevelText.title = "+" + (nowSelectSkillData.Exp - cacheSelectSkillData.Exp).ToString();
                                    talentskillUpLevelText.m_ani.Play(()=> {
                                        talentSkillQueue.Enqueue(talentskillUpLevelText);
                                    });
                                }else
                                {
                                    m_view.m_schedule.value = (double)nowSelectSkillData.Exp;
                                }
                                
                                

                                //升级动画
                                if (cacheSelectSkillData.Level != nowSelectSkillData.Level)
                                {
                                    item.m_levelAni.y = (bgOgrHeight + descHeiht + 5) / 2;
                                    item.m_levelAni.height = (bgOgrHeight + descHeiht + 5) / bgOgrHeight * 150;
                                    item.m_levelAni.visible = true;
                                    item.m_levelAni.SetPlaySettings(0, -1, 1, -1);
                                    item.m_levelAni.onPlayEnd.Add(() =>
                                    {
                                        item.m_levelAni.visible = false;
                                    });
                                    item.m_levelAni.playing = true;
                                }

                                // The snapshot is used for one comparison only.
                                cacheSelectSkillData = null;
                            }
                            // Full exp switches the panel to the lift mode (page 1) and retitles
                            // the lift button. Otherwise the normal upgrade mode is used.
                            if (nowSelectSkillData.Exp >= vo.exp && vo.exp != -1)
                            {
                                m_view.m_liftBtn.title = FGUIUtils.FormatStringByLangID(6805005);
                                m_view.m_schedule.m_isMaxCon.selectedIndex = 1;
                                m_view.m_uplevelTypeCon.selectedIndex = 1;
                            }
                            else
                            {
                                m_view.m_okBtn.title = FGUIUtils.FormatStringByLangID(6805004);
                                m_view.m_schedule.m_isMaxCon.selectedIndex = 0;
                                m_view.m_uplevelTypeCon.selectedIndex = 0;
                            }
                            // Costs depend on the selected skill's level, so the cost list is
                            // redrawn with it.
                            updateBagItem();
                        } else
                        {
                            Log.ZeroError("找不到当前技能升级参数id=" + nowSelectSkillData.SkillId + " level=" + nowSelectSkillData.Level);
                        }
                    }
                    m_view.m_gridTypeCon.selectedIndex = 3;
                }
                else
                {
                    //属性强化
                    if (item.m_stateCon.selectedIndex == 5)
                    {
                        // Page 5, enhancement. The level-up effect only plays when the snapshot is
                        // of this same skill and its level differs.
                        nowSelectSkillData = (obj.sender as GObject).data as PetTalentSkillData;
                        var descHeiht = item.m_desc.height - descOgrHeight > 0 ? item.m_desc.height - descOgrHeight : 0;
                        item.m_bg.height = bgOgrHeight + descHeiht;
                        if (cacheSelectSkillData != null && nowSelectSkillData!=null && cacheSelectSkillData.SkillId == nowSelectSkillData.SkillId && cacheSelectSkillData.Level != nowSelectSkillData.Level)
                        {
                            item.m_levelAni.y = (bgOgrHeight + descHeiht) / 2;
                            item.m_levelAni.height = (bgOgrHeight + descHeiht) / bgOgrHeight * 150;
                            item.m_levelAni.visible = true;
                            item.m_levelAni.SetPlaySettings(0, -1, 1, -1);
                            item.m_levelAni.onPlayEnd.Add(() =>
                            {
                                item.m_levelAni.visible = false;
                            });
                            item.m_levelAni.playing = true;
                        }

                        m_view.m_gridTypeCon.selectedIndex = 4;
                    }
                    else {
                        item.m_bg.height = bgOgrHeight;
                    }
                    // Leaving the upgrade branch always drops the snapshot.
                    cacheSelectSkillData = null;
                   
                    // 刷新技能格子
                    if (item.m_stateCon.selectedIndex == 2)
                    {
                        updatePutInSkillItem(null);
                    }
                    else if(item.m_stateCon.selectedIndex == 0 || item.m_stateCon.selectedIndex == 1)
                    {
                        m_view.m_gridTypeCon.selectedIndex = 5;
                    }else if (item.m_stateCon.selectedIndex == 4)
                    {
                        m_view.m_gridTypeCon.selectedIndex = 0;
                    }
                }

            }else {

                // Rows that were not clicked keep their enlarged height only if they hold a skill.
                if (item.m_stateCon.selectedIndex == 3 || item.m_stateCon.selectedIndex == 5)
                {
                    var descHeiht = item.m_desc.height - descOgrHeight > 0 ? item.m_desc.height - descOgrHeight : 0;
                    item.m_bg.height = bgOgrHeight + descHeiht;
                }
                else
                {
                    item.m_bg.height = bgOgrHeight;
                }
             }
              
        }
    }
    #endregion
      
    #region 右下角
    //更新技能升级资源消耗列表
    private void updateBagItem()
    {
        // Redraws the cost list for the selected skill's current level. It is also called on bag
        // and currency updates, so amounts stay current.
        if (nowSelectSkillData == null)
        {
            return;
        }
        ConfigPetTalentSkillLevelVO skillLevelData = ConfigPetTalentSkillLevelMgr.Ins.getSkillLevelVO(nowSelectSkillData.Config.petSkillQuality, nowSelectSkillData.Level);
        if (skillLevelData != null)
        {
            // The renderer is replaced on every call so it uses this call's level config. Each
            // consume entry holds an item id at [0] and the required amount at [1].
            m_view.m_resourceList.itemRenderer = delegate (int index, GObject obj1)
            {
                UI_ResourceButton item = obj1 as UI_ResourceButton;
                List<int> costParam = skillLevelData.consume[index];
                if (costParam != null)
                {
                    FGUIUtils.ShowItemIconById(item.GetChild("icon") as GLoader, costParam[0], IconType.PropItem);
                    // The title is the text from GetNumColor for this amount and item, followed by
                    // "/" and the required amount.
                    item.title = FGUIUtils.GetNumColor( costParam[1], costParam[0],false,true,"#075B01",true) + "/" + costParam[1];
                    // The item id is stored for the owner window's resourceIconClick.
                    item.data = costParam[0];
                    item.onClick.Add(m_mainWindow.resourceIconClick);
                }
            };
            m_view.m_resourceList.numItems = skillLevelData.consume.Count;
        }
    }
    //创建一键放入
    private void addSkillItemClick()
    {
        // Opens the selector with the current put-in parameter, which may still be null if nothing
        // has been chosen yet.
        Singleton<WindowManager>.Instance.Open<PetTalentSkillComposeSelectWindow>(demandMater);
    }
    //放入技能
    private void updatePutInSkillItem(object obj)
    {
        // Created lazily and reused. Requires a selected pet, whose id is written every time. A
        // null obj clears the cell.
        if (demandMater == null)
        {
            demandMater = new PetTalentSkillComposeSelectParam();
        }
        demandMater.Id = nowSelectPetData.Id;
        demandMater.Bagitem = obj;
        updateCellShow();
    }
    //更新要放入技能的显示界面
    private void updateCellShow()
    {
        // Shows the put-in cell: a source pet, a skill book, or an empty slot. Also sets gridType
        // 2 (filled) or 1 (empty).
        if (demandMater == null)
        {
            return;
        }
        UI_ItemPublicFrame item = m_view.m_addSkillItem as UI_ItemPublicFrame;
        if (demandMater.Bagitem != null)
        {
            //放入的技能是宠物
            if (demandMater.Bagitem is PetData)
            {
                var petdata = demandMater.Bagitem as PetData;
                // The chosen pet may no longer exist, for example after being used by an earlier
                // learn. The cell is then cleared through a single recursive call, whose null
                // source ends in the empty branch.
                if (PetModel.Ins.getPetData(petdata.Id) == null)
                {
                    updatePutInSkillItem(null);
                    return;
                }
                item.m_qualityCon.selectedIndex = petdata.getEnemyBaseQuality;
                item.m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).icon_pethead);
                PetTalentSkillData talentSkillData = null;
                    for (int i = 0; i < petdata.TalentSkillData.Count; i++)
                {
                    PetTalentSkillData skillData = petdata.TalentSkillData[i];
                    // Describes the source pet's first skill that is not in a grid (GridId 0) and
                    // whose config has beLearned equal to 1. If there is none, the text fields
                    // keep their previous content.
                    if (skillData.GridId == 0 && skillData.Config.beLearned==1)
                    {
                        talentSkillData = skillData;
                        break;
                    }
                }
                if (talentSkillData != null)
                {
                    m_view.m_name.text = FGUIUtils.FormatStringByLangID(talentSkillData.Config.name);
                    m_view.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(talentSkillData.Quality)).FlushVars();
                    m_view.m_level.SetVar("level", talentSkillData.Level.ToString()).FlushVars();
                    m_view.m_skillTitle.title = talentSkillData.Desc;
                    m_view.m_skillName.text = FGUIUtils.FormatStringByLangID(6805015);
                    m_view.m_putInTips.text = FGUIUtils.FormatStringByLangID(6805014);
                }

            } else
            {
                //放入的技能是技能书
                var bagData = demandMater.Bagitem as BagItem;
                // The same existence check for a bag item, clearing the cell if it is gone.
                if (BagModel.Ins.GetBagEquipItemById(bagData.Id) == null)
                {
                    updatePutInSkillItem(null);
                    return;
                }
                item.m_qualityCon.selectedIndex = bagData.ItemQuality;
                FGUIUtils.ShowItemIconById(item.m_itemIcon, bagData.ConfigId, IconType.PropItem);
                // An item carrying SkillBookItem shows that skill's own quality and level.
                if (bagData.SkillBookItem != null)
                {                  
                    ConfigPetTalentSkillVO skillItem = ConfigPetTalentSkillMgr.Ins.getVO(bagData.SkillBookItem.SkillId);
                    if (skillItem != null)
                    {
                        m_view.m_name.text = FGUIUtils.FormatStringByLangID(skillItem.name);
                        m_view.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(bagData.SkillBookItem.Quality)).FlushVars();
                        m_view.m_level.SetVar("level", bagData.SkillBookItem.Level.ToString()).FlushVars();
                        m_view.m_skillTitle.title = ConfigPetTalentSkillAttrMgr.Ins.getDesc(bagData.SkillBookItem.SkillId, bagData.SkillBookItem.Quality, bagData.SkillBookItem.Level);
                        m_view.m_skillName.text = FGUIUtils.FormatStringByLangID(6805015);
                        m_view.m_putInTips.text = FGUIUtils.FormatStringByLangID(6805014);
                    }

                }else {
                    // Otherwise the item's ConfigId is looked up as a talent skill and shown at
                    // quality 1, level 1. The success-rate text comes from the LearningSuccessRate
                    // row whose column 0 equals the skill's petSkillQuality (the table is read as
                    // 2 columns).
                    ConfigPetTalentSkillVO skillItem = ConfigPetTalentSkillMgr.Ins.getSkillVo(bagData.ConfigId);
                    if (skillItem != null)
                    {
                        m_view.m_name.text = FGUIUtils.FormatStringByLangID(skillItem.name);
                        m_view.m_quality.SetVar("name", FGUIUtils.getPetTalentSkillQuality(1)).FlushVars();
                        m_view.m_level.SetVar("level", "1").FlushVars();
                        m_view.m_skillTitle.title = ConfigPetTalentSkillAttrMgr.Ins.getDesc(skillItem.ID, 1, 1);
                        m_view.m_putInTips.text = FGUIUtils.FormatStringByLangID(6805013);
                        for (int i = 0; i < ConfigPetTalentConstantVO.LearningSuccessRate.Length/2; i++)
                        {                        
                            if (ConfigPetTalentConstantVO.LearningSuccessRate[i, 0] == skillItem.petSkillQuality)
                            {
                                m_view.m_skillName.text = FGUIUtils.FormatStringByLangID(6805016, ConfigPetTalentConstantVO.LearningSuccessRate[i, 1].ToString());
                                break;
                            }
                        }
                    }
                }

            }

            m_view.m_gridTypeCon.selectedIndex = 2;
            item.m_isShowAddCon.selectedIndex = 0;
        }
        else
        {
            m_view.m_gridTypeCon.selectedIndex = 1;
            // Empty-slot visuals: quality page 7, the add marker shown, and no icon.
            item.m_qualityCon.selectedIndex = 7;
            item.m_isShowAddCon.selectedIndex = 1;
            item.m_selectFrame.visible = false;
            item.m_itemIcon.icon = "";
        }
    }
    //领悟按钮
    private void realizeBtnClick()
    {
        // Relies on demandMater already existing, which happens once updatePutInSkillItem has run.
        if (demandMater.Bagitem != null && nowSelectPetData != null)
        {
            int grideIndex = 0;
            if (nowSelectPetData.EnemyBaseConfig.skill.Count > 0)
            {
                // Turns the selected row into the 1-based grid id used by the renderer. With 3
                // innate skills, row 4 gives grid 2. With no innate skills, row index and grid id
                // are the same, because row 0 is the placeholder.
                grideIndex = (selectTalentSkillIndex - nowSelectPetData.EnemyBaseConfig.skill.Count) + 1;              
            }else
            {
                grideIndex = selectTalentSkillIndex;
            }
           
            if (demandMater.Bagitem is PetData)
            {
                var data = demandMater.Bagitem as PetData;
                //融合次数大于0 或者 强或者为量身打造   弹窗提示
                if (data.MeltQuality >= 3 || data.UseItemCount > 0)
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180077, () => 
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(180078, () =>
                        {
                            // Set just before the request so the next first show of the learned
                            // skill plays the add animation.
                            isAddSkillClick = true;
                            ProxyMgr.Ins.petProxy.ReqPetComprehendTalentSkill(nowSelectPetData.Id, 0, data.Id, grideIndex);
                        });
                    });
                }else
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180078, () =>
                    {
                        isAddSkillClick = true;
                        ProxyMgr.Ins.petProxy.ReqPetComprehendTalentSkill(nowSelectPetData.Id, 0, data.Id, grideIndex);
                    });
                }               
            }else
            {
                BagItem bagData = demandMater.Bagitem as BagItem;
                isAddSkillClick = true;
                // Skill books are sent without confirmation, with the bag id and a pet id of 0.
                ProxyMgr.Ins.petProxy.ReqPetComprehendTalentSkill(nowSelectPetData.Id, bagData.Id, 0, grideIndex);
            }

         }
    }
    //研究
    private void okBtnClick(EventContext obj)
    {
        // Snapshots the selected skill before requesting the upgrade. The next click on that row
        // compares exp and level against the snapshot to pick bar tweens and animations.
        if (nowSelectPetData != null && nowSelectSkillData!=null && isClickOK)
        {
            isClickOK = false;
            cacheSelectSkillData = nowSelectSkillData;
            ProxyMgr.Ins.petProxy.ReqPetUpgradeTalentSkill(nowSelectPetData.Id, nowSelectSkillData.SkillId);
        }
    }
    //天赋技能研究修改
    private void updateTalentSkillUpLevel(AckPetUpgradeTalentSkill data)
    {
        // Any upgrade ack re-enables the button; the reply's content is not checked here.
        isClickOK = true;
    }

    //领悟修改
    private void updatePetComprehendTalentSkill(AckPetComprehendTalentSkill data)
    {
        // A failed learn clears the animation flag and redraws the cell. Success changes nothing
        // here.
        if (data.Code != 0)
        {
            isAddSkillClick = false;       
            updateCellShow();
        }
    }
    //强化按钮（按钮所在行的技能）
    private void enhanceRowBtnClick(EventContext obj)
    {
        // Uses the skill of the row whose enhance button was pressed, keeping the previous
        // selection if the button has none.
        PetTalentSkillData skillData = (obj.sender as GObject).data as PetTalentSkillData;
        if (skillData != null)
        {
            nowSelectSkillData = skillData;
        }
        enhanceBtnClick();
    }
    //强化按钮
    private void enhanceBtnClick()
    {
        // isOpen becomes 1 when any row of PetSkillQualityWeight4 (read as 2 columns) has a
        // column-0 value at or below the skill's Quality. The lift-quality window receives it as
        // its mode, next to the replace mode 2.
        if (nowSelectSkillData != null) {
            int isOpen = 0;
            //判定是不是超品质了
            for (int i = 0; i < ConfigPetTalentConstantVO.PetSkillQualityWeight4.Length/2; i++)
            {
                if (ConfigPetTalentConstantVO.PetSkillQualityWeight4[i, 0] <= nowSelectSkillData.Quality)
                {
                    isOpen = 1;
                    break;
                }
            }
            Singleton<WindowManager>.Instance.Open<PetTalentSkillLiftQualityWindow>(nowSelectPetData.Id, nowSelectSkillData.SkillId, isOpen);
        } 
    }
    #endregion
    //关闭
    public override void Close()
    {
        base.Close();
    }
}

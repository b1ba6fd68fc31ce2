/*
 * Lets the player pick one pet talent skill source from a grid of bag cells and reports the choice
 * to the rest of the game. Show takes a PetTalentSkillComposeSelectParam, which may carry a
 * preselected entry, then refreshBagList fills m_bagTargets from the bag and sizes the virtual
 * list. bagListRenderer draws each cell from m_bagTargets. Clicking a cell runs onClickSelectItem,
 * which checks the entry, stores it in m_bagSelects, and has selectTargetItemUpdate and
 * updateShowNum fill the detail panel and counter. The confirm button broadcasts m_bagSelects and
 * closes the window.
 */
using FairyGUI;
using ILGame;
using System;
using System.Collections.Generic;
using System.Text;
using UI_Pet;
using UI_Public;
using UnityEngine;
using BrinoVex;

/// <summary>
/// Carries the arguments that Show reads; Bagitem, when set, becomes the entry selected on open.
/// </summary>
public class PetTalentSkillComposeSelectParam
{
    public int Id;
    public int Index;
    public object Param;
    public object Bagitem;

    /// <summary>
    /// Copies the id, index, param and bag item into a new instance; the select type argument is
    /// not stored.
    /// </summary>
    public static PetTalentSkillComposeSelectParam Create(ComposeSelectType _selectType, object _param, int id = 0, int index = 0, object bagItem = null)
    {
        PetTalentSkillComposeSelectParam param = new PetTalentSkillComposeSelectParam();
        param.Id = id;
        param.Index = index;
        param.Param = _param;
        param.Bagitem = bagItem;
        return param;
    }
}

/// <summary>
/// A top-layer window that shows the skill book items in the bag, a detail panel for the picked
/// entry, and a "have/need" counter.
/// </summary>
public class PetTalentSkillComposeSelectWindow : UIWindowBase
{
    private UI_PetTalentSkillComposeSelectWindow window;
    private List<int> selectTargets;
    private PetTalentSkillComposeSelectParam selectParam;

    /// <summary>
    /// 当前选中背包物品id
    /// </summary>
    private int m_selectBagItemid = 0;

    /// <summary>
    /// 玩家背包物品列表
    /// </summary>
    private List<object> m_bagTargets = null;
    /// <summary>
    /// The current pick, either a BagItem or a PetData, or null when nothing is picked; the
    /// renderer, the counter and the broadcast all read it.
    /// </summary>
    private object m_bagSelects = null;

    /// <summary>
    /// 需要选择的数量
    /// </summary>
    private int m_needCount = 0;
    private int m_selectCount = 0;

    public override string name
    {
        get { return "PetTalentSkillComposeSelectWindow"; }
    }
    public override string Package
    {
        get { return FGUIPackageName.UI_Pet; }
    }
    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    /// <summary>
    /// UI_Public is needed because the renderer loads pet head icons from that package.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add(FGUIPackageName.UI_Public);
            return list;
        }
    }

    /// <summary>
    /// Wires the close, select and confirm buttons and the list callbacks once; later opens reuse
    /// these bindings.
    /// </summary>
    public override void Init()
    {
        base.Init();
        window = this.getUiWindow<UI_PetTalentSkillComposeSelectWindow>();
        window.m_closeBtn.onClick.Add(this.onClickCloseBtn);
        window.m_bagList.itemRenderer = this.bagListRenderer;
        window.m_bagList.onClickItem.Add(this.onClickSelectItem);
        // The list is virtual, so cells are recycled and bagListRenderer must reset every visual
        // state it sets.
        window.m_bagList.SetVirtual();
        window.m_selectBtn.onClick.Add(this.onClickSelectSure);
        // Routes link clicks in the description text to the shared link handler.
        window.m_targetDes.GetChild("title").onClickLink.Add(FGUIUtils.ClickLink);
    }

    public override void AddListener()
    {

    }

    public override void RemoveListener()
    {

    }

    /// <summary>
    /// Each open starts with the detail panel hidden and no pick; a bag list refresh only happens
    /// when the first argument is a PetTalentSkillComposeSelectParam.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        window.m_selectCtrl.selectedIndex = 0;
        m_selectCount = 0;
        m_bagSelects = null;
        if (data != null && data.Length > 0)
        {
            if (data[0] is PetTalentSkillComposeSelectParam)
            {
                selectParam = data[0] as PetTalentSkillComposeSelectParam;

                // A preselected entry is kept so the renderer can mark its cell as selected and
                // refreshBagList can open its details.
                if(selectParam.Bagitem != null)
                {
                    m_bagSelects = selectParam.Bagitem;
                }

                // Clearing the selection and scrolling to the top make GetChildAt(0) in
                // refreshBagList the cell for index 0.
                window.m_bagList.ClearSelection();
                window.m_bagList.ScrollToView(0);
                refreshBagList();
            }
        }
    }

    /// <summary>
    /// 刷新背包道具列表
    /// </summary>
    void refreshBagList()
    {
        if(m_bagTargets == null)
        {
            m_bagTargets = new List<object>();
        }
        m_bagTargets.Clear();

        BagModel model = HotSingleton<BagModel>.Ins;
        List<int> types = new List<int>();
        types.Add((int)PropBagType.PET_TALENT_SKILL_BOOK);
        types.Add((int)PropBagType.ITEM_PET_TALENT_SKILL_BOOK);
        // Collects both talent skill book bag types; each result is added to m_bagTargets in the
        // order returned.
        List<BagItem> items = model.GetBagItemTypeList(types, -1, 0);

        for(int i = 0; i < items.Count; ++i)
        {
            m_bagTargets.Add(items[i]);
        }

        // The cell count is the bag capacity, not the item count, so cells past the last item are
        // drawn as empty slots.
        window.m_bagList.numItems = HotSingleton<BagModel>.Ins.bagMaxCellCount;
        if (window.m_bagList.numItems > 0)
        {
            var fristItem = window.m_bagList.GetChildAt(0) as GButton;
            // With a preselected entry, the detail panel opens on it directly; otherwise the first
            // cell's click listeners are called, but only when that cell is enabled.
            if (fristItem.selected || m_bagSelects != null)
            {
                if(selectParam != null)
                {
                    if(selectParam.Bagitem != null)
                    {
                        window.m_selectCtrl.selectedIndex = 1;
                        selectTargetItemUpdate(selectParam.Bagitem);
                        updateShowNum();
                    }
                }
            }
            else
            {
                if (window.m_bagList.GetChildAt(0).enabled)
                {
                    window.m_bagList.GetChildAt(0).onClick.Call();
                }
            }
        }
    }

    /// <summary>
    /// Draws one cell; cells below m_bagTargets.Count show an entry, the rest show an empty slot.
    /// </summary>
    void bagListRenderer(int index, GObject cell)
    {
        var item = cell as UI_ItemPublicFrame;
        // Recycled cells may have been disabled earlier, so the frame and enabled state are
        // restored first.
        item.m_selectFrame.visible = true;
        item.enabled = true;
        if (m_bagTargets.Count > index)
        {
            item.data = m_bagTargets[index];
            if (m_bagTargets[index] is BagItem)
            {
                var vo = m_bagTargets[index] as BagItem;

                // A book is usable only when its talent skill config has beLearned == 1; items
                // with a SkillBookItem look it up by skill id, others by config id.
                bool flag = false;
                if(vo.SkillBookItem != null)
                {
                    var skill = HotSingleton<ConfigPetTalentSkillMgr>.Ins.getVO(vo.SkillBookItem.SkillId);
                    if (skill != null && skill.beLearned == 1)
                    {
                        flag = true;
                    }
                }
                else
                {
                    var skill = HotSingleton<ConfigPetTalentSkillMgr>.Ins.getSkillVo(vo.ConfigId);
                    if (skill != null && skill.beLearned == 1)
                    {
                        flag = true;
                    }
                }

                if (!flag)
                {
                    item.enabled = false;
                }
                item.m_isSelectCon.selectedIndex = 1;
                item.m_qualityCon.selectedIndex = vo.ItemQuality;
                FGUIUtils.ShowItemIcon(item.m_itemIcon, vo.Icon, IconType.PropItem);
                item.m_bindCtrl.selectedIndex = vo.Bind;
                item.m_num.text = vo.Count.ToString();
                // The selected state is set on every render, because a recycled cell keeps it. It
                // is true only when the pick has the same runtime type and the same Id.
                if (m_bagSelects != null && m_bagSelects.GetType() == m_bagTargets[index].GetType())
                {
                    if ((m_bagSelects as BagItem).Id == vo.Id)
                    {
                        item.selected = true;
                    }
                    else
                    {
                        item.selected = false;
                    }
                }
                else
                {
                    item.selected = false;
                }
            }
            else
            {
                var vo = m_bagTargets[index] as PetData;
                bool flag = false;
                // A pet is enabled only when at least one talent skill has GridId 0 and a
                // learnable config.
                for(int i = 0; i < vo.TalentSkillData.Count; ++i)
                {
                    var temp = vo.TalentSkillData[i];
                    if(temp.GridId == 0 && temp.Config.beLearned == 1)
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    item.enabled = false;
                }
                item.m_isSelectCon.selectedIndex = 1;
                item.m_qualityCon.selectedIndex = vo.getEnemyBaseQuality;
                var enemy = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(vo.EnemyBaseId);
                // The pet icon comes from the enemy base config's head image in UI_Public.
                item.m_itemIcon.icon = FGUIUtils.GetLoaderUrl(FGUIPackageName.UI_Public, enemy.icon_pethead);
                item.m_bindCtrl.selectedIndex = vo.Binding;
                item.m_num.text = "";
                if (m_bagSelects != null && m_bagSelects.GetType() == m_bagTargets[index].GetType())
                {
                    if ((m_bagSelects as PetData).Id == vo.Id)
                    {
                        item.selected = true;
                    }
                    else
                    {
                        item.selected = false;
                    }
                }
                else
                {
                    item.selected = false;
                }
            }
        }
        else
        {
            // Empty slots hold their index as data, which onClickSelectItem treats as "not an
            // entry".
            item.data = index;
            item.m_itemIcon.icon = "";
            item.m_qualityCon.selectedIndex = 7;
            item.m_num.text = "";
            item.m_bindCtrl.selectedIndex = 0;
            item.m_isSelectCon.selectedIndex = 0;
        }
    }

    /// <summary>
    /// 刷新选中道具信息
    /// </summary>
    /// <param name="item">
    /// 宠物 or 宠物技能道具
    /// </param>
    void selectTargetItemUpdate(object item)
    {
        // Fills the detail panel for a BagItem (item view) or a PetData (pet view) and sets
        // m_needCount.
        var icon = window.m_selectTargetIcon as UI_ItemPublicFrame;

        if(item is BagItem)
        {
            window.m_itemTypeCon.selectedIndex = 0;
            var vo = item as BagItem;
            // The tip text only appears for the PET_TALENT_SKILL_BOOK type.
            if(vo.ItemType == (int)PropBagType.PET_TALENT_SKILL_BOOK)
            {
                window.m_itemTips.text = FGUIUtils.FormatStringByLangID(6805011);
            }
            else
            {
                window.m_itemTips.text = "";
            }
            icon.m_qualityCon.selectedIndex = vo.ItemQuality;
            FGUIUtils.ShowItemIcon(icon.m_itemIcon, vo.Icon, IconType.PropItem);
            window.m_targetName.text = vo.ItemName;
            window.m_targetText.text = vo.Description;
            if(vo.SkillBookItem != null)
            {
                // A book with SkillBookItem needs one copy; its description uses the book's own
                // skill quality and level.
                m_needCount = 1;
                window.m_targetDes.title = HotSingleton<BagModel>.Ins.setAttriBasicsDesc(vo, 0,"#FFF9D9") + HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getDesc(vo.SkillBookItem.SkillId, vo.SkillBookItem.Quality, vo.SkillBookItem.Level);
            }
            else
            {
                // Other books take the need from the second value of the first price_1 entry, only
                // when the skill is learnable; if not, m_needCount keeps its earlier value, and
                // the description falls back to quality 1 and level 1.
                var skill = HotSingleton<ConfigPetTalentSkillMgr>.Ins.getSkillVo(vo.ConfigId);
                if (skill != null && skill.beLearned == 1)
                {
                    m_needCount = skill.price_1[0][1];
                }
                window.m_targetDes.title = HotSingleton<BagModel>.Ins.setAttriBasicsDesc(vo, 0,"#FFF9D9") + (skill != null ? HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getDesc(skill.ID, 1, 1) : "");
            }
            // On a click, m_bagSelects is still null here, so onClickSelectItem updates the
            // counter again after it stores the pick.
            updateShowNum();
            m_selectBagItemid = vo.Id;
        }
        else
        {
            // A pet always counts as a single required unit.
            m_needCount = 1;
            window.m_itemTypeCon.selectedIndex = 1;
            var vo = item as PetData;
            window.m_gradeBtn.GetController("gradeCon").selectedIndex = vo.getEnemyBaseQuality;
            window.m_petName.text = vo.Name;
            window.m_petLevel.text = FGUIUtils.FormatStringByLangID(30037, vo.Transmigration, vo.Level);
            window.m_petFight.SetVar("num", HotSingleton<PetModel>.Ins.returnPetFightingNew(vo, 1).ToString()).FlushVars();
            window.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = vo.MeltQuality;
            PetUtil.petPropertyShow(window.m_petNewPropertyItemList, vo, false);
            StringBuilder str = new StringBuilder();
            PetTalentSkillData talentSkill = null;
            // Only the first talent skill with GridId 0 and a learnable config is described; if
            // none is found, the description title is left as it was.
            for(int i = 0; i < vo.TalentSkillData.Count; ++i)
            {
                var temp = vo.TalentSkillData[i];
                if(temp.GridId == 0 && temp.Config.beLearned == 1)
                {
                    talentSkill = temp;
                    break;
                }
            }
            if(talentSkill != null)
            {
                str.Append(FGUIUtils.FormatStringByLangID(talentSkill.Config.name) + "\n");
                str.Append(string.Format("[color={0}]{1}   {2}[/color]\n", "#FFF9D9", FGUIUtils.GetStringByLangID(156001, true), FGUIUtils.getPetTalentSkillQuality(talentSkill.Quality)));
                str.Append(string.Format("[color={0}]{1}   {2}[/color]\n", "#FFF9D9", FGUIUtils.GetStringByLangID(156002, true), talentSkill.Level));
                str.Append(string.Format("[color={0}]{1}   {2}[/color]\n", "#FFF9D9", FGUIUtils.GetStringByLangID(156003, true), talentSkill.Exp));
                str.Append(talentSkill.Desc);
                window.m_targetDes.title = str.ToString();
            }
        }
    }

    /// <summary>
    /// 点击道具列表选中
    /// </summary>
    /// <param name="context"></param>
    private void onClickSelectItem(EventContext context)
    {
        // Any click clears the previous pick first, so a rejected pet leaves nothing selected.
        var btn = context.data as UI_ItemPublicFrame;

        m_bagSelects = null;

        if(btn.data is BagItem || btn.data is PetData)
        {
            if (btn.selected == true)
            {
                if (btn.data is PetData)
                {
                    var pet = btn.data as PetData;
                    // A pet is rejected, with its own error tip and the cell deselected, when
                    // MeltQuality is 5 or more, when it has runes, or when any talent skill has a
                    // nonzero GridId. Because of that last check, an enabled cell can still be
                    // refused.
                    if (pet.MeltQuality >= 5)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowErrorTips(31011);
                        btn.selected = false;
                        return;
                    }

                    if (pet.RunesCount > 0)
                    {
                        HotSingleton<TipsMgr>.Ins.ShowErrorTips(31012);
                        btn.selected = false;
                        return;
                    }

                    for(int i = 0; i < pet.TalentSkillData.Count; ++i)
                    {
                        var data = pet.TalentSkillData[i];
                        if(data.GridId != 0)
                        {
                            HotSingleton<TipsMgr>.Ins.ShowErrorTips(31013);
                            btn.selected = false;
                            return;
                        }
                    }
                }
                // The detail panel is filled before the pick is stored; the updateShowNum call
                // below then shows the stored pick.
                window.m_selectCtrl.selectedIndex = 1;
                selectTargetItemUpdate(btn.data);
                m_bagSelects = btn.data;
            }
            else
            {
                m_bagSelects = null;
                window.m_selectCtrl.selectedIndex = 0;
            }
            updateShowNum();
        }
        else
        {
            // Clicking an empty slot hides the detail panel and clears the stored bag item id.
            btn.selected = false;
            window.m_selectCtrl.selectedIndex = 0;
            resetData();
        }
    }

    void resetData()
    {
        m_selectBagItemid = 0;
    }

    /// <summary>
    /// 点击选择当前道具按钮
    /// </summary>
    private void onClickSelectSure()
    {
        // Broadcasts the current pick, null if none, to TalentSkillComposeSelect_Update listeners
        // before closing.
        EventID.TalentSkillComposeSelect_Update.gameEventNotifyAll<object>(m_bagSelects);
        Singleton<WindowManager>.Instance.Close<PetTalentSkillComposeSelectWindow>();
    }

    /// <summary>
    /// Counts one for a pet and the stack Count for a bag item. For example, Count 3 against a need
    /// of 2 shows "3/2" with the 3 colored.
    /// </summary>
    int updateShowNum()
    {
        int num = 0;
        if(m_bagSelects != null)
        {
            if(m_bagSelects is PetData)
            {
                num = 1;
            }
            else
            {
                num = (m_bagSelects as BagItem).Count;
            }
        }
        window.m_selectCount.text = string.Format("[color=#D24F00]{0}[/color]/{1}", num, m_needCount);
        return num;
    }

    /// <summary>
    /// 关闭点击事件
    /// </summary>
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<PetTalentSkillComposeSelectWindow>();
    }

    /// <summary>
    /// Clears the pick and the stored item id; selectParam is kept until the next Show replaces it.
    /// </summary>
    public override void Close()
    {
        base.Close();
        resetData();
        m_bagSelects = null;
    }
}

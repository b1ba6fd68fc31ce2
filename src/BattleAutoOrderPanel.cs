/*
 * Builds two lists of auto-battle choices, one for the player's role and one for the current
 * battle pet, and stores the row the player clicks as the saved auto-fight choice in SettingModel.
 * Show clears both lists and then takes one of two paths. When the battle type is 46, it sends
 * soul-war requests and fills the pet list later, when the SOULWARPetList_Update event reaches
 * _SetPetList. In any other battle, it reads the equipped skills and the battle pet at once and
 * builds both lists. The renderers turn each option's command code into an icon and a name, and
 * they mark the row that matches the saved setting. AddEvent must be called first, or the type-46
 * pet list is never filled.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Battle;
using BrinoVex;
using ILGame;
using UI_Public;

public class BattleAutoOrderPanel
{
    /// <summary>
    /// Battle window whose back button is shown each time Show runs.
    /// </summary>
    private BattleWindow window;

    private UI_SelectOrderPanel ui;

    /// <summary>
    /// Equipped magic skills read from the bag in Show; _RefreshRole turns each one into a command
    /// 2 option.
    /// </summary>
    private List<ILGame.EquipSkillItem> m_equipSkills = new List<ILGame.EquipSkillItem>();

    /// <summary>
    /// True between Show and Close.
    /// </summary>
    private bool isOpened;

    /// <summary>
    /// Pet whose Skills become the pet options. It comes from PetModel in normal battles and from
    /// SoulPetModel in type-46 battles; when it is null, the pet list is empty.
    /// </summary>
    private PetData curBattlePet;

    /// <summary>
    /// Both lists back their list views by index, so each view's numItems is set to the list's
    /// Count right after the list is rebuilt.
    /// </summary>
    private List<BattleAutoOptData> petAutoOptList;

    private List<BattleAutoOptData> roleAutoOptList;

    public BattleAutoOrderPanel(BattleWindow battleView, UI_SelectOrderPanel skillUI)
    {
        this.window = battleView;
        this.ui = skillUI;
        this.init();
    }

    /// <summary>
    /// Runs once from the constructor. It creates the option lists and connects both list views to
    /// their renderers and click handlers.
    /// </summary>
    private void init()
    {
        if (this.petAutoOptList == null)
        {
            this.petAutoOptList = new List<BattleAutoOptData>();
        }
        if (this.roleAutoOptList == null)
        {
            this.roleAutoOptList = new List<BattleAutoOptData>();
        }
        ui.m_list_pet.itemRenderer = petItemRenderer;
        ui.m_list_pet.onClickItem.Add(onClickPetOptItem);

        ui.m_list_role.itemRenderer = roleItemRenderer;
        ui.m_list_role.onClickItem.Add(onClickRoleOptItem);
    }

    /// <summary>
    /// Writes visible only when the value would change.
    /// </summary>
    private void SetPanelState(bool isShow)
    {
        if (this.ui.visible != isShow)
        {
            this.ui.visible = isShow;
        }
    }

    /// <summary>
    /// Pet rows always carry command 9. Skill id 1 shows the attack icon and text 520216, skill id
    /// 2 shows the protect icon and text 520217, and any other id is looked up in ConfigPetSkillMgr
    /// for its icon and name.
    /// </summary>
    private void petItemRenderer(int index, GObject cell)
    {
        UI_OrderItem item = cell as UI_OrderItem;
        UI_PublicItem icon = item.m_item as UI_PublicItem;
        BattleAutoOptData data = petAutoOptList[index];
        UI_ItemPublicFrame equipItem = icon.m_item;

        GLoader loader = equipItem.m_itemIcon;
        string attackUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_01");
        string protectUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_05");
        // Stays empty for any command other than 9, which blanks the name label.
        string str = "";
        // Stored on the cell so the click handler can read the option back.
        item.data = data;
        if (data.command == 9)
        {
            if (data.skillId == 1)
            {
                loader.url = attackUrl;
                str = FGUIUtils.FormatStringByLangID(520216);
            }
            else if (data.skillId == 2)
            {
                loader.url = protectUrl;
                str = FGUIUtils.FormatStringByLangID(520217);
            }
            else
            {
                ConfigPetSkillVO skillVo = ConfigPetSkillMgr.Ins.getVO(data.skillId);
                FGUIUtils.ShowItemIcon(loader,skillVo.icon,IconType.MagicSkill);
                str = FGUIUtils.GetStringByLangID(skillVo.name);
            }
        }
        item.m_txt_name.text = str;
        BattleAutoOptData settingData = SettingModel.Ins.GetPetAutoFightData();
        // entityId is compared as well. For example, a saved {command 9, skill 1, entity 1001}
        // highlights the attack row only while pet 1001 is listed.
        icon.selected = settingData.command == data.command && settingData.skillId == data.skillId && settingData.entityId == data.entityId;
    }

    /// <summary>
    /// Maps role command codes to their look: 1 is attack, 5 is protect, 8 is catch, and 2 is a
    /// magic skill from ConfigMagicMgr. Commands 3, 4 and any other value leave the icon unchanged
    /// and the name empty.
    /// </summary>
    private void roleItemRenderer(int index, GObject cell)
    {
        UI_OrderItem item = cell as UI_OrderItem;
        UI_PublicItem pub = item.m_item as UI_PublicItem;
        BattleAutoOptData data = roleAutoOptList[index];
        UI_ItemPublicFrame equipItem = pub.m_item;

        GLoader loader = equipItem.m_itemIcon;
        string attackUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_01");
        string protectUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_05");
        string catchUrl = FGUIUtils.GetLoaderUrl("UI_Battle", "battle_icon_06");

        string str = "";
        item.data = data;
        EquipSkillItem equipSkillData = null; 
        switch (data.command)
        {
            case 1:
                loader.url = attackUrl;
                str = FGUIUtils.FormatStringByLangID(520216);
                break;
            case 5:
                loader.url = protectUrl;
                str = FGUIUtils.FormatStringByLangID(520217);
                break;
            case 8:
                loader.url = catchUrl;
                str = FGUIUtils.FormatStringByLangID(520219);
                break;
            case 2:
                ConfigMagicVO magicVO = ConfigMagicMgr.Ins.getVO(data.skillId);
                FGUIUtils.ShowItemIcon(loader,magicVO.icon,IconType.MagicSkill);
                str = FGUIUtils.GetStringByLangID(magicVO.name);
                // Only magic rows fetch their equip slot, so that the selection check below can
                // tell apart copies of the same skill in different slots.
                equipSkillData =  BagModel.Ins.GetEquipSkillItemByIndex(data.index);
                break;
            case 3:
                break;
            case 4:
                break;
            default:
                break;
        }
        item.m_txt_name.text = str;
        
        BattleAutoOptData settingData = SettingModel.Ins.GetRoleAutoFightData();

        // A row is selected when its command and skillId match the saved setting; magic rows must
        // also match the saved slot index. For example, with saved {2, skill 300, index 1} and
        // skill 300 equipped in slots 1 and 3, only the slot-1 row is marked.
        if (settingData.command == data.command && settingData.skillId == data.skillId)
        {
            if (equipSkillData == null || equipSkillData.Index == settingData.index)
            {
                item.selected = true;
            }
        }
    }

    /// <summary>
    /// Reads the option stored on the clicked cell and saves it as the role choice when it is
    /// non-null; the panel closes either way.
    /// </summary>
    private void onClickRoleOptItem(EventContext context)
    {
        BattleAutoOptData data = (context.data as UI_OrderItem).data as BattleAutoOptData;
        if (data != null)
        {
            SettingModel.Ins.SetRoleAutoFightData(data);
        }
        this.Close();
    }

    private void onClickPetOptItem(EventContext context)
    {
        BattleAutoOptData data = (context.data as UI_OrderItem).data as BattleAutoOptData;
        if (data != null)
        {
            SettingModel.Ins.SetPetAutoFightData(data);
        }

        this.Close();
    }

    /// <summary>
    /// Subscribes to soul-war updates. RemoveEvent detaches the same method groups, so both calls
    /// must use identical handlers.
    /// </summary>
    public void AddEvent()
    {
        EventDispatcher.AddEventListener<AckSoulPropList>(EventID.SOULWARPropList_Update, _UpdatePropList);
        EventDispatcher.AddEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, this._SetPetList);
    }

    public void RemoveEvent()
    {
        EventDispatcher.RemoveEventListener<AckSoulPropList>(EventID.SOULWARPropList_Update, _UpdatePropList);
        EventDispatcher.RemoveEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, this._SetPetList);
    }

    /// <summary>
    /// The lists are cleared before either path runs, so options from an earlier opening never
    /// carry over.
    /// </summary>
    public void Show()
    {
        this.petAutoOptList.Clear();
        this.roleAutoOptList.Clear();
        this.isOpened = true;
        // Battle type 46 only sends requests here. The pet list is filled when the reply event
        // reaches _SetPetList, and the role list is not rebuilt on this path.
        if (Hot_BattleMgr.Ins.BattleType == 46)
        {
            ProxyMgr.Ins.soulProxy.ReqSoulPropList();
            ProxyMgr.Ins.soulProxy.ReqSoulPetList();
        }
        else
        {
            m_equipSkills = BagModel.Ins.GetEquipSkillItems();
            this.curBattlePet = PetModel.Ins.getBattlePet();
            this._RefreshRole();
            this._RefreshPet();
        }

        this.window.ShowBackBtnState(true);
    }

    /// <summary>
    /// The event payload is ignored; the pet comes from SoulPetModel instead.
    /// </summary>
    private void _SetPetList(AckSoulPetList obj)
    {
        curBattlePet = SoulPetModel.Ins.GetBattlePetdata();
        this._RefreshPet();
    }

    /// <summary>
    /// Adds three fixed options (attack, protect, catch) and then one magic option per equipped
    /// skill, so two equipped skills give five rows. Attack always targets 5, while the other
    /// options copy the targetId from the saved role setting.
    /// </summary>
    private void _RefreshRole()
    {
        petAutoOptList.Clear();
        BattleAutoOptData roleSetting = SettingModel.Ins.GetRoleAutoFightData();
        BattleAutoOptData attackAutoOpt = new BattleAutoOptData();
        attackAutoOpt.command = 1;
        attackAutoOpt.skillId = 0;
        attackAutoOpt.entityId = 0;
        attackAutoOpt.index = 0;
        attackAutoOpt.targetId = 5;
        this.roleAutoOptList.Add(attackAutoOpt);

        BattleAutoOptData protectAutoOpt = new BattleAutoOptData();
        protectAutoOpt.command = 5;
        protectAutoOpt.skillId = 0;
        protectAutoOpt.entityId = 0;
        protectAutoOpt.index = 0;
        protectAutoOpt.targetId = roleSetting.targetId;
        this.roleAutoOptList.Add(protectAutoOpt);

        BattleAutoOptData catchAutoOpt = new BattleAutoOptData();
        catchAutoOpt.command = 8;
        catchAutoOpt.skillId = 0;
        catchAutoOpt.entityId = 0;
        catchAutoOpt.index = 0;
        catchAutoOpt.targetId = roleSetting.targetId;
        this.roleAutoOptList.Add(catchAutoOpt);

        if (m_equipSkills.Count > 0)
        {
            for (int i = 0; i < m_equipSkills.Count; i++)
            {
                EquipSkillItem skillItem = m_equipSkills[i];
                BattleAutoOptData magicAutoOpt = new BattleAutoOptData();
                magicAutoOpt.command = 2;
                magicAutoOpt.skillId = skillItem.MagicConfigId;
                magicAutoOpt.targetId = roleSetting.targetId;
                magicAutoOpt.index = skillItem.Index;
                this.roleAutoOptList.Add(magicAutoOpt);
            }
        }

        // The selection is cleared before numItems so the renderer re-marks the selected row from
        // the saved setting.
        ui.m_list_role.ClearSelection();
        ui.m_list_role.numItems = this.roleAutoOptList.Count;
    }

    /// <summary>
    /// Appends one command 9 option per pet skill, with the pet Id as entityId. The list is cleared
    /// here only when there is no pet, so callers clear it first, as Show does.
    /// </summary>
    private void _RefreshPet()
    {
        if (this.curBattlePet == null)
        {
            petAutoOptList.Clear();
        }
        else
        {
            for (int i = 0; i < curBattlePet.Skills.Count; i++)
            {
                BattleAutoOptData petAutoOpt = new BattleAutoOptData();
                petAutoOpt.command = 9;
                petAutoOpt.skillId = curBattlePet.Skills[i];
                petAutoOpt.entityId = curBattlePet.Id;
                this.petAutoOptList.Add(petAutoOpt);
            }
        }

        ui.m_list_pet.ClearSelection();
        ui.m_list_pet.numItems = this.petAutoOptList.Count;
    }

    /// <summary>
    /// The body is empty, so a prop-list update has no effect on this panel.
    /// </summary>
    private void _UpdatePropList(AckSoulPropList cmd)
    {
    }

    /// <summary>
    /// Hides the panel without touching the option lists or any saved setting.
    /// </summary>
    public void Close()
    {
        this.isOpened = false;

        this.SetPanelState(false);
    }
}

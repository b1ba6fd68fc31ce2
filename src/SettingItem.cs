/*
 * Binds one row of the battle settings panel (an on/off toggle, up to three linked dropdowns and a
 * percentage stepper) to a SettingFightingItem record. A constructor stores whichever widgets the
 * row has and subscribes the handlers. SetData then loads the record, turning its stored values
 * into 1-based dropdown positions through per-type option lists, and redraws the widgets. Dropdown
 * and stepper events update those positions and param, and changePopupValue and refreshParamItem
 * turn them back into value1 to value3. SaveData copies the toggle state and those values into the
 * record, and Close disposes the dropdowns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using FairyGUI;
using UniRx;
using Spine;
using ILGame;
using BrinoVex;
/// <summary>
/// Instances keep their own state between SetData and SaveData, so changes made in the UI reach
/// data only when SaveData is called.
/// </summary>
public class SettingItem
{
    /// <summary>
    /// Widgets a constructor does not receive stay null, so setPopup1 to setPopup3, addEvent and
    /// Close skip them.
    /// </summary>
    UI_SystemSetting.UI_SettingToggle m_toggle = null;
    UI_SystemSetting.UI_SettingPopupBtn m_popup1 = null;
    UI_SystemSetting.UI_SettingPopupBtn m_popup2 = null;
    UI_SystemSetting.UI_SettingPopupBtn m_popup3 = null;
    UI_SystemSetting.UI_ParamSettingItem m_paramItem = null;
    /// <summary>
    /// Labels currently shown in each dropdown. A label's position equals the matching 1-based
    /// index minus one, so each list must line up with its option list.
    /// </summary>
    List<string> m_titles1 = new List<string>();
    List<string> m_titles2 = new List<string>();
    List<string> m_titles3 = new List<string>();

    /// <summary>
    /// Record being edited. SetData sets it and only SaveData writes to it.
    /// </summary>
    public SettingFightingItem data = null;

    /// <summary>
    /// Row identifier, cast directly to SettingFightingType, so it must equal the enum value of the
    /// setting this row edits.
    /// </summary>
    public int id = 0;
    public SettingFightingType type = SettingFightingType.PlayerFirstAction;
    /// <summary>
    /// Toggle state as 0 or 1, matching the toggle controller page; SaveData turns 1 into true.
    /// </summary>
    public int select = 0;

    /// <summary>
    /// indexN is the 1-based position of the chosen entry in the matching option list, with 0
    /// meaning nothing chosen, and valueN is the stored value for it. For example, with cmdList
    /// {11, 12, 13, 14}, value1 13 gives index1 3, and index1 3 gives back cmdList[2] = 13.
    /// </summary>
    public int index1 = 0;
    public int value1 = 0;
    public int index2 = 0;
    public int value2 = 0;
    public int index3 = 0;
    public int value3 = 0;
    /// <summary>
    /// Percentage shown by the stepper. It moves one step at a time between 0 and 100 and is copied
    /// into the value slot that refreshParamItem picks for the type.
    /// </summary>
    public int param = 0;

    /// <summary>
    /// Option lists that map dropdown positions to stored values. targetList starts as 1 to 6, but
    /// initData and changePopup replace it per type and per chosen command, so target conversions
    /// use whichever list was assigned last. The skill and spirit lists are cleared on each SetData
    /// and refilled only for the types that use them.
    /// </summary>
    private List<int> cmdList = new List<int>() { 11, 12, 13, 14 };
    private List<int> targetList = new List<int>() { 1, 2, 3, 4, 5, 6 };
    private List<int> skillList = new List<int>();
    private List<int> spiritList = new List<int>();
    private List<int> bloodSpiritList = new List<int>();

    /// <summary>
    /// Value to 1-based position: IndexOf gives -1 for a missing value, so adding one turns it into
    /// 0, the no-selection index.
    /// </summary>
    private int valueChangeCmdIndex(int value)
    {
        return cmdList.IndexOf(value) + 1;
    }

    /// <summary>
    /// Inverse of valueChangeCmdIndex, taking a 0-based position (index minus one). Out-of-range
    /// positions, including -1 from an unset index, return 0.
    /// </summary>
    private int getCmdValue(int index)
    {
        if (index >= 0 && cmdList.Count > index)
        {
            return cmdList[index];
        }
        return 0;
    }

    /// <summary>
    /// Same conversion pair for targets, and results follow the current targetList. For example,
    /// with {2, 4} value 4 gives index 2, and with {5} value 5 gives index 1.
    /// </summary>
    private int valueChangeTargetIndex(int value)
    {
        return targetList.IndexOf(value) + 1;
    }

    private int getTargetValue(int index)
    {
        if (index >= 0 && targetList.Count > index)
        {
            return targetList[index];
        }
        return 0;
    }

    /// <summary>
    /// Same pairing for pet skill ids, which initData fills from the battle pet.
    /// </summary>
    private int valueChangeSkillIndex(int value)
    {
        return skillList.IndexOf(value) + 1;
    }

    private int getSkillValue(int index)
    {
        if (index >= 0 && skillList.Count > index)
        {
            return skillList[index];
        }
        return 0;
    }

    /// <summary>
    /// Same pairing for the equipped skill indexes used by player command 3.
    /// </summary>
    private int valueChangeSpiritIndex(int value)
    {
        return spiritList.IndexOf(value) + 1;
    }

    private int getSpiritValue(int index)
    {
        if (index >= 0 && spiritList.Count > index)
        {
            return spiritList[index];
        }
        return 0;
    }

    /// <summary>
    /// Same pairing for blood skill indexes; a value not in the list yields 0.
    /// </summary>
    private int valueChangeBloodSpiritIndex(int value)
    {
        int result = bloodSpiritList.IndexOf(value) + 1;
        if (result < 0)
        {
            return 0;
        }
        return result;
    }

    private int getBloodSpiritValue(int index)
    {
        if (index >= 0 && bloodSpiritList.Count > index)
        {
            return bloodSpiritList[index];
        }
        return 0;
    }

    /// <summary>
    /// Each overload stores the widgets of one row layout, derives type from the id and subscribes
    /// events. None of them loads data, so SetData must follow before the widgets show stored
    /// values.
    /// </summary>
    public SettingItem(UI_SystemSetting.UI_SettingToggle toggle, UI_SystemSetting.UI_SettingPopupBtn popupBtn1, UI_SystemSetting.UI_SettingPopupBtn popupBtn2, UI_SystemSetting.UI_SettingPopupBtn popupBtn3, int _id)
    {
        this.id = _id;
        this.type = (SettingFightingType)this.id;
        this.m_toggle = toggle;
        this.m_popup1 = popupBtn1;
        this.m_popup2 = popupBtn2;
        this.m_popup3 = popupBtn3;
        this.addEvent();
    }

    public SettingItem(UI_SystemSetting.UI_SettingToggle toggle, UI_SystemSetting.UI_SettingPopupBtn popupBtn, int _id)
    {
        this.id = _id;
        this.type = (SettingFightingType)this.id;
        this.m_toggle = toggle;
        this.m_popup1 = popupBtn;
        this.addEvent();
    }

    public SettingItem(UI_SystemSetting.UI_SettingToggle toggle, UI_SystemSetting.UI_SettingPopupBtn popupBtn1, UI_SystemSetting.UI_SettingPopupBtn popupBtn2, UI_SystemSetting.UI_ParamSettingItem param, int _id)
    {
        this.id = _id;
        this.type = (SettingFightingType)this.id;
        this.m_toggle = toggle;
        this.m_popup1 = popupBtn1;
        this.m_popup2 = popupBtn2;
        this.m_paramItem = param;
        this.addEvent();
    }

    public SettingItem(UI_SystemSetting.UI_SettingToggle toggle, UI_SystemSetting.UI_SettingPopupBtn popupBtn, UI_SystemSetting.UI_ParamSettingItem param, int _id)
    {
        this.id = _id;
        this.type = (SettingFightingType)this.id;
        this.m_toggle = toggle;
        this.m_popup1 = popupBtn;
        this.m_paramItem = param;
        this.addEvent();
    }

    public SettingItem(UI_SystemSetting.UI_SettingToggle toggle, UI_SystemSetting.UI_ParamSettingItem param, int _id)
    {
        this.id = _id;
        this.type = (SettingFightingType)this.id;
        this.m_toggle = toggle;
        this.m_paramItem = param;
        this.addEvent();
    }

    public SettingItem(UI_SystemSetting.UI_SettingToggle toggle, int _id)
    {
        this.id = _id;
        this.type = (SettingFightingType)this.id;
        this.m_toggle = toggle;
        this.addEvent();
    }

    /// <summary>
    /// initData must run before refresh, because refresh builds the dropdown labels from the option
    /// lists and indexes that initData fills.
    /// </summary>
    public void SetData(SettingFightingItem _data)
    {
        this.data = _data;
        this.initData();
        this.refresh();
    }

    /// <summary>
    /// Converts the record into option lists, indexes and param. The type sets tested by the
    /// separate ifs do not overlap, so at most one branch runs. Types outside them keep their
    /// previous indexes and values.
    /// </summary>
    private void initData()
    {
        // Cleared so that a repeated SetData does not append duplicate entries.
        this.skillList.Clear();
        this.spiritList.Clear();
        this.bloodSpiritList.Clear();
        this.select = this.data.state ? 1 : 0;
        if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
        {
            List<EquipSkillItem> equipSpirits = HotSingleton<BagModel>.Ins.GetEquipSkillItems();
            for (int i = 0; i < equipSpirits.Count; i++)
            {
                this.spiritList.Add(equipSpirits[i].Index);
            }
            value1 = data.value1;
            index1 = valueChangeCmdIndex(data.value1);
            value2 = data.value2;
            index2 = valueChangeSpiritIndex(data.value2);
            // targetList depends on the command: position 3 (value 13) allows targets 1 to 5, and
            // any other command allows only target 5. It must be set before index3 is computed.
            // For example, value1 11 and value3 5 give index1 1 and index3 1.
            if (index1 == 3)
            {
                targetList = new List<int>() { 1, 2, 3, 4, 5 };
            }
            else
            {
                targetList = new List<int>() { 5 };
            }
            value3 = data.value3;
            index3 = valueChangeTargetIndex(data.value3);
        }
        if (this.type == SettingFightingType.PetFirstAction || this.type == SettingFightingType.PetNormalAction)
        {
            // Only skills with a config entry are kept. initPopupItem labels the same list through
            // the same config lookup, so label positions line up with skillList.
            PetData petData = HotSingleton<PetModel>.Ins.getBattlePet();
            if (petData != null)
            {
                List<int> tempSkills = petData.Skills;
                for (int i = 0; i < tempSkills.Count; i++)
                {
                    var skillid = tempSkills[i];
                    if (HotSingleton<ConfigPetSkillMgr>.Ins.getVO(skillid) != null)
                    {
                        skillList.Add(skillid);
                    }
                }
            }
            value1 = data.value1;
            index1 = valueChangeSkillIndex(data.value1);
        }
        if (this.type == SettingFightingType.SpiritAddBlood || this.type == SettingFightingType.SpiritAddBlood_Other)
        {
            List<EquipSkillItem> equipSkillItems = HotSingleton<BagModel>.Ins.GetBloodSkillItems();
            for (int i = 0; i < equipSkillItems.Count; i++)
            {
                this.bloodSpiritList.Add(equipSkillItems[i].Index);
            }
            targetList = new List<int>() { 1, 2, 3, 4, 5 };
            value1 = data.value1;
            index1 = valueChangeBloodSpiritIndex(data.value1);
            value2 = data.value2;
            index2 = valueChangeTargetIndex(data.value2);
            // The stepper reads value3 for SpiritAddBlood and value2 for SpiritAddBlood_Other,
            // which matches where refreshParamItem writes param back.
            if (this.type == SettingFightingType.SpiritAddBlood)
            {
                param = data.value3;
            }
            else
            {
                param = data.value2;
            }
        }
        if (this.type == SettingFightingType.ItemAddBlood)
        {
            // Four targets, matching the four labels that initPopupItem gives popup1 for this
            // type; param comes from value2.
            targetList = new List<int>() { 1, 2, 3, 4 };
            value1 = data.value1;
            index1 = valueChangeTargetIndex(data.value1);
            param = data.value2;
        }
        if (this.type == SettingFightingType.SpiritRevive || this.type == SettingFightingType.ItemRevive)
        {
            // Only targets 2 and 4 are allowed; for example, value1 4 gives index1 2.
            targetList = new List<int>() { 2, 4 };
            value1 = data.value1;
            index1 = valueChangeTargetIndex(data.value1);
        }
        // These types have only the stepper, and its percentage is stored in value1.
        if (this.type == SettingFightingType.ItemAddPower || this.type == SettingFightingType.ItemAddBlood_Other || this.type == SettingFightingType.ItemAddPower_Other)
        {
            param = data.value1;
        }
    }

    /// <summary>
    /// Inverse of initData for the dropdowns: rebuilds valueN from indexN using the current lists,
    /// and an unset index (0) becomes value 0. Stepper-backed slots are left to refreshParamItem,
    /// except for SpiritAddBlood_Other, whose value2 is copied again from param here.
    /// </summary>
    private void changePopupValue()
    {
        if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
        {
            value1 = getCmdValue(index1 - 1);
            value2 = getSpiritValue(index2 - 1);
            value3 = getTargetValue(index3 - 1);
        }
        if (this.type == SettingFightingType.PetFirstAction || this.type == SettingFightingType.PetNormalAction)
        {
            value1 = getSkillValue(index1 - 1);
        }
        if (this.type == SettingFightingType.SpiritAddBlood || this.type == SettingFightingType.SpiritAddBlood_Other)
        {
            value1 = getBloodSpiritValue(index1 - 1);
            if (this.type == SettingFightingType.SpiritAddBlood)
            {
                value2 = getTargetValue(index2 - 1);
            }
            else
            {
                value2 = param;
            }
        }
        if (this.type == SettingFightingType.ItemAddBlood)
        {
            value1 = getTargetValue(index1 - 1);
        }
        if (this.type == SettingFightingType.SpiritRevive || this.type == SettingFightingType.ItemRevive)
        {
            value1 = getTargetValue(index1 - 1);
        }
    }

    /// <summary>
    /// Fills popup1, then replays changePopup for levels 1, 2 and 3 with change set to true, so the
    /// dependent dropdowns are rebuilt from the loaded indexes. popup3's labels come from step 1 or
    /// step 2, so a different order would show stale lists.
    /// </summary>
    private void setPopup(string[] titles)
    {
        setPopup1(titles);
        changePopup(1, true);
        changePopup(2, true);
        changePopup(3, true);
    }

    /// <summary>
    /// Rebuilds the dropdowns that depend on popupIndex. With change set to true it also pushes the
    /// stored index into the widget, as needed when loading; with false the widget already shows
    /// the user's pick.
    /// </summary>
    private void changePopup(int popupIndex, bool change = false)
    {
        if (popupIndex == 1)
        {
            // When popup1 has no choice, the else branch empties and hides popups 2 and 3.
            if (this.index1 > 0)
            {
                if (change)
                {
                    this.m_popup1.selectedIndex = this.index1 - 1;
                }
                // For player commands, targetList is reset to match the command so that later
                // target conversions use the right list.
                if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
                {
                    if (this.index1 == 3)
                    {
                        targetList = new List<int>() { 1, 2, 3, 4, 5 };
                    }
                    else
                    {
                        targetList = new List<int>() { 5 };
                    }
                    // Command position 1 has no skill. popup3 gets a single label, and its
                    // position 0 maps through targetList {5} to target 5.
                    if (this.index1 == 1)
                    {
                        this.m_titles2.Clear();
                        this.setPopup2(this.m_titles2.ToArray());
                        this.m_titles3 = new List<string>() { FGUIUtils.FormatStringByLangID(520224) };
                        this.setPopup3(this.m_titles3.ToArray());
                        if (this.index3 > 0)
                        {
                            this.m_popup3.selectedIndex = this.index3 - 1;
                        }
                        else
                        {
                            this.m_popup3.title = FGUIUtils.FormatStringByLangID(520225);
                        }
                    }
                    else if (this.index1 == 2 || this.index1 == 4)
                    {
                        // Commands 2 and 4 take no skill or target, so both dependent dropdowns
                        // are emptied and made untouchable.
                        this.m_titles2.Clear();
                        this.m_titles3.Clear();
                        this.setPopup2(this.m_titles2.ToArray());
                        this.setPopup3(this.m_titles3.ToArray());
                    }
                    else if (this.index1 == 3)
                    {
                        // Command 3 lists the equipped skills from the same GetEquipSkillItems
                        // call that fills spiritList, so popup2 position i maps to spiritList[i].
                        // popup3 stays empty until changePopup(2) fills in the targets.
                        this.m_titles2.Clear();
                        var equipMagic = HotSingleton<BagModel>.Ins.GetEquipSkillItems();
                        if (equipMagic.Count > 0)
                        {
                            for (int i = 0; i < equipMagic.Count; i++)
                            {
                                string skillName = equipMagic[i].SkillName;
                                this.m_titles2.Add(skillName);
                            }
                            this.setPopup2(this.m_titles2.ToArray());
                            if (this.index2 > 0)
                            {
                                this.m_popup2.selectedIndex = this.index2 - 1;
                            }
                            else
                            {
                                this.m_popup2.title = FGUIUtils.FormatStringByLangID(520218);
                            }
                            this.m_titles3.Clear();
                            this.setPopup3(this.m_titles3.ToArray());
                        }
                        else
                        {
                            this.m_titles2.Clear();
                            this.m_titles3.Clear();
                            this.setPopup2(this.m_titles2.ToArray());
                            this.setPopup3(this.m_titles3.ToArray());
                        }
                    }
                }
                else if (this.type == SettingFightingType.SpiritAddBlood)
                {
                    this.setPopup2(this.m_titles2.ToArray());
                    // For SpiritAddBlood, popup2 holds five target labels that line up with
                    // targetList {1, 2, 3, 4, 5} set in initData.
                    this.m_titles2 = new List<string>() { FGUIUtils.FormatStringByLangID(520220), FGUIUtils.FormatStringByLangID(520221), FGUIUtils.FormatStringByLangID(520222), FGUIUtils.FormatStringByLangID(520223), FGUIUtils.FormatStringByLangID(520224) };
                    this.setPopup2(this.m_titles2.ToArray());
                    if (this.index2 > 0)
                    {
                        this.m_popup2.selectedIndex = this.index2 - 1;
                    }
                    else
                    {
                        this.m_popup2.title = FGUIUtils.FormatStringByLangID(520226);
                    }
                }
            }
            else
            {
                this.m_titles2.Clear();
                this.m_titles3.Clear();
                this.setPopup2(this.m_titles2.ToArray());
                this.setPopup3(this.m_titles3.ToArray());
            }
        }
        if (popupIndex == 2)
        {
            // Once a skill is chosen for a player command, popup3 gets five target labels matching
            // the targetList {1, 2, 3, 4, 5} used for command 3.
            if (this.index2 > 0)
            {
                if (change && this.m_popup2 != null)
                {
                    this.m_popup2.selectedIndex = this.index2 - 1;
                }
                if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
                {
                    this.m_titles3 = new List<string>() { FGUIUtils.FormatStringByLangID(520220), FGUIUtils.FormatStringByLangID(520221), FGUIUtils.FormatStringByLangID(520222), FGUIUtils.FormatStringByLangID(520223), FGUIUtils.FormatStringByLangID(520224) };
                    this.setPopup3(this.m_titles3.ToArray());
                    if (this.index3 > 0)
                    {
                        this.m_popup3.selectedIndex = this.index3 - 1;
                    }
                    else
                    {
                        this.m_popup3.title = FGUIUtils.FormatStringByLangID(520226);
                    }
                }
            }
        }
        if (popupIndex == 3)
        {
            if (this.index3 > 0)
            {
                if (change && this.m_popup3 != null)
                {
                    this.m_popup3.selectedIndex = this.index3 - 1;
                }
            }
        }
    }

    /// <summary>
    /// data = 1 tags the widget so that onPopupChange can tell which dropdown fired; setPopup2 and
    /// setPopup3 use 2 and 3. The placeholder title is shown when index1 is 0 and depends on the
    /// type.
    /// </summary>
    private void setPopup1(string[] titles)
    {
        if (this.m_popup1 != null)
        {
            this.m_popup1.data = 1;
            this.m_popup1.items = titles;
            this.resetPopup(this.m_popup1, (titles.Length > 0));
            if (this.index1 > 0)
            {
                this.m_popup1.selectedIndex = this.index1 - 1;
            }
            else
            {
                if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction || this.type == SettingFightingType.PetFirstAction || this.type == SettingFightingType.PetNormalAction)
                {
                    this.m_popup1.title = FGUIUtils.FormatStringByLangID(520225);
                }
                else if (this.type == SettingFightingType.ItemAddBlood)
                {
                    this.m_popup1.title = FGUIUtils.FormatStringByLangID(520227);
                }
                else
                {
                    this.m_popup1.title = FGUIUtils.FormatStringByLangID(520226);
                }
            }
        }
    }

    private void setPopup2(string[] titles)
    {
        if (this.m_popup2 != null)
        {
            this.m_popup2.data = 2;
            this.m_popup2.items = titles;
            this.resetPopup(this.m_popup2, (titles.Length > 0));
        }
    }

    private void setPopup3(string[] titles)
    {
        if (this.m_popup3 != null)
        {
            this.m_popup3.data = 3;
            this.m_popup3.items = titles;
            this.resetPopup(this.m_popup3, (titles.Length > 0));
        }
    }

    /// <summary>
    /// Controller page 1 with touch enabled shows a dropdown that has items; page 0 with touch
    /// disabled is used when it has none.
    /// </summary>
    private void resetPopup(UI_SystemSetting.UI_SettingPopupBtn popup, bool isShow)
    {
        if (isShow)
        {
            popup.m_showCtrl.selectedIndex = 1;
            popup.touchable = true;
        }
        else
        {
            popup.m_showCtrl.selectedIndex = 0;
            popup.touchable = false;
        }
    }

    /// <summary>
    /// Builds popup1's labels per type, in the same order as its option list, so a label's position
    /// maps through the matching getXValue. Types with no branch here keep whatever m_titles1
    /// already held.
    /// </summary>
    private void initPopupItem()
    {
        if (this.m_popup1 != null)
        {
            if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
            {
                this.m_titles1 = new List<string>() { FGUIUtils.FormatStringByLangID(520216), FGUIUtils.FormatStringByLangID(520217), FGUIUtils.FormatStringByLangID(520218), FGUIUtils.FormatStringByLangID(520219) };
            }
            if (this.type == SettingFightingType.PetFirstAction || this.type == SettingFightingType.PetNormalAction)
            {
                this.m_titles1.Clear();
                for (int i = 0; i < skillList.Count; i++)
                {
                    var skillid = skillList[i];
                    var VO = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(skillid);
                    if (VO != null)
                    {
                        this.m_titles1.Add(FGUIUtils.GetStringByLangID(VO.name, true));
                    }
                }
            }
            if (this.type == SettingFightingType.SpiritAddBlood || this.type == SettingFightingType.SpiritAddBlood_Other)
            {
                List<EquipSkillItem> equipSkillItems = HotSingleton<BagModel>.Ins.GetBloodSkillItems();
                this.m_titles1.Clear();
                for (int i = 0; i < equipSkillItems.Count; i++)
                {
                    string skillStr = equipSkillItems[i].SkillName;
                    this.m_titles1.Add(skillStr);
                }
            }
            if (this.type == SettingFightingType.ItemAddBlood)
            {
                this.m_titles1 = new List<string>() { FGUIUtils.FormatStringByLangID(520220), FGUIUtils.FormatStringByLangID(520221), FGUIUtils.FormatStringByLangID(520222), FGUIUtils.FormatStringByLangID(520223) };
            }
            if (this.type == SettingFightingType.SpiritRevive || this.type == SettingFightingType.ItemRevive)
            {
                this.m_titles1 = new List<string>() { FGUIUtils.FormatStringByLangID(520221), FGUIUtils.FormatStringByLangID(520223) };
            }
            this.setPopup(this.m_titles1.ToArray());
        }
    }

    /// <summary>
    /// Shows param as a percentage and copies it into the slot initData read it from: value3 for
    /// SpiritAddBlood, value2 for ItemAddBlood and SpiritAddBlood_Other, and value1 for the
    /// stepper-only types. It runs after loading and on every step, so SaveData sees the latest
    /// param.
    /// </summary>
    private void refreshParamItem()
    {
        if (this.m_paramItem != null)
        {
            this.m_paramItem.title = string.Format("{0}%", this.param);
        }
        if (this.type == SettingFightingType.SpiritAddBlood)
        {
            value3 = param;
        }
        if (this.type == SettingFightingType.ItemAddBlood || this.type == SettingFightingType.SpiritAddBlood_Other)
        {
            value2 = param;
        }
        if (this.type == SettingFightingType.ItemAddPower || this.type == SettingFightingType.ItemAddBlood_Other || this.type == SettingFightingType.ItemAddPower_Other)
        {
            value1 = param;
        }
    }

    private void refreshToggleItem()
    {
        if (this.m_toggle != null)
        {
            this.m_toggle.m_selectCtrl.selectedIndex = this.select;
        }
    }

    /// <summary>
    /// Toggle first, then dropdowns, then stepper, so the stepper writes param into its valueN
    /// after the dropdown state is built.
    /// </summary>
    private void refresh()
    {
        this.refreshToggleItem();
        this.initPopupItem();
        this.refreshParamItem();
    }

    /// <summary>
    /// m_toggle is subscribed without a null check, so every constructor needs a toggle. All
    /// dropdowns share onPopupChange and are told apart by their data tag. The add and delete
    /// buttons are registered both for click and through FGUIUtils.LongPressAdd with the same
    /// handlers.
    /// </summary>
    private void addEvent()
    {
        this.m_toggle.onClick.Add(this.onClickToggle);
        if (this.m_popup1 != null)
        {
            this.m_popup1.onChanged.Add(this.onPopupChange);
        }
        if (this.m_popup2 != null)
        {
            this.m_popup2.onChanged.Add(this.onPopupChange);
        }
        if (this.m_popup3 != null)
        {
            this.m_popup3.onChanged.Add(this.onPopupChange);
        }
        if (this.m_paramItem != null)
        {
            if (this.m_paramItem.m_addBtn != null)
            {
                this.m_paramItem.m_addBtn.onClick.Add(this.onClickAdd);
                FGUIUtils.LongPressAdd(this.m_paramItem.m_addBtn, false, 0.5f, 0.02f, this.onClickAdd, null);
            }
            if (this.m_paramItem.m_delBtn != null)
            {
                this.m_paramItem.m_delBtn.onClick.Add(this.onClickDel);
                FGUIUtils.LongPressAdd(this.m_paramItem.m_delBtn, false, 0.5f, 0.02f, this.onClickDel, null);
            }
        }
    }

    /// <summary>
    /// Flips the controller page between 0 and 1 and mirrors it into select; the record changes
    /// only in SaveData.
    /// </summary>
    private void onClickToggle()
    {
        this.m_toggle.m_selectCtrl.selectedIndex = this.m_toggle.m_selectCtrl.selectedIndex == 1 ? 0 : 1;
        this.select = this.m_toggle.m_selectCtrl.selectedIndex;
    }

    /// <summary>
    /// Stops at 100. Because each step is one, param stays within 0 to 100 when it starts in that
    /// range.
    /// </summary>
    private void onClickAdd(EventContext context)
    {
        if (this.param == 100)
        {
            return;
        }
        this.param += 1;
        this.refreshParamItem();
    }

    private void onClickDel(EventContext context)
    {
        if (this.param == 0)
        {
            return;
        }
        this.param -= 1;
        this.refreshParamItem();
    }

    /// <summary>
    /// Routes a dropdown change by its data tag; the local type is that tag, not this.type. Each
    /// branch updates a 1-based index and rebuilds the dependent dropdowns, and changePopupValue at
    /// the end turns every index into its value.
    /// </summary>
    private void onPopupChange(EventContext context)
    {
        GComboBox box = context.sender as GComboBox;
        int type = (int)box.data;
        if (type == 1)
        {
            // Changing popup1 clears the choices below it, because their lists depend on the
            // command.
            this.index1 = box.selectedIndex + 1;
            this.index2 = 0;
            this.index3 = 0;
            // Player command 3 with equipped skills preselects the first skill and a default
            // target.
            if (this.index1 == 3)
            {
                if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
                {
                    var equipMagic = HotSingleton<BagModel>.Ins.GetEquipSkillItems();
                    if (equipMagic != null && equipMagic.Count > 0)
                    {
                        this.index2 = 1;
                        // changePopup(1) runs first so that targetList is {1, 2, 3, 4, 5} before
                        // the target index is computed.
                        changePopup(type, false);
                        if (equipMagic != null && equipMagic.Count > (index2 - 1))
                        {
                            var temp = equipMagic[index2 - 1];
                            if (temp != null)
                            {
                                MagicType tempType = (MagicType)temp.ConfigMagic.temp;
                                int tempIndex = 1;
                                // StatusChange and AttReverse skills default to target 5, and all
                                // others to target 1. With targetList {1, 2, 3, 4, 5} that gives
                                // index3 5 or 1.
                                if (tempType == MagicType.StatusChange || tempType == MagicType.AttReverse)
                                {
                                    tempIndex = 5;
                                }
                                else
                                {
                                    tempIndex = 1;
                                }
                                this.index3 = valueChangeTargetIndex(tempIndex);
                            }
                        }
                        // Fills popup3 and selects the default target on the widget.
                        changePopup(2, true);
                    }
                    else
                    {
                        changePopup(type, false);
                    }
                }
                else
                {
                    changePopup(type, false);
                }
            }
            else
            {
                changePopup(type, false);
            }
        }
        if (type == 2)
        {
            // Picking a new skill under command 3 recomputes the default target the same way.
            // Passing change as true then pushes index2 and index3 into the widgets.
            this.index2 = box.selectedIndex + 1;
            if (this.index1 == 3)
            {
                if (this.type == SettingFightingType.PlayerFirstAction || this.type == SettingFightingType.PlayerNormalAction)
                {
                    var equipMagic = HotSingleton<BagModel>.Ins.GetEquipSkillItems();
                    if (equipMagic != null && equipMagic.Count > (this.index2 - 1))
                    {
                        var temp = equipMagic[index2 - 1];
                        if (temp != null)
                        {
                            MagicType tempType = (MagicType)temp.ConfigMagic.temp;
                            int tempIndex = 1;
                            if (tempType == MagicType.StatusChange || tempType == MagicType.AttReverse)
                            {
                                tempIndex = 5;
                            }
                            else
                            {
                                tempIndex = 1;
                            }
                            this.index3 = valueChangeTargetIndex(tempIndex);
                        }
                    }
                    changePopup(type, true);
                }
                else
                {
                    changePopup(type, false);
                }
            }
            else
            {
                changePopup(type, false);
            }
        }
        if (type == 3)
        {
            // popup3 has no dependent dropdowns, so only its index changes.
            this.index3 = box.selectedIndex + 1;
            changePopup(type, false);
        }
        this.changePopupValue();
    }

    /// <summary>
    /// Writes the state and values back, so data must already be set by SetData. The values are
    /// whatever changePopupValue and refreshParamItem last computed.
    /// </summary>
    public void SaveData()
    {
        data.state = this.select == 1 ? true : false;
        data.value1 = this.value1;
        data.value2 = this.value2;
        data.value3 = this.value3;
    }

    /// <summary>
    /// Disposes only the three dropdowns; the toggle and stepper widgets are not disposed here.
    /// </summary>
    public void Close()
    {
        this.m_popup1?.Dispose();
        this.m_popup2?.Dispose();
        this.m_popup3?.Dispose();
    }
}

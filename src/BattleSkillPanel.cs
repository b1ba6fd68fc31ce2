/*
 * Drives the battle skill-selection panel. Show picks the skill source by battle type, and
 * _RefreshSkill sizes the FairyGUI list, whose renderer fills each cell from m_equipSkills. A
 * click hands the chosen skill to the BattleWindow and closes the panel. A long press opens a tips
 * popup, and its release arms canClick so the next click is swallowed. The close button also
 * resets the window's selection state and ends selection in Hot_BattleMgr.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UI_Battle;
using ILGame;
using ProtoVO;
using BrinoVex;

public class BattleSkillPanel
{
    bool isOpened = false;
    private BattleWindow window;
    UI_SkillPanel ui;
    List<EquipSkillItem> m_equipSkills = new List<EquipSkillItem>();

    /// <summary>
    /// Cleared by endLongPress and set back on the next item click, so one click is ignored after a
    /// long press.
    /// </summary>
    private bool canClick = true;
    public BattleSkillPanel(BattleWindow battleView,UI_SkillPanel skillUI)
    {
        window = battleView;
        ui = skillUI;
        init();
    }

    void init()
    {
        // Besides hiding the panel, closing resets the window's command to SelectCommand.Nono and
        // ends selection in the battle manager.
        ui.m_closeBtn.onClick.Add(() =>
        {
            Close();
            window.curSelectState = SelectCommand.Nono;
            window.ResetCurSelectState();
            Hot_BattleMgr.Ins.endSelect();
        });

        ui.m_skillList.itemRenderer = skillItemRenderer;
        ui.m_skillList.onClickItem.Add(onClickSkillItem);
    }

    void SetPanelState(bool isShow)
    {
        // Assigns visible only when it actually changes.
        if (ui.visible != isShow)
        {
            ui.visible = isShow;
        }
    }

    /// <summary>
    /// Called by the list for each index below numItems, so m_equipSkills must hold at least that
    /// many entries.
    /// </summary>
    void skillItemRenderer(int index,GObject cell)
    {
        int mp = PlayerModel.Ins.GetAttributes().Mp;

        UI_SkillItem1 item = (UI_SkillItem1)cell;
        EquipSkillItem skill = m_equipSkills[index];
        // The skill is stored on the cell so click and long-press handlers can read it back.
        item.data = skill;

        ConfigMagicVO cfgMagic = ConfigMagicMgr.Ins.getVO(skill.MagicConfigId);
        item.m_des.text = FGUIUtils.GetStringByLangID(cfgMagic.EffectText, true);
        
        item.m_name.text = skill.SkillName;
        FGUIUtils.ShowItemIcon(item.m_iconTex.GetChild("icon").asLoader, cfgMagic.icon, IconType.MagicSkill);
        //增加MP 消耗显示       
        int mpCost = skill.ConsuMp;
        string money = String.Format("{0}", mpCost);
        item.m_cost.SetVar("value", money).FlushVars();

        FGUIUtils.LongPressAdd(item, true, 0.6f, 0, longPressEvent, endLongPress);

        // Index 1 marks an unaffordable skill, for example cost 40 with current MP 30; equal cost
        // and MP select 0.
        item.m_mpColor.selectedIndex = mpCost > mp ? 1 : 0;
    }

    public void AddEvent()
    {

    }

    public void Show()
    {
        isOpened = true;
        // In this branch the skill list is not refreshed here; only a request is sent.
        if (Hot_BattleMgr.Ins.BattleType == 46 /*BattleKind.BK_SoulPK*/)
        {
            // 魂系统宠物技能
            ProxyMgr.Ins.soulProxy.ReqSoulPropList();
        }
        else
        {
            // 妖灵技能
            m_equipSkills = BagModel.Ins.GetEquipSkillItems();
            _RefreshSkill();
        }
            
    }

    public void RemoveEvent()
    {
        
    }

    void _RefreshSkill()
    {
        // Setting numItems makes the list call skillItemRenderer for each entry.
        ui.m_skillList.numItems = m_equipSkills.Count;
        ui.m_skillList.ClearSelection();

        SetPanelState(true);

        // With no skills the back button is shown and controller index 0 is chosen; otherwise
        // index 1.
        if (m_equipSkills.Count == 0)
        {
            window.ShowBackBtnState(true);

            ui.m_ctrl_has.selectedIndex = 0;
        }
        else
        {
            ui.m_ctrl_has.selectedIndex = 1;
        }

        int mp = PlayerModel.Ins.GetAttributes().Mp;
        int maxMp = PlayerModel.Ins.GetAttributes().MaxMp;

        ui.m_txt_mp.SetVar("value", String.Format("{0}/{1}", mp, maxMp)).FlushVars();
    }

    void _UpdatePropList(AckSoulPropList cmd)
    {
    }

    void onClickSkillItem(EventContext context)
    {
        // Swallows the click that follows a long press, clears the selection, and re-arms
        // clicking.
        if (!canClick)
        {
            canClick = true;
            ui.m_skillList.ClearSelection();
            return;
        }

        int mp = PlayerModel.Ins.GetAttributes().Mp;

        UI_SkillItem1 item = (UI_SkillItem1)context.data;
        EquipSkillItem skill = item.data as EquipSkillItem;

        // A PVP-refused skill shows a tip and leaves the panel open with the back button visible.
        if (SettingModel.Ins.IsPVP && skill.ConfigMagic.refusePVP)
        {
            TipsMgr.Ins.ShowLanguageTips(520080);
            window.ShowBackBtnState(true);
            return;
        }

        int mpCost = skill.ConsuMp;
        window.SetCurSkillCommand(skill);
        window.ShowBackBtnState(false);

        Close();
    }

    void longPressEvent(EventContext context)
    {

        var sender = ((LongPressGesture)context.sender).host;
        UI_SkillItem1 item = (UI_SkillItem1)sender;
        EquipSkillItem skill = item.data as EquipSkillItem;
        TipsMgr.Ins.OpenPopup(skill.MagicConfigId, PopupViewType.SkillTips, TipsType.EquipSkill, item);
      
    }

    void endLongPress(EventContext context)
    {
        TipsMgr.Ins.ClosePopupView(null);
        // Makes the next item click be ignored.
        canClick = false;
    }

    public void Close()
    {
        isOpened = false;
        SetPanelState(false);
    }
}

/*
 * Lets the player pick a pet to call into the current battle or to recall, listing callable pets
 * in a virtual list with the selected pet's stats and skills beside it. Show builds canCallPets
 * from the local pet list minus the battle manager's no-call ids, or, in battle type 46, from a
 * server reply that arrives through _SetPetList and calls Show again. With at least one pet, Show
 * clicks the first row, which runs refreshView; that stores m_curSelectPet and sets the attribute
 * and skill list counts, whose renderers read it. The call button sends a pet id to the
 * BattleWindow and closes the panel, and Close clears the selection and the opened flag that gates
 * late replies. AddEvent and RemoveEvent register and remove the same handler, so they are called
 * as a pair.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Public;
using UI_Battle;
using ILGame;
using BrinoVex;


public class BattlePetPanel
{
    private BattleWindow window;
    private UI_PetPanelS3 ui;
    /// <summary>
    /// True between Show and Close; _SetPetList only refills the list while this is set, so a reply
    /// that arrives after Close is ignored.
    /// </summary>
    private bool _isOpened;

    /// <summary>
    /// Sum of the selected pet's earth, water, fire and wind values, recomputed by SetAllAttr on
    /// each selection.
    /// </summary>
    private int _allAttr;
    /// <summary>
    /// Pet whose details are on screen; the attribute and skill renderers read it, so it must be
    /// set before their numItems change.
    /// </summary>
    private PetData m_curSelectPet;
    /// <summary>
    /// Copy of the selected pet's id for the confirm callback, which runs after Close has already
    /// set m_curSelectPet to null.
    /// </summary>
    private int m_curPetId;
    
    /// <summary>
    /// Rows of the pet list, indexed directly by petListRenderer; Show and _SetPetList replace it.
    /// </summary>
    private List<PetData> canCallPets = new List<PetData>();
    /// <summary>
    /// Full local pet list in battles other than type 46, from which canCallPets is filtered.
    /// </summary>
    private List<PetData> petDatas;

    public BattlePetPanel(BattleWindow battleView, UI_PetPanelS3 petUI)
    {
        window = battleView;
        ui = petUI;
        init();
    }
    
    /// <summary>
    /// Wires the buttons and renderers once; the pet list is virtual, so rows are rendered on
    /// demand from canCallPets.
    /// </summary>
    private void init()
    {
        // Closing without calling also resets the window's pending selection and ends selection in
        // the battle manager.
        ui.m_closeBtn.onClick.Add(() =>
        {
            Close();
            window.curSelectState = SelectCommand.Nono;
            window.ResetCurSelectState();
            BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.endSelect();
        }); 
        
        // A pet in call status is sent as the pet command, after a confirmation when it is
        // unbound; a resting pet sends 0. The panel closes in every case, even with no pet
        // selected.
        ui.m_callBtn.onClick.Add(() =>
        {
            if(m_curSelectPet != null)
            {
                if (m_curSelectPet.Status == PetState.STATUE_CALL)
                {
                    if(m_curSelectPet.Binding == (int)PetBinding.NoBind)
                    {
                        m_curPetId = m_curSelectPet.Id;
                        // The callback reads m_curPetId instead of m_curSelectPet because Close
                        // below runs before the player confirms.
                        BrinoVex.HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(102005, () =>
                        {
                            window.SetCurPetCommand(m_curPetId);
                        });
                    }
                    else
                    {
                        window.SetCurPetCommand(m_curSelectPet.Id);
                    }
                }
                else if (m_curSelectPet.Status == PetState.STATUE_REST)
                {
                    window.SetCurPetCommand(0);
                }
            }
            Close(); 
        }); 
        
        ui.m_petList.itemRenderer = petListRenderer;
        ui.m_petList.SetVirtual();
        // Row clicks, including the simulated one in Show, pass the row's PetData to refreshView.
        ui.m_petList.onClickItem.Add(onClickPetItem);
      
        ui.m_AttrItemList1.itemRenderer = attrListRenderer;
        
        ui.m_list_items.itemRenderer = skillListRenderer;

    }
    /// <summary>
    /// Fills one of the five rows refreshView asks for: index 0 shows hp as current/max (for
    /// example 120/300), 1 attack, 2 defence, 3 speed, each with m_grow from PetModel's dictionary;
    /// any other index writes only the loyalty value and leaves m_grow as it was.
    /// </summary>
    private void attrListRenderer(int index, GObject cell)
    {
        UI_AttrItem04 item = cell as UI_AttrItem04;
        // The dictionary is requested again for every row, five times per selection.
        Dictionary<PetAttriButesViewType, double>  petAtr = BrinoVex.HotSingleton<PetModel>.Ins.returnPetAttriButes(m_curSelectPet);
        if(index == 0)
        {
            int hp = m_curSelectPet.GetAttrValue(ConfigDefinitionVO.hp);
            int maxHp = m_curSelectPet.GetAttrValue(ConfigDefinitionVO.maxHp);
            item.m_value.text = string.Format("{0}/{1}", hp, maxHp);;
            item.m_grow.text = petAtr[PetAttriButesViewType.hp].ToString();
        }
        else if(index == 1)
        {
            int atk = m_curSelectPet.GetAttrValue(ConfigDefinitionVO.attack);
            item.m_value.text = string.Format("{0}", atk);
            item.m_grow.text = petAtr[PetAttriButesViewType.atk].ToString();
        }
        else if(index == 2)
        {
            int def = m_curSelectPet.GetAttrValue(ConfigDefinitionVO.def);
            item.m_value.text = string.Format("{0}", def);
            item.m_grow.text = petAtr[PetAttriButesViewType.def].ToString();
        }
        else if(index == 3)
        {
            int speed = m_curSelectPet.GetAttrValue(ConfigDefinitionVO.quick);
            item.m_value.text = string.Format("{0}", speed);
            // The speed row pairs the quick value with the dex entry of the dictionary.
            item.m_grow.text = petAtr[PetAttriButesViewType.dex].ToString();
        }
        else
        {
            int loyal = m_curSelectPet.Loyal;
            item.m_value.text = string.Format("{0}", loyal);          
        }
     
    }
    /// <summary>
    /// Slots are labelled by 1-based position through lang text 73058, so index 0 gives slot 1.
    /// </summary>
    private void skillListRenderer(int index, GObject cell)
    {
        UI_PetUseItem item = cell as UI_PetUseItem;
        int id = m_curSelectPet.Skills[index];
        ConfigPetSkillVO skill = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(id);
        item.m_name.text = FGUIUtils.FormatStringByLangID(73058, index + 1);
        FGUIUtils.ShowItemIcon((item.m_item as  UI_ItemPublicFrame).m_itemIcon, skill.icon, IconType.PetSkill);
    }
    private void petListRenderer(int index, GObject cell)
    {
        UI_PetItem1 item = cell as UI_PetItem1;
        PetData petData = canCallPets[index];
        // Stored on the row so onClickPetItem can read the pet back.
        item.data = petData;
        ConfigEnemyBaseVO baseVO = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId);
        item.m_name.text = petData.Name;
        item.m_lv.text = FGUIUtils.FormatStringByLangID(30037, petData.Transmigration, petData.Level);
        FGUIUtils.ShowItemFrame(item.m_petFrame, baseVO.petQuality, IconType.PetItem);
        FGUIUtils.ShowItemIcon(item.m_petIcon, baseVO.icon_pethead, IconType.PetItem);
        
        PetData battlePet = HotSingleton<PetModel>.Ins.getBattlePet();
        // Both element labels are written only when a value is positive, and unused labels are
        // hidden so a reused row does not keep the previous pet's values.
        item.m_battleState.selectedIndex = 0;
        
        // Element order decides what is shown: the first positive value goes to label 1 and each
        // later one overwrites label 2, so earth 0, water 30, fire 0, wind 70 shows water 30 and
        // wind 70.
        int[] attrs =
        {
            ConfigDefinitionVO.earth, ConfigDefinitionVO.water, ConfigDefinitionVO.fire, ConfigDefinitionVO.wind
        };
        int lbAddCount = 0;
        item.m_lb_attri1.visible = false;
        item.m_lb_attri2.visible = false;
        for(int i = 0; i < attrs.Length; i++)
        {
            int value = petData.GetAttrValue(attrs[i]);
            if(value > 0)
            {
                if(lbAddCount == 0)
                {
                    UI_CntAttrisLabel label1 = item.m_lb_attri1 as UI_CntAttrisLabel;
                    label1.visible = true;
                    // The controller page index is the attribute constant itself.
                    label1.m_ctrl_attri.selectedIndex = attrs[i];
                    label1.m_title.text = value.ToString();
                    lbAddCount++;
                }
                else
                {
                    UI_CntAttrisLabel label2 = item.m_lb_attri2 as UI_CntAttrisLabel;
                    label2.visible = true;
                    label2.m_ctrl_attri.selectedIndex = attrs[i];
                    label2.m_title.text = value.ToString();
                }
            }
        }

        item.m_battleState.selectedIndex = 0;
        
        // Marks the row of the pet PetModel reports as currently in battle.
        if(battlePet != null)
        {
            item.m_battleState.selectedIndex = petData.Id == battlePet.Id ? 1 : 0;
        }

    
    }
    private void onClickPetItem(EventContext context)
    {
        PetData petData = (context.data as UI_PetItem1).data as PetData;
        refreshView(petData);
    }

    /// <summary>
    /// Sets the selected pet first, since the list counts below make the renderers read it.
    /// </summary>
    private void refreshView(PetData petData)
    {
        m_curSelectPet = petData;
        SetAllAttr();
        // Five rows match the index cases in attrListRenderer.
        ui.m_AttrItemList1.numItems = 5;
        ui.m_list_items.numItems = petData.Skills.Count;
        // Resting pets get text 73059 and others 73060, the same status split the call button acts
        // on.
        ui.m_callBtn.text = m_curSelectPet.Status == PetState.STATUE_REST 
            ? FGUIUtils.FormatStringByLangID(73059) : FGUIUtils.FormatStringByLangID(73060);
        // m_txt_left shows how many pets can be called.
        ui.m_txt_left.SetVar("value", canCallPets.Count.ToString()).FlushVars();
        ui.m_txt_loer.SetVar("value", m_curSelectPet.Loyal.ToString()).FlushVars();

        ui.m_quality.GetController("gradeCon").selectedIndex = m_curSelectPet.getEnemyBaseQuality;
        ui.m_petAptitudeTextItem.GetController("levelCon").selectedIndex = m_curSelectPet.MeltQuality;

    }
    
    /// <summary>
    /// Adds the four element values from AttriButes into _allAttr.
    /// </summary>
    private void SetAllAttr()
    {
        _allAttr = 0;
        _allAttr = m_curSelectPet.AttriButes[ConfigDefinitionVO.earth] + m_curSelectPet.AttriButes[ConfigDefinitionVO.water] +
                   m_curSelectPet.AttriButes[ConfigDefinitionVO.fire] + m_curSelectPet.AttriButes[ConfigDefinitionVO.wind];
    }
    
    /// <summary>
    /// Only writes visible when it changes.
    /// </summary>
    private void SetPanelState(bool isShow)
    {
        if (ui.visible != isShow)
            ui.visible = isShow;
    }

    public void AddEvent()
    {
        EventDispatcher.AddEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
    }

    /// <summary>
    /// Handles the soul pet list reply. The list is cleared whatever the battle type, and refilled
    /// from SoulPetModel only while the panel is open in battle type 46.
    /// </summary>
    private void _SetPetList(AckSoulPetList cmd)
    {
        canCallPets.Clear();
        if (HotSingleton<Hot_BattleMgr>.Ins.BattleType == 46 && _isOpened)
        {
            canCallPets = BrinoVex.HotSingleton<SoulPetModel>.Ins.GetPetListNoRider();
            // Show runs again now that canCallPets is filled. Because the count is not zero, it
            // does not send another request. An empty reply keeps the empty state already shown.
            if (canCallPets.Count > 0)
                Show();
        }
    }

    /// <summary>
    /// In battle type 46 an empty list sends a server request and the empty state is shown first;
    /// the reply then reenters here through _SetPetList with a filled list.
    /// </summary>
    public void Show()
    {
        _isOpened = true;
        if (BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.BattleType != 46)
        {
            this.petDatas = BrinoVex.HotSingleton<ILGame.PetModel>.Ins.getPetListData();
            var nolist = BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.NoCallPetList;
            // Pets whose ids are in the battle manager's no-call list are left out.
            canCallPets = petDatas.FindAll(a => !nolist.Contains(a.Id));
        }
        else if (BrinoVex.HotSingleton<Hot_BattleMgr>.Ins.BattleType == 46 && canCallPets.Count == 0)
        {
            BrinoVex.HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetList();
        }
        
        ui.m_petList.numItems = canCallPets.Count;
        ui.m_petList.ClearSelection();
        
        if (canCallPets.Count > 0)
        {
            // Clearing the selection and then clicking the first row selects the first pet through
            // onClickPetItem and refreshView.
            ui.m_petList.GetChildAt(0).onClick.Call();
            ui.m_ctrl_detail.selectedIndex = 1;
        }
        else
        {
            // With no pets, both detail lists get zero rows, so their renderers never read the
            // null m_curSelectPet.
            ui.m_callBtn.text = FGUIUtils.FormatStringByLangID(73059);
            ui.m_AttrItemList1.numItems = 0;
            ui.m_list_items.numItems = 0;
            ui.m_ctrl_detail.selectedIndex = 0;
        }
        SetPanelState(true);

        window.ShowBackBtnState(true);
    }
    
    public void RemoveEvent()
    {
        EventDispatcher.RemoveEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
    }

    /// <summary>
    /// Clearing _isOpened makes _SetPetList ignore later replies; dropping m_curSelectPet means the
    /// next Show selects again.
    /// </summary>
    public void Close()
    {
        _isOpened = false;
        m_curSelectPet = null;
        SetPanelState(false);
    }
}

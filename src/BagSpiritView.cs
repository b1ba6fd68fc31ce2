/*
 * A bag tab that lists out-of-battle magic skill items, the player plus empty role rows, and the
 * player's pets, and uses a chosen skill on a pet or on the player. Three virtual lists are drawn
 * from m_skillList, PlayerModel and m_petList. Dispatcher events for pet, role-info and equipment
 * changes redraw the matching list. Picking a magic item stores m_curSelectMagicSkill and shows
 * its description. Clicking a pet or the player row then sends a use-magic request with that
 * skill's index, or shows a tip if no skill is picked.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Bag;
using BrinoVex;

public class BagSpiritView : UIViewBase
{
    private UI_PetView m_view;
    /// <summary>
    /// Set by onClickSpiritItem and cleared only by ResetData; list refreshes replace m_skillList
    /// but keep this reference.
    /// </summary>
    private EquipSkillItem m_curSelectMagicSkill;

    private List<PetData> m_petList;
    private List<EquipSkillItem> m_skillList;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_PetView>();
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdatePetData);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, updatePlayerData);
        EventDispatcher.AddEventListener(EventID.EquipList_Update, updateMagicData);
        // Role info is registered twice because both the player row and the magic list's MP text
        // read player attributes.
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, updateMagicData);
    }

    public override void RemoveListener()
    {
        // Each removal mirrors one registration in AddListener.
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdatePetData);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, updatePlayerData);
        EventDispatcher.RemoveEventListener(EventID.EquipList_Update, updateMagicData);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, updateMagicData);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    private void initView()
    {
        m_view.m_petList.itemRenderer = petListRenderer;
        // In a virtual list, cells are recycled and drawn on demand through itemRenderer, so each
        // renderer rewrites the fields it uses for every index.
        m_view.m_petList.SetVirtual();
        m_view.m_petList.onClickItem.Add(onClickPetItem);
        m_view.m_playerList.itemRenderer = playerListRenderer;
        m_view.m_playerList.SetVirtual();
        m_view.m_playerList.onClickItem.Add(onClickPlayerItem);
        m_view.m_magicList.itemRenderer = spiritListRenderer;
        m_view.m_magicList.SetVirtual();
        m_view.m_magicList.onClickItem.Add(onClickSpiritItem);
    }

    public void RefreshView()
    {
        // Clears the description but not the stored skill selection.
        m_view.m_selectSkillDes.text = "";
        updateMagicData();
        updatePlayerData();
        UpdatePetData();
    }

    private void updateMagicData()
    {
        m_skillList = BagModel.Ins.GetBattleOutSkillItems();
        // Setting numItems makes the list redraw through spiritListRenderer, which reads
        // m_skillList, so the list is assigned first.
        m_view.m_magicList.numItems = m_skillList.Count;
        m_view.m_magicList.ClearSelection();
    }

    private void updatePlayerData()
    {
        // Always five rows: row 0 is the player and rows 1 to 4 are empty slots.
        m_view.m_playerList.numItems = 5;
        m_view.m_playerList.ClearSelection();
    }

    private void UpdatePetData()
    {
        m_petList = PetModel.Ins.getPetListData();
        m_view.m_petList.numItems = m_petList.Count;
        m_view.m_petList.ClearSelection();
    }

    private void petListRenderer(int index, GObject cell)
    {
        UI_PetItem item = cell as UI_PetItem;
        if (index < m_petList.Count)
        {
            PetData petData = m_petList[index];
            // The pet id is stored on the cell for onClickPetItem.
            item.data = petData.Id;
            item.GetController("showTypeCon").selectedIndex = 1;
            item.m_petName.text = petData.Name;
            item.m_hp.SetVar("hp", petData.AttriButes[ConfigDefinitionVO.hp].ToString())
                .SetVar("maxhp", petData.AttriButes[ConfigDefinitionVO.maxHp].ToString()).FlushVars();
            item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            item.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // Quality page and head icon both come from the pet's enemy base config.
            item.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
            item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
            // The isState page is the pet's Status value.
            item.GetController("isState").selectedIndex = petData.Status;
            item.touchable = true;
        }
    }

    private void playerListRenderer(int index, GObject cell)
    {
        UI_RoleItem item = cell as UI_RoleItem;
        if (index == 0)
        {
            item.data = PlayerModel.Ins.PlayerData.RoleId;
            item.m_roleCtrl.selectedIndex = 1;
            new HeadButton(item.m_head, PlayerModel.Ins.PlayerData);
            item.m_name.text = PlayerModel.Ins.PlayerData.RoleName;
            item.m_mp.text = PlayerModel.Ins.GetAttributes().Mp.ToString();
            item.m_hp.text = string.Format("{0}/{1}", PlayerModel.Ins.GetAttributes().Hp,
                PlayerModel.Ins.GetAttributes().MaxHp);
        }
        else
        {
            // Data 0 makes onClickPlayerItem ignore these rows, since it acts only when the id is
            // above 0.
            item.data = 0;
            item.m_roleCtrl.selectedIndex = 0;
            new HeadButton(item.m_head);
        }
    }

    private void spiritListRenderer(int index, GObject cell)
    {
        UI_MagicItem item = cell as UI_MagicItem;
        item.data = index;
        if (m_skillList.Count > index)
        {
            EquipSkillItem skillItem = m_skillList[index];
            ConfigMagicVO skillConfig = ConfigMagicMgr.Ins.getVO(skillItem.MagicConfigId);
            int consuMp = skillItem.ConsuMp;
            // Shows the player's current MP over the skill's cost, such as "120/30".
            item.m_mp.text = string.Format("{0}/{1}", PlayerModel.Ins.GetAttributes().Mp, consuMp);
            item.m_name.text = skillItem.SkillName;
            item.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", skillConfig.icon);
        }
    }

    private void onClickPetItem(EventContext context)
    {
        // context.data is the clicked cell, and its data is the pet id set by petListRenderer.
        int petId = (int)(context.data as UI_PetItem).data;

        if (petId > 0)
        {
            if (m_curSelectMagicSkill != null)
            {
                // The target goes in the pet argument with role id 0; onClickPlayerItem passes the
                // role id and pet 0 instead.
                ProxyMgr.Ins.bagProxy.ReqUseMagicItem(m_curSelectMagicSkill.Index, 0, petId);
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(73018);
            }

            // Clears the other list's highlight so only one target looks selected.
            m_view.m_playerList.ClearSelection();
        }
    }

    private void onClickPlayerItem(EventContext context)
    {
        int roleId = (int)(context.data as UI_RoleItem).data;
        if (roleId > 0)
        {
            if (m_curSelectMagicSkill != null)
            {
                ProxyMgr.Ins.bagProxy.ReqUseMagicItem(m_curSelectMagicSkill.Index, roleId, 0);
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(73018);
            }

            m_view.m_petList.ClearSelection();
        }
    }

    private void onClickSpiritItem(EventContext context)
    {
        int index = (int)(context.data as UI_MagicItem).data;
        // Out-of-range indices leave the earlier selection and description in place.
        if (m_skillList.Count > index)
        {
            m_curSelectMagicSkill = m_skillList[index];
            ConfigMagicVO skillConfig = ConfigMagicMgr.Ins.getVO(m_curSelectMagicSkill.MagicConfigId);
            m_view.m_selectSkillDes.text = FGUIUtils.GetStringByLangID(skillConfig.text);
        }
    }


    public void ResetData()
    {
        // Drops the chosen skill and the magic list highlight; the description text is cleared by
        // RefreshView, not here.
        m_curSelectMagicSkill = null;
        m_view.m_magicList.ClearSelection();
    }

    public override void Close()
    {
        base.Close();
    }
}

/*
 * Lets the player choose who receives a bag item: a five-slot role list whose first slot is the
 * local player, or a pet list filtered by the item's kind. Show stores the item, and RefreshView
 * fills the header and both lists. Events for pet data, role info and bag changes refresh the
 * matching part while the window is open. Clicking a role or pet sends a use request for one item,
 * after any confirmation the pet's bind state calls for. checkClose then shuts the window if the
 * stack is gone, and each click clears the other list's selection.
 */
using System;
using System.Collections.Generic;
using BrinoVex;

public class UseItemTargetSelectWindow : UIWindowBase
{
    private UI_Bag.UI_UseItemTargetSelectWindow window;
    private ILGame.Item m_item;
    /// <summary>
    /// Pets shown in the pet list, rebuilt by updatePetData, which the renderer and click handler
    /// index into.
    /// </summary>
    private List<ILGame.PetData> m_petList;
    private List<ILGame.EquipSkillItem> m_skillList;

    public override string name
    {
        get { return "UseItemTargetSelectWindow"; }
    }

    public override string Package
    {
        get { return "UI_Bag"; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Middle; }
    }
    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override List<string> DependPackageList
    {
        get { return new List<string>()
        {
            "UI_Public",
        }; }
    }
    public override void Init()
    {
        base.Init();
        window = getUiWindow<UI_Bag.UI_UseItemTargetSelectWindow>();
        initView();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, updatePetData);
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_ROLEINFO, updatePlayerData);
        // Each of the three subscriptions is undone by RemoveListener with the same handler.
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateBagItem);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, updatePetData);
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_ROLEINFO, updatePlayerData);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateBagItem);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if (data != null && data.Length != 0)
        {
            m_item = data[0] as ILGame.BagItem;
            RefreshView();
        }
    }

    private void initView()
    {
        window.m_closeButton.onClick.Add(onClickCloseBtn);
        window.m_petList.itemRenderer = petListRenderer;
        window.m_petList.SetVirtual();
        window.m_petList.onClickItem.Add(onClickPetItem);

        window.m_playerList.itemRenderer = playerListRenderer;
        window.m_playerList.SetVirtual();
        window.m_playerList.onClickItem.Add(onClickPlayerItem);
    }

    public void RefreshView()
    {
        FGUIUtils.SetPublicItem(window.m_curItem as UI_Public.UI_PublicItem, m_item);
        window.m_itemName.text = m_item.ItemName;
        window.m_itemDes.m_selectItemDes.text = m_item.Description;
        updatePlayerData();
        updatePetData();
    }

    //更新背包物品
    private void updateBagItem()
    {
        if (!HotSingleton<ILGame.BagModel>.Ins.HasBagItem(m_item.Id)) //没有道具关闭
        {
            onClickCloseBtn();
            return;
        }
        // The stack is still held, so only the header item is redrawn and the lists are left as
        // they are.
        FGUIUtils.SetPublicItem(window.m_curItem as UI_Public.UI_PublicItem, m_item);
    }

    //更新角色数据
    private void updatePlayerData()
    {
        // The list always has five slots. playerListRenderer fills slot 0 with the local player
        // and leaves the rest empty.
        window.m_playerList.numItems = 5;
        window.m_playerList.ClearSelection();
    }

    //更新宠物数据
    private void updatePetData()
    {
        // Starts from every pet and narrows the list for two kinds of items. Any other item, or no
        // item at all, keeps the full list.
        m_petList = HotSingleton<ILGame.PetModel>.Ins.getPetListData();
        // Item config 1020304 only accepts pets whose MeltQuality is above 3 and that are not
        // bound forever.
        if (m_item != null && m_item.ConfigId == 1020304)
        {
            List<ILGame.PetData> tempList = m_petList;
            //判断宠物融合度和绑定
            m_petList = new List<ILGame.PetData>();
            for(int i=0; i<tempList.Count; i++)
            {
                if(tempList[i].MeltQuality>3 && tempList[i].Binding != (int)ILGame.EmPetBindType.BindForever)
                {
                    m_petList.Add(tempList[i]);
                }
            }
            
        }
        else if(m_item != null && m_item.Config.factionName.Contains("ITEM_usePetLevelUpForPet"))
        {
            // The argument holds a pet config id and a level separated by a comma. For example,
            // "3001,20" keeps pets of config 3001 below level 20. Parsing is strict, so a missing
            // or non-numeric part throws.
            string[] petInfo = m_item.Config.argument.Split(',');
            int petId = int.Parse(petInfo[0]);
            int petLv = int.Parse(petInfo[1]);

            List<ILGame.PetData> tempList = m_petList;
            //判断宠物升级
            m_petList = new List<ILGame.PetData>();
            for(int i = 0; i < tempList.Count; i++)
            {
                ILGame.PetData petData = tempList[i];
                if (petData.EnemyBaseConfig.id == petId && petData.Level < petLv) m_petList.Add(petData);
            }
        }

        window.m_petList.numItems = m_petList.Count;
        // Clearing after the rebuild drops any selection left from the previous contents.
        window.m_petList.ClearSelection();
    }

    private void petListRenderer(int index, FairyGUI.GObject cell)
    {
        UI_Bag.UI_PetItem comp = cell as UI_Bag.UI_PetItem;
        // Rows past the current list are left untouched.
        if(index < m_petList.Count)
        {
            ILGame.PetData petData = m_petList[index];
            // The pet id stored here is what onClickPetItem casts back to int to choose the
            // target.
            comp.data = petData.Id;
            comp.GetController("showTypeCon").selectedIndex = 1;
            comp.m_petName.text = petData.Name;
            // HP text is a template whose hp and maxhp variables are filled from the pet's
            // attribute table.
            comp.m_hp.SetVar("hp", petData.AttriButes[ILGame.ConfigDefinitionVO.hp].ToString()).SetVar("maxhp", petData.AttriButes[ILGame.ConfigDefinitionVO.maxHp].ToString()).FlushVars();
            comp.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            comp.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            // The quality frame and head icon both come from the pet's enemy base config.
            comp.m_PetAvatar.GetController("qualityCon").selectedIndex = (int)HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).petQuality;
            comp.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ILGame.ConfigEnemyBaseMgr>.Ins.getVO(petData.EnemyBaseId).icon_pethead);
            comp.GetController("isState").selectedIndex = petData.Status;
            comp.touchable = true;
        }
    }
    private void playerListRenderer(int index, FairyGUI.GObject cell)
    {
        UI_Bag.UI_PlayerItem comp = cell as UI_Bag.UI_PlayerItem;
        // Slot 0 carries the local player's role id. Other slots get data 0 and an empty head, so
        // onClickPlayerItem's roleId > 0 check ignores them.
        if (index == 0)
        {
            comp.data = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleId;
            comp.m_roleCtrl.selectedIndex = 1;
            new ILGame.HeadButton(comp.m_head, HotSingleton<ILGame.PlayerModel>.Ins.PlayerData);
            comp.m_name.text = HotSingleton<ILGame.PlayerModel>.Ins.PlayerData.RoleName;
            comp.m_hp.text = string.Format("{0}/{1}", HotSingleton<ILGame.PlayerModel>.Ins.GetAttributes().Hp, HotSingleton<ILGame.PlayerModel>.Ins.GetAttributes().MaxHp);
        }
        else
        {
            comp.data = 0;
            comp.m_roleCtrl.selectedIndex = 0;
            new ILGame.HeadButton(comp.m_head);
        }
    }

    //宠物item点击
    private void onClickPetItem(FairyGUI.EventContext context)
    {
        UI_Bag.UI_PetItem item = context.data as UI_Bag.UI_PetItem;
        // Only pet ids above zero are acted on.
        int petId = (int)item.data;
        if (petId > 0)
        {
            if (m_item != null)
            {
                // Skill items open the learning window with the pet id and the item instead of
                // sending a use request.
                if (m_item.Config.factionName.Contains("ITEM_useSkillCanned"))
                {
                    //技能学习
                    int skillId = 0;
                    int.TryParse(m_item.Config.argument, out skillId);

                    //点击了界面跳转方式
                    Singleton<WindowManager>.Instance.Open<BagPetSkillLearningWindow>(new object[] {petId,m_item});
                }
                else
                {
                    //宠物绑定判断
                    int petBind = HotSingleton<ILGame.PetModel>.Ins.getPetBind(petId);

                    //神之锁最高绑定二次确认弹窗  
                    if (petBind == (int)ILGame.EmPetBindType.BindForever)
                    {
                        // A pet bound forever needs confirmation 900015 before the one-item use
                        // request goes out with the pet id as target.
                        HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(900015, () => {
                            HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, 0, petId);
                        });
                    }
                    //宠物绑定状态判断
                    else if ((m_item.Bind == (int)ILGame.EmBindType.bindKeep || m_item.Bind == (int)ILGame.EmBindType.Bind) && m_item.Bind > petBind)
                    {
                        //使用物品会绑定宠物
                        HotSingleton<ILGame.TipsMgr>.Ins.OpenNoticeConfirmWindow(800004, () => {
                            // A Bind or bindKeep item whose bind value is higher than the pet's
                            // asks for confirmation 800004 first. Equal or lower values skip this
                            // branch.
                            HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, 0, petId);
                        });
                    }
                    else
                    {
                        // No bind change applies, so the request goes out at once with count 1 and
                        // the pet id in the last argument.
                        HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, 0, petId);
                    }
                }
            }
            window.m_playerList.ClearSelection(); //防止双击
            // checkClose runs right after the click, even when only a confirmation window was
            // opened and nothing has been sent yet.
            checkClose();
        }
    }

    //角色item点击
    private void onClickPlayerItem(FairyGUI.EventContext context)
    {
        UI_Bag.UI_PlayerItem item = context.data as UI_Bag.UI_PlayerItem;
        int roleId = (int)item.data;
        if (roleId > 0)
        {
            if (m_item != null)
            {
                if (m_item.Config.factionName.Contains("ITEM_useSkillCanned"))
                {
                    //技能学习,仅宠物
                    HotSingleton<ILGame.TipsMgr>.Ins.ShowLanguageTips(520252);
                    // Returning here skips the pet selection reset and checkClose, leaving the
                    // window as it was.
                    return;
                }
                // The role id goes in the fourth argument, where pet uses pass 0 and put the pet
                // id fifth.
                HotSingleton<ILGame.ProxyMgr>.Ins.bagProxy.ReqUseItem(m_item.Id, m_item.Index, 1, roleId);
            }
            window.m_petList.ClearSelection(); //防止双击
            checkClose();
        }
    }

    //检测关闭窗口
    private void checkClose()
    {
        // The window stays open while the bag still has the item and its count is positive, and
        // closes otherwise.
        if (HotSingleton<ILGame.BagModel>.Ins.HasBagItem(m_item.Id) && m_item.Count > 0)
        {
            return;
        }
        onClickCloseBtn();
    }
    private void onClickCloseBtn()
    {
        Singleton<WindowManager>.Instance.Close<UseItemTargetSelectWindow>();
    }

    public override void Close()
    {
        base.Close();
    }
}

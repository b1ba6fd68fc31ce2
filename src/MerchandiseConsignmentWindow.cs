/*
 * A pop-up that shows one bag item or one pet and lets the player put it on sale, take a listing
 * down, change its price or inspect it. Show receives a single argument: a pet or bag item opens
 * it ready for listing, while a PBRmbGood rebuilds the item or pet from the server record and
 * fills in the price, the deadline and the sale state. Show then sets the displayed fee and calls
 * UpdateView, which uses the m_isItemOrPet controller (0 item, 1 pet) to fill either the item
 * panel or the pet panel. The button handlers read the same fields and the price box, send
 * requests through treasureCourtProxy and close the window. window is assigned in Init and used by
 * Show and by every handler, so Init has to run first.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

public class MerchandiseConsignmentWindow : ILGame.UIBaseViewMode
{//寄售弹窗

    UI_TreasureCourt.UI_MerchandiseConsignmentWindow window;
    /// <summary>
    /// After Show, at most one of petdata and itemData is non-null, and the m_isItemOrPet
    /// controller says which one the panels and handlers use.
    /// </summary>
    ILGame.PetData petdata;
    ILGame.BagItem itemData;
    /// <summary>
    /// Created on the first pet display and reused for later pets, so the pet animator is attached
    /// to m_petModel only once.
    /// </summary>
    ILGame.UIModel model;

    /// <summary>
    /// Set only when Show receives an existing listing. The take-down and price-change handlers act
    /// on its Id.
    /// </summary>
    ProtoVO.PBRmbGood rmbGood;

    public override string name
    {
        get { return "MerchandiseConsignmentWindow"; }
    }
    public override string Package
    {
        get { return "UI_TreasureCourt"; }
    }
    /// <summary>
    /// A new list is built on every read. UI_Public is the package that the skill icons and
    /// equipment frames load from.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_TreasureCourt.UI_MerchandiseConsignmentWindow>();

        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_PetDataTag.m_petSkillList.itemRenderer = petSkillListRenderer;
        window.m_PetDataTag.m_petEquipList.itemRenderer = petEquipListRenderer;
        // Fills petIndexType with 101, 102, 103 and 104, one value for each of the four equipment
        // slots. petEquipListRenderer maps slot index 0..3 to these values.
        for (int j = 101; j < 105; j++)
        {
            petIndexType.Add(j);
        }

        window.m_examine.onClick.Add(magniFierButton);
        window.m_putAwayButton.onClick.Add(putAwayButtonClick);
        window.m_soldOutButton.onClick.Add(soldOutButtonClick);
        window.m_alterPriceButton.onClick.Add(alterPriceButtonClick);
        window.m_anewPutAwayButton.onClick.Add(anewPutAwayButtonClick);
        window.m_writePrice.onChanged.Add(writePriceChanged);

        window.m_previousName.onClick.Add(previousNameClick);
        window.m_petSafetyLock.onClick.Add(petSafetyLockClick);
        window.m_itemDec.GetChild("title").onClickLink.Add(FGUIUtils.ClickLink);
    }

    /// <summary>
    /// LockTime is in seconds and is shown as days, hours and minutes, with leftover seconds
    /// dropped. For example, 90061 gives 1 day (86400), then 3661 / 3600 = 1 hour, then 61 / 60 = 1
    /// minute.
    /// </summary>
    void petSafetyLockClick()
    {
        if (petdata != null)
        {
            ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._71212, petdata.LockTime /86400, petdata.LockTime % 86400 / 3600,
                ((petdata.LockTime % 86400) % 3600) / 60);
        }
    }

    /// <summary>
    /// Listing is blocked with tip 71270 unless the TreasureCourtRuleButton preference exists and
    /// is non-zero.
    /// </summary>
    private void putAwayButtonClick()
    {
        if (PlayerPrefs.HasKey("TreasureCourtRuleButton"))
        {
            if (PlayerPrefs.GetInt("TreasureCourtRuleButton") == 0)
            {
                ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._71270);
                return;
            }
        }
        else
        {
            ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._71270);
            return;
        }

        // int.Parse throws on empty text, so an empty box is read as 0.
        int price = int.Parse(window.m_writePrice.text != "" ? window.m_writePrice.text : "0");
        int type = 0;
        int id = 0;

        // The sale category is looked up in the treasure-house config: group 1 with the item's
        // ItemType, or group 2 with the pet's base type.
        if (window.m_isItemOrPet.selectedIndex == 0)
        {
            if (itemData != null)
            {
                id = itemData.Id;
                type = ILGame.ConfigTreasureHouseMgr.Ins.getSecondIDConfigTreasureData(1, itemData.ItemType);
            }
        }
        else
        {
            if (petdata != null)
            {
                id = petdata.Id;
                type = ILGame.ConfigTreasureHouseMgr.Ins.getSecondIDConfigTreasureData(2, petdata.getEnemyBaseType);
            }
        }

        // A type of 0 means nothing is selected or the config has no category for it. Items get
        // tip 71271 and pets get tip 610062.
        if (type == 0)
        {
            if (window.m_isItemOrPet.selectedIndex == 0)
            {
                ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._71271);
                return;
            }
            else
            {
                ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._610062);
                return;
            }
        }

        // The fee is element 1 of the item or pet service-charge array, the same value Show puts
        // in m_spend.
        int transactionCost = 0;
        if (window.m_isItemOrPet.selectedIndex == 0)
        {
            transactionCost = ILGame.ConfigAllControlVO.servicecharge_item[1];
        }
        else
        {
            transactionCost = ILGame.ConfigAllControlVO.servicecharge_pet[1];
        }

        // The shelf request and the close run only inside the confirm callback. Cancelling passes
        // null, so nothing is sent.
        ILGame.TipsMgr.Ins.OpenNoticeConfirmWindow((int)TableLanguage.ELanguageID._900008, () =>
        {
            ILGame.ProxyMgr.Ins.treasureCourtProxy.ReqRmbShopOnShelf(type, id, price);
            closeButtonClick();
        }
        , null, transactionCost);
    }

    /// <summary>
    /// Does nothing unless the window was opened with an existing listing. Otherwise it requests
    /// removal by listing Id and closes.
    /// </summary>
    private void soldOutButtonClick()
    {
        if (rmbGood != null)
        {
            ILGame.ProxyMgr.Ins.treasureCourtProxy.ReqRmbShopOffShelf(rmbGood.Id);
            closeButtonClick();
        }
    }

    /// <summary>
    /// The accepted range is inclusive, from transaction_limit[0] to transaction_limit[1]. With
    /// limits 10 and 1000, a price of 5 shows tip 70707 and a price of 10 is sent. The tip receives
    /// the maximum first and the minimum second.
    /// </summary>
    private void alterPriceButtonClick()
    {
        int price = int.Parse(window.m_writePrice.text != "" ? window.m_writePrice.text : "0");

        if (price < ILGame.ConfigAllControlVO.transaction_limit[0] || price > ILGame.ConfigAllControlVO.transaction_limit[1])
        {
            ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._70707, ILGame.ConfigAllControlVO.transaction_limit[1], ILGame.ConfigAllControlVO.transaction_limit[0]);
        }
        else
        {
            if (rmbGood != null)
            {
                ILGame.ProxyMgr.Ins.treasureCourtProxy.ReqRmbShopChangePrice(rmbGood.Id, price);
                closeButtonClick();
            }
        }
    }

    /// <summary>
    /// Only opens the SDK box. No shelf request is sent from here.
    /// </summary>
    private void anewPutAwayButtonClick()
    {
        ILGame.SDKManager.Ins.OpenBox();
    }

    /// <summary>
    /// Negative input is forced to 0 and written back to the box, so the displayed income is never
    /// based on a negative price.
    /// </summary>
    private void writePriceChanged()
    {
        int price = int.Parse(window.m_writePrice.text != "" ? window.m_writePrice.text : "0");

        if (price < 0)
        {
            price = 0;
            window.m_writePrice.text = "0";
        }

        updateTax(price);
    }

    /// <summary>
    /// Income is the price minus a flat treasurehouse_servicecharge, with a floor of 0. With a
    /// charge of 5, a price of 3 shows "0" and a price of 20 shows "15".
    /// </summary>
    private void updateTax(int price)
    {
        window.m_income.text = price - ILGame.ConfigAllControlVO.treasurehouse_servicecharge < 0
            ? "0" : (price - ILGame.ConfigAllControlVO.treasurehouse_servicecharge).ToString();
    }

    /// <summary>
    /// For a pet, shows language string 20010 filled with the pet's name, its creator's name and
    /// its creator's id. Items, or no pet at all, get tip 70920.
    /// </summary>
    private void magniFierButton()
    {
        if (petdata != null)
        {
            string petInfo = string.Format(FGUIUtils.GetStringByLangID(20010), petdata.Name, petdata.CreatePlayerName, petdata.CreatePlayerId);
            ILGame.TipsMgr.Ins.ShowTips(petInfo, ILGame.TipsViewType.WordTips);
        }
        else
        {
            ILGame.TipsMgr.Ins.ShowLanguageTips((int)TableLanguage.ELanguageID._70920);
        }
    }

    /// <summary>
    /// Replaced on each pet display by returnPetAttriButes. The indexers below need the hp, atk,
    /// def, dex and growth keys, plus the Max keys when the level is above 1, and throw
    /// KeyNotFoundException if one is absent.
    /// </summary>
    private Dictionary<ILGame.PetAttriButesViewType, double> petAttriDic = new Dictionary<ILGame.PetAttriButesViewType, double>();

    /// <summary>
    /// Fills the pet panel. Current stats come from AttriButes and initial stats from BaseAttrs,
    /// and any missing key shows "0". Current HP reads the maxHp key while initial HP reads the hp
    /// key.
    /// </summary>
    void showPetData()
    {
        if (petdata != null)
        {
            window.m_PetDataTag.m_nowLv.text = petdata.Level.ToString();

            // The previous-name button appears only for reborn pets (Transmigration 1), and the
            // lock icon only while LockTime is positive.
            window.m_previousName.visible = petdata.Transmigration == 1 ? true : false;
            window.m_petSafetyLock.visible = petdata.LockTime > 0 ? true : false;//设置密码锁 LockTime > 0：锁定中

            window.m_PetDataTag.m_initialLv.text = "1";
            window.m_PetDataTag.m_forecastLv.text = "140";
            window.m_PetDataTag.m_growUpLv.text = "140";
            // The grade controller index is the petQuality of the pet's base config.
            window.m_gradeButton.GetController("gradeCon").selectedIndex = ILGame.ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petQuality;

            window.m_PetDataTag.m_nowHp.text = petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.maxHp) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.maxHp].ToString() : "0";
            window.m_PetDataTag.m_initialHp.text = petdata.BaseAttrs.ContainsKey(ILGame.ConfigDefinitionVO.hp) ? petdata.BaseAttrs[ILGame.ConfigDefinitionVO.hp].ToString() : "0";
            window.m_PetDataTag.m_nowAtk.text = petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.attack) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.attack].ToString() : "0";
            window.m_PetDataTag.m_initiaAtk.text = petdata.BaseAttrs.ContainsKey(ILGame.ConfigDefinitionVO.attack) ? petdata.BaseAttrs[ILGame.ConfigDefinitionVO.attack].ToString() : "0";
            window.m_PetDataTag.m_nowDef.text = petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.def) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.def].ToString() : "0";
            window.m_PetDataTag.m_initiaDef.text = petdata.BaseAttrs.ContainsKey(ILGame.ConfigDefinitionVO.def) ? petdata.BaseAttrs[ILGame.ConfigDefinitionVO.def].ToString() : "0";
            window.m_PetDataTag.m_nowDex.text = petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.quick) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.quick].ToString() : "0";
            window.m_PetDataTag.m_initiaDex.text = petdata.BaseAttrs.ContainsKey(ILGame.ConfigDefinitionVO.quick) ? petdata.BaseAttrs[ILGame.ConfigDefinitionVO.quick].ToString() : "0";

            window.m_PetDataTag.m_earth.SetVar("num", petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.earth) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.earth].ToString() : "0")
                .FlushVars();
            window.m_PetDataTag.m_water.SetVar("num", petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.water) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.water].ToString() : "0")
                .FlushVars();
            window.m_PetDataTag.m_fire.SetVar("num", petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.fire) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.fire].ToString() : "0")
                .FlushVars();
            window.m_PetDataTag.m_wind.SetVar("num", petdata.AttriButes.ContainsKey(ILGame.ConfigDefinitionVO.wind) ? petdata.AttriButes[ILGame.ConfigDefinitionVO.wind].ToString() : "0")
                .FlushVars();

            petAttriDic = ILGame.PetModel.Ins.returnPetAttriButes(petdata);
            window.m_PetDataTag.m_growUpHp.text = petAttriDic[ILGame.PetAttriButesViewType.hp].ToString();
            window.m_PetDataTag.m_growUpAtk.text = petAttriDic[ILGame.PetAttriButesViewType.atk].ToString();
            window.m_PetDataTag.m_growUpDef.text = petAttriDic[ILGame.PetAttriButesViewType.def].ToString();
            window.m_PetDataTag.m_growUpDex.text = petAttriDic[ILGame.PetAttriButesViewType.dex].ToString();

            // At level 1 or below, the forecast stats show 0.000 instead of the Max values.
            if (petdata.Level <= 1)
            {
                window.m_PetDataTag.m_forecastHp.text = "0.000";
                window.m_PetDataTag.m_forecastAtk.text = "0.000";
                window.m_PetDataTag.m_forecastDef.text = "0.000";
                window.m_PetDataTag.m_forecastDex.text = "0.000";

            }
            else
            {
                window.m_PetDataTag.m_forecastHp.text = (petAttriDic[ILGame.PetAttriButesViewType.hpMax]).ToString();
                window.m_PetDataTag.m_forecastAtk.text = (petAttriDic[ILGame.PetAttriButesViewType.atkMax]).ToString();
                window.m_PetDataTag.m_forecastDef.text = (petAttriDic[ILGame.PetAttriButesViewType.defMax]).ToString();
                window.m_PetDataTag.m_forecastDex.text = (petAttriDic[ILGame.PetAttriButesViewType.dexMax]).ToString();
            }

            // Growth is shown with three decimals, for example 1.2 as "1.200".
            window.m_PetDataTag.m_totalGrowth.text = petAttriDic[ILGame.PetAttriButesViewType.growth].ToString("#0.000");
            window.m_PetDataTag.m_fighting.text = ILGame.PetModel.Ins.returnPetFightingNew(petdata).ToString();
            window.m_PetDataTag.m_exp.text = petdata.Exp.ToString();
            // Blood selects the growth-state icon, and a Blood of 2 also turns on the model
            // highlight below.
            window.m_PetDataTag.m_petGrowUpState.GetController("petGrowUpStateCon").selectedIndex = petdata.Blood;
            window.m_PetDataTag.m_isRebirth.selectedIndex = petdata.Transmigration == 1 ? 1 : 0;

            // The first pet creates the animator from the config skin. Later pets only swap the
            // animation on the existing model.
            if (model == null)
            {
                model = AddAnimator((uint)ILGame.ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petSkin, window.m_petModel);
            }
            else
            {
                model.SetAnimation((uint)ILGame.ConfigEnemyBaseMgr.Ins.getVO(petdata.EnemyBaseId).petSkin, true);
            }

            // Both branches pass the value of PetFightRank, because the else branch runs only when
            // it is 0.
            if (petdata.PetFightRank != 0)
            {
                model.showOrConcealEffect(petdata.PetFightRank);
            }
            else
            {
                model.showOrConcealEffect(0);
            }

            if (petdata.Blood == 2)
            {
                model.ChangeHighLight(true);
            }
            else
            {
                model.ChangeHighLight(false);
            }

            window.m_petName.text = petdata.Name;
            window.m_bindState.GetController("bindStateCon").selectedIndex = petdata.Binding;

            //加载技能 装备
            window.m_PetDataTag.m_petSkillList.numItems = 12;
            // Setting numItems makes FairyGUI call the renderers assigned in Init: 12 skill slots
            // above and 4 equipment slots here, one for each petIndexType entry.
            window.m_PetDataTag.m_petEquipList.numItems = 4;
        }
    }

    /// <summary>
    /// Each slot picks one of three states. State 1 is a learned skill with its icon, 2 is an open
    /// empty slot below SkillSize, and 3 is anything beyond SkillSize. With 3 skills and a
    /// SkillSize of 5, slots 0-2 are state 1, slots 3-4 are state 2 and slots 5-11 are state 3.
    /// </summary>
    void petSkillListRenderer(int index, GObject obj)
    {
        UI_TreasureCourt.UI_SkillIcon renderer = obj as UI_TreasureCourt.UI_SkillIcon;
        if (petdata != null)
        {
            if (index < petdata.Skills.Count)
            {
                renderer.m_addSkillCon.selectedIndex = 1;
                renderer.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", ILGame.ConfigPetSkillMgr.Ins.getVO(petdata.Skills[index]).icon.ToString());
            }
            else if (index < petdata.SkillSize)
            {
                renderer.m_addSkillCon.selectedIndex = 2;
            }
            else
            {
                renderer.m_addSkillCon.selectedIndex = 3;
            }
        }

        // The slot index is stored on the icon so that petSkillListRenderClick can find which
        // skill was clicked.
        renderer.data = index;
        renderer.onClick.Add(petSkillListRenderClick);
    }

    /// <summary>
    /// A popup opens only for a learned slot with a non-zero skill id, anchored to the clicked
    /// icon.
    /// </summary>
    void petSkillListRenderClick(EventContext obj)
    {
        int index = (int)(obj.sender as GObject).data;
        if (petdata != null && index < petdata.Skills.Count)
        {
            int skillId = petdata.Skills[index];
            if (skillId != 0)
            {
                ILGame.TipsMgr.Ins.OpenPopup(skillId, ILGame.PopupViewType.SkillTips, ILGame.TipsType.PetSkill, obj.sender);
            }
        }
    }

    /// <summary>
    /// Slot index i looks up equipment of type petIndexType[i]. An empty slot gets the placeholder
    /// icon for EquipPetType i + 1, quality 0 and no click handlers.
    /// </summary>
    void petEquipListRenderer(int index, GObject obj)
    {
        UI_Public.UI_ItemPublicFrame renderer = obj as UI_Public.UI_ItemPublicFrame;
        ILGame.EquipItem data = getPetEquipInfo(petIndexType[index]);
        if (data != null)
        {
            ILGame.CommonConfigEquipData item = new ILGame.CommonConfigEquipData(data, 2, index + 1);
            setItemData(renderer, item);
        }
        else
        {
            renderer.m_itemIcon.icon = FGUIUtils.setPetEquipIconShow((ILGame.EquipPetType)(index + 1));
            renderer.m_qualityCon.selectedIndex = 0;
            renderer.onClick.Clear();
        }
    }

    /// <summary>
    /// Scans the pet's equipment in order and returns the first piece whose config type matches. It
    /// returns null when there is no pet or no match.
    /// </summary>
    ILGame.EquipItem getPetEquipInfo(int type)
    {
        if (petdata != null)
        {
            for (int i = 0; i < petdata.EquipInfos.Count; i++)
            {
                ILGame.EquipItem equipData = petdata.EquipInfos[i];
                if (ILGame.ConfigPetEquipMgr.Ins.getPetEquipType(equipData.ConfigId) == type)
                {
                    return equipData;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Opens the pre-rebirth popup under the previous-name button, passing the pet's
    /// PetBeForeRebirth.
    /// </summary>
    void previousNameClick()
    {
        if (petdata != null)
        {
            ILGame.TipsMgr.Ins.OpenPopup(0, ILGame.PopupViewType.PetReincarnationForntTips, ILGame.TipsType.NormalItem, window.m_previousName, petdata.PetBeForeRebirth);
        }
    }

    /// <summary>
    /// Fills the item panel from itemData's ConfigId. Links in the description go to
    /// FGUIUtils.ClickLink, as wired in Init.
    /// </summary>
    void showItemData()
    {
        if (itemData != null)
        {
            ILGame.CommonConfigItemData item = new ILGame.CommonConfigItemData().Creation(itemData.ConfigId);
            setItemData(window.m_itemFrame, item);
            window.m_name.text = FGUIUtils.GetItemName(itemData.ConfigId);
            window.m_itemDec.text = ILGame.BagModel.Ins.setAttriBasicsDesc(itemData);
            window.m_itemType.text = itemData.ItemTypeStr;
            window.m_itemLevel.text = itemData.UseLevelStr;
        }
    }

    /// <summary>
    /// Depends on Show having already set m_isItemOrPet and the matching data field.
    /// </summary>
    public void UpdateView()
    {
        if (window.m_isItemOrPet.selectedIndex == 0)
        {
            showItemData();
        }
        else
        {
            showPetData();
        }
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // Both are cleared so that data from an earlier opening cannot show if this call passes
        // nothing usable.
        petdata = null;
        itemData = null;

        if (data != null)
        {
            if (data.Length >= 1)
            {
                if (data[0] is ILGame.PetData)//宠物
                {
                    petdata = data[0] as ILGame.PetData;
                    window.m_isItemOrPet.selectedIndex = 1;
                    window.m_goodsStateCon.selectedIndex = 0;
                }
                else if (data[0] is ILGame.BagItem)//道具
                {
                    itemData = data[0] as ILGame.BagItem;
                    window.m_isItemOrPet.selectedIndex = 0;
                    window.m_goodsStateCon.selectedIndex = 0;
                }
                else if (data[0] is ProtoVO.PBRmbGood)//展示已上架
                {
                    rmbGood = data[0] as ProtoVO.PBRmbGood;

                    // m_isCanBuy is changed only for SaleStatus 0 or 1. Other statuses leave it as
                    // it was.
                    if (rmbGood.SaleStatus == 0 || rmbGood.SaleStatus == 1)
                    {
                        window.m_isCanBuy.selectedIndex = rmbGood.SaleStatus;
                    }

                    // A SaleStatus of 3 always selects state 3. Otherwise an EndTime of 0 or less
                    // selects state 2 and a positive EndTime selects state 1.
                    if (rmbGood.EndTime <= 0)
                    {
                        if (rmbGood.SaleStatus == 3)
                        {
                            window.m_goodsStateCon.selectedIndex = 3;
                        }
                        else
                        {
                            window.m_goodsStateCon.selectedIndex = 2;
                        }
                    }
                    else
                    {
                        if (rmbGood.SaleStatus == 3)
                        {
                            window.m_goodsStateCon.selectedIndex = 3;
                        }
                        else
                        {
                            window.m_goodsStateCon.selectedIndex = 1;
                        }
                        window.m_deadline.SetVar("timeText", "0").FlushVars();
                    }

                    // GoodsType 1 is an item built from EqupInfo. Any other value is treated as a
                    // pet built from PetInfo.
                    if (rmbGood.GoodsType == 1)
                    {
                        window.m_isItemOrPet.selectedIndex = 0;
                        itemData = FGUIUtils.CreateBagItemData(rmbGood.EqupInfo);
                    }
                    else
                    {
                        window.m_isItemOrPet.selectedIndex = 1;
                        petdata = FGUIUtils.CreatePetData(rmbGood.PetInfo);
                    }
                    // The box and the income are seeded from the listed price, so a price change
                    // starts from the current value.
                    window.m_writePrice.text = rmbGood.Price.ToString();
                    updateTax(rmbGood.Price);

                    // Unlike LockTime, EndTime is in milliseconds. For example, 90,061,000 gives 1
                    // day, then 3,661,000 / 3,600,000 = 1 hour, then 61,000 / 60,000 = 1 minute.
                    int day = System.Convert.ToInt32(rmbGood.EndTime / 86400000);
                    int hour = System.Convert.ToInt32(rmbGood.EndTime % 86400000 / 3600000);
                    int minute = System.Convert.ToInt32(rmbGood.EndTime % 86400000 % 3600000 / 60000);
                    window.m_deadline.SetVar("timeText", string.Format(FGUIUtils.FormatStringByLangID(520448), day, hour, minute)).FlushVars();
                }
            }
        }

        // The displayed fee follows the controller as finally set, so a listing shows the fee for
        // its own goods type.
        if (window.m_isItemOrPet.selectedIndex == 0)
        {
            window.m_spend.text = ILGame.ConfigAllControlVO.servicecharge_item[1].ToString();
        }
        else
        {
            window.m_spend.text = ILGame.ConfigAllControlVO.servicecharge_pet[1].ToString();
        }

        // UpdateView runs last because it reads the controller and the data field set above.
        UpdateView();
    }

    /// <summary>
    /// Every successful action ends here and closes this window through WindowManager.
    /// </summary>
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<MerchandiseConsignmentWindow>();
    }

    /// <summary>
    /// Filled in Init and indexed by equipment slot in petEquipListRenderer.
    /// </summary>
    List<int> petIndexType = new List<int>();

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}

/*
 * Shows another player's stall to a buyer and sends purchase requests for its goods. Show resets
 * the quantity, price and total fields and refreshes the diamond balance. When it is given an
 * AckOtherStallInfo, it passes it to UpdateRecord, which also runs on each PurchaseStall_Update
 * event. UpdateRecord sizes the stall list, whose renderer draws each good, and then clicks the
 * first cell, so a good is selected whenever the stall holds any. Selecting a good stores it and
 * fills the item, equipment or pet panel. The quantity controls keep the count and total in step,
 * and the buy button sends the owner's role id, the good id and that count.
 */
using UI_Public;
using UI_Stall;
using UnityEngine;

using BrinoVex;
using Zero;
using FairyGUI;
using System;
using System.Collections.Generic;
using System.Linq;
using ILGame;
using ProtoVO;

/// <summary>
/// Init binds every renderer and button handler once; Show can then be called again with new stall
/// data and reuses the same fields, the petdata object and the cached pet model.
/// </summary>
public class PurchaseStallWindow : UIBaseViewMode
{
    private UI_PurchaseStallWindow window;

    //当前摊位拥有者宠物数据
    private PetData petdata;
    //宠物模型
    private UIModel model;

    /// <summary>
    /// Replaced as a whole in showPetData by returnPetAttriButes; the empty dictionary created here
    /// is never read before that.
    /// </summary>
    private Dictionary<PetAttriButesViewType, double> petAttriDic = new Dictionary<PetAttriButesViewType, double>();

    /// <summary>
    /// Last stall snapshot, set by Show and UpdateRecord. stallListRenderer and stallListRendeClick
    /// index its Stallgoods directly, so it must be set before the stall list is given items.
    /// </summary>
    private AckOtherStallInfo ackOtherStallInfo;
    /// <summary>
    /// Quantity to buy. A new selection sets it to 1, and calculateAllNum multiplies it by the unit
    /// price.
    /// </summary>
    private int nowSelectItemNum;
    /// <summary>
    /// Null until a good is clicked, and reset to null when an empty cell is clicked or the stall
    /// has no goods; buying and the quantity limits need it.
    /// </summary>
    private PBStallGood nowSelectStallGood;

    private Dictionary<int, int> equipAttri;

    //宠物装备额外属性
    private Dictionary<int, int> equipExtraAttrs;

    /// <summary>
    /// Equipment type keys, one per equipment cell; cell i of the pet equipment list looks up
    /// petIndexType[i].
    /// </summary>
    private List<int> petIndexType = new List<int>();

    public override string name
    {
        get { return "PurchaseStallWindow"; }
    }

    public override string Package
    {
        get { return nameof(UI_Stall); }
    }

    /// <summary>
    /// A new list is built on every read and holds only the UI_Public package name.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add(nameof(UI_Public));
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        // Every later line in Init reaches controls through this window, so it must be fetched
        // first.
        window = getUiWindow<UI_PurchaseStallWindow>();

        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);



        // The loop stops before 105, adding 101, 102, 103 and 104, four entries that match the
        // four equipment cells requested in showPetData.
        for (int i = 101; i < 105; i++)
        {
            petIndexType.Add(i);
        }

        equipAttri = new Dictionary<int, int>();
        equipExtraAttrs = new Dictionary<int, int>();

        // Renderers are assigned before any numItems is set, because FairyGUI calls itemRenderer
        // for each cell when numItems is assigned.
        window.m_stallList.itemRenderer = stallListRenderer;
        window.m_PetDataTag.m_PetDataTag.m_petSkillList.itemRenderer = petSkillListRenderer;

        window.m_PetDataTag.m_PetDataTag.m_petEquipList.itemRenderer = petEquipListRenderer;

        window.m_addNum.onClick.Add(addNumClick);
        window.m_subNum.onClick.Add(subNumClick);
        window.m_alterStallName.onClick.Add(alterStallNameClick);
        // Fires as the buyer edits the quantity box, so the typed value is clamped and the total
        // recalculated on each change.
        window.m_itemNum.onChanged.Add(itemNumChanged);
        window.m_buyBtn.onClick.Add(buyBtnClick);
        window.m_PetDataTag.m_PetDataTag.m_magnifierButton.onClick.Add(magniFierButton);
        // Links inside the item description text are routed to FGUIUtils.ClickLink.
        window.m_itemDec.GetChild("title").onClickLink.Add(FGUIUtils.ClickLink);
        window.m_previousName.onClick.Add(previousNameButtonClick);
        InitResource(window.m_cnt_resource);
    }
    /// <summary>
    /// 去查看对方主角信息
    /// </summary>
    private void alterStallNameClick()
    {
        // Nothing is loaded before the first stall record arrives, so there is no owner id to look
        // up yet.
        if (ackOtherStallInfo != null)
        {
            HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSearchPlayerInfo(ackOtherStallInfo.StallInfo.RoleId.ToString());
        }
    }
    /// <summary>
    /// 查看上一个名称记录信息
    /// </summary>
    private void previousNameButtonClick()
    {
        // petdata is created on the first pet selection and kept afterwards; the button itself is
        // only made visible in showPetData for a pet with Transmigration 1.
        if (petdata!=null)
        {
            // The popup is anchored to the button and receives the pet's PetBeForeRebirth data.
            HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.PetReincarnationForntTips, TipsType.NormalItem, window.m_previousName, petdata.PetBeForeRebirth);
        }
    }

    /// <summary>
    /// 物品数据数量增加点击事件
    /// </summary>
    private void addNumClick()
    {
        // With no selection the count is left alone, but the total is still recalculated from the
        // price text.
        if (nowSelectStallGood != null)
        {
            nowSelectItemNum++;
            // Caps the count at the good's stock: with Num 5 and the count at 5, the click makes 6
            // and it is set back to 5.
            if (nowSelectItemNum > nowSelectStallGood.Num)
            {
                nowSelectItemNum = nowSelectStallGood.Num;
            }
            window.m_itemNum.text = nowSelectItemNum.ToString();
        }

        calculateAllNum();
    }
    /// <summary>
    /// 物品数据数量减少点击事件
    /// </summary>
    private void subNumClick()
    {
        if (nowSelectStallGood != null)
        {
            nowSelectItemNum--;
            // Keeps the count at 1 or more: from 1 the click makes 0, which is raised back to 1.
            if (nowSelectItemNum < 1)
            {
                nowSelectItemNum = 1;
            }
            window.m_itemNum.text = nowSelectItemNum.ToString();
        }

        calculateAllNum();
    }
    /// <summary>
    /// 物品数量输入框更改状态
    /// </summary>
    /// <param name="obj"></param>
    private void itemNumChanged(EventContext obj)
    {
        // An empty box is read as 0 rather than parsed as empty text.
        int num = int.Parse(((GObject)obj.sender).text != "" ? ((GObject)obj.sender).text : "0");
        if (nowSelectStallGood != null)
        {
            // Out-of-range input is clamped and written back, the total is recalculated, then the
            // method returns; in-range values fall through to calculateAllNum.
            if (num > nowSelectStallGood.Num)
            {
                num = nowSelectStallGood.Num;
                nowSelectItemNum = num;
                window.m_itemNum.text = nowSelectItemNum.ToString();
                calculateAllNum();
                return;
            }
            else if (num < 0)
            {
                // A negative entry becomes 1, not 0; for example, -3 is written back as 1.
                num = 1;
                nowSelectItemNum = num;
                window.m_itemNum.text = nowSelectItemNum.ToString();
                calculateAllNum();
                return;
            }
        }

        // Reached when nothing is selected or the value lies between 0 and Num. For example, with
        // Num 10 a typed 4 is kept and the total becomes 4 times the price; a typed 0 is kept as
        // 0.
        nowSelectItemNum = num;
        calculateAllNum();
    }
    /// <summary>
    /// 购买点击时间
    /// 发送购买协议给服务器，等待购买结果
    /// </summary>
    private void buyBtnClick()
    {
        // The owner's role id comes from the stall record and the good id from the selection, so
        // both must be present.
        if (ackOtherStallInfo != null && nowSelectStallGood != null)
        {
            // Only the request is sent here; this method changes no local state, and the stall
            // view is refreshed only when a later PurchaseStall_Update event reaches UpdateRecord.
            HotSingleton<ProxyMgr>.Ins.stallProxy.ReqStallBuy(ackOtherStallInfo.StallInfo.RoleId, nowSelectStallGood.Id, nowSelectItemNum);
        }
    }

    private void stallListRenderer(int index, GObject obj)
    {
        UI_Props uiApp = obj as UI_Props;

        // The list has StallSize cells, but only Stallgoods.Count hold goods. With StallSize 8 and
        // 3 goods, cells 0 to 2 are filled and touchable, and cells 3 to 7 use controller state 0
        // and ignore touches.
        if (index < ackOtherStallInfo.StallInfo.Stallgoods.Count)
        {
            PBStallGood stallGood = ackOtherStallInfo.StallInfo.Stallgoods[index];
            uiApp.m_isTypeCon.selectedIndex = 1;
            if (stallGood != null)
            {
                if (stallGood.Type == StallGoodType.Pet)
                {
                    // For pets the config id goes in the second argument with 0 first, while items
                    // and equipment put their config id first and 0 second; the pet's name comes
                    // from the enemy base config.
                    CommonConfigItemData petData = new CommonConfigItemData().Creation(0, stallGood.PetInfo.ConfigId, stallGood.Num, 0, stallGood.PetInfo.Binding);
                    setItemData(uiApp.m_Icon, petData);
                    uiApp.m_petName.text = HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseName(stallGood.PetInfo.ConfigId);
                }
                else if (stallGood.Type == StallGoodType.Item)
                {
                    CommonConfigItemData petData = new CommonConfigItemData().Creation(stallGood.ItemInfo.ConfigId, 0, stallGood.Num, 0,stallGood.ItemInfo.Bind);
                    setItemData(uiApp.m_Icon, petData);
                    uiApp.m_petName.text = FGUIUtils.GetItemName(stallGood.ItemInfo.ConfigId);
                }
                else if (stallGood.Type == StallGoodType.Equip)
                {
                    CommonConfigItemData petData = new CommonConfigItemData().Creation(stallGood.EqupInfo.ConfigId, 0, stallGood.Num, 0, stallGood.EqupInfo.Bind);
                    setItemData(uiApp.m_Icon, petData);
                    uiApp.m_petName.text = FGUIUtils.GetItemName(stallGood.EqupInfo.ConfigId);
                }
                else
                {
                    // An unknown good type is logged, but its price is still shown below.
                    Log.error("错误的摊位信息");
                }
                // Every listed price is shown with the diamond coin icon.
                uiApp.m_resourceBtn.title = stallGood.Price.ToString();
                uiApp.m_resourceBtn.icon = FGUIUtils.GetCoinUrl(ConfigDefinitionVO.diamond);
            }
            uiApp.touchable = true;
        }
        else
        {
            uiApp.m_isTypeCon.selectedIndex = 0;
            uiApp.touchable = false;
        }

        // The cell stores its own index so the click handler can find the matching good.
        uiApp.data = index;

        uiApp.onClick.Add(stallListRendeClick);
    }

    private void stallListRendeClick(EventContext obj)
    {
        // Reads back the index that stallListRenderer stored in the cell's data.
        int index = (int)((GObject)obj.sender).data;

        if (index < ackOtherStallInfo.StallInfo.Stallgoods.Count)
        {
            PBStallGood stallGood = ackOtherStallInfo.StallInfo.Stallgoods[index];

            nowSelectStallGood = stallGood;
            // The quantity and price text are set before calculateAllNum, which parses
            // m_price.text; the total therefore starts as 1 times the price.
            window.m_itemNum.text = "1";
            window.m_price.text = stallGood.Price.ToString();


            nowSelectItemNum = 1;
            calculateAllNum();
            // m_SetUpAStall picks the detail panel: 1 for items and equipment, 2 for pets, and 0
            // for nothing, which UpdateRecord sets when the stall is empty.
            if (stallGood.Type == StallGoodType.Item)
            {
                showItemData(stallGood.ItemInfo);
                window.m_SetUpAStall.selectedIndex = 1;
            }
            else if (stallGood.Type == StallGoodType.Equip)
            {
                showEquipData(stallGood.EqupInfo);
                window.m_SetUpAStall.selectedIndex = 1;
            }
            else if (stallGood.Type == StallGoodType.Pet)
            {
                window.m_SetUpAStall.selectedIndex = 2;
                // One PetData object is reused, and setPetData overwrites it with the selected
                // pet's info before showPetData reads it.
                if (petdata == null)
                {
                    petdata = new PetData();
                    petdata.setPetData(stallGood.PetInfo);
                }
                else
                {
                    petdata.setPetData(stallGood.PetInfo);
                }
                showPetData();
            }
        }
        else
        {
            // Clicking past the last good clears the selection, so the buy and quantity limits
            // stop working until another good is chosen.
            nowSelectStallGood = null;
        }
    }

    private void magniFierButton()
    {
        if (petdata != null)
        {
            // Fills localized string 20010 with the pet's name, its creator's name and its
            // creator's id.
            string nameStr = string.Format(FGUIUtils.GetStringByLangID(20010), petdata.Name, petdata.CreatePlayerName, petdata.CreatePlayerId);
            HotSingleton<TipsMgr>.Ins.ShowTips(nameStr, TipsViewType.WordTips);
        }
        else
        {
            // With no pet loaded, localized tip 70920 is shown instead.
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70920);
        }
    }

    /// <summary>
    /// 计算总价格
    /// </summary>
    private void calculateAllNum()
    {
        // Total equals count times the unit price parsed from m_price; for example, 3 times 150
        // gives 450. Because initData sets the price text to "0", the total stays 0 until a good
        // is selected.
        int allNum = nowSelectItemNum * int.Parse(window.m_price.text);

        window.m_putAway.text = allNum.ToString();
    }
    #region 数据赋值
    /// <summary>
    /// 显示道具数据
    /// </summary>
    /// <param name="itemInfo"></param>
    private void showItemData(PropItemInfo itemInfo)
    {
        if (itemInfo != null)
        {
            // Both name and description are looked up from the item's config id.
            window.m_name.text = FGUIUtils.GetItemName(itemInfo.ConfigId);
            window.m_itemDec.text = FGUIUtils.GetItemDes(itemInfo.ConfigId);
        }
    }

    /// <summary>
    /// 显示道具装备数据
    /// </summary>
    /// <param name="equipInfo"></param>
    private void showEquipData(EquipItemInfo equipInfo)
    {
        if (equipInfo != null)
        {
            window.m_name.text = FGUIUtils.GetItemName(equipInfo.ConfigId);
            equipAttri.Clear();
            // The equipment description is built by BagModel.setAttriBasicsDesc from the full
            // equipment info, not only from the config id.
            string attrStr = HotSingleton<BagModel>.Ins.setAttriBasicsDesc(equipInfo);
            window.m_itemDec.text = attrStr;
        }
    }

    /// <summary>
    /// 显示宠物数据
    /// </summary>
    private void showPetData()
    {
        if (petdata != null)
        {

            window.m_PetDataTag.m_PetDataTag.m_nowLv.text = petdata.Level.ToString();
            window.m_petName.text = petdata.Name;

            // These three labels are fixed text and do not depend on the pet.
            window.m_PetDataTag.m_PetDataTag.m_initialLv.text = "1";
            window.m_PetDataTag.m_PetDataTag.m_forecastLv.text = "140";
            window.m_PetDataTag.m_PetDataTag.m_growUpLv.text = "140";

            // The pet's quality from the enemy base config selects the grade button's state.
            window.m_PetDataTag.m_PetDataTag.m_gradeButton.GetController("gradeCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(petdata.EnemyBaseId).petQuality;

            // Current values read AttriButes and initial values read BaseAttrs, and a missing key
            // shows "0". For HP, the current value uses the maxHp key while the initial value uses
            // hp.
            window.m_PetDataTag.m_PetDataTag.m_nowHp.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp) ? petdata.AttriButes[ConfigDefinitionVO.maxHp].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_initialHp.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.hp) ? petdata.BaseAttrs[ConfigDefinitionVO.hp].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_nowAtk.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.attack) ? petdata.AttriButes[ConfigDefinitionVO.attack].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_initiaAtk.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack) ? petdata.BaseAttrs[ConfigDefinitionVO.attack].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_nowDef.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.def) ? petdata.AttriButes[ConfigDefinitionVO.def].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_initiaDef.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.def) ? petdata.BaseAttrs[ConfigDefinitionVO.def].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_nowDex.text = petdata.AttriButes.ContainsKey(ConfigDefinitionVO.quick) ? petdata.AttriButes[ConfigDefinitionVO.quick].ToString() : "0";
            window.m_PetDataTag.m_PetDataTag.m_initiaDex.text = petdata.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick) ? petdata.BaseAttrs[ConfigDefinitionVO.quick].ToString() : "0";
            // IsMM picks which keys feed the four element labels: the Maleifeiya-suffixed
            // attributes with m_isMM state 1, or earth, water, fire and wind with state 0.
            if (HotSingleton<PetModel>.Ins.IsMM(petdata.EnemyBaseId))
            {
                window.m_PetDataTag.m_PetDataTag.m_isMM.selectedIndex = 1;
                window.m_PetDataTag.m_PetDataTag.m_earth.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.tghOfMaleifeiya) ? petdata.AttriButes[ConfigDefinitionVO.tghOfMaleifeiya].ToString() : "0").FlushVars();
                window.m_PetDataTag.m_PetDataTag.m_water.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.vitalOfMaleifeiya) ? petdata.AttriButes[ConfigDefinitionVO.vitalOfMaleifeiya].ToString() : "0").FlushVars();
                window.m_PetDataTag.m_PetDataTag.m_fire.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.strOfMaleifeiya) ? petdata.AttriButes[ConfigDefinitionVO.strOfMaleifeiya].ToString() : "0").FlushVars();
                window.m_PetDataTag.m_PetDataTag.m_wind.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.dexOfMaleifeiya) ? petdata.AttriButes[ConfigDefinitionVO.dexOfMaleifeiya].ToString() : "0").FlushVars();
            }
            else
            {
                window.m_PetDataTag.m_PetDataTag.m_isMM.selectedIndex = 0;
                window.m_PetDataTag.m_PetDataTag.m_earth.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.earth) ? petdata.AttriButes[ConfigDefinitionVO.earth].ToString() : "0").FlushVars();
                window.m_PetDataTag.m_PetDataTag.m_water.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.water) ? petdata.AttriButes[ConfigDefinitionVO.water].ToString() : "0").FlushVars();
                window.m_PetDataTag.m_PetDataTag.m_fire.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.fire) ? petdata.AttriButes[ConfigDefinitionVO.fire].ToString() : "0").FlushVars();
                window.m_PetDataTag.m_PetDataTag.m_wind.SetVar("num", petdata.AttriButes.ContainsKey(ConfigDefinitionVO.wind) ? petdata.AttriButes[ConfigDefinitionVO.wind].ToString() : "0").FlushVars();
            }
            // The dictionary indexer reads below expect returnPetAttriButes to supply hp, atk,
            // def, dex, their Max forms and growth; a missing key would throw
            // KeyNotFoundException.
            petAttriDic = HotSingleton<PetModel>.Ins.returnPetAttriButes(petdata);
            window.m_PetDataTag.m_PetDataTag.m_growUpHp.text = petAttriDic[PetAttriButesViewType.hp].ToString();
            window.m_PetDataTag.m_PetDataTag.m_growUpAtk.text = petAttriDic[PetAttriButesViewType.atk].ToString();
            window.m_PetDataTag.m_PetDataTag.m_growUpDef.text = petAttriDic[PetAttriButesViewType.def].ToString();
            window.m_PetDataTag.m_PetDataTag.m_growUpDex.text = petAttriDic[PetAttriButesViewType.dex].ToString();
            bool isReborn = false;
            // Forecast labels follow one of three cases: level 1 or below shows zeros, level 140
            // or more with Transmigration 1 splits out equipment bonuses, and every other pet
            // shows the Max values directly.
            if (petdata.Level <= 1)
            {
                window.m_PetDataTag.m_PetDataTag.m_forecastHp.text = "0.000";
                window.m_PetDataTag.m_PetDataTag.m_forecastAtk.text = "0.000";
                window.m_PetDataTag.m_PetDataTag.m_forecastDef.text = "0.000";
                window.m_PetDataTag.m_PetDataTag.m_forecastDex.text = "0.000";
                window.m_PetDataTag.m_PetDataTag.m_totalGrowth.text = "0.000";
            }
            else if (petdata.Level >= 140 && petdata.Transmigration == 1)
            {
                // Sums of equipment bonuses per attribute key for the pet's worn equipment, used
                // to split each forecast into its own part and a bonus part.
                Dictionary<int, int> attli = HotSingleton<PetModel>.Ins.returnPetEquipAttri(petdata.EquipInfos);
                double hpShow = petAttriDic[PetAttriButesViewType.hpMax] - (attli.ContainsKey(ConfigDefinitionVO.maxHp) ? attli[ConfigDefinitionVO.maxHp] : 0);
                double atkShow = petAttriDic[PetAttriButesViewType.atkMax] - (attli.ContainsKey(ConfigDefinitionVO.attack) ? attli[ConfigDefinitionVO.attack] : 0);
                double defShow = petAttriDic[PetAttriButesViewType.defMax] - (attli.ContainsKey(ConfigDefinitionVO.def) ? attli[ConfigDefinitionVO.def] : 0);
                double dexShow = petAttriDic[PetAttriButesViewType.dexMax] - (attli.ContainsKey(ConfigDefinitionVO.quick) ? attli[ConfigDefinitionVO.quick] : 0);
                // The part without equipment is followed by the bonus in green. With hpMax 1200
                // and a maxHp bonus of 200, the label reads 1000 plus a green "+200"; without that
                // key the green tag wraps empty text.
                window.m_PetDataTag.m_PetDataTag.m_forecastHp.text = string.Format("{0}[color=#00820c]{1}[/color]", hpShow, attli.ContainsKey(ConfigDefinitionVO.maxHp) ? "+" + attli[ConfigDefinitionVO.maxHp].ToString() : "");
                window.m_PetDataTag.m_PetDataTag.m_forecastAtk.text = string.Format("{0}[color=#00820c]{1}[/color]", atkShow, attli.ContainsKey(ConfigDefinitionVO.attack) ? "+" + attli[ConfigDefinitionVO.attack].ToString() : "");
                window.m_PetDataTag.m_PetDataTag.m_forecastDef.text = string.Format("{0}[color=#00820c]{1}[/color]", defShow, attli.ContainsKey(ConfigDefinitionVO.def) ? "+" + attli[ConfigDefinitionVO.def].ToString() : "");
                window.m_PetDataTag.m_PetDataTag.m_forecastDex.text = string.Format("{0}[color=#00820c]{1}[/color]", dexShow, attli.ContainsKey(ConfigDefinitionVO.quick) ? "+" + attli[ConfigDefinitionVO.quick].ToString() : "");
                // Growth without equipment is shown first, and the gap to total growth is appended
                // only when positive. A total of 2.500 and 2.300 without equipment gives "2.300"
                // plus a green "+0.200".
                double growth = HotSingleton<PetModel>.Ins.returnPetEquipGrowth(petdata, attli);
                window.m_PetDataTag.m_PetDataTag.m_totalGrowth.text = string.Format("{0}[color=#00820c]{1}[/color]", growth.ToString("#0.000"), petAttriDic[PetAttriButesViewType.growth] - growth > 0 ? "+" + (petAttriDic[PetAttriButesViewType.growth] - growth).ToString("#0.000") : "");
                // This branch computes fighting power with the extra argument 1 and sets isReborn
                // so the general calculation below does not overwrite it.
                int fightingNum = HotSingleton<PetModel>.Ins.returnPetFightingNew(petdata, 1);
                window.m_PetDataTag.m_PetDataTag.m_fighting.text = fightingNum.ToString();
                isReborn = true;
            }
            else
            {
                window.m_PetDataTag.m_PetDataTag.m_forecastHp.text = petAttriDic[PetAttriButesViewType.hpMax].ToString();
                window.m_PetDataTag.m_PetDataTag.m_forecastAtk.text = petAttriDic[PetAttriButesViewType.atkMax].ToString();
                window.m_PetDataTag.m_PetDataTag.m_forecastDef.text = petAttriDic[PetAttriButesViewType.defMax].ToString();
                window.m_PetDataTag.m_PetDataTag.m_forecastDex.text = petAttriDic[PetAttriButesViewType.dexMax].ToString();
                window.m_PetDataTag.m_PetDataTag.m_totalGrowth.text = petAttriDic[PetAttriButesViewType.growth].ToString("#0.000");
            }
            if (!isReborn)
            {
                // The other two branches use the single-argument fighting calculation.
                window.m_PetDataTag.m_PetDataTag.m_fighting.text = HotSingleton<PetModel>.Ins.returnPetFightingNew(petdata).ToString();
            }
            window.m_PetDataTag.m_PetDataTag.m_exp.text = petdata.Exp.ToString();
            // Blood selects the grow-up state controller, and a Blood value of 2 also turns on the
            // model highlight below.
            window.m_PetDataTag.m_PetDataTag.m_petGrowUpState.GetController("petGrowUpStateCon").selectedIndex = petdata.Blood;

            // Transmigration 1 sets the rebirth controller to 1 and shows the previous-name
            // button; any other value hides it.
            window.m_PetDataTag.m_PetDataTag.m_isRebirth.selectedIndex = petdata.Transmigration == 1 ? 1 : 0;
            window.m_previousName.visible = (petdata.Transmigration == 1 ? 1 : 0)==1;


            // The model is added to m_petModel only once; later pets reuse the same UIModel and
            // only change its animation.
            if (model == null)
            {
                model = AddAnimator(HotSingleton<PetModel>.Ins.getPetShowModelId(petdata), window.m_PetDataTag.m_PetDataTag.m_petModel);
            }
            else
            {
                model.SetAnimation(HotSingleton<PetModel>.Ins.getPetShowModelId(petdata));
            }
            if (petdata.Blood == 2)
            {
                model.ChangeHighLight(true);
            }
            else
            {
                model.ChangeHighLight(false);
            }
            // Setting numItems calls the skill and equipment renderers; 12 skill cells are drawn,
            // and 4 equipment cells match the four entries in petIndexType.
            window.m_PetDataTag.m_PetDataTag.m_petSkillList.numItems = 12;
            window.m_PetDataTag.m_PetDataTag.m_petEquipList.numItems = 4;
        }
    }

    /// <summary>
    /// 显示技能图标
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void petSkillListRenderer(int index, GObject obj)
    {
        UI_SkillIcon uiApp = obj as UI_SkillIcon;
        if (petdata != null)
        {
            // With 3 skills and SkillSize 5, cells 0 to 2 use state 1 with an icon, cells 3 and 4
            // use state 2, and cells 5 to 11 use state 3. With no petdata the controller is left
            // unchanged.
            if (index < petdata.Skills.Count)
            {
                uiApp.m_addSkillCon.selectedIndex = 1;

                // The icon URL is built in the UI_Public package from the skill config's icon
                // value.
                uiApp.m_skillIcon.icon = FGUIUtils.GetLoaderUrl(nameof(UI_Public), HotSingleton<ConfigPetSkillMgr>.Ins.getVO(petdata.Skills[index]).icon.ToString());
            }
            else if (index < petdata.SkillSize)
            {
                uiApp.m_addSkillCon.selectedIndex = 2;
            }
            else
            {
                uiApp.m_addSkillCon.selectedIndex = 3;
            }
        }
        uiApp.data = index;

        uiApp.onClick.Add(petSkillListRenderClick);
    }
    /// <summary>
    /// 显示技能图标点击
    /// </summary>
    /// <param name="obj"></param>
    private void petSkillListRenderClick(EventContext obj)
    {
        int index = (int)((GObject)obj.sender).data;
        if (petdata != null)
        {
            if (index < petdata.Skills.Count)
            {
                int skillID = petdata.Skills[index];
                // A skill id of 0 opens nothing; any other id opens a skill popup anchored to the
                // clicked cell.
                if (skillID != 0)
                {
                    HotSingleton<TipsMgr>.Ins.OpenPopup(skillID, PopupViewType.SkillTips, TipsType.PetSkill, obj.sender);
                }
            }
        }
    }

    /// <summary>
    /// 显示宠物装备
    /// </summary>
    /// <param name="index"></param>
    /// <param name="obj"></param>
    private void petEquipListRenderer(int index, GObject obj)
    {
        UI_ItemPublicFrame uiApp = obj as UI_ItemPublicFrame;

        // Cell index 0 to 3 maps to equipment type 101 to 104 through petIndexType.
        EquipItem equipInfo = getPetEquipInfo(petIndexType[index]);
        if (equipInfo != null)
        {
            CommonConfigEquipData item = new CommonConfigEquipData(equipInfo, 2, index + 1,true, false);
            setItemData(obj, item);
        }
        else
        {
            // An empty slot shows the placeholder icon for EquipPetType index plus 1, resets
            // quality to 0 and removes the cell's click handlers.
            uiApp.m_itemIcon.icon = FGUIUtils.setPetEquipIconShow((EquipPetType)(index + 1));
            uiApp.m_qualityCon.selectedIndex = 0;
            uiApp.onClick.Clear();
        }
    }

    /// <summary>
    /// 获得宠物穿戴的装备数据
    /// </summary>
    /// <param name="type">装备种类</param>
    /// <returns></returns>
    private EquipItem getPetEquipInfo(int type)
    {
        // Returns the first worn equipment whose config type equals the requested type; it returns
        // null when no piece matches or no pet is loaded.
        if (petdata != null)
        {
            for (int i = 0; i < petdata.EquipInfos.Count; i++)
            {
                EquipItem equipInfo = petdata.EquipInfos[i];
                if (HotSingleton<ConfigPetEquipMgr>.Ins.getPetEquipType(equipInfo.ConfigId) == type)
                {
                    return equipInfo;
                }
            }
        }
        return null;
    }
    #endregion



    #region 监听刷新

    public override void AddListener()
    {
        // The base listeners are registered first, then this window's events.
        base.AddListener();
        //监听摊位获取到的协议
        EventDispatcher.AddEventListener<AckOtherStallInfo>(EventID.PurchaseStall_Update, UpdateRecord);

        //监听元宝刷新
        EventDispatcher.AddEventListener(EventID.BagList_Update, RefreshView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        // Removes the same handler references that AddListener registered, mirroring its two
        // events.
        EventDispatcher.RemoveEventListener<AckOtherStallInfo>(EventID.PurchaseStall_Update, UpdateRecord);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, RefreshView);

    }

    private void RefreshView()
    {
        // Shows the diamond count held in the bag; because it runs on each BagList_Update, the
        // balance follows any bag change while the window is open.
        window.m_resourceBtn.icon = FGUIUtils.GetCoinUrl(ConfigDefinitionVO.diamond);
        window.m_resourceBtn.title = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigDefinitionVO.diamond) + "";

    }

    #endregion

    public override void Show(params object[] data)
    {
        // initData runs before any stall data is applied, so the quantity, price and total fields
        // never show values from a previous stall.
        base.Show(data);
        initData();
        RefreshView();

        // Only a first argument of type AckOtherStallInfo is used; otherwise the stored record is
        // kept and UpdateRecord is not called.
        if (data!=null && data.Length >= 1 && data[0] is AckOtherStallInfo)
        {
            ackOtherStallInfo = data[0] as AckOtherStallInfo;
            UpdateRecord(ackOtherStallInfo);
        }
    }

    /// <summary>
    ///  更新摊位记录显示
    /// </summary>
    /// <param name="data"></param>
    public void UpdateRecord(AckOtherStallInfo data)
    {
        if (data != null)
        {
            ackOtherStallInfo = data;
            // Only fields whose flags are set are written; unflagged fields keep the text from an
            // earlier update.
            if (ackOtherStallInfo.StallInfoFlag_)
            {
                if (ackOtherStallInfo.StallInfo.StallNameFlag_)
                {
                    window.m_stallName.text = ackOtherStallInfo.StallInfo.StallName;
                }
                if (ackOtherStallInfo.StallInfo.RoleNameFlag_)
                {
                    window.m_playerName.text = ackOtherStallInfo.StallInfo.RoleName;
                }
                // Either flag resizes the list to StallSize, which makes FairyGUI call
                // stallListRenderer for every cell.
                if (ackOtherStallInfo.StallInfo.StallSizeFlag_ || ackOtherStallInfo.StallInfo.StallgoodsFlag_)
                {
                    int size = 0;
                    size = ackOtherStallInfo.StallInfo.StallSize;
                    window.m_stallList.numItems = size;
                }
            }
        }
        // Invoking the first cell's click handler runs stallListRendeClick for good 0, so the
        // first good's details are shown without user input.
        if (ackOtherStallInfo.StallInfo.Stallgoods.Count > 0)
        {
            window.m_stallList.GetChildAt(0).onClick.Call();
        }
        else
        {
            // With no goods, the selection and the list highlight are cleared and the detail panel
            // switches to state 0.
            nowSelectStallGood = null;
            window.m_stallList.SelectNone();
            window.m_SetUpAStall.selectedIndex = 0;
        }
    }

    private void initData()
    {
        // Each field starts as "0" so that calculateAllNum can parse the price before any good is
        // chosen.
        window.m_itemNum.text = "0";
        window.m_price.text = "0";
        window.m_putAway.text = "0";
    }

    private void closeButtonClick()
    {
        // Closing goes through WindowManager rather than base.Close directly.
        Singleton<WindowManager>.Instance.Close<PurchaseStallWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}

/*
 * Runs the player's market-stall window, where bag items and pets are listed for sale, listed
 * goods are repriced or taken down, slots are expanded, the stall is opened or packed up, and
 * turnover is claimed. Show resets the input fields, fills the pet and bag lists from their
 * models, applies any stall snapshot it is passed through UpdateRecord, and clears the selection.
 * Pet, bag and stall update events refresh the matching list and then call setViewShow, which
 * clicks the first entry of the list for the current selection type so the sale panel matches
 * fresh data. The selection lives in nowSelectDataType plus nowSelectItemData, nowSelectPetData or
 * nowSelectStallGood. judgeItemSelectShow sets the type and clears the selections of the other
 * kinds. The put-away button shows quantity times unit price from calculateAllNum, and every
 * server request goes through the stall proxy.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using BrinoVex;
using ILGame;
using UI_Public;
using UI_Stall;

public class SetUpAStallWindow :UIBaseViewMode
{
    /// <summary>
    /// Generated view holding every widget used here; it is assigned in Init, so every other method
    /// relies on Init having run first.
    /// </summary>
    UI_SetUpAStallWindow window;

    /// <summary>
    /// Replaced as a whole by setBagView; itemListRenderer reads it by index, so numItems is set
    /// right after each replacement.
    /// </summary>
    List<BagItem> bagitemData;
    /// <summary>
    /// Replaced as a whole by setPetView; pet buttons store an index into this list, not the pet
    /// itself, so clicks read whatever list is current.
    /// </summary>
    List<PetData> petData;

    /// <summary>
    /// Quantity to list; it is kept in 1..Count while a bag item is selected, forced to 1 for a pet
    /// on tab 1, and multiplied by the price field in calculateAllNum.
    /// </summary>
    int nowSelectItemNum;
    /// <summary>
    /// Bag item chosen for listing; when it is non-null, quantity input and the +/- buttons are
    /// clamped to its Count.
    /// </summary>
    BagItem nowSelectItemData;
    /// <summary>
    /// Pet chosen for listing; its Binding and Status are checked before ReqOnShelf is sent.
    /// </summary>
    PetData nowSelectPetData;
    /// <summary>
    /// 摊位配置
    /// </summary>
    ConfigStallVO configStallVo;
    //时间消耗和摊位扩容消耗
    List<List<int>> capacityExpAndTime;
    //当前选择的类型  itemAndPet 0
    int nowSelectDataType;
    /// <summary>
    /// Last stall snapshot, null until Show receives one or SetUpAStall_Update fires; the stall and
    /// record lists only get items from UpdateRecord after it is assigned, because their renderers
    /// read it directly.
    /// </summary>
    ProtoVO.AckMyStallInfo playerStallInfo;
    /// <summary>
    /// Listed good picked in the stall list; off-shelf and price-change requests use its Id.
    /// </summary>
    ProtoVO.PBStallGood nowSelectStallGood;
    #region UI初始化

    public override string name => "SetUpAStallWindow";
    public override string Package => "UI_Stall";

    /// <summary>
    /// Builds a new list on each read, holding only UI_Public, the package this window needs
    /// besides UI_Stall.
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

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    /// <summary>
    /// Wires every list renderer and button handler once, then reads the stall config record with
    /// key 1, which later supplies the cost rows, the slot counts and the allowed price range.
    /// </summary>
    public override void Init()
    {
        window = getUiWindow<UI_SetUpAStallWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        bagitemData = new List<BagItem>();
        petData = new List<PetData>();
        //道具背包的列表渲染
        window.m_itemList.itemRenderer = itemListRenderer;
        //宠物背包列表的渲染
        window.m_petList.itemRenderer = petListRenderer;
        //购买记录列表渲染
        window.m_buyRecordList.itemRenderer = buyRecordListRenderer;
        //放摊位物品列表
        window.m_stallList.itemRenderer = stallListRenderer;
        //增加物品上架数量
        window.m_addNum.onClick.Add(addNumClick);
        //减少物品上架数量
        window.m_subNum.onClick.Add(subNumClick);
        //上下架按钮
        window.m_putAwayBtn.onClick.Add(putAwayBtnClick);
        //改价
        window.m_priceBtn.onClick.Add(priceBtnClick);
        //改名
        window.m_alterStallName.onClick.Add(alterStallNameClick);
        //输入上架物品个数
        window.m_itemNum.onChanged.Add(itemNumChanged);
        //输入物品价格
        window.m_price.onChanged.Add(priceChanged);
        //二级菜单点击获取点击事件
        window.m_littleTagList.onClickItem.Add(littleTagListClick);
        //出售时间消耗和摊位扩容列表
        window.m_stallCostList.itemRenderer = stallCostListRenderer;
        // The cost list gets its item count here only, so its rows come from this record as read
        // at Init.
        configStallVo = HotSingleton<ConfigStallMgr>.Ins.getVO(1);
        capacityExpAndTime = configStallVo.capacityexpandtime;
        window.m_stallCostList.numItems = capacityExpAndTime.Count;
        //出售按钮
        window.m_outStall.onClick.Add(outStallClick);
        //提示
        window.m_tipsBtn.onClick.Add(tipsBtnClick);
        //资源兑换
        InitResource(window.m_cnt_resource);
        //红点初始化
        initRedDots();
    }

    void initRedDots()
    {
        // Binds red dot 301 to the red point of the tab button at child index 2;
        // littleTagListClick turns the dot off when page index 2 is opened.
        RegisterRedDot(301, (window.m_littleTagList.GetChildAt(2) as UI_littleTagButton_02).m_redPoint);
    }

    void tipsBtnClick()
    {
        // Opens help popup 4 as a normal help tip.
        HotSingleton<TipsMgr>.Ins.OpenPopup(4, PopupViewType.HelpTips, TipsType.NormalItem);
    }

    /// <summary>
    /// A team member who is following is stopped with a tip. With m_isPitch at 0 the click toggles
    /// the confirm popup between shown (1) and hidden (0); any other index sends the pack-up
    /// request straight away.
    /// </summary>
    void outStallClick()
    {
        //此时先判定是否处于组队状态或者是否正在跟随
        if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520354);
            return;
        }

        if (window.m_isPitch.selectedIndex == 0)
        {
            if (window.m_popUpsCon.selectedIndex == 0)
            {
                //如果开着的话出个确认弹窗
                window.m_popUpsCon.selectedIndex = 1;
            }
            else
            {
                window.m_popUpsCon.selectedIndex = 0;
            }
        }
        else
        {
            //直接发协议
            HotSingleton<ProxyMgr>.Ins.stallProxy.ReqPackupStall();
        }
    }

    /// <summary>
    /// Each config row is read as [seconds, coin type, cost]. The title shows whole hours by
    /// integer division, so 7200 gives 2 and 5400 gives 1. A row with fewer than three values keeps
    /// its default look but still carries the row for the click handler.
    /// </summary>
    void stallCostListRenderer(int index, GObject obj)
    {
        UI_StoneCoinTimeButton button = obj as UI_StoneCoinTimeButton;
        if (index < capacityExpAndTime.Count)
        {
            var data = capacityExpAndTime[index];
            if (data.Count >= 3)
            {
                button.icon = FGUIUtils.GetCoinUrl(data[1]);
                var hour = data[0] / 3600;
                button.icon = FGUIUtils.GetCoinUrl(data[1]);
                button.title = string.Format(FGUIUtils.GetStringByLangID(10024), hour, data[2]);
            }

            button.data = data;
            button.onClick.Add(stallCostListRenderClick);
        }
    }

    /// <summary>
    /// Three slot states by index. Below the goods count, a filled slot (state 1) shows a pet (Type
    /// 2), item (Type 0) or equipment (Type 1) with its diamond price. Past StallSize-1, an
    /// expansion slot (state 2). Otherwise an empty unlocked slot (state 0) that cannot be touched.
    /// Example: StallSize 4 with 2 goods and 5 items gives filled 0-1, empty 2-3 and expansion 4.
    /// </summary>
    void stallListRenderer(int index, GObject obj)
    {
        UI_Props button = obj as UI_Props;

        if (index < playerStallInfo.StallInfo.Stallgoods.Count)
        {
            button.m_isTypeCon.selectedIndex = 1;
            ProtoVO.PBStallGood data = playerStallInfo.StallInfo.Stallgoods[index];
            if (data != null)
            {
                if (data.Type == 2)
                {
                    //展示heads
                    var itemdata = new CommonConfigItemData().Creation(0, data.PetInfo.ConfigId, data.Num, 0, data.PetInfo.Binding, false, false);
                    setItemData(button.m_Icon, itemdata);
                    button.m_petName.text = ConfigEnemyBaseMgr.Ins.getEnemyBaseName(data.PetInfo.ConfigId);
                }
                else if (data.Type == 0)
                {
                    //展示物品
                    var itemdata = new CommonConfigItemData().Creation(data.ItemInfo.ConfigId, 0, data.Num, 0, data.ItemInfo.Bind, false, false);
                    setItemData(button.m_Icon, itemdata);
                    button.m_petName.text = FGUIUtils.GetItemName(data.ItemInfo.ConfigId);
                }
                else if (data.Type == 1)
                {
                    var itemdata = new CommonConfigItemData().Creation(data.EqupInfo.ConfigId, 0, data.Num, 0, data.EqupInfo.Bind, false, false);
                    setItemData(button.m_Icon, itemdata);
                    button.m_petName.text = FGUIUtils.GetItemName(data.EqupInfo.ConfigId);
                }
                else
                {
                    Zero.Log.error("错误的摊位信息");
                }


                button.m_resourceBtn.title = data.Price.ToString();
                button.m_resourceBtn.icon = FGUIUtils.GetCoinUrl(ConfigDefinitionVO.diamond);
            }
            button.touchable = true;
        }
        else if (index > playerStallInfo.StallInfo.StallSize - 1)
        {
            button.m_isTypeCon.selectedIndex = 2;
            button.touchable = true;
        }
        else
        {
            button.m_isTypeCon.selectedIndex = 0;
            button.touchable = false;
        }

        // The click handler reads this index and uses it to choose the same three cases as the
        // renderer.
        button.data = index;
        button.onClick.Add(stallListRendeClick);
    }

    /// <summary>
    /// judgeItemSelectShow(1) runs first so the other lists are deselected, then a filled slot
    /// copies its quantity and unit price into the inputs and refreshes the total. An expansion
    /// slot keeps type 1 and only opens a confirm window. An empty slot drops back to type 0.
    /// </summary>
    void stallListRendeClick(EventContext obj)
    {
        int index = (int)obj.sender.data;
        judgeItemSelectShow(1);
        if (index < playerStallInfo.StallInfo.Stallgoods.Count)
        {
            ProtoVO.PBStallGood data = playerStallInfo.StallInfo.Stallgoods[index];
            nowSelectStallGood = data;
            window.m_itemNum.text = data.Num.ToString();
            window.m_price.text = data.Price.ToString();
            nowSelectItemNum = data.Num;
            calculateAllNum();
        }
        else if (index > playerStallInfo.StallInfo.StallSize - 1)
        {
            //当前的摊位不够需要扩容
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(160001, () =>
            {
                HotSingleton<ProxyMgr>.Ins.stallProxy.ReqUnlockStallGrid();
            }
            , null, returnDiamondCon(playerStallInfo.StallInfo.StallSize + 1));
        }
        else
        {
            //表示结束了什么都不走
            nowSelectStallGood = null;
            judgeItemSelectShow(0);
        }

    }

    //根据当前扩容到多少返回需要的钻石值
    int returnDiamondCon(int num)
    {
        for (int i = 0; i < configStallVo.capacityexpandstall.Count; i++)
        {
            if (num == configStallVo.capacityexpandstall[i][0])
            {
                return configStallVo.capacityexpandstall[i][1];
            }
        }
        return 0;
    }

    /// <summary>
    /// The first value of the chosen cost row, the seconds that the renderer shows as hours, is
    /// sent with the stall name as typed. The confirm popup is then closed.
    /// </summary>
    void stallCostListRenderClick(EventContext obj)
    {
        List<int> data = obj.sender.data as List<int>;
        if (data.Count > 0)
        {
            //点击此处发送出摊请求
            HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOutStall(window.m_stallName.text, data[0]);
            window.m_popUpsCon.selectedIndex = 0;
        }
    }

    //i切换二级菜单号的时候
    void littleTagListClick()
    {
        if (window.m_SetUpAStall.selectedIndex == 2)
        {
            window.m_isPutawayType.selectedIndex = 2;
            if (playerStallInfo != null)
            {
                window.m_putAway.title = playerStallInfo.Turnover.ToString();
                if (playerStallInfo.Turnover > 0)
                {
                    window.m_isEnabled.selectedIndex = 1;
                }
                else
                {
                    window.m_isEnabled.selectedIndex = 0;
                }
            }
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(301, false);
        }
        else
        {
            window.m_isPutawayType.selectedIndex = 0;

            calculateAllNum();
            judgeItemSelectShow(nowSelectDataType);
        }

    }

    // 上架数量改变
    void itemNumChanged(EventContext obj)
    {
        // An empty field counts as 0. When a bag item is selected, the value is clamped to the
        // range 1..item count. A clamped value is written back and the total is recomputed before
        // the method returns.
        int num = int.Parse(window.m_itemNum.text == "" ? "0" : window.m_itemNum.text);
        if (nowSelectItemData != null)
        {
            if (num > nowSelectItemData.Count)
            {
                num = nowSelectItemData.Count;
                nowSelectItemNum = num;
                window.m_itemNum.text = nowSelectItemNum.ToString();
                calculateAllNum();
                return;
            }
            else if (num <= 0)
            {
                num = 1;
                nowSelectItemNum = num;
                window.m_itemNum.text = nowSelectItemNum.ToString();
                calculateAllNum();
                return;
            }
        }
        // Without a selected bag item (a pet or a listed good), the typed quantity is taken as it
        // is, with no clamp.
        nowSelectItemNum = num;
        calculateAllNum();
    }

    void priceChanged(EventContext obj)
    {
        // An empty price field is read as 0 before alterPrice runs.
        int price = int.Parse(window.m_price.text == "" ? "0" : window.m_price.text);
        alterPrice(price);
    }

    //计算改价后的金额
    void alterPrice(int num)
    {
        if (num <= 0)
        {
            window.m_price.text = "0";
        }

        if (window.m_SetUpAStall.selectedIndex == 1 && nowSelectPetData != null)
        {
            //宠物要改成1
            nowSelectItemNum = 1;
        }
        calculateAllNum();
    }

    /// <summary>
    /// Clamps only while a bag item is selected: with Count 3 and quantity 3, a click gives 4,
    /// which is clamped back to 3. The total is recomputed in every case.
    /// </summary>
    void addNumClick()
    {
        if (nowSelectItemData != null)
        {
            nowSelectItemNum++;
            if (nowSelectItemNum > nowSelectItemData.Count)
            {
                nowSelectItemNum = nowSelectItemData.Count;
            }
            window.m_itemNum.text = nowSelectItemNum.ToString();
        }
        calculateAllNum();
    }

    /// <summary>
    /// Floors the quantity at 1 while a bag item is selected; with nothing selected only the total
    /// is recomputed.
    /// </summary>
    void subNumClick()
    {
        if (nowSelectItemData != null)
        {
            nowSelectItemNum--;
            if (nowSelectItemNum < 1)
            {
                nowSelectItemNum = 1;
            }
            window.m_itemNum.text = nowSelectItemNum.ToString();
        }
        calculateAllNum();
    }

    //根据数量计算总价
    void calculateAllNum()
    {
        if (window.m_isPutawayType.selectedIndex != 2)
        {
            //如果不在领取收益的状态下
            int num = nowSelectItemNum * int.Parse(window.m_price.text);
            window.m_putAway.title = num.ToString();
        }
    }

    //上下架按钮
    void putAwayBtnClick()
    {
        if (window.m_isPutawayType.selectedIndex == 2)
        {
            //收益领取按钮
            HotSingleton<ProxyMgr>.Ins.stallProxy.ReqStallReceive();
        }
        else if (window.m_isPutawayType.selectedIndex == 1)
        {
            //下架
            if (nowSelectStallGood != null)
            {
                HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOffShelf(nowSelectStallGood.Id);
            }
        }
        else
        {
            //上架
            //首先判断输入的价格是否符合规定
            int price = int.Parse(window.m_putAway.text == "" ? "0" : window.m_putAway.text);

            if (price < configStallVo.transation_reches_min || price > configStallVo.transation_reches_max)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70707, configStallVo.transation_reches_max, configStallVo.transation_reches_min);
            }
            else
            {
                if (window.m_SetUpAStall.selectedIndex == 0)
                {
                    //物品
                    if (nowSelectItemData != null)
                    {
                        // Bind values 1 and 2 are refused here; itemListRenderer also enables only
                        // exchangeable items with Bind 0 or 3.
                        if (nowSelectItemData.Bind == 1 || nowSelectItemData.Bind == 2)
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(610063);
                            return;
                        }

                        // Equipment and pet equipment are listed as the Equip stall type and
                        // everything else as Item, each with the unit price and quantity taken
                        // from the fields.
                        if (nowSelectItemData.Category == ConfigCategoryVO.equip || nowSelectItemData.Category == ConfigCategoryVO.petEquip)
                        {
                            //装备类的走装备类型的上架接口
                            HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOnShelf(nowSelectItemData.Id, (int)Sproto.StallType.Equip
                                , int.Parse(window.m_price.text), int.Parse(window.m_itemNum.text));
                        }
                        else
                        {
                            HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOnShelf(nowSelectItemData.Id, (int)Sproto.StallType.Item
                        , int.Parse(window.m_price.text), int.Parse(window.m_itemNum.text));
                        }
                    }
                }
                else
                {
                    //宠物
                    if (nowSelectPetData != null)
                    {
                        if (nowSelectPetData.Binding == 1 || nowSelectPetData.Binding == 2)
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(610063);
                            return;
                        }

                        // A pet whose Status is not 0 is refused; petListRenderer shows that
                        // Status through m_isState.
                        if (nowSelectPetData.Status != 0)
                        {
                            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520405);
                            return;
                        }

                        // A quantity field of 0 is sent as 1, since a pet is listed one at a time.
                        HotSingleton<ProxyMgr>.Ins.stallProxy.ReqOnShelf(nowSelectPetData.Id, (int)Sproto.StallType.Pet
                        , int.Parse(window.m_price.text), int.Parse(window.m_itemNum.text) == 0 ? 1 : int.Parse(window.m_itemNum.text));
                    }
                }
            }

        }
    }

    //价格更改按钮
    void priceBtnClick()
    {
        int price = int.Parse(window.m_putAway.text == "" ? "0" : window.m_putAway.text);

        if (price < configStallVo.transation_reches_min || price > configStallVo.transation_reches_max)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70707, configStallVo.transation_reches_max, configStallVo.transation_reches_min);
        }
        else
        {
            if (nowSelectStallGood != null)
            {
                HotSingleton<ProxyMgr>.Ins.stallProxy.ReqChangePrice(nowSelectStallGood.Id, int.Parse(window.m_price.text));
            }
        }



    }

    //改名按钮
    void alterStallNameClick()
    {
        // Sends the name field exactly as typed.
        HotSingleton<ProxyMgr>.Ins.stallProxy.ReqChangeStallName(window.m_stallName.text);
    }

    /// <summary>
    /// Each cell stores its BagItem as data for the click and long-press handlers. A cell is
    /// enabled only for exchangeable items whose Bind is 0 or 3, so other items cannot be picked.
    /// </summary>
    void itemListRenderer(int index, GObject obj)
    {
        UI_ItemPublicFrame button = obj as UI_ItemPublicFrame;
        if (index < bagitemData.Count)
        {
            BagItem bag = bagitemData[index];
            var itemdata = new CommonConfigItemData().Creation(bag.ConfigId, 0, bag.Count, 0, bag.Bind, false, true);
            setItemData(button, itemdata);

            if (bag.isExchange == true)
            {
                if (bag.Bind == 0 || bag.Bind == 3)
                {
                    button.enabled = true;
                }
                else
                {
                    button.enabled = false;
                }
            }
            else
            {
                button.enabled = false;
            }

            button.data = bag;
            button.onClick.Add(itemListRenderClick);
            LongPressAdd(button, true, 0, 0.65f, itemListRenderLongPressClick);
        }
    }

    void itemListRenderLongPressClick(EventContext obj)
    {
        // The gesture host is the cell that itemListRenderer filled, so its data is the BagItem.
        BagItem bag = (obj.sender as LongPressGesture).host.data as BagItem;

        if (bag != null)
        {
            HotSingleton<TipsMgr>.Ins.OpenPopup(bag.Id, PopupViewType.ItemTips, TipsType.RestsWindowBagItem, (obj.sender as LongPressGesture).host, bag);
        }
    }

    //列表渲染的时候会触发列表被点击，我们根据渲染的元素传递数据
    void itemListRenderClick(EventContext obj)
    {
        BagItem data = obj.sender.data as BagItem;
        //出现输入框上架数量输入框   将类型定为2
        judgeItemSelectShow(2);
        if (data.Count > 0)
        {
            nowSelectItemNum = 1;
            window.m_itemNum.text = nowSelectItemNum.ToString();
            alterPrice(int.Parse(window.m_price.text));
            nowSelectItemData = data;
            calculateAllNum();
        }

    }

    /// <summary>
    /// Attributes missing from AttriButes show "0". Quality and head icon come from the enemy base
    /// config of EnemyBaseId, and the cell stores its index rather than the pet.
    /// </summary>
    void petListRenderer(int index, GObject obj)
    {
        UI_PetRanking button = obj as UI_PetRanking;
        if (index < petData.Count)
        {
            //宠物名字，等级，最终攻击，最终防御，最终敏捷，最终气血最大值
            var data = petData[index];
            button.m_petName.text = data.Name;
            button.m_lv.text = data.Level.ToString();
            button.m_atk.text = data.AttriButes.ContainsKey(ConfigDefinitionVO.attack) ? data.AttriButes[ConfigDefinitionVO.attack].ToString() : "0";
            button.m_def.text = data.AttriButes.ContainsKey(ConfigDefinitionVO.def) ? data.AttriButes[ConfigDefinitionVO.def].ToString() : "0";
            button.m_dex.text = data.AttriButes.ContainsKey(ConfigDefinitionVO.quick) ? data.AttriButes[ConfigDefinitionVO.quick].ToString() : "0";
            button.m_hp.text = data.AttriButes.ContainsKey(ConfigDefinitionVO.maxHp) ? data.AttriButes[ConfigDefinitionVO.maxHp].ToString() : "0";
            button.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = (int)PetHeadCtrlEnum.ShowIcon;
            button.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            button.m_PetAvatar.GetController("isBind").selectedIndex = data.Binding;
            button.m_isState.selectedIndex = data.Status;
            button.m_PetAvatar.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;

            button.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            button.data = index;
            LongPressAdd(button, true, 0, 0.65f, petListRenderLongPressClick);
            button.onClick.Add(petListRenderClick);
        }
    }

    void petListRenderLongPressClick(EventContext obj)
    {
        // Checks the index against the current list, since the list may have been replaced after
        // the cell was drawn.
        int index = (int)(obj.sender as LongPressGesture).host.data;

        if (index < petData.Count)
        {
            // Passes the whole pet list with the index.
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(petData, index);
        }
    }

    /// <summary>
    /// The pet is stored before alterPrice so that page index 1 forces the quantity to 1, and
    /// judgeItemSelectShow(3) then clears item and stall-good selections while keeping the pet.
    /// </summary>
    void petListRenderClick(EventContext obj)
    {
        int index = (int)obj.sender.data;
        if (index < petData.Count)
        {
            //数据传递给宠物上架框里面去见数据赋值
            var data = petData[index];
            nowSelectPetData = data;
            alterPrice(int.Parse(window.m_price.text));
            //宠物背包列表点击后为3
            judgeItemSelectShow(3);
        }
    }

    /// <summary>
    /// Pet records (Type 2) take their name from the enemy base config; all others use item names.
    /// Time is divided by 1000 before conversion, and slashes in the date text become dashes before
    /// the template variables are filled.
    /// </summary>
    void buyRecordListRenderer(int index, GObject obj)
    {
        UI_recordTitle button = obj as UI_recordTitle;
        if (index < playerStallInfo.StallBills.Count)
        {
            //购买记录赋值

            var data = playerStallInfo.StallBills[index];
            if (data != null)
            {
                string itemName = "";
                if (data.Type == 2)
                {
                    itemName = ConfigEnemyBaseMgr.Ins.getEnemyBaseName(data.ConfigId);
                }
                else
                {
                    itemName = FGUIUtils.GetItemName(data.ConfigId);
                }
                //购买记录描述
                string dataTemp = Utils.ConvertIntToDateTime(data.Time / 1000).ToString();
                dataTemp = dataTemp.Replace("/", "-");
                button.m_describeText.SetVar("date", dataTemp).SetVar("name", data.BuyerName).SetVar("itemName", itemName).SetVar("num", data.Num.ToString()).SetVar("perice", data.Price.ToString()).FlushVars();
            }


        }
    }


    //界面物品或者宠物确认选项
    //根据选择摆摊的道具类型和不同的摆摊二级菜单显示对应菜单

    void judgeItemSelectShow(int type)
    {
        nowSelectDataType = type;
        //如果当前滑动的是摆摊物品栏的话出现出售部分的题相应选项视图变动
        if (nowSelectDataType == 1)
        {
            window.m_itemList.SelectNone();
            window.m_petList.SelectNone();
            window.m_priceBtn.enabled = true;
            nowSelectItemData = null;
            nowSelectPetData = null;
            //如果二级菜单显示的不是领取收益
            if (window.m_isPutawayType.selectedIndex != 2)
            {
                window.m_isPutawayType.selectedIndex = 1;
                window.m_isEnabled.selectedIndex = 1;
            }
        }
        else if (nowSelectDataType == 2)
        {
            window.m_isEnabled.selectedIndex = 1;
            window.m_stallList.SelectNone();
            window.m_petList.SelectNone();
            window.m_priceBtn.enabled = false;
            window.m_isPutawayType.selectedIndex = 0;
            nowSelectPetData = null;
            nowSelectStallGood = null;
        }
        else if (nowSelectDataType == 3)
        {
            window.m_isEnabled.selectedIndex = 1;
            window.m_itemList.SelectNone();
            window.m_stallList.SelectNone();
            window.m_priceBtn.enabled = false;
            window.m_isPutawayType.selectedIndex = 0;
            nowSelectStallGood = null;
            nowSelectItemData = null;
        }
        else
        {
            window.m_itemList.SelectNone();
            window.m_stallList.SelectNone();
            window.m_petList.SelectNone();
            window.m_priceBtn.enabled = false;
            window.m_isEnabled.selectedIndex = 0;
            nowSelectStallGood = null;
            nowSelectItemData = null;
            nowSelectPetData = null;
        }
    }

    /// <summary>
    /// 更改上架宠物界面
    /// </summary>
    public void UpdatePetView()
    {
        setPetView();
        setViewShow();
    }

    /// <summary>
    /// 更改宠物界面
    /// </summary>
    void setPetView()
    {
        // Takes whatever list the pet model returns and sizes the list view to it.
        petData = HotSingleton<PetModel>.Ins.getPetListData();

        window.m_petList.numItems = petData.Count;
    }

    /// <summary>
    /// 更改上架物品界面
    /// </summary>
    public void UpdateBagView()
    {
        // Runs on BagList_Update: the bag list is reloaded, then the current selection is clicked
        // again.
        setBagView();
        setViewShow();
    }

    //背包道具
    void setBagView()
    {
        // Takes whatever list the bag model returns and sizes the list view to it.
        bagitemData = HotSingleton<BagModel>.Ins.GetBagItemList();

        window.m_itemList.numItems = bagitemData.Count;
    }

    /// <summary>
    /// 更改摊位数据界面
    /// </summary>
    public void UpdateRecord(ProtoVO.AckMyStallInfo data)
    {
        if (data != null)
        {
            playerStallInfo = data;
            window.m_isPitch.selectedIndex = playerStallInfo.StallInfo.Status;
            if (playerStallInfo.StallInfoFlag_)
            {
                //刷新状态sta  // 摊位状态  0-未摆摊  1-正常摆摊

                //摊位名称
                if (playerStallInfo.StallInfo.StallNameFlag_)
                {
                    window.m_stallName.text = playerStallInfo.StallInfo.StallName;
                }
                //摊位列表
                if (playerStallInfo.StallInfo.StallSizeFlag_ || playerStallInfo.StallInfo.StallgoodsFlag_)
                {
                    int num = 0;
                    // One extra expansion slot is shown until the size reaches the base capacity
                    // plus the number of expansion rows. With capacity 4 and 3 rows the cap is 7,
                    // so size 5 shows 6 items and size 7 shows 7.
                    if (playerStallInfo.StallInfo.StallSize >= configStallVo.capacitystall + configStallVo.capacityexpandstall.Count)
                    {
                        num = playerStallInfo.StallInfo.StallSize;
                    }
                    else
                    {
                        num = playerStallInfo.StallInfo.StallSize + 1;
                    }
                    window.m_stallList.numItems = num;
                }
                //剩余时间
                if (playerStallInfo.StallInfo.RemainTimeFlag_)
                {
                    // Formats seconds as zero-padded hours:minutes. 7384 gives 02:03, and hours
                    // are not capped, so 36000 gives 10:00.
                    window.m_time.text = string.Format("{0}:{1}", (playerStallInfo.StallInfo.RemainTime / 3600 < 10 ? "0" + (playerStallInfo.StallInfo.RemainTime / 3600).ToString() : (playerStallInfo.StallInfo.RemainTime / 3600).ToString()), (playerStallInfo.StallInfo.RemainTime % 3600 / 60 < 10 ? "0" + (playerStallInfo.StallInfo.RemainTime % 3600 / 60).ToString() : (playerStallInfo.StallInfo.RemainTime % 3600 / 60).ToString()));
                }
                setViewShow();
            }
            if (playerStallInfo.StallBillsFlag_)
            {
                //更改购买记录
                window.m_buyRecordList.numItems = playerStallInfo.StallBills.Count;
            }

            if (playerStallInfo.TurnoverFlag_ && window.m_SetUpAStall.selectedIndex == 2)
            {
                window.m_putAway.title = playerStallInfo.Turnover.ToString();
            }
        }
    }

    //设置界面数据 传递的是三个过程   0空数据  1上架物品背包 2上架物品选项   3上架宠物
    void setViewShow()
    {

        // Types 1 to 3 click the first entry of their list, which sends control back through the
        // matching click handler. An empty list falls back to type 0, and other types are applied
        // again unchanged.
        if (nowSelectDataType == 1)
        {
            if (playerStallInfo.StallInfo.Stallgoods.Count > 0)
            {
                window.m_stallList.GetChildAt(0).onClick.Call();
            }
            else
            {
                judgeItemSelectShow(0);
            }

        }
        else if (nowSelectDataType == 2)
        {
            if (bagitemData.Count > 0)
            {
                window.m_itemList.GetChildAt(0).onClick.Call();
            }
            else
            {
                judgeItemSelectShow(0);
            }
        }
        else if (nowSelectDataType == 3)
        {
            if (petData.Count > 0)
            {
                window.m_petList.GetChildAt(0).onClick.Call();
            }
            else
            {
                judgeItemSelectShow(0);
            }
        }
        else
        {
            judgeItemSelectShow(nowSelectDataType);
        }
    }

    /// <summary>
    /// Each listener added here is removed in RemoveListener with the same handler, so the two
    /// lists must change together.
    /// </summary>
    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdatePetView);
        EventDispatcher.AddEventListener(EventID.BagList_Update, UpdateBagView);
        //摊位数据发生变化
        EventDispatcher.AddEventListener<ProtoVO.AckMyStallInfo>(EventID.SetUpAStall_Update, UpdateRecord);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdatePetView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, UpdateBagView);
        EventDispatcher.RemoveEventListener<ProtoVO.AckMyStallInfo>(EventID.SetUpAStall_Update, UpdateRecord);
    }

    /// <summary>
    /// initData runs first so the number fields parse, the pet and bag lists are filled, a stall
    /// snapshot passed as the first argument is applied, and type 0 finally clears any selection
    /// left from a previous opening. Without an argument, playerStallInfo keeps its previous value.
    /// </summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        //初始化数值
        initData();
        setPetView();
        setBagView();
        if (data != null && data.Length >= 1)
        {
            if (data[0] is ProtoVO.AckMyStallInfo)
            {
                //这里是进来的时候传递进来的数据
                playerStallInfo = data[0] as ProtoVO.AckMyStallInfo;
                UpdateRecord(playerStallInfo);
            }
        }
        judgeItemSelectShow(0);
    }
    /// <summary>
    /// These zeros keep the int.Parse calls in calculateAllNum and the click handlers working
    /// before any input.
    /// </summary>
    void initData()
    {
        window.m_itemNum.text = "0";
        window.m_price.text = "0";
        window.m_putAway.title = "0";
    }

    void closeButtonClick()
    {
        // Closing goes through WindowManager by window type.
        Singleton<WindowManager>.Instance.Close<SetUpAStallWindow>();
    }

    /// <summary>
    /// 窗体销毁（Hide）时执行
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
    #endregion
}

/*
 * Builds and runs the item tooltip popup. Show unpacks the caller's argument array and finds the
 * item in a source chosen by TipsType: the bag, worn equipment, one of two storehouses, a reward
 * built from config, or a family boss award. It then fills the details panel (refreshItemView),
 * builds the action buttons (setMoreBtnList) and the acquisition buttons (setFunBtnList), and
 * sizes the popup (setViewPos). For equipment opened from the bag, a second panel shows the piece
 * worn in the same slot for comparison. m_bagItem and m_tipsType are shared by every step and
 * handler. A one-second repeating timer refreshes timed items until the popup is removed or
 * destroyed.
 */
using FairyGUI;
using GameCondition;
using ILGame;
using System;
using System.Collections.Generic;
using System.Text;
using UI_Popup;
using UI_Public;
using UnityEngine;
using Zero;
using BrinoVex;

public class PopupItemTipsView : PopupBaseView
{
    private PopupViewType m_popupViewType;
    /// <summary>
    /// Root component of the popup, fetched in Init; every other UI field points into it.
    /// </summary>
    public UI_ItemTipsView m_view;
    /// <summary>
    /// Panel that describes m_bagItem, the item the popup was opened for.
    /// </summary>
    private UI_itemDetailsView itemDetailsViewOne;
    /// <summary>
    /// Comparison panel. setEquipCompareView fills it with the equipment worn in m_bagItem's slot,
    /// and it is shown only when such a piece exists.
    /// </summary>
    private UI_itemDetailsView itemDetailsViewTwo;
    private GTextField m_desText;
    private GTextField m_desText1;
    /// <summary>
    /// Source of the current item. It chooses the lookup in Show, which buttons survive in
    /// setMoreBtnList, and the request sent by several click handlers.
    /// </summary>
    TipsType m_tipsType;
    int m_id;
    /// <summary>
    /// Item being described. Every renderer and click handler reads it, so it must be set by Show
    /// before any list is rendered.
    /// </summary>
    Item m_bagItem;
    GObject m_clickTarget;
    /// <summary>
    /// Quality passed by the caller for items that have no equipment instance. When it is 0,
    /// refreshItemView builds the peculiarity text from the config's interval instead.
    /// </summary>
    int equipQuality = 0;
    /// <summary>
    /// Item taken from the second extra argument. Show uses it as m_bagItem for RestsWindowBagItem.
    /// </summary>
    Item restItem;
    /// <summary>
    /// Family boss distribution mode read in Show. setMoreBtnList uses 1, 2 or 3 to hide one of the
    /// three family buttons. Show does not reset it between openings.
    /// </summary>
    int extraParam;
    /// <summary>
    /// Repeating timer that calls TimeCallBack every second while a timed item is shown. closeTime
    /// stops it and clears the reference.
    /// </summary>
    private FixedTimer repeatTimer;
    //背包物品的名称，如果有变化时调用
    string showItemName = "";
    /// <summary>
    /// Config ID of m_bagItem, set in Show. OnClickOneAddBtn reads it.
    /// </summary>
    int idOne;//ID
    /// <summary>
    /// Config ID of the worn comparison equipment, set in setEquipCompareView. OnClickTwoAddBtn
    /// reads it.
    /// </summary>
    int idTwo;//ID

    /// <summary>
    /// Suit header, attribute lines and piece-name lines for the main panel. buildArtifactSuitText
    /// fills them as out parameters, and refreshItemView clears them on every refresh.
    /// </summary>
    private string artifactSuitNameOne;
    private string artifactSuitAttrOne;
    private string artifactSuitEquipNameOne;
    /// <summary>
    /// Same three suit strings for the comparison panel, cleared in setEquipCompareView before they
    /// are rebuilt.
    /// </summary>
    private string artifactSuitNameTwo;
    private string artifactSuitAttrTwo;
    private string artifactSuitEquipNameTwo;
    /// <summary>
    /// Scrolling content parts of the two panels. Init casts them with as and later code uses them
    /// without a null check, so each must be a UI_itemDetailsShowItem.
    /// </summary>
    private UI_itemDetailsShowItem itemDetailsShowItemOne;
    private UI_itemDetailsShowItem itemDetailsShowItemTwo;

    /// <summary>
    /// 记录不需要添加“常用”的物品
    /// </summary>
    HashSet<int> useFliter;
    /// <summary>
    /// Fills useFliter with five config IDs. setMoreBtnList hides the 使用 button for these IDs even
    /// when their config has a factionName.
    /// </summary>
    public PopupItemTipsView()
    {
        HashSet<int> hashS = new HashSet<int>();
        hashS.Add(103094);
        hashS.Add(103104);
        hashS.Add(103114);
        hashS.Add(103124);
        hashS.Add(103134);
        useFliter = hashS;
    }
    /// <summary>
    /// Wires every list renderer and click handler once. FairyGUI calls a list's itemRenderer when
    /// numItems is assigned, so these bindings must exist before Show sets any numItems.
    /// </summary>
    public override void Init(GComponent ui)
    {
        base.Init(ui);
        m_view = getUiWindow<UI_ItemTipsView>();
        itemDetailsViewOne = m_view.m_nowItemTips;
        itemDetailsViewTwo = m_view.m_originalItemTips;

        itemDetailsShowItemOne = itemDetailsViewOne.m_itemDetailsShowItem as UI_itemDetailsShowItem;
        itemDetailsShowItemTwo = itemDetailsViewTwo.m_itemDetailsShowItem as UI_itemDetailsShowItem;
        //固定内容的点击事件
        itemDetailsShowItemOne.m_desText.onClickLink.Add(FGUIUtils.ClickLink);
        itemDetailsShowItemTwo.m_desText.onClickLink.Add(FGUIUtils.ClickLink);

        // Clicking a gem list opens the gem details popup. List one uses m_bagItem and list two
        // uses the piece worn in its slot.
        itemDetailsShowItemOne.m_gemView.m_gemList.onClick.Add(gemOneViewClick);
        itemDetailsShowItemTwo.m_gemView.m_gemList.onClick.Add(gemTwoViewClick);
        // btnList renders the action buttons and each button gets its own click handler in
        // btnListRenderer. getBtnList reports clicks through onClickItem, and onClickFunBtn reads
        // the clicked button's data.
        m_view.m_btnList.itemRenderer = btnListRenderer;
        m_view.m_getBtnList.itemRenderer = funBtnListRenderer;
        m_view.m_getBtnList.onClickItem.Add(onClickFunBtn);
        itemDetailsShowItemOne.m_gemView.m_gemList.itemRenderer = itemDetailsViewOneGemItemRenderer;
        itemDetailsShowItemTwo.m_gemView.m_gemList.itemRenderer = itemDetailsViewTwoGemItemRenderer;
        itemDetailsViewOne.m_trainQualityItemList.itemRenderer = trainQualityListOneRenderer;
        itemDetailsViewTwo.m_trainQualityItemList.itemRenderer = trainQualityListTwoRenderer;
        itemDetailsShowItemOne.m_lookIcon.onClick.Add(lookOneIconClick);
        itemDetailsShowItemTwo.m_lookIcon.onClick.Add(lookTwoIconClick);

        // The four add buttons in each panel are hidden at setup, and nothing in this class shows
        // them again.
        itemDetailsViewOne.m_AddBtn1.visible = false;
        itemDetailsViewOne.m_AddBtn2.visible = false;
        itemDetailsViewOne.m_AddBtn3.visible = false;
        itemDetailsViewOne.m_AddBtn4.visible = false;
        itemDetailsViewTwo.m_AddBtn1.visible = false;
        itemDetailsViewTwo.m_AddBtn2.visible = false;
        itemDetailsViewTwo.m_AddBtn3.visible = false;
        itemDetailsViewTwo.m_AddBtn4.visible = false;
    }
    /// <summary>
    /// data is expected as [id, TipsType, object[] extras]. With fewer than three entries nothing
    /// is refreshed, and the popup keeps what it showed last time.
    /// </summary>
    public override void Show(params object[] data)
    {
        // Clear the per-opening fields so a value from the previous item, such as showItemName or
        // equipQuality, cannot leak into this one.
        m_clickTarget = null;
        restItem = null;
        equipQuality = 0;
        showItemName = "";
        if (data != null && data.Length >= 3)
        {
            int id = (int)data[0];
            m_tipsType = (TipsType)data[1];
            // extras[0] may be a click target and extras[1] an Item. Each is taken only when it
            // has the expected runtime type, so other payload shapes leave them null.
            object[] obj = data[2] as object[];
            if (obj != null && obj.Length > 0)
            {
                if (obj[0] is GObject)
                {
                    m_clickTarget = obj[0] as GObject;
                }
                if (obj.Length > 1 && obj[1] is Item)
                {
                    restItem = obj[1] as Item;
                }
            }
            // For reward items, extras are read as [?, itemId, count, displayName]. count defaults
            // to 1 and itemId to 0. The temporary item comes from CreateItemData(id, count,
            // itemId).
            if (m_tipsType == TipsType.SystemRewardItem)
            {
                int itemId = 0;
                int count = 1;
                if (obj != null && obj.Length > 1)
                {
                    if (obj[1] is int)
                    {
                        itemId = (int)obj[1];
                    }
                    if (obj.Length > 2)
                    {
                        // This is an unchecked cast, so if a third extra is present it must be a
                        // boxed int.
                        count = (int)obj[2];
                    }
                    if (obj.Length > 3)
                    {
                        // A non-empty display name here replaces the item's own name in
                        // refreshItemView.
                        showItemName = obj[3].ToString();
                    }
                }

                m_bagItem = FGUIUtils.CreateItemData(id, count, itemId);
            }
            else if (m_tipsType == TipsType.BodyEquipItem)
            {
                m_bagItem = BagModel.Ins.GetEquipByItemId(id);
            }
            else if (m_tipsType == TipsType.StoreHouseItem)
            {
                m_bagItem = BagModel.Ins.GetStoreHouseItemById(id);
            }
            else if (m_tipsType == TipsType.StoreHouseWorldItem)
            {
                m_bagItem = BagModel.Ins.GetStoreHouseWorldItemById(id);
            }
            else if (m_tipsType == TipsType.RestsWindowBagItem)
            {
                // For this source, extras must be non-null because obj is read without a check. An
                // optional third extra gives the quality used for config-only equipment.
                if (obj.Length > 2)
                {
                    equipQuality = (int)obj[2];
                }
                m_bagItem = restItem;
            }
            else if (m_tipsType == TipsType.FamilyBossRewardItem)
            {
                // For family boss awards, extras[0] is the distribution mode (extraParam) and
                // extras[1] is the award index passed to the family model. extras must therefore
                // hold at least two entries.
                int awayIndex = 0;
                if (obj != null && obj.Length > 0)
                {
                    if (obj[0] is int)
                    {
                        extraParam = (int)obj[0];
                    }
                    if (obj[1] is int)
                    {
                        awayIndex = (int)obj[1];
                    }
                    if (obj.Length > 2)
                    {
                        equipQuality = (int)obj[2];
                    }
                }
                m_bagItem = FamilyMoedl.Ins.getFamilyBossAwardDataByIndex(awayIndex);
            }
            else
            {
                // Any other TipsType looks the ID up in the bag. For one specific config ID, a
                // shop item list request is also sent.
                m_bagItem = BagModel.Ins.GetBagItemById(id);

                if (m_bagItem != null && m_bagItem.ConfigId == 711934)
                {
                    ProxyMgr.Ins.storeProxy.ReqShopItemList(16);
                }

            }
            // If the lookup fails, the error is logged and the method returns. The popup then
            // still shows the previous item's content and layout.
            if (m_bagItem == null)
            {
                Log.ZeroError("not find item id from " + id.ToString());
                return;
            }
            idOne = m_bagItem.ConfigId;
            // Order matters. refreshItemView sets m_isShowOrigina (through setEquipCompareView),
            // setMoreBtnList sets m_isShowUse and setFunBtnList sets m_isShowGetWay, and
            // setViewPos reads all three, so it must run last.
            refreshItemView();
            setMoreBtnList();
            setFunBtnList();
            setViewPos();
        }
    }
    /// <summary>
    /// Fills the details panel by item kind, checked in this order: equipment, pet equipment,
    /// precious items, then everything else. Afterwards it fills the comparison panel and sets the
    /// item icon. Only the last branch starts the refresh timer.
    /// </summary>
    void refreshItemView()
    {
        if (m_bagItem != null)
        {
            // Stop any timer left from the previous item. Then reset the suit strings and section
            // controllers to their hidden states, so only branches that need a section turn it
            // back on.
            closeTime();
            artifactSuitNameOne = "";
            artifactSuitAttrOne = "";
            artifactSuitEquipNameOne = "";
            itemDetailsViewOne.m_isTreasureCon.selectedIndex = 0;
            // showItemName, when set by a reward payload, takes priority over the item's own name.
            itemDetailsViewOne.m_name.text = string.IsNullOrEmpty(showItemName) ? m_bagItem.ItemName : showItemName;
            itemDetailsViewOne.m_nowDesc.text = m_bagItem.Description;
            itemDetailsViewOne.m_isShowScore.selectedIndex = 0;
            itemDetailsShowItemOne.m_isShowGem.selectedIndex = 0;
            itemDetailsViewOne.m_isShowPecuCon.selectedIndex = 0;
            itemDetailsShowItemOne.m_isShowSuitCon.selectedIndex = 0;
            itemDetailsShowItemOne.m_suitText.text = "";
            itemDetailsShowItemOne.m_createName.text = "";
            if (m_bagItem.isEquipItem())
            {
                // isEquipItem can be true for an object that is not an EquipItem, such as an item
                // built from config. The else branch then describes it from ConfigEquipVO alone.
                EquipItem equipItem = m_bagItem as EquipItem;
                if (equipItem != null)
                {
                    // equipType 1 hides the peculiarity section and other types show it. The score
                    // controller picks page 2, the growth bar, for equipType 2 and page 1
                    // otherwise.
                    itemDetailsViewOne.m_isShowPecuCon.selectedIndex = equipItem.EquipConfig.equipType != 1 ? 1 : 0;
                    string desc = BagModel.Ins.setAttriBasicsDesc(equipItem);
                    itemDetailsShowItemOne.m_desText.text = desc;
                    itemDetailsViewOne.m_scoreText.SetVar("num", equipItem.Score.ToString()).FlushVars();
                    itemDetailsViewOne.m_isShowScore.selectedIndex = equipItem.EquipConfig.equipType != 2 ? 1 : 2;
                    // Growth progress is read at index level-1 of MythologyTrainProgress and shown
                    // against growCost for that level. For example, progress 50 with growCost 200
                    // gives (int)(0.25 * 100) = "25%". The percentage is truncated, not rounded.
                    var growVo = ConfigMythologyGrowMgr.Ins.getVO(equipItem.EquipConfig.level);
                    if (growVo != null && itemDetailsViewOne.m_isShowScore.selectedIndex == 2)
                    {
                        itemDetailsViewOne.m_trainPro.max = (double)growVo.growCost;
                        itemDetailsViewOne.m_trainPro.value = (double)equipItem.MythologyTrainProgress[equipItem.EquipConfig.level - 1];
                        itemDetailsViewOne.m_trainPro.titleText = string.Format("{0}%", (int)(((float)equipItem.MythologyTrainProgress[equipItem.EquipConfig.level - 1] / growVo.growCost) * 100));
                        // Renders Count-1 quality cells. Cell i is evaluated against grow config
                        // level i+1 in trainQualityListOneRenderer.
                        itemDetailsViewOne.m_trainQualityItemList.numItems = equipItem.MythologyTrainProgress.Count - 1;
                        updateEquipArtifactSuitOne();
                        itemDetailsShowItemOne.m_createName.text = string.Format("{0}{1}",
                            FGUIUtils.GetStringByLangID(72957), equipItem.CreateName);
                    }
                    itemDetailsShowItemOne.m_isShowGem.selectedIndex = 1;
                    // Equipment with equipType 2 always uses treasure page 6. Other equipment uses
                    // its Character value as the page index.
                    itemDetailsViewOne.m_isTreasureCon.selectedIndex = equipItem.EquipConfig.equipType == 2
                        ? 6 : equipItem.Character;

                    itemDetailsViewOne.m_peculiarityText.SetVar("name", FGUIUtils.FormatStringByLangID(
                        equipItem.EquipConfig.Description, equipItem.FeatureArg)).FlushVars();

                    //镶嵌宝石个数
                    if (equipItem.EquipConfig.jewel.Count > 0)
                    {
                        // jewel[0] sets how many gem slots are drawn. The slot renderer compares
                        // each index with jewel[1] and with the inlaid gem count.
                        itemDetailsShowItemOne.m_gemView.m_gemList.numItems = equipItem.EquipConfig.jewel[0];
                        StringBuilder stringBuilder = new StringBuilder();
                        // Each gem attribute becomes the name plus value, padded to 40 bytes,
                        // followed by the gem level text. The separator is chosen per gem and
                        // appended after each of that gem's attributes, and for the last gem it is
                        // empty.
                        for (int i = 0; i < equipItem.Jewels.Count; i++)
                        {
                            string endStr = i == equipItem.Jewels.Count - 1 ? "" : "\n";
                            var item = equipItem.Jewels[i];
                            foreach (var keyVal in item.ItemAttrs)
                            {
                                string attriName = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(keyVal.Key).chinese);
                                stringBuilder.Append(Utils.PadRightByByteLength(attriName +
                                    BagModel.Ins.showAddOrSub(keyVal.Value, false, item), 40));
                                stringBuilder.Append(FGUIUtils.FormatStringByLangID(520334, item.JewelConfig.level) + endStr);
                            }
                        }
                        itemDetailsShowItemOne.m_gemAttriText.text = stringBuilder.ToString();
                    }
                    else
                    {
                        itemDetailsShowItemOne.m_gemView.m_gemList.numItems = 0;
                        itemDetailsShowItemOne.m_gemAttriText.text = "";
                    }
                }
                else
                {
                    // Config-only equipment. With a caller quality, the treasure page is that
                    // quality (page 6 for equipType 2) and the peculiarity uses the characteristic
                    // interval for that quality. Without one, it uses the config's first interval,
                    // so [3,7] becomes "3~7", or no argument when there are no intervals.
                    string desc = BagModel.Ins.setAttriBasicsDesc(null, m_bagItem.ConfigId);
                    ConfigEquipVO cfg = ConfigEquipMgr.Ins.getVO(m_bagItem.ConfigId);
                    if (equipQuality != 0)
                    {
                        itemDetailsViewOne.m_isTreasureCon.selectedIndex = cfg.equipType == 2 ? 6 : equipQuality;
                        itemDetailsViewOne.m_peculiarityText.SetVar("name", FGUIUtils.FormatStringByLangID(cfg.Description,
                          ConfigCharacteristicMgr.Ins.getInterval(cfg.equipmentType, equipQuality))).FlushVars();
                    }
                    else
                    {
                        if (cfg != null)
                        {
                            if (cfg.characterInterval.Count > 0)
                            {
                                itemDetailsViewOne.m_peculiarityText.SetVar("name",
                                    FGUIUtils.FormatStringByLangID(cfg.Description,
                                    string.Format("{0}~{1}", cfg.characterInterval[0][0], cfg.characterInterval[0][1]))).FlushVars();
                            }
                            else
                            {
                                itemDetailsViewOne.m_peculiarityText.SetVar("name", FGUIUtils.FormatStringByLangID(cfg.Description)).FlushVars();
                            }
                        }
                    }
                    itemDetailsShowItemOne.m_desText.text = desc;
                }

            }
            else if (m_bagItem.isPetEquip())
            {
                //宠物装备描述：由 属性 + 使用对象+描述
                EquipItem petEquipItem = m_bagItem as EquipItem;
                // A real pet equipment instance gives its attributes directly. The usage
                // description replaces the plain description only when at least one pet name is
                // returned.
                if (petEquipItem != null)
                {
                    string desc = BagModel.Ins.setAttriBasicsDesc(petEquipItem);
                    string petNameDesc = ConfigPetTypeMgr.Ins.getPetEquipPetNameList(petEquipItem.petEquipConfig.equipUseFor, petEquipItem.petEquipConfig.equipUseFor1);
                    if (petNameDesc != "")
                    {
                        itemDetailsViewOne.m_nowDesc.text = FGUIUtils.FormatStringByLangID(petEquipItem.petEquipConfig.description, petNameDesc);
                    }
                    itemDetailsShowItemOne.m_desText.text = desc;
                }
                else
                {
                    // When the item is not an EquipItem, a one-count item is built from the config
                    // ID to reach petEquipConfig and the attribute description.
                    Item tmpItem = FGUIUtils.CreateItemData(m_bagItem.ConfigId, 1);
                    string petNameDesc = ConfigPetTypeMgr.Ins.getPetEquipPetNameList(tmpItem.petEquipConfig.equipUseFor, tmpItem.petEquipConfig.equipUseFor1);
                    if (petNameDesc != "")
                    {
                        itemDetailsViewOne.m_nowDesc.text = FGUIUtils.FormatStringByLangID(tmpItem.petEquipConfig.description, petNameDesc);
                    }
                    string desc = BagModel.Ins.setAttriBasicsDesc(tmpItem, m_bagItem.ConfigId);
                    itemDetailsShowItemOne.m_desText.text = desc;
                }
            }
            else if (m_bagItem.Config != null && m_bagItem.Config.factionName == "Item_usePercious")//珍品道具
            {
                // Precious items bound to a map (MapId > 0) get the scene name and coordinates
                // appended to their description through a language format. Other precious items
                // keep the plain description.
                BagItem bagItem = m_bagItem as BagItem;
                string nowDesc = m_bagItem.Description;

                //使用后消失
                if (bagItem != null && bagItem.MapId > 0)
                {
                    ConfigSceneVO scenevo = ConfigSceneMgr.Ins.getVO(bagItem.MapId);
                    string mapDesc = string.Format(FGUIUtils.GetStringByLangID(520274), FGUIUtils.GetStringByLangID(scenevo.name), bagItem.MapX, bagItem.MapY);
                    nowDesc += ConfigColorMgr.Ins.StrFilter(mapDesc);
                    string desc = BagModel.Ins.setAttriBasicsDesc(bagItem);
                    itemDetailsShowItemOne.m_desText.text = desc;
                }
                else
                {
                    string desc = BagModel.Ins.setAttriBasicsDesc(m_bagItem);
                    itemDetailsShowItemOne.m_desText.text = desc;
                }
                itemDetailsViewOne.m_nowDesc.text = nowDesc;
            }
            else
            {
                string desc = BagModel.Ins.setAttriBasicsDesc(m_bagItem);
                itemDetailsShowItemOne.m_desText.text = desc;
                itemDetailsViewOne.m_nowDesc.text = m_bagItem.Description;

                // Timed items start a fresh one-second repeating timer. Any earlier timer is
                // stopped first, so at most one runs. Items without time stop the timer.
                if (m_bagItem.Time > 0)
                {
                    if (repeatTimer != null)
                    {
                        repeatTimer.Stop();
                        repeatTimer = null;
                    }
                    repeatTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1f, TimeCallBack);
                }
                else
                {
                    closeTime();
                }
            }
            // The comparison panel is filled only after the main panel is fully set.
            setEquipCompareView();
            // The count label appears on the icon only for reward items with more than one unit.
            if (m_tipsType == TipsType.SystemRewardItem && m_bagItem.Count > 1)
            {
                FGUIUtils.SetPublicItem(itemDetailsViewOne.m_item as UI_PublicItem, m_bagItem, m_bagItem.Count.ToString());
            }
            else
            {
                FGUIUtils.SetPublicItem(itemDetailsViewOne.m_item as UI_PublicItem, m_bagItem, "", false);
            }
            //试炼神器
            FGUIUtils.TryShowEquipMagicIcon(itemDetailsViewOne.m_item, m_bagItem);
            //每次刷新都滚动到顶部
            itemDetailsViewOne.m_itemDetailsShowItem.scrollPane.ScrollTop();
            itemDetailsViewTwo.m_itemDetailsShowItem.scrollPane.ScrollTop();
        }
    }
    /// <summary>
    /// Opens gem details for the main panel's item. If m_bagItem is not an EquipItem, the popup
    /// receives null.
    /// </summary>
    void gemOneViewClick()
    {
        EquipItem equipItem = m_bagItem as EquipItem;
        TipsMgr.Ins.OpenPopup(0, PopupViewType.GemDetailsTips, TipsType.NormalItem, equipItem);
    }
    /// <summary>
    /// Opens gem details for the equipment worn in m_bagItem's slot, the same piece panel two
    /// shows.
    /// </summary>
    void gemTwoViewClick()
    {
        EquipItem equipItem = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);
        TipsMgr.Ins.OpenPopup(0, PopupViewType.GemDetailsTips, TipsType.NormalItem, equipItem);
    }
    /// <summary>
    /// Builds the action buttons. All twelve are first rendered visible, then conditions hide them
    /// by TipsBtnIndex. m_isShowUse is set to show the button area only if at least one button
    /// stays visible.
    /// </summary>
    void setMoreBtnList()
    {
        // Reward and rest-window items get no buttons. The method returns before numItems is set,
        // so btnListRenderer does not run for them.
        if (m_tipsType == TipsType.SystemRewardItem || m_tipsType == TipsType.RestsWindowBagItem)
        {
            m_view.m_isShowUse.selectedIndex = 0;
            return;
        }
        // Assigning numItems runs btnListRenderer for each of the twelve cells and makes each one
        // visible. Every check below can only hide, so child position must match the TipsBtnIndex
        // values.
        m_view.m_btnList.numItems = 12;
        if (!m_bagItem.isCanResolve())
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.提炼).visible = false;
        }
        if (!m_bagItem.isCanSale())
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.出售).visible = false;
        }
        // 脱下 is hidden for worn equipment and for items whose config has discard set to 1.
        if (m_tipsType == TipsType.BodyEquipItem)
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.脱下).visible = false;
        }
        else
        {
            if (m_bagItem.Config != null && m_bagItem.Config.discard == 1)
            {
                m_view.m_btnList.GetChildAt((int)TipsBtnIndex.脱下).visible = false;
            }
        }
        // Non-equipment loses 穿戴 and 强化. It also loses 使用 when it has no factionName or its ID is
        // in useFliter. Equipment loses 使用 instead.
        if (m_bagItem.Category != ConfigCategoryVO.equip)
        {
            //可以使用，或者物品外面道具就移除"常用"
            if (string.IsNullOrEmpty(m_bagItem.Config.factionName) || useFliter.Contains(m_bagItem.ConfigId) == true)
            {
                m_view.m_btnList.GetChildAt((int)TipsBtnIndex.使用).visible = false;
            }
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.穿戴).visible = false;
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.强化).visible = false;
        }
        else
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.使用).visible = false;
        }

        // Only ItemType 38 can keep 镶嵌, and only when the jewel config for its place and level
        // exists.
        if (m_bagItem.ItemType != 38)
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.镶嵌).visible = false;
        }
        else
        {
            var gemConfig = ConfigJewelMgr.Ins.getLevelJewel(m_bagItem.JewelConfig.place, m_bagItem.JewelConfig.level);
            if (gemConfig == null)
            {
                m_view.m_btnList.GetChildAt((int)TipsBtnIndex.镶嵌).visible = false;
            }
        }


        // Storehouse sources hide the first seven buttons by position, so only buttons at index 7
        // or above can remain. Other sources hide the storage button.
        if (m_tipsType == TipsType.StoreHouseBagItem || m_tipsType == TipsType.StoreHouseItem || m_tipsType == TipsType.StoreHouseWorldBagItem || m_tipsType == TipsType.StoreHouseWorldItem)
        {
            for (int i = 0; i < 7; i++)
            {
                m_view.m_btnList.GetChildAt(i).visible = false;
            }
        }
        else
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.存入NPC存放处).visible = false;
        }
        // Any config ID listed in canNotPutWare also loses the storage button, whatever the
        // source.
        for (int j = 0; j <= ConfigAllControlVO.canNotPutWare.GetLength(0) - 1; j++)
        {
            if (ConfigAllControlVO.canNotPutWare[j] == m_bagItem.ConfigId)
            {
                m_view.m_btnList.GetChildAt((int)TipsBtnIndex.存入NPC存放处).visible = false;
                break;
            }
        }
        // Battle use hides the first eight positions. Outside battle, the battle-use button is
        // hidden.
        if (m_tipsType == TipsType.BattleUseItem)
        {
            for (int i = 0; i < 8; i++)
            {
                m_view.m_btnList.GetChildAt(i).visible = false;
            }
        }
        else
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.战斗中使用).visible = false;
        }

        //家族BOSS掉落,如果是装备，其他  ，拍卖，竞价，随机
        if (m_tipsType == TipsType.FamilyBossRewardItem)
        {
            // Family boss awards hide the first nine positions. Mode 1 hides 家族随机, mode 3 hides
            // 家族拍卖 and mode 2 hides 家族竞价, and any other value keeps all three. Other sources hide
            // all three family buttons.
            for (int i = 0; i < 9; i++)
            {
                m_view.m_btnList.GetChildAt(i).visible = false;
            }
            switch (extraParam)
            {
                case 1:
                    m_view.m_btnList.GetChildAt((int)TipsBtnIndex.家族随机).visible = false;
                    break;
                case 3:
                    m_view.m_btnList.GetChildAt((int)TipsBtnIndex.家族拍卖).visible = false;
                    break;
                case 2:
                    m_view.m_btnList.GetChildAt((int)TipsBtnIndex.家族竞价).visible = false;
                    break;
                default:
                    break;
            }
        }
        else
        {
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.家族拍卖).visible = false;
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.家族竞价).visible = false;
            m_view.m_btnList.GetChildAt((int)TipsBtnIndex.家族随机).visible = false;
        }


        // After resizing, any visible child switches controller m_isShowUse to page 1, the button
        // area. Otherwise it goes to page 0.
        m_view.m_btnList.ResizeToFit();
        bool isShow = false;
        for (int i = 0; i < m_view.m_btnList.numChildren; i++)
        {
            if (m_view.m_btnList.GetChildAt(i).visible == true)
            {
                isShow = true;
                break;
            }
        }
        if (isShow == true)
        {
            m_view.m_isShowUse.selectedIndex = 1;
        }
        else
        {
            m_view.m_isShowUse.selectedIndex = 0;
        }
    }

    /// <summary>
    /// Shows the acquisition list when the config has access entries and the item is not pet
    /// equipment or from worn, reward or battle sources. An extra purchase button is added when the
    /// bag shop sells the item, so three access IDs plus buying give four buttons.
    /// </summary>
    void setFunBtnList()
    {
        m_view.m_isShowGetWay.selectedIndex = 0;
        if (m_bagItem.Category != ConfigCategoryVO.petEquip && m_bagItem.Config != null && m_bagItem.Config.haveAccess.Count > 0
            && m_tipsType != TipsType.BodyEquipItem && m_tipsType != TipsType.SystemRewardItem && m_tipsType != TipsType.BattleUseItem)
        {
            m_view.m_isShowGetWay.selectedIndex = 1;
            int count = BagUtil.IsBagCanBuyGoods(m_bagItem.ConfigId) ? m_bagItem.Config.haveAccess.Count + 1 : m_bagItem.Config.haveAccess.Count;
            m_view.m_getBtnList.numItems = count;
            m_view.m_getBtnList.ResizeToFit(count);
        }
        else if (m_bagItem.Config.haveAccess.Count > 0 && m_bagItem.ItemType == 41)
        {
            // ItemType 41 with access entries shows the list even from the sources excluded above.
            // It never gets the purchase button here.
            m_view.m_isShowGetWay.selectedIndex = 1;
            int count = m_bagItem.Config.haveAccess.Count;
            m_view.m_getBtnList.numItems = count;
            m_view.m_getBtnList.ResizeToFit(count);
        }
    }
    /// <summary>
    /// When the item can be bought, cell 0 is the purchase button showing the price, and cell i
    /// maps to haveAccess[i-1]. Otherwise cell i maps to haveAccess[i]. onClickFunBtn treats data
    /// as null to mean the purchase path.
    /// </summary>
    void funBtnListRenderer(int index, GObject cell)
    {
        UI_FunButton btn = cell as UI_FunButton;
        btn.m_btnType.selectedIndex = 0;
        if (BagUtil.IsBagCanBuyGoods(m_bagItem.ConfigId))
        {
            if (index == 0)
            {
                btn.m_btnType.selectedIndex = 1;
                int price = BagUtil.GetBagGoodPrice(m_bagItem.ConfigId);
                btn.text = price.ToString();
                btn.data = null;
            }
            else
            {
                int skipId = m_bagItem.Config.haveAccess[index - 1];
                ConfigHaveAccessVO cfgVo = ConfigHaveAccessMgr.Ins.getVO(skipId);
                if (cfgVo != null)
                {
                    btn.data = cfgVo;
                    btn.text = FGUIUtils.GetStringByLangID(cfgVo.name);
                }
                else
                {
                    btn.data = null;
                    Log.ZeroError("not find ConfigHaveAccess id   " + skipId.ToString());
                }
            }
        }
        else
        {
            int skipId = m_bagItem.Config.haveAccess[index];
            ConfigHaveAccessVO cfgVo = ConfigHaveAccessMgr.Ins.getVO(skipId);
            if (cfgVo != null)
            {
                btn.data = cfgVo;
                btn.text = FGUIUtils.GetStringByLangID(cfgVo.name);
            }
            else
            {
                btn.data = null;
                Log.ZeroError("not find ConfigHaveAccess id   " + skipId.ToString());
            }
        }
    }
    /// <summary>
    /// Access buttons jump by the config's event value and type, together with the item's diamond
    /// shop ID. A button without config data buys one unit from the item's bag shop. Either way the
    /// popup hides.
    /// </summary>
    void onClickFunBtn(EventContext context)
    {
        ConfigHaveAccessVO cfgVo = (context.data as GButton).data as ConfigHaveAccessVO;
        if (cfgVo != null)
        {
            FGUIUtils.SkipEvent(cfgVo.eventValue1, cfgVo.eventType, m_bagItem.Config.diamondShopId);
        }
        else
        {
            int shopId = BagUtil.GetBagGoodShopId(m_bagItem.ConfigId);
            ProxyMgr.Ins.storeProxy.ReqBuyShopItem(1, shopId, 1);
        }
        GRoot.inst.HidePopup(m_view);
    }
    /// <summary>
    /// Each render resets the cell to visible with the default style. setMoreBtnList hides cells
    /// only after rendering, so a reused cell would otherwise keep last time's hidden state. The
    /// title comes from the button's index, and the index is stored in data for the click.
    /// </summary>
    void btnListRenderer(int index, GObject obj)
    {
        UI_FunButton btn = obj as UI_FunButton;
        btn.visible = true;
        btn.m_btnType.selectedIndex = 0;
        switch (index)
        {
            // The 使用 title comes from the config's useshow language ID when it is positive,
            // otherwise from a default label.
            case (int)TipsBtnIndex.使用:
                if (m_bagItem.Config.useshow > 0)
                {
                    btn.title = FGUIUtils.FormatStringByLangID(m_bagItem.Config.useshow);
                }
                else
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520240);
                }
                break;
            case (int)TipsBtnIndex.穿戴:
                if (m_tipsType == TipsType.BodyEquipItem)
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520242);
                }
                else
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520241);
                }
                break;
            case (int)TipsBtnIndex.镶嵌:
                btn.title = FGUIUtils.FormatStringByLangID(20151);
                break;
            case (int)TipsBtnIndex.强化:
                btn.title = FGUIUtils.FormatStringByLangID(20141);
                break;
            case (int)TipsBtnIndex.提炼:
                btn.title = FGUIUtils.FormatStringByLangID(811201);
                break;
            case (int)TipsBtnIndex.出售:
                btn.title = FGUIUtils.FormatStringByLangID(520049);
                break;
            case (int)TipsBtnIndex.脱下:
                btn.title = FGUIUtils.FormatStringByLangID(520413);
                break;
            // The storage button's label depends on the source: bag-side sources share one label
            // and storehouse-side sources share another.
            case (int)TipsBtnIndex.存入NPC存放处:
                if (m_tipsType == TipsType.StoreHouseBagItem)
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520237);
                }
                if (m_tipsType == TipsType.StoreHouseItem)
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520236);
                }
                if (m_tipsType == TipsType.StoreHouseWorldBagItem)
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520237);
                }
                if (m_tipsType == TipsType.StoreHouseWorldItem)
                {
                    btn.title = FGUIUtils.FormatStringByLangID(520236);
                }
                break;
            case (int)TipsBtnIndex.战斗中使用:
                btn.title = FGUIUtils.FormatStringByLangID(520240);
                break;
            case (int)TipsBtnIndex.家族拍卖:
                btn.title = FGUIUtils.FormatStringByLangID(171058);
                break;
            case (int)TipsBtnIndex.家族竞价:
                btn.title = FGUIUtils.FormatStringByLangID(171057);
                break;
            case (int)TipsBtnIndex.家族随机:
                btn.title = FGUIUtils.FormatStringByLangID(171056);
                break;
            default:
                break;
        }
        btn.data = index;
        btn.onClick.Add(btnListRendererClick);
    }
    /// <summary>
    /// Dispatches by the index stored in data. 使用 and 穿戴 both go to onClickRightBtn, which decides
    /// by item kind what happens.
    /// </summary>
    void btnListRendererClick(EventContext obj)
    {
        int index = (int)(obj.sender as GObject).data;
        switch (index)
        {
            case (int)TipsBtnIndex.使用:
                onClickRightBtn();
                break;
            case (int)TipsBtnIndex.穿戴:
                onClickRightBtn();
                break;
            case (int)TipsBtnIndex.镶嵌:
                Singleton<WindowManager>.Instance.Open<EquipGemCompoundWindow>(m_bagItem);
                GRoot.inst.HidePopup(m_view);
                break;
            case (int)TipsBtnIndex.强化:
                // equipType 0 opens smithing, 1 opens edge cultivation, and any other type opens
                // the artifact window.
                if (m_bagItem.EquipConfig.equipType == 0)
                {
                    Singleton<WindowManager>.Instance.Open<EquipSmithingWindow>(m_bagItem);
                }
                else if (m_bagItem.EquipConfig.equipType == 1)
                {
                    Singleton<WindowManager>.Instance.Open<EquipEdgeCultivateWindow>(m_bagItem);
                }
                else
                {
                    Singleton<WindowManager>.Instance.Open<EquipArtifactWindow>(m_bagItem);
                }
                GRoot.inst.HidePopup(m_view);
                break;
            case (int)TipsBtnIndex.提炼:
                resolve();
                break;
            case (int)TipsBtnIndex.出售:
                onClickMoreBtn();
                break;
            case (int)TipsBtnIndex.脱下:
                onClickLeftBtn();
                break;
            case (int)TipsBtnIndex.存入NPC存放处:
                onClickMidBtn();
                break;
            case (int)TipsBtnIndex.战斗中使用:
                onClickUseInBattle();
                break;
            case (int)TipsBtnIndex.家族拍卖:
                onClickFamilyAuction();
                break;
            case (int)TipsBtnIndex.家族竞价:
                onClickFamilyBidding();
                break;
            case (int)TipsBtnIndex.家族随机:
                onClickFamilyRand();
                break;
        }
    }

    /// <summary>
    /// Fills panel two only when an equipment item opened from the bag has a worn piece in the same
    /// slot. Otherwise m_isShowOrigina stays 0 and setViewPos lays out a single panel. The fill
    /// mirrors the equipment branch of refreshItemView, but reads the worn piece.
    /// </summary>
    void setEquipCompareView()
    {
        m_view.m_isShowOrigina.selectedIndex = 0;
        if (m_tipsType == TipsType.BagItem)
        {
            if (m_bagItem.isEquipItem())
            {
                EquipItem equipItem = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);
                if (equipItem != null)
                {
                    artifactSuitNameTwo = "";
                    artifactSuitAttrTwo = "";
                    artifactSuitEquipNameTwo = "";
                    idTwo = equipItem.ConfigId;
                    // Same page choices as the main panel: equipType 1 hides peculiarity, and
                    // equipType 2 shows the growth bar instead of the score.
                    itemDetailsViewTwo.m_isShowPecuCon.selectedIndex = equipItem.EquipConfig.equipType != 1 ? 1 : 0;
                    itemDetailsViewTwo.m_scoreText.SetVar("num", equipItem.Score.ToString()).FlushVars();
                    itemDetailsViewTwo.m_isShowScore.selectedIndex = equipItem.EquipConfig.equipType != 2 ? 1 : 2;
                    itemDetailsShowItemTwo.m_isShowSuitCon.selectedIndex = 0;
                    itemDetailsShowItemTwo.m_suitText.text = "";
                    itemDetailsShowItemTwo.m_createName.text = "";
                    //神器成长进度
                    var growVo = ConfigMythologyGrowMgr.Ins.getVO(equipItem.EquipConfig.level);
                    if (growVo != null && itemDetailsViewTwo.m_isShowScore.selectedIndex == 2)
                    {
                        // Growth percentage for the worn piece, computed as in the main panel:
                        // progress at level-1 against growCost, truncated to an integer.
                        itemDetailsViewTwo.m_trainPro.max = (double)growVo.growCost;
                        itemDetailsViewTwo.m_trainPro.value = (double)equipItem.MythologyTrainProgress[equipItem.EquipConfig.level - 1];
                        itemDetailsViewTwo.m_trainPro.titleText = string.Format("{0}%", (int)(((float)equipItem.MythologyTrainProgress[equipItem.EquipConfig.level - 1] / growVo.growCost) * 100));
                        itemDetailsViewTwo.m_trainQualityItemList.numItems = equipItem.MythologyTrainProgress.Count - 1;
                        updateEquipArtifactSuitTwo();
                        itemDetailsShowItemTwo.m_createName.text = string.Format("{0}{1}",
                            FGUIUtils.GetStringByLangID(72957), equipItem.CreateName);
                    }

                    itemDetailsViewTwo.m_nowDesc.text = equipItem.Description;
                    m_view.m_isShowOrigina.selectedIndex = 1;

                    itemDetailsViewTwo.m_name.text = equipItem.ItemName;
                    //珍品
                    itemDetailsViewTwo.m_isTreasureCon.selectedIndex = equipItem.EquipConfig.equipType == 2
                        ? 6 : equipItem.Character;

                    itemDetailsViewTwo.m_peculiarityText.SetVar("name", FGUIUtils.FormatStringByLangID(equipItem.EquipConfig.Description, equipItem.FeatureArg)).FlushVars();

                    itemDetailsViewTwo.m_nowDesc.text = equipItem.Description;
                    string desc = BagModel.Ins.setAttriBasicsDesc(equipItem);
                    itemDetailsShowItemTwo.m_desText.text = desc;
                    FGUIUtils.SetPublicItem(itemDetailsViewTwo.m_item as UI_PublicItem, equipItem);
                    //镶嵌个数
                    itemDetailsShowItemTwo.m_isShowGem.selectedIndex = 1;
                    // Gem slots and gem attribute text for the worn piece, built the same way as
                    // for the main panel.
                    if (equipItem.EquipConfig.jewel.Count > 0)
                    {
                        itemDetailsShowItemTwo.m_gemView.m_gemList.numItems = equipItem.EquipConfig.jewel[0];
                        StringBuilder stringBuilder = new StringBuilder();
                        for (int i = 0; i < equipItem.Jewels.Count; i++)
                        {
                            var item = equipItem.Jewels[i];
                            string endStr = i == equipItem.Jewels.Count - 1 ? "" : "\n";
                            foreach (var keyVal in item.ItemAttrs)
                            {
                                string attriName = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(keyVal.Key).chinese);
                                stringBuilder.Append(Utils.PadRightByByteLength(attriName +
                                    BagModel.Ins.showAddOrSub(keyVal.Value, false, item), 40));
                                stringBuilder.Append(FGUIUtils.FormatStringByLangID(520334, item.JewelConfig.level) + endStr);
                            }
                        }
                        itemDetailsShowItemTwo.m_gemAttriText.text = stringBuilder.ToString();
                    }
                    else
                    {
                        itemDetailsShowItemTwo.m_gemView.m_gemList.numItems = 0;
                        itemDetailsShowItemTwo.m_gemAttriText.text = "";
                    }
                }
            }
        }
    }
    //装备镶嵌宝石
    private void itemDetailsViewOneGemItemRenderer(int index, GObject obj)
    {
        // Slot state: an index below jewel[1] is either inlaid (page 1, colour page place-1) or
        // empty (page 0), and higher indexes use page 2. With jewel = [4,2] and one gem inlaid,
        // slots 0..3 get pages 1, 0, 2, 2. The cast assumes m_bagItem is an EquipItem.
        UI_gemHoleButton holeItem = obj as UI_gemHoleButton;
        EquipItem equipItem = m_bagItem as EquipItem;
        if (index < m_bagItem.EquipConfig.jewel[1])//总共有的孔
        {
            if (index < equipItem.Jewels.Count)//已镶嵌的孔
            {
                holeItem.m_isInlay.selectedIndex = 1;
                var inlayItem = equipItem.Jewels[index];
                holeItem.m_isGemColorCon.selectedIndex = inlayItem.JewelConfig.place - 1;
            }
            else
            {
                holeItem.m_isInlay.selectedIndex = 0;
            }
        }
        else
        {
            holeItem.m_isInlay.selectedIndex = 2;
        }
    }
    private void itemDetailsViewTwoGemItemRenderer(int index, GObject obj)
    {
        // Same slot states, but for the equipment worn in m_bagItem's slot.
        UI_gemHoleButton holeItem = obj as UI_gemHoleButton;
        EquipItem equipItem = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);

        if (index < equipItem.EquipConfig.jewel[1])//总共有的孔
        {
            if (index < equipItem.Jewels.Count)//已镶嵌的孔
            {
                holeItem.m_isInlay.selectedIndex = 1;
                var inlayItem = equipItem.Jewels[index];
                holeItem.m_isGemColorCon.selectedIndex = inlayItem.JewelConfig.place - 1;
            }
            else
            {
                holeItem.m_isInlay.selectedIndex = 0;
            }
        }
        else
        {
            holeItem.m_isInlay.selectedIndex = 2;
        }
    }

    //控制装备详情显示位置
    void setViewPos()
    {
        // Width adds 429 per panel shown and 167 for the side column. A comparison with buttons
        // gives 429 + 167 + 429 = 1025. Height is the taller panel background.
        int width = 429;
        if (m_view.m_isShowUse.selectedIndex == 1 || m_view.m_isShowGetWay.selectedIndex == 1)
        {
            width += 167;
        }
        float height = 0;
        //先还原原来的高度
        itemDetailsViewTwo.height = itemDetailsViewOne.m_bg1.height;

        // With a comparison, panel two sits at x 0, the main panel at 423 and the side column at
        // 845. Without one, panel two is moved off to -423.
        if (m_view.m_isShowOrigina.selectedIndex == 1)
        {
            width += 429;
            height = itemDetailsViewOne.m_bg1.height > itemDetailsViewTwo.m_bg1.height ? itemDetailsViewOne.m_bg1.height : itemDetailsViewTwo.m_bg1.height;
            itemDetailsViewTwo.height = itemDetailsViewTwo.m_bg1.height;
        }
        else
        {
            height = itemDetailsViewOne.m_bg1.height;

        }
        m_view.width = width;
        m_view.height = height;

        // The acquisition area sits just below the button background when buttons are shown, and
        // at the top otherwise.
        if (m_view.m_isShowUse.selectedIndex == 0)
        {
            m_view.m_getPath.y = 0f;
        }
        else
        {
            m_view.m_getPath.y = m_view.m_bg4.height - 3f;
        }
        if (m_view.m_isShowOrigina.selectedIndex == 1)
        {
            itemDetailsViewOne.x = 423f;
            itemDetailsViewTwo.x = 0f;
            m_view.m_operate.x = 845f;
            m_view.m_getPath.x = 845f;
        }
        else
        {
            itemDetailsViewOne.x = 0f;
            itemDetailsViewTwo.x = -423f;
            m_view.m_operate.x = 422f;
            m_view.m_getPath.x = 422f;
        }
    }
    /// <summary>
    /// Does nothing for worn equipment. A single unit goes straight to the bag model. A stack opens
    /// a count selection window first.
    /// </summary>
    void onClickLeftBtn()
    {
        if (m_tipsType == TipsType.BodyEquipItem)
        {
            return;
        }
        if (m_bagItem.Count == 1)
        {
            TipsMgr.Ins.BagDearItem(m_bagItem, 2, 1);
        }
        else
        {
            Singleton<WindowManager>.Instance.Open<ItemCountSelectWindow>(m_bagItem);
        }
        GRoot.inst.HidePopup(m_view);
    }
    /// <summary>
    /// Handles 使用 and 穿戴. Equipment is put on or taken off, and pet equipment opens its configured
    /// window. Other items go through a chain keyed on factionName, shop-expansion IDs and
    /// OpenWindow. The popup hides at the end unless a branch returns early.
    /// </summary>
    void onClickRightBtn()
    {
        if (m_bagItem.isEquipItem())//穿装备
        {
            // Only bag equipment is put on. Any other source sends a take-off request for the
            // item's index.
            if (m_tipsType == TipsType.BagItem)
            {
                // Items with Bind 3 need a confirmation before the put-on request is sent.
                if (m_bagItem.Bind == 3)
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180009, () =>
                    {
                        ProxyMgr.Ins.bagProxy.ReqPutOnItem(m_bagItem.Id, m_bagItem.Index);
                    });
                }
                else
                {
                    ProxyMgr.Ins.bagProxy.ReqPutOnItem(m_bagItem.Id, m_bagItem.Index);
                }
            }
            else
            {
                ProxyMgr.Ins.bagProxy.ReqPutDownItem(m_bagItem.Index);
            }
        }
        else if (m_bagItem.isPetEquip())
        {
            if (m_bagItem.petEquipConfig.OpenWindow > 0)
            {
                Singleton<WindowManager>.Instance.OpenWindowById(m_bagItem.petEquipConfig.OpenWindow, m_bagItem);
            }
        }
        else if (!m_bagItem.isCanUse())
        {
            // Items that cannot be used only show a tip, and the popup still hides.
            TipsMgr.Ins.ShowLanguageTips(520244);
        }
        else
        {
            // With no rebirth data a tip is shown. Otherwise nothing is opened from here, and the
            // popup hides.
            if (m_bagItem.Config.factionName == "ITEM_PetBack") //宠物重生
            {
                if (PetModel.Ins.getPetRebirthData().Count <= 0)
                {
                    TipsMgr.Ins.ShowTips(FGUIUtils.FormatStringByLangID(70708), TipsViewType.WordTips);
                }
            }
            else if (m_bagItem.Config.factionName == "ITEM_Activity") //活动相关道具直接打开界面
            {
                // argument is read as "window,activityType,itemIndex". "12,5,2" opens window 12
                // with index 2 when activity type 5 exists. Fewer than three parts does nothing,
                // and a part that fails to parse becomes 0.
                string[] strArr = m_bagItem.Config.argument.Split(',');
                if (strArr.Length >= 3)
                {
                    int.TryParse(strArr[0], out int winId);
                    int.TryParse(strArr[1], out int activityType);
                    int itemIndex = 0;
                    int.TryParse(strArr[2], out itemIndex);
                    if (ActivityModel.Ins.HasActivity((ActivityType)activityType))
                    {
                        Singleton<WindowManager>.Instance.OpenWindowById(winId, itemIndex);
                    }
                    else
                    {
                        TipsMgr.Ins.ShowTips(FGUIUtils.FormatStringByLangID(71277), TipsViewType.WordTips);
                    }
                }
            }
            //珍品藏品
            else if (m_bagItem.Config.factionName == "Item_usePercious")
            {
                // A team member who is following cannot use these. The tip shows and the popup
                // stays open.
                if (TeamModel.Ins.IsMemberAndFollow())
                {
                    TipsMgr.Ins.ShowLanguageTips(520323);
                    return;
                }
                BagItem useItem = m_bagItem as BagItem;
                // Map-bound items walk the player to a location. If the first queued item is on
                // the same map, the move goes to its position. Otherwise this item is queued and
                // the move goes to its own position.
                if (useItem != null && useItem.MapId > 0) //使用后消失
                {
                    BagItem willUseItem = null;
                    if (BagModel.Ins.GetWillUseBagItems().Count > 0)
                    {
                        willUseItem = BagModel.Ins.GetWillUseBagItems()[0];
                    }
                    if (willUseItem != null && willUseItem.MapId == useItem.MapId)
                    {
                        GameSceneMgr.Ins.AutoMove(willUseItem.MapId, willUseItem.MapX, willUseItem.MapY);
                    }
                    else
                    {

                        BagModel.Ins.AddWillUseBagItems(useItem);
                        GameSceneMgr.Ins.AutoMove(useItem.MapId, useItem.MapX, useItem.MapY);
                    }
                }
            }
            //洗炼积分重置
            else if (m_bagItem.Config.factionName == "ITEM_resetAttrPet")
            {
                // A non-empty argument must be an integer jump ID, because int.Parse throws
                // otherwise. An empty one uses a fixed default jump.
                if (m_bagItem.Config.argument != "")
                {
                    FGUIUtils.SkipEvent(int.Parse(m_bagItem.Config.argument), 2);
                }
                else
                {
                    FGUIUtils.SkipEvent(801000, 2);
                }
            }
            //根据ID来判断是否能购买，或扩展（分开）  
            else if (BagUtil.IsBagCanBuyGoods(m_bagItem.ConfigId))
            {
                //背包空格子扩展道具
                if (m_bagItem.ConfigId == ConfigAllControlVO.packgaeHouseItemId)
                {
                    // With the bag full, the storehouse opens and the next storehouse expansion
                    // cost is read from row addNum, column 1. Length/2 is the row count of the
                    // two-column table. With 5 rows and addNum 5, 10/2 > 5 fails, so the cost
                    // shown is 9999.
                    if (BagModel.Ins.bagCurCellCount >= BagModel.Ins.bagMaxCellCount)
                    {
                        Singleton<WindowManager>.Instance.Open<StoreHouseWindow>();
                        int addNum = BagModel.Ins.storeHouseAddNum;
                        if (ConfigAllControlVO.capacityexpandWarehouse.Length / 2 > addNum)
                        {
                            int costnum = ConfigAllControlVO.capacityexpandWarehouse[addNum, 1];
                            TipsMgr.Ins.OpenUseItemTips(m_bagItem.ConfigId, costnum, 0, 2);
                        }
                        else
                        {
                            TipsMgr.Ins.OpenUseItemTips(m_bagItem.ConfigId, 9999, 0, 2);
                        }

                    }
                    else
                    {
                        // With bag space left, the bag expansion cost comes from row bagAddNum of
                        // packageExtendCost.
                        int addNum = BagModel.Ins.bagAddNum;
                        int itemId = ConfigAllControlVO.packgaeHouseItemId;
                        int costnum = ConfigAllControlVO.packageExtendCost[addNum, 1];
                        TipsMgr.Ins.OpenUseItemTips(itemId, costnum, 1, 1);
                    }
                }
                //宠物上限扩展
                else if (m_bagItem.ConfigId == ConfigAllControlVO.getPetItemId)
                {
                    // The pet window opens only when the pet function is unlocked. Expansions done
                    // are BagSize minus the base getPet, and they index the cost row. Past the end
                    // of the table the cost is 9999.
                    var ackUpdatePet = PetModel.Ins.returnAckUpDate();
                    if (FunctionManager.Ins.CheckFunction(FunctionType.Pet))
                    {
                        Singleton<WindowManager>.Instance.Open<PetNewWindow>();
                    }
                    int petAllMaxCount = ackUpdatePet.BagSize - ConfigAllControlVO.getPet;
                    if (ConfigAllControlVO.petListExtendCost.Length / 2 > petAllMaxCount)
                    {
                        int costnum = ConfigAllControlVO.petListExtendCost[(petAllMaxCount), 1];
                        TipsMgr.Ins.OpenUseItemTips(ConfigAllControlVO.getPetItemId, costnum, 1, 3);
                    }
                    else
                    {
                        TipsMgr.Ins.OpenUseItemTips(ConfigAllControlVO.getPetItemId, 9999, 1, 3);
                    }

                }
                //宠物仓库上限扩展道具
                else if (m_bagItem.ConfigId == ConfigAllControlVO.petHouseListItemId)
                {
                    // The pet storehouse expands only below capacityPetMax. The cost row is
                    // StoreSize minus the base capacityPet.
                    var ackUpdatePetHouse = PetModel.Ins.returnAckUpDateWareHouse();
                    if (ackUpdatePetHouse.StoreSize < ConfigAllControlVO.capacityPetMax)
                    {
                        Singleton<WindowManager>.Instance.Open<PetStoreHouseWindow>();
                        int costnum = ConfigAllControlVO.capacityexpandPet[ackUpdatePetHouse.StoreSize - ConfigAllControlVO.capacityPet, 1];
                        TipsMgr.Ins.OpenUseItemTips(ConfigAllControlVO.petHouseListItemId, costnum, 1, 4);
                    }
                }
            }
            else if (m_bagItem.Config.OpenWindow > 0) //打开窗口
            {

                Singleton<WindowManager>.Instance.OpenWindowById(m_bagItem.Config.OpenWindow, m_bagItem);
            }
            else if (m_bagItem.Config.factionName == "ITEM_usePartnerAddExp")
            {
                //寻找一个可以升级的英雄过来
                List<Partner> partners = PartnerModel.Ins.GetUnlockPartnerList();
                // Preselects the first unlocked partner that is not at max level and cannot
                // reincarnate. If none qualifies, 0 is sent.
                bool select = false;
                int id = 0;
                for (int i = 0; i < partners.Count; i++)
                {
                    Partner item = partners[i];
                    if (!item.IsMaxLv && !item.CouldReincarnation)
                    {
                        select = true;
                        id = item.Id;
                        break;
                    }
                }
                Singleton<WindowManager>.Instance.Open<PartnerItemWindow>(new PartnerItemData() { operate = PartnerItemOperate.AddPartnerExp, @select = select ? id : 0 });
            }
            else if (m_bagItem.Config.factionName == "ITEM_useRePartner")
            {
                //寻找一个可以转生的英雄过来
                List<Partner> partners = PartnerModel.Ins.GetUnlockPartnerList();
                // Preselects the first partner that can reincarnate. If none qualifies, -1 is sent
                // instead of 0.
                bool select = false;
                int id = 0;
                for (int i = 0; i < partners.Count; i++)
                {
                    Partner item = partners[i];
                    if (item.CouldReincarnation)
                    {
                        select = true;
                        id = item.Id;
                        break;
                    }
                }
                Singleton<WindowManager>.Instance.Open<PartnerItemWindow>(new PartnerItemData() { operate = PartnerItemOperate.PartnerReincarnation, @select = select ? id : -1 });
            }
            else if (m_bagItem.Config.factionName == "ITEM_summonFamilyBoss")
            {
                // Summoning asks for confirmation before the use request, and the popup hides
                // right away.
                TipsMgr.Ins.OpenNoticeConfirmWindow(180062, () =>
                {
                    ProxyMgr.Ins.bagProxy.ReqUseItem(m_bagItem.Id, m_bagItem.Index, 1);
                });
            }
            else if (m_bagItem.Config.factionName == "ITEM_openEquipSelect"
                && m_bagItem.ItemType == 48)//神器随机箱
            {
                // When the second upgrade material count has reached mythologyEquipRankUpNum, a
                // tip is shown and the popup stays open. Otherwise the assimilate selection window
                // opens.
                if (m_bagItem.UpgradeMaterials.Count > 1)
                {
                    if (m_bagItem.UpgradeMaterials[1] >= ConfigAllControlVO.mythologyEquipRankUpNum)
                    {
                        TipsMgr.Ins.ShowLanguageTips(72983);
                        return;
                    }
                }

                ComposeSelectParam composeParam = ComposeSelectParam.Create(ComposeSelectType.ArtifactAssimilate, m_bagItem, m_bagItem.Id, 0);
                Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(composeParam);
            }
            else
            {
                // Plain items send a use request for one unit.
                ProxyMgr.Ins.bagProxy.ReqUseItem(m_bagItem.Id, m_bagItem.Index, 1);
                //使用面具时关闭新手引导
                if (m_bagItem.ConfigId == 1130004 || m_bagItem.ConfigId == 1130014)
                {
                    // Two specific config IDs also switch the beginner guide off after use.
                    GuideManager.Ins.SwitchGuide(false);
                }
                // When units remain after this use, the popup stays open so the item can be used
                // again. Count 3 keeps it open and Count 1 closes it.
                if (m_bagItem.Count - 1 > 0)
                {
                    return;
                }
            }
        }

        GRoot.inst.HidePopup(m_view);
    }
    /// <summary>
    /// Sends a shift request by source. Mode 1 is for bag-side types and mode 2 for storehouse-side
    /// types, and world storehouses take a one-element index list.
    /// </summary>
    void onClickMidBtn()
    {
        if (m_tipsType == TipsType.StoreHouseBagItem) //item
        {
            ProxyMgr.Ins.bagProxy.ReqShiftItem(1, m_bagItem.Index);
        }
        if (m_tipsType == TipsType.StoreHouseItem) //remitem
        {
            ProxyMgr.Ins.bagProxy.ReqShiftItem(2, m_bagItem.Index);
        }
        if (m_tipsType == TipsType.StoreHouseWorldBagItem)
        {
            ProxyMgr.Ins.bagProxy.ReqShiftWorldItem(1, new List<int>() { m_bagItem.Index });
        }
        if (m_tipsType == TipsType.StoreHouseWorldItem)
        {
            ProxyMgr.Ins.bagProxy.ReqShiftWorldItem(2, new List<int>() { m_bagItem.Index });
        }
        GRoot.inst.HidePopup(m_view);
    }
    /// <summary>
    /// A stack opens the count selection window. A single unit asks for confirmation, showing the
    /// item name and the reward tips from the resolve config, then resolves one. The popup hides
    /// before any confirmation.
    /// </summary>
    void resolve()
    {
        if (m_bagItem.Count > 1)
        {
            Singleton<WindowManager>.Instance.Open<ItemResolveCountSelectWindow>(m_bagItem);
        }
        else
        {
            ConfigItemResolveVO cfg = ConfigItemResolveMgr.Ins.getVO(m_bagItem.ConfigId);
            string itemName = m_bagItem.ItemName;
            string resolveTips = BagUtil.GetResolveTips(cfg);
            TipsMgr.Ins.OpenNoticeConfirmWindow(101012, () =>
            {
                ProxyMgr.Ins.bagProxy.ReqResolveItem(m_bagItem.Index, 1);
            }, null, itemName, resolveTips);
        }
        GRoot.inst.HidePopup(m_view);
    }
    /// <summary>
    /// Selling always goes through the sale window, even for one unit.
    /// </summary>
    void onClickMoreBtn()
    {
        Singleton<WindowManager>.Instance.Open<ItemSaleDisplayWindow>(m_bagItem);
        GRoot.inst.HidePopup(m_view);
    }
    /// <summary>
    /// Raises the battle event for using a bag item; the popup only hides here.
    /// </summary>
    void onClickUseInBattle()
    {
        EventID.BattleUseBagItem.gameEventNotifyAll();
        GRoot.inst.HidePopup(m_view);
    }

    /// <summary>
    /// Updates the local award state first, then sends the allocation request with the same type
    /// and the award's index. The next two handlers differ only in the type.
    /// </summary>
    void onClickFamilyAuction()
    {
        FamilyMoedl.Ins.SwitchBossAward((int)FamilyBossResType.拍卖, m_bagItem.Index);
        ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocate(m_bagItem.Id, m_bagItem.Index,
            (int)FamilyBossResType.拍卖);
        GRoot.inst.HidePopup(m_view);
    }
    void onClickFamilyBidding()
    {
        FamilyMoedl.Ins.SwitchBossAward((int)FamilyBossResType.竞价, m_bagItem.Index);
        ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocate(m_bagItem.Id, m_bagItem.Index,
            (int)FamilyBossResType.竞价);
        GRoot.inst.HidePopup(m_view);
    }
    void onClickFamilyRand()
    {
        FamilyMoedl.Ins.SwitchBossAward((int)FamilyBossResType.随机, m_bagItem.Index);
        ProxyMgr.Ins.familyProxy.ReqFamilyEliteMonsterAuctionDropAllocate(m_bagItem.Id, m_bagItem.Index,
            (int)FamilyBossResType.随机);
        GRoot.inst.HidePopup(m_view);
    }

    /// <summary>
    /// While the item still has time left, its attribute description is rebuilt every second. Once
    /// Time drops to 0 or the item is gone, the timer stops and the popup is closed.
    /// </summary>
    void TimeCallBack(FixedTimer timer)
    {
        if (m_bagItem != null && m_bagItem.Time > 0)
        {
            string desc = BagModel.Ins.setAttriBasicsDesc(m_bagItem);
            itemDetailsShowItemOne.m_desText.text = desc;
        }
        else
        {
            closeTime();
            TipsMgr.Ins.ClosePopupView(null);
        }
    }

    //试炼神器进度name改变
    void trainQualityListOneRenderer(int index, GObject obj)
    {
        // Progress is in basis points: trainTime * 10000 / growCost, so 150 of 300 gives 5000.
        // mythologyEquipColor rows hold [min, max, page], and the first row whose range contains
        // the value sets the quality page. A cost of 0 gives 0, and no match leaves the page
        // unchanged.
        var trainQualityItem = obj as UI_equipArtifactTrainQualityItem;
        int trainTime = ((m_bagItem as EquipItem).MythologyTrainProgress)[index];
        var cfg = ConfigMythologyGrowMgr.Ins.getVO(index + 1);
        if (cfg != null)
        {
            int cost = cfg.growCost;
            int progress = (cost > 0) == true ? (trainTime * 10000 / cost) : 0;
            var length = ConfigAllControlVO.mythologyEquipColor.Length / 3;
            for (int i = 0; i < length; i++)
            {
                int minV = ConfigAllControlVO.mythologyEquipColor[i, 0];
                int maxV = ConfigAllControlVO.mythologyEquipColor[i, 1];
                if (progress >= minV && progress <= maxV)
                {
                    trainQualityItem.m_qualityCon.selectedIndex = ConfigAllControlVO.mythologyEquipColor[i, 2];
                    break;
                }
            }
        }
        // data holds the grow level, index + 1, which the click passes to the development tips.
        obj.data = index + 1;
        obj.onClick.Add(onClickTrainQualityItemOne);
    }
    private void onClickTrainQualityItemOne(EventContext context)
    {
        // Opens development tips for the main item at the grow level stored by the renderer.
        int index = (int)(context.sender as GObject).data;
        EquipItem equipItem = m_bagItem as EquipItem;
        TipsMgr.Ins.OpenPopup(0, PopupViewType.ArtifactDevelopItemTips
            , TipsType.NormalItem, equipItem, index);
    }

    void trainQualityListTwoRenderer(int index, GObject obj)
    {
        // Same colouring for the worn piece. When there is no worn piece or no progress entry at
        // this index, the cell is left as rendered, with no data and no click.
        var trainQualityItem = obj as UI_equipArtifactTrainQualityItem;
        var oldequip = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);
        if (oldequip == null || oldequip.MythologyTrainProgress == null || index >= oldequip.MythologyTrainProgress.Count)
        {
            return;
        }
        int trainTime = oldequip.MythologyTrainProgress[index];
        var cfg = ConfigMythologyGrowMgr.Ins.getVO(index + 1);
        if (cfg != null)
        {
            int cost = cfg.growCost;
            var progress = (cost > 0) == true ? (trainTime * 10000 / cost) : 0;
            var length = ConfigAllControlVO.mythologyEquipColor.Length / 3;
            for (int i = 0; i < length; i++)
            {
                int minV = ConfigAllControlVO.mythologyEquipColor[i, 0];
                int maxV = ConfigAllControlVO.mythologyEquipColor[i, 1];
                if (progress >= minV && progress <= maxV)
                {
                    trainQualityItem.m_qualityCon.selectedIndex = ConfigAllControlVO.mythologyEquipColor[i, 2];
                    break;
                }
            }
        }
        obj.data = index + 1;
        obj.onClick.Add(onClickTrainQualityItemTwo);
    }
    private void onClickTrainQualityItemTwo(EventContext context)
    {
        // Opens development tips for the worn piece, read again from the slot at click time.
        int index = (int)(context.sender as GObject).data;
        EquipItem equipItem = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);
        TipsMgr.Ins.OpenPopup(0, PopupViewType.ArtifactDevelopItemTips
            , TipsType.NormalItem, equipItem, index);
    }

    /// <summary>
    /// The suit section is switched on only when buildArtifactSuitText succeeds. Otherwise it stays
    /// hidden from the reset in refreshItemView.
    /// </summary>
    void updateEquipArtifactSuitOne()
    {
        EquipItem data = m_bagItem as EquipItem;
        if (!buildArtifactSuitText(data, out artifactSuitNameOne, out artifactSuitAttrOne, out artifactSuitEquipNameOne))
            return;
        itemDetailsShowItemOne.m_suitName.text = artifactSuitNameOne;
        itemDetailsShowItemOne.m_suitText.text = string.Format("{0}\n{1}", artifactSuitAttrOne, artifactSuitEquipNameOne);
        itemDetailsShowItemOne.m_isShowSuitCon.selectedIndex = 1;
    }

    void updateEquipArtifactSuitTwo()
    {
        // Same as the main panel's suit section, but for the worn piece and the second set of suit
        // strings.
        var data = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);
        if (!buildArtifactSuitText(data, out artifactSuitNameTwo, out artifactSuitAttrTwo, out artifactSuitEquipNameTwo))
            return;
        itemDetailsShowItemTwo.m_suitName.text = artifactSuitNameTwo;
        itemDetailsShowItemTwo.m_suitText.text = string.Format("{0}\n{1}", artifactSuitAttrTwo, artifactSuitEquipNameTwo);
        itemDetailsShowItemTwo.m_isShowSuitCon.selectedIndex = 1;
    }

    /// <summary>
    /// Builds suit text for an artifact with a suit ID. It returns false, and the section stays
    /// hidden, when there is no artifact config, the suit is 0, or either config list for the suit
    /// and rank is empty. The piece-name text always starts with a gold header, even on failure.
    /// </summary>
    bool buildArtifactSuitText(EquipItem data, out string suitName, out string suitAttrText, out string suitEquipNameText)
    {
        suitName = "";
        suitAttrText = "";
        suitEquipNameText = string.Format("[color=#FFCC00]{0}[/color]", FGUIUtils.GetStringByLangID(72956));
        if (data == null || data.MythologyEquipConfig == null)
            return false;
        int suitId = data.MythologyEquipConfig.suit;
        if (suitId == 0)
            return false;

        // If the piece is worn, the suit count is the number of distinct types worn from this
        // suit. The rank becomes the lowest rank among those pieces. Otherwise the piece's own
        // rank is used and it counts as one.
        bool isEquip = data.IsEquip == 1;
        int suitRank = data.MythologyEquipConfig.rank;
        int equipMinRank = int.MaxValue;
        Dictionary<int, EquipItem> wearSuitEquipMap = new Dictionary<int, EquipItem>();
        //装备属性加成，取穿着装备的最低装备等级
        foreach (EquipPos pos in System.Enum.GetValues(typeof(EquipPos)))
        {
            // Every EquipPos value is scanned. Keying by type means two worn pieces of the same
            // type count once.
            EquipItem equipItem = BagModel.Ins.GetEquipByPos(pos);
            if (equipItem != null && equipItem.MythologyEquipConfig != null && equipItem.IsEquip == 1 && equipItem.MythologyEquipConfig.suit == suitId)
            {
                int type = equipItem.MythologyEquipConfig.type;
                wearSuitEquipMap[type] = equipItem;
                if (equipItem.MythologyEquipConfig.rank < equipMinRank)
                    equipMinRank = equipItem.MythologyEquipConfig.rank;
            }
        }
        if (isEquip && equipMinRank != int.MaxValue)
            suitRank = equipMinRank;
        List<ConfigMythologySuitVO> suitAttrList = ConfigMythologySuitMgr.Ins.getVOListBySuitAndRank(suitId, suitRank);
        if (suitAttrList == null || suitAttrList.Count == 0)
            return false;
        List<ConfigMythologyEquipVO> suitEquipList = ConfigMythologyEquipMgr.Ins.getVOListBySuitAndRank(suitId, suitRank);
        if (suitEquipList == null || suitEquipList.Count == 0)
            return false;

        // With 3 of 5 pieces worn, the header ends "(3/5)".
        int wearSuitEquipCount = isEquip ? wearSuitEquipMap.Count : 1;
        int totalSuitEquipCount = suitEquipList.Count;

        ConfigMythologySuitVO suitCfg = suitAttrList[0];
        suitName = string.Format("{0}[color=#9DF4F1]({1}/{2})[/color]",
            FGUIUtils.FormatStringByLangID(suitCfg.name) + FGUIUtils.FormatStringByLangID(72958, suitCfg.rank),
                wearSuitEquipCount, totalSuitEquipCount);
        //套装属性
        for (int i = 0; i < suitAttrList.Count; i++)
        {
            // A tier line is green once the worn count reaches its required num and grey
            // otherwise. With 3 worn, a num-2 tier is green and a num-4 tier is grey.
            ConfigMythologySuitVO item = suitAttrList[i];
            string activeColor = wearSuitEquipCount >= item.num ? "#01EF28" : "#858585";
            string value = getMythologySuitAttrText(item);
            suitAttrText += string.Format("[color={0}]({1}){2}{3}[/color]", activeColor, item.num,
                FGUIUtils.GetStringByLangID(72955), value);
            if (i < suitAttrList.Count - 1)
            {
                suitAttrText += "\n";
            }
        }
        //套装名称
        for (int i = 0; i < suitEquipList.Count; i++)
        {
            // A piece name is green when its type is worn. For an unworn item, only its own type
            // is green. Names are joined with "、".
            ConfigMythologyEquipVO item = suitEquipList[i];
            bool anySame = isEquip ? wearSuitEquipMap.ContainsKey(item.type) : item.type == data.MythologyEquipConfig.type;
            string activeColor = anySame ? "#01EF28" : "#858585";
            suitEquipNameText += string.Format("[color={0}]{1}·{2}[/color]", activeColor,
                FGUIUtils.GetStringByLangID(item.tabDesc), FGUIUtils.GetStringByLangID(suitCfg.name));
            if (i < suitEquipList.Count - 1)
            {
                suitEquipNameText += "、";
            }
        }
        return true;
    }

    /// <summary>
    /// Each attr entry is [attrId, value], and entries with fewer than two numbers are skipped. The
    /// ID is mapped to an attribute type through the thesaurus, falling back to the raw ID when the
    /// lookup gives 0 or less. Parts are joined with single spaces.
    /// </summary>
    private string getMythologySuitAttrText(ConfigMythologySuitVO suitVO)
    {
        if (suitVO == null || suitVO.attr == null || suitVO.attr.Count == 0)
            return "";
        string valueText = "";
        for (int m = 0; m < suitVO.attr.Count; m++)
        {
            List<int> cfgAttr = suitVO.attr[m];
            if (cfgAttr == null || cfgAttr.Count < 2)
                continue;
            int attrId = cfgAttr[0];
            int value = cfgAttr[1];
            int attriKeyId = ConfigMythologyThesaurusMgr.Ins.getAttriType(attrId);
            if (attriKeyId <= 0)
                attriKeyId = attrId;
            string attrName = FGUIUtils.GetStringByLangID(ConfingAttrTranslationMgr.Ins.getVO(attriKeyId).chinese);
            valueText += attrName + BagModel.Ins.showAddOrSubFloat(value, false);
            if (m < suitVO.attr.Count - 1)
            {
                valueText += " ";
            }
        }
        return valueText;
    }

    /// <summary>
    /// Opens the suit tips for the main item; the next handler does the same for the worn piece in
    /// its slot.
    /// </summary>
    private void lookOneIconClick()
    {
        var equipItem = m_bagItem as EquipItem;
        TipsMgr.Ins.OpenPopup(0, PopupViewType.ArtifactSuitTips, TipsType.NormalItem, equipItem);
    }

    private void lookTwoIconClick()
    {
        var equipItem = BagModel.Ins.GetEquipByPos((EquipPos)m_bagItem.EuqipIndex);
        TipsMgr.Ins.OpenPopup(0, PopupViewType.ArtifactSuitTips, TipsType.NormalItem, equipItem);
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    /// <summary>
    /// The timer is stopped when listeners are removed, so it cannot keep refreshing or closing
    /// popups after this view is gone.
    /// </summary>
    public override void RemoveListener()
    {
        base.RemoveListener();
        closeTime();
    }

    /// <summary>
    /// The timer is stopped before the base teardown runs.
    /// </summary>
    public override void Destroy()
    {
        closeTime();
        base.Destroy();
    }
    /// <summary>
    /// Calling this with no running timer does nothing, so every path can call it freely.
    /// </summary>
    void closeTime()
    {
        if (repeatTimer != null)
        {
            repeatTimer.Stop();
            repeatTimer = null;
        }
    }
    /// <summary>
    /// Index 1 to 4 gives 1, 10, 100 or 1000, and any other index gives 0. The command string names
    /// idOne; OnClickTwoAddBtn does the same with idTwo.
    /// </summary>
    void OnClickOneAddBtn(int index)
    {
        int num = 0;
        switch (index)
        {
            case 1:
                num = 1;
                break;
            case 2:
                num = 10;
                break;
            case 3:
                num = 100;
                break;
            case 4:
                num = 1000;
                break;
            default:
                break;
        }
        string GmText = string.Format("@bag {0},{1}", idOne, num);
        SendGm(GmText);
    }

    void OnClickTwoAddBtn(int index)
    {
        int num = 0;
        switch (index)
        {
            case 1:
                num = 1;
                break;
            case 2:
                num = 10;
                break;
            case 3:
                num = 100;
                break;
            case 4:
                num = 1000;
                break;
            default:
                break;
        }
        string GmText = string.Format("@bag {0},{1}", idTwo, num);

        SendGm(GmText);
    }

    private void SendGm(string GmStr)
    {
        Log.Zero2("GM命令====" + GmStr);
        if (GmStr.Contains("@recharge"))
        {
            string[] keyvalue = GmStr.Split(',');
            int chargeid;
            if (keyvalue.Length == 2 && int.TryParse(keyvalue[1], out chargeid))
            {
                ProxyMgr.Ins.activityProxy.ReqPayTest(chargeid);
            }
        }
        else ProxyMgr.Ins.thingProxy.ReqChat(GmStr);
    }
}

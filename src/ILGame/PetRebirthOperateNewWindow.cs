/*
 * Drives a pet rebirth screen: it shows the pet's current growth values, lists what a rebirth
 * costs, sends rebirth or save requests through the pet proxy, and shows the rolled result that
 * comes back. Show reads its argument, either a rebirth reply or a plain pet id, into petData and
 * rehatData, then redraws the current attributes, the result card and the cost slots. demandMater
 * holds four cost slots that showItemList builds: slot 0 for the fast-rebirth item, slot 1 for the
 * consumed pet, and slots 2 and 3 for configured bag items. The three-row cost list draws slots 1
 * to 3, and the per-row enough flags it records decide whether the rebirth button is enabled.
 * Replies on the PetRebirthOperate event replace the shown result, and picks from the bag compose
 * window are written into the slot remembered in nowIndex.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ProtoVO;
using UI_Public;
using UniRx;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class PetRebirthOperateNewWindow : UIBaseViewMode
    {
        /// <summary>
        /// Generated view for this window; every widget below is reached through it.
        /// </summary>
        private UI_Pet.UI_PetRebirthOperateNewWindow window;
        private PetData petData;
        private int petId;
        /// <summary>
        /// Last rebirth reply received; its NormalBack carries the rolled result, if any.
        /// </summary>
        private AckPetResetRebirth ackPetMeltList;
        /// <summary>
        /// Rolled result parsed from the reply; null when there is none, which leaves the save
        /// button disabled.
        /// </summary>
        private PetRehatDataStorage rehatData;
        /// <summary>
        /// Cost slots by position: 0 fast-rebirth item, 1 consumed pet, 2 and 3 bag items. Row r of
        /// the cost list shows slot r + 1.
        /// </summary>
        private List<BagMaterData> demandMater;
        /// <summary>
        /// One flag per rendered cost row, appended in render order by materListRenderer and
        /// cleared before each redraw.
        /// </summary>
        private List<bool> itemNumIsEnough = new List<bool>();
        /// <summary>
        /// Slot in demandMater that a bag compose pick is written to; set to row + 1 when a row is
        /// clicked.
        /// </summary>
        private int nowIndex;

        /// <summary>
        /// Pairs of [stack Id, stack Count] sent with a rebirth request; rebuilt on every rebirth
        /// attempt.
        /// </summary>
        private List<List<int>> mainMater;
        /// <summary>
        /// Fighting score of the pet as it is now, compared against the rolled result's score.
        /// </summary>
        private double nowSelectFight;
        /// <summary>
        /// True only when the result scores strictly higher and its melt quality is not lower; it
        /// skips the lower-score prompt on save and adds a prompt before a new rebirth.
        /// </summary>
        private bool meltFightJudge = false;
        /// <summary>
        /// Pet chosen to be consumed; rebirth stops with a tip while this is null.
        /// </summary>
        private PetData nowSelectMMData;

        private UI_Pet.UI_petSelectMMView petSelectMMView;
        /// <summary>
        /// Pets that may be consumed, sorted by fighting score with the highest first.
        /// </summary>
        private List<PetData> maLeiFeiYaData;
        /// <summary>
        /// Highlighted position in maLeiFeiYaData; it becomes nowSelectMMData only when the ensure
        /// button is pressed.
        /// </summary>
        private int nowSelectMMIndex;

        private bool isShowSuper = false;
        /// <summary>
        /// Fast-rebirth widget; when its toggle controller sits at index 1, save and rebirth send
        /// the quick operation types.
        /// </summary>
        private UI_Pet.UI_petReheatMaterItem2 rapidlyTranscendentItem;

        public override string name => "PetRebirthOperateNewWindow";
        public override string Package => "UI_Pet";

        public override List<string> DependPackageList
        {
            get
            {
                // A new list is built on each read, so callers can't change a shared copy.
                List<string> DependPackageList = new List<string>();
                DependPackageList.Add("UI_Public");
                return DependPackageList;
            }
        }

        public override EUILiveModel UILiveModel => EUILiveModel.Normal;

        public override void Init()
        {
            // Handlers are wired once here; Show later redraws against the same widgets.
            window = getUiWindow<UI_Pet.UI_PetRebirthOperateNewWindow>();
            demandMater = new List<BagMaterData>();

            window.m_closeButton.onClick.Add(closeButtonClick);
            window.m_resultList.itemRenderer = resultListRenderer;
            window.m_oneItemList.itemRenderer = materListRenderer;
            window.m_reheatButton.onClick.Add(rebirthButtonClick);
            window.m_saveButton.onClick.Add(saveButtonClick);

            petSelectMMView = window.m_petSelectMMView;
            petSelectMMView.m_maLeiFeiYaList.itemRenderer = maLeiFeiYaListRenderer;
            // The list is virtual, so children are recycled and item indices must be mapped to
            // child indices, as updateMMView does.
            petSelectMMView.m_maLeiFeiYaList.SetVirtual();

            petSelectMMView.m_ensureButton.onClick.Add(ensureButtonClick);
            petSelectMMView.m_bg.GetChild("closeButton").onClick.Add(petSelectMMViewClick);

            // While petData is still null this call only sets the title and returns before reading
            // demandMater.
            UpdaRapidlyTranscendentItem();
            window.m_tip_text.text = FGUIUtils.GetStringByLangID(77079);
        }

        public override void AddListener()
        {
            // Handlers are added as method groups so RemoveListener, passing the same methods,
            // detaches exactly these.
            base.AddListener();
            EventDispatcher.AddEventListener(EventID.PetDataUpdate, UpdateView);
            EventDispatcher.AddEventListener<AckPetResetRebirth>(EventID.PetRebirthOperate, MeltBackUpdate);
            EventDispatcher.AddEventListener(EventID.BagList_Update, showItemList);
            EventDispatcher.AddEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, BagComposeUpdateView);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.PetDataUpdate, UpdateView);
            EventDispatcher.RemoveEventListener<AckPetResetRebirth>(EventID.PetRebirthOperate, MeltBackUpdate);
            EventDispatcher.RemoveEventListener(EventID.BagList_Update, showItemList);
            EventDispatcher.RemoveEventListener<List<BagItem>>(EventID.BagComposeSelect_Update, BagComposeUpdateView);
            base.RemoveListener();
        }

        public override void Show(params object[] data)
        {
            // Order matters: updateMeltData sets petData and rehatData, and every draw call after
            // it reads them.
            base.Show(data);
            // Cleared so a pet picked on a previous opening isn't reused; showItemList then picks
            // the top candidate again.
            nowSelectMMData = null;
            updateMeltData(data);
            UpdateView();
            showMeltBackAttri();
            showItemList();
            UpdaRapidlyTranscendentItem();
        }

        /// <summary>
        /// Handles a rebirth reply: it replaces the result and redraws the result card and save
        /// button, while the current attributes and cost slots are redrawn by the PetDataUpdate and
        /// BagList_Update handlers.
        /// </summary>
        private void MeltBackUpdate(AckPetResetRebirth data)
        {
            updateMeltData(data);
            showMeltBackAttri();
        }

        public void UpdateView()
        {
            showNowAttri();
            showItemList();
        }

        /// <summary>
        /// Draws the current pet's name, head, melt quality, total score bar and four attribute
        /// bars; nothing is drawn while petData is null.
        /// </summary>
        public void showNowAttri()
        {
            if (petData != null)
            {
                window.m_petName.text = petData.Name;
                window.m_PetHead.GetController("showPetHeadCon").selectedIndex = 1;
                window.m_PetHead.GetController("qualityCon").selectedIndex = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
                window.m_PetHead.icon = FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
                var item = window.m_nowReheatAttriItem;
                item.m_aptitudeLevelCon.selectedIndex = petData.MeltQuality;
                item.m_meltQualityNum.text = $"({ConfigAllControlMgr.Ins.getMeltQualityNum(petData.MeltQuality)}+)";
                // Stored so resultListRenderer can mark the rolled score as equal, lower or higher
                // than this one.
                nowSelectFight = PetModel.Ins.JudegeFightingFloat(petData.BaseAttrs);
                item.m_totalGrowth.value = nowSelectFight;
                item.m_totalGrowth.max = ConfigPetTypeMgr.Ins.getPetTypeAttriFightNum(petData.EnemyBaseId);
                item.m_totalGrowth.GetController("petMeltBackShow").selectedIndex = 4;
                item.m_isNow.selectedIndex = 1;
                item.m_bindState.GetController("bindStateCon").selectedIndex = petData.Binding;
                // Rows 0 to 3 show max HP, attack, defence and speed. An attribute missing from
                // BaseAttrs shows as 0, and the bar max comes from the pet type config with blood
                // 0.
                item.m_attriList.itemRenderer = (index, obj) =>
                {
                    var Item = obj as UI_Pet.UI_AttriAdiModuleProgressBarsNew;
                    Item.m_attriCon.selectedIndex = index + 3;
                    var ProBar = Item.m_proBar;
                    ProBar.m_petMeltBackShow.selectedIndex = 4;
                    switch (index)
                    {
                        case 0:
                            ProBar.m_colorShow.selectedIndex = 6;
                            Item.m_showBurst.selectedIndex =  petData.BoomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 1:0;
                            ProBar.value = petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.maxHp)
                                ? petData.BaseAttrs[ConfigDefinitionVO.maxHp]
                                : 0;
                            ProBar.max = ConfigPetTypeMgr.Ins
                                .getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.maxHp);
                            break;
                        case 1:
                            ProBar.m_colorShow.selectedIndex = 5;
                            Item.m_showBurst.selectedIndex = petData.BoomAttrs.Contains(ConfigDefinitionVO.attack) ? 1:0;
                            ProBar.value = petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack)
                                ? petData.BaseAttrs[ConfigDefinitionVO.attack]
                                : 0;
                            ProBar.max = ConfigPetTypeMgr.Ins
                                .getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.attack);
                            break;
                        case 2:
                            ProBar.m_colorShow.selectedIndex = 3;
                            Item.m_showBurst.selectedIndex = petData.BoomAttrs.Contains(ConfigDefinitionVO.def) ? 1:0;
                            ProBar.value = petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.def)
                                ? petData.BaseAttrs[ConfigDefinitionVO.def]
                                : 0;
                            ProBar.max = ConfigPetTypeMgr.Ins
                                .getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.def);
                            break;
                        case 3:
                            ProBar.m_colorShow.selectedIndex = 2;
                            Item.m_showBurst.selectedIndex = petData.BoomAttrs.Contains(ConfigDefinitionVO.quick) ? 1:0;
                            ProBar.value = petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick)
                                ? petData.BaseAttrs[ConfigDefinitionVO.quick]
                                : 0;
                            ProBar.max = ConfigPetTypeMgr.Ins
                                .getPetTypeAttriNum(petData.EnemyBaseId, 0, ConfigDefinitionVO.quick);
                            break;
                    }
                };
                // Setting numItems runs the renderer above for each of the four rows.
                item.m_attriList.numItems = 4;
            }
        }

        /// <summary>
        /// Accepts three inputs: a rebirth reply, a boxed pet id, or nothing. A reply with a
        /// NormalBack builds rehatData and works out meltFightJudge; for example current score 1200
        /// against a result of 1250 at equal quality gives true, while a result of exactly 1200
        /// gives false because the score test is strict.
        /// </summary>
        private void updateMeltData(params object[] data)
        {
            if (data != null && data.Length > 0)
            {
                if (data[0] is AckPetResetRebirth)
                {
                    ackPetMeltList = data[0] as AckPetResetRebirth;
                    petId = ackPetMeltList.PetId;
                    meltFightJudge = false;
                    // petData is null when the model has no pet with this id.
                    petData = PetModel.Ins.getData().ContainsKey(petId) ? PetModel.Ins.getData()[petId] : null;
                    if (ackPetMeltList.NormalBack != null)
                    {
                        // Controller index 0 shows the result list; index 1 is used whenever no
                        // result is kept.
                        window.m_isShowList.selectedIndex = 0;
                        nowSelectFight = PetModel.Ins.JudegeFightingFloat(petData.BaseAttrs);
                        rehatData = new PetRehatDataStorage();
                        rehatData.setAttri(ackPetMeltList.NormalBack, petData.EnemyBaseId);
                        meltFightJudge = (rehatData.fighting > nowSelectFight) && (rehatData.meltQuality >= petData.MeltQuality);
                    }
                    else
                    {
                        window.m_isShowList.selectedIndex = 1;
                        rehatData = null;
                    }
                }
                else
                {
                    // When the screen is opened with a plain pet id, no rolled result is kept.
                    // rehatData and the verdict are cleared here.
                    rehatData = null;
                    meltFightJudge = false;
                    // data[0] must be a boxed int here; any other type makes the cast throw.
                    petId = (int)data[0];
                    petData = PetModel.Ins.getData().ContainsKey(petId) ? PetModel.Ins.getData()[petId] : null;
                    window.m_isShowList.selectedIndex = 1;
                }
            }
            else
            {
                // With no arguments petData, rehatData and meltFightJudge keep their earlier
                // values.
                window.m_isShowList.selectedIndex = 1;
            }
        }

        /// <summary>
        /// Rebuilds the consumable pet list, fills the four cost slots from the pet's config and
        /// the bag, preselects the best candidate, then redraws the cost rows.
        /// </summary>
        public void showItemList()
        {
            if (petData != null)
            {
                ConfigEnemyBaseVO configEnemyBase = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId);
                nowSelectMMData = null;
                //选择魔力
                maLeiFeiYaData = PetModel.Ins.getSuicideUsableMMListData();
                // Higher fighting score first, ties by ascending Id; for example A (Id 7, 500), B
                // (Id 3, 500) and C (Id 9, 800) sort as C, B, A.
                maLeiFeiYaData.Sort((a, b) =>
                {
                    var aFight = PetModel.Ins.returnPetFightingNew(a, (int) AttriPerformEnumOp.Current);
                    var bFight = PetModel.Ins.returnPetFightingNew(b, (int) AttriPerformEnumOp.Current);
                    if (aFight == bFight)
                    {
                        return a.Id - b.Id;
                    }

                    return bFight.CompareTo(aFight);
                });
                
                isShowSuper = configEnemyBase.spuerBackConsume.Count > 0;
                // This second assignment leaves isShowSuper false whatever the config holds, so
                // the two-item lookup runs, the fast-rebirth widget is hidden and slot 0 gets id 0
                // and count 0.
                isShowSuper = false;
                Dictionary<int, List<BagItem>> bagItems;
                if (isShowSuper)
                {
                    // The returned dictionary is read below by config id; the flag passed is
                    // whether the pet's binding is 1.
                    bagItems = BagModel.Ins.GetFillReheatItem(new List<int>()
                    {
                        configEnemyBase.backConsume[0][0],
                        configEnemyBase.backConsume[1][0],
                        configEnemyBase.spuerBackConsume[0][0],
                    }, petData.Binding == 1);
                }
                else
                {
                    bagItems = BagModel.Ins.GetFillReheatItem(new List<int>()
                    {
                        configEnemyBase.backConsume[0][0],
                        configEnemyBase.backConsume[1][0],
                    }, petData.Binding == 1);
                }
                
                // Each pass picks one slot's id and count: slot 0 from spuerBackConsume or 0 and
                // 0, slot 1 the fixed id 4012 with count 1, slots 2 and 3 from the two backConsume
                // rows, each read as [id, count].
                int id = 0, num = 0;
                window.m_RapidlyTranscendentItem.visible = isShowSuper;
                window.m_ctrl_Rapidly.selectedIndex = (isShowSuper && rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1) ? 0 : 1;
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            if (isShowSuper)
                            {
                                id = configEnemyBase.spuerBackConsume[0][0];
                                num = configEnemyBase.spuerBackConsume[0][1];
                            }
                            else
                            {
                                id = 0;
                                num = 0;
                            }

                            break;
                        case 1:
                            id = 4012;
                            num = 1;
                            break;
                        case 2:
                            id = configEnemyBase.backConsume[0][0];
                            num = configEnemyBase.backConsume[0][1];
                            break;
                        case 3:
                            id = configEnemyBase.backConsume[1][0];
                            num = configEnemyBase.backConsume[1][1];
                            break;
                    }
                    
                    BagMaterData bag;
                    // Slots are created on the first fill only; later fills reuse the existing
                    // objects and overwrite them through setBagMaterData.
                    if (demandMater.Count > i)
                        bag = demandMater[i];
                    else
                    {
                        bag = new BagMaterData(id, num, 0, _param: configEnemyBase);
                        demandMater.Add(bag);
                    }
                    
                    // Slot 1 is the consumed pet, so no bag lookup is done; the first sorted
                    // candidate becomes the default pick, and nowSelectMMData stays null when
                    // there are none.
                    if (i == 1)
                    {
                        if (maLeiFeiYaData.Count > 0)
                        {
                            nowSelectMMData = maLeiFeiYaData[0];
                            nowSelectMMIndex = 0;
                        }
                    }
                    else
                    {
                        // When the bag holds the id, getCost chooses enough stacks; otherwise the
                        // slot gets null item data and is drawn as missing.
                        if (bagItems.TryGetValue(id, out var items))
                        {
                            var item = getCost(items, num);
                            bag.setBagMaterData(id, num, 0, 1, item, configEnemyBase);
                        }
                        else
                        {
                            bag.setBagMaterData(id, num, 0, 1, null, configEnemyBase);
                        }
                    }
                }

                updateItemRenderer();
            }
        }

        /// <summary>
        /// Takes stacks in list order until their counts reach num. For num 5, stacks of 2, 2 and 3
        /// all go in (total 7), while stacks of 6 and 1 give just the first. If the total never
        /// reaches num, every stack is returned; num of 0 or less gives an empty list.
        /// </summary>
        private List<BagItem> getCost(List<BagItem> items,int num)
        {
            if (num <= 0)
            {
                return new List<BagItem>();
            }
            int Total = 0;
            List<BagItem> temp = new List<BagItem>();
            for (int i = 0; i < items.Count; i++)
            {
                temp.Add(items[i]);
                Total += items[i].Count;
                if (Total >= num)
                {
                    break;
                }
            }
            return temp;
        }

        /// <summary>
        /// The button is enabled only when at least three rows were drawn and all of the first
        /// three were marked enough.
        /// </summary>
        private bool judgeGeneralButtonState()
        {
            var state = false;
            if (itemNumIsEnough.Count > 2)
            {
                state = itemNumIsEnough[0] && itemNumIsEnough[1]&&itemNumIsEnough[2];
            }

            return state;
        }
        
        /// <summary>
        /// Redraws the three cost rows and the rebirth button state. Flags are cleared first
        /// because setting numItems on this non-virtual list runs materListRenderer for each row at
        /// once, appending one flag per row before the button check reads them.
        /// </summary>
        private void updateItemRenderer()
        {
            itemNumIsEnough.Clear();
            window.m_oneItemList.numItems = 3;
            window.m_oneItemList.EnsureBoundsCorrect();
            window.m_reheatButton.enabled = judgeGeneralButtonState();
            //快速洗练物品显示
            UpdaRapidlyTranscendentItem();
        }
        
        /// <summary>
        /// Draws cost row index from slot index + 1. Row 0 is the consumed pet: it counts as enough
        /// only when a pet is picked, showing that pet's name; otherwise the pet base name is shown
        /// grayed. Other rows without stacks are grayed with the add marker and counted as not
        /// enough. Rows with stacks compare the owned count with the need; for example owning 2 of
        /// 3 gives a not-enough flag and leaves the rebirth button disabled.
        /// </summary>
        private void materListRenderer(int index, GObject obj)
        {
            UI_Pet.UI_petReheatMaterItem item = obj as UI_Pet.UI_petReheatMaterItem;
            UI_Public.UI_ItemPublicFrame Item = item.m_item as UI_ItemPublicFrame;
            bool isEqual = false;
            if (index < demandMater.Count)
            {
                var bag = demandMater[index + 1];
                if (bag.itemData == null)
                {
                    Item.m_isShowAddCon.selectedIndex = 1;
                    isEqual = false;
                    Item.m_isGrayed.selectedIndex = 1;
                    if (index == 0)
                    {
                        if (nowSelectMMData != null)
                        {
                            // The slot id goes in the second argument here and its name is looked
                            // up as an enemy base, while item rows pass the id first and look up
                            // an item name.
                            var cfg = new CommonConfigItemData().Creation(0, bag.id, 1, bag.itemNum);
                            setItemData(Item, cfg);
                            item.title = nowSelectMMData.Name;
                            isEqual = true;
                            Item.m_isShowAddCon.selectedIndex = 0;
                            Item.m_isGrayed.selectedIndex = 0;
                        }
                        else
                        {
                            var cfg = new CommonConfigItemData().Creation(0, bag.id, 0, bag.itemNum);
                            setItemData(Item, cfg);
                            item.title = ConfigEnemyBaseMgr.Ins.getEnemyBaseName(bag.id);
                        }
                    }
                    else
                    {
                        var cfg = new CommonConfigItemData().Creation(bag.id, 0, 0, bag.itemNum);
                        setItemData(Item, cfg);
                        item.m_textCon.selectedIndex = 1;
                        Item.m_num.visible = false;
                        // The frame's own number is hidden and its template variables are copied
                        // to the row title, so the row shows the count with the color set below.
                        item.m_num.templateVars = Item.m_num.templateVars;
                        if (0 >= bag.itemNum)
                        {
                            item.m_num.SetVar("color", "#FFFFFF").FlushVars();
                        }
                        else
                        {
                            item.m_num.SetVar("color", "#FF3A3A").FlushVars();
                        }

                        item.title = FGUIUtils.GetItemName(bag.id);
                    }
                }
                else
                {
                    Item.m_isShowAddCon.selectedIndex = 0;
                    var cfg = new CommonConfigItemData().Creation(bag.id, 0, bag.OwnItemNum, bag.itemNum);
                    setItemData(Item, cfg);
                    Item.m_num.visible = false;
                    item.m_textCon.selectedIndex = 1;
                    item.m_num.templateVars = Item.m_num.templateVars;
                    if (bag.OwnItemNum >= bag.itemNum)
                    {
                        item.m_num.SetVar("color", "#FFFFFF").FlushVars();
                    }
                    else
                    {
                        item.m_num.SetVar("color", "#FF3A3A").FlushVars();
                    }

                    item.title = FGUIUtils.GetItemName(bag.id);
                    Item.m_isGrayed.selectedIndex = 0;
                    isEqual = bag.OwnItemNum >= bag.itemNum;
                }

                itemNumIsEnough.Add(isEqual);
                // The row index is stored for the click handler; clearing onClick first keeps
                // redraws from stacking handlers.
                obj.data = index;
                obj.onClick.Clear();
                obj.onClick.Add(materListRenderClick);
            }
        }

        /// <summary>
        /// Remembers slot row + 1 as the target for the next pick. Row 0 opens the inline pet
        /// picker; other rows open the bag compose window with the slot's param, id, row and
        /// current stacks.
        /// </summary>
        private void materListRenderClick(EventContext obj)
        {
            int index = (int) obj.sender.data;
            if (index < demandMater.Count)
            {
                nowIndex = index + 1;
                var bag1 = demandMater[index + 1];
                if (index == 0)
                {
                    window.m_isShowSelectMMView.selectedIndex = 1;
                    updateMMView();
                }
                else
                {
                    var param = ComposeSelectParam.Create(ComposeSelectType.PetReheatOperate,
                        bag1.Param, bag1.id, index, bag1.itemData);
                    Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);
                }
            }
        }

        /// <summary>
        /// With a result, draws its single card, fires that card's click, and enables save; with
        /// none, save is disabled.
        /// </summary>
        public void showMeltBackAttri()
        {
            if (rehatData != null)
            {
                window.m_resultList.numItems = 1;
                window.m_resultList.GetChildAt(0).onClick.Call();
                window.m_saveButton.enabled = true;
            }
            else
            {
                window.m_saveButton.enabled = false;
            }
        }

        /// <summary>
        /// Draws the rolled result: the score bar uses controller index 4 when equal to the current
        /// score, 1 when the current score is higher and 2 when the result is higher, so 1200
        /// against 1150 gives 1. Each attribute row compares the current base value with the rolled
        /// one through judgeTenPropState, using the result's blood value.
        /// </summary>
        private void resultListRenderer(int index, GObject obj)
        {
            var item = obj as UI_Pet.UI_petReheatWashNewItem;
            PetRehatDataStorage data = rehatData;
            item.m_aptitudeLevelCon.selectedIndex = data.meltQuality;
            item.m_meltQualityNum.text = $"({ConfigAllControlMgr.Ins.getMeltQualityNum(data.meltQuality)}+)";
            item.m_totalGrowth.value = data.fighting;
            item.m_totalGrowth.max = ConfigPetTypeMgr.Ins.getPetTypeAttriFightNum(petData.EnemyBaseId);
            item.m_totalGrowth.GetController("petMeltBackShow").selectedIndex =
                (nowSelectFight == data.fighting) ? 4 : ((nowSelectFight > data.fighting) ? 1 : 2);
            item.m_bindState.GetController("bindStateCon").selectedIndex = data.bind;
            item.m_attriList.itemRenderer = (index1, obj1) =>
            {
                var Item = obj1 as UI_Pet.UI_reheatWashItem;
                Item.m_attriCon.selectedIndex = index1;
                Item.m_aptitudeLevelCon.selectedIndex = data.meltQuality;
                switch (index1)
                {
                    case 0:
                        Item.m_showBurst.selectedIndex = data.boomAttrs.Contains(ConfigDefinitionVO.maxHp) ? 1:0;
                        judgeTenPropState(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.maxHp)
                            ? petData.BaseAttrs[ConfigDefinitionVO.maxHp]
                            : 0, data.hp, Item, data.blood, ConfigDefinitionVO.maxHp);
                        break;
                    case 1:
                        Item.m_showBurst.selectedIndex = data.boomAttrs.Contains(ConfigDefinitionVO.attack) ? 1:0;
                        judgeTenPropState(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.attack)
                            ? petData.BaseAttrs[ConfigDefinitionVO.attack]
                            : 0, data.atk, Item, data.blood, ConfigDefinitionVO.attack);
                        break;
                    case 2:
                        Item.m_showBurst.selectedIndex = data.boomAttrs.Contains(ConfigDefinitionVO.def) ? 1:0;
                        judgeTenPropState(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.def)
                            ? petData.BaseAttrs[ConfigDefinitionVO.def]
                            : 0, data.def, Item, data.blood, ConfigDefinitionVO.def);
                        break;
                    case 3:
                        Item.m_showBurst.selectedIndex = data.boomAttrs.Contains(ConfigDefinitionVO.quick) ? 1:0;
                        judgeTenPropState(petData.BaseAttrs.ContainsKey(ConfigDefinitionVO.quick)
                            ? petData.BaseAttrs[ConfigDefinitionVO.quick]
                            : 0, data.dex, Item, data.blood, ConfigDefinitionVO.quick);
                        break;
                }
            };
            item.m_attriList.numItems = 4;
            item.data = index;
            item.onClick.Add(petTenMeltBackListRenderClick);
        }


        /// <summary>
        /// 判断属性在洗练位的状态，红，黄或者无状态
        /// </summary>
        /// <param name="frontValue">前置属性</param>
        /// <param name="backValue">现属性</param>
        /// <param name="item">属性条</param>
        /// <param name="blood">血脉</param>
        /// <param name="attri">属性类型</param>
        public void judgeTenPropState(double frontValue, double backValue, GObject item, int blood, int attri)
        {
            UI_Pet.UI_reheatWashItem Item = item as UI_Pet.UI_reheatWashItem;
            // The bar shows the floored value while the comparison below uses the raw values, so
            // 120.0 against 120.4 shows 120 yet is marked as a rise.
            Item.m_proBar.value = Math.Floor(backValue);

            // -1 selects the total fighting maximum; any other code uses the per-attribute maximum
            // for this blood value.
            if (attri == -1)
            {
                Item.m_proBar.max = ConfigPetTypeMgr.Ins.getPetTypeAttriFightNum(petData.EnemyBaseId);
            }
            else
            {
                Item.m_proBar.max =
                    ConfigPetTypeMgr.Ins.getPetTypeAttriNum(petData.EnemyBaseId, blood, attri, 1);
            }

            // Codes 9, 13, 15 and 17 each pick a bar color; any other code leaves the color as it
            // was.
            switch (attri)
            {
                case 9:
                    Item.m_proBar.m_colorShow.selectedIndex = 6;
                    break;
                case 13:
                    Item.m_proBar.m_colorShow.selectedIndex = 5;
                    break;
                case 15:
                    Item.m_proBar.m_colorShow.selectedIndex = 3;
                    break;
                case 17:
                    Item.m_proBar.m_colorShow.selectedIndex = 2;
                    break;
            }

            // Same controller scheme as the result score bar: 4 equal, 1 value fell, 2 value rose.
            if (frontValue == backValue)
            {
                Item.m_proBar.m_petMeltBackShow.selectedIndex = 4;
            }
            else if (frontValue > backValue)
            {
                Item.m_proBar.m_petMeltBackShow.selectedIndex = 1;
            }
            else
            {
                Item.m_proBar.m_petMeltBackShow.selectedIndex = 2;
            }
        }

        private void petTenMeltBackListRenderClick(EventContext obj)
        {
        }

        /// <summary>
        /// Receives the stacks picked in the bag compose window. A non-empty pick replaces the
        /// slot's stacks and sets the slot id from the first stack's config id; an empty pick
        /// clears the stacks so the row shows as missing. The redraw then recomputes the enough
        /// flags and the button.
        /// </summary>
        public void BagComposeUpdateView(List<BagItem> bagItem)
        {
            if (bagItem.Count > 0)
            {
                BagItem item = bagItem[0];
                //取下标为1的地方，因为0下标是魔灵位置的
                if (nowIndex < demandMater.Count)
                {
                    demandMater[nowIndex].itemData = bagItem;
                    demandMater[nowIndex].id = item.ConfigId;
                }
            }
            else
            {
                if (nowIndex < demandMater.Count)
                {
                    demandMater[nowIndex].itemData = null;
                }
            }

            updateItemRenderer();
        }

        private void rebirthButtonClick()
        {
            // Binding state 3 adds one confirmation before the rebirth checks run.
            if (petData.Binding == 3)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(180008, () =>
                    {
                        rebirth();
                    }
                );
            }
            else
            {
                rebirth();
            }
        }

        /// <summary>
        /// A pet whose Status is not 0 can't be saved; otherwise the save prompts start at step 1
        /// with meltNum 3.
        /// </summary>
        private void saveButtonClick()
        {
            if (petData.Status != 0)
            {
                TipsMgr.Ins.ShowLanguageTips(50121); //宠物锁定后不能进行此项操作
            }
            else
            {
                judgeTipsMessage(1, 3);
            }
        }

        /// <summary>
        /// Runs one step of the save prompts, 1 to 4. A step either opens a confirm whose callback
        /// runs the next step or goes straight on, so closing a prompt without confirming ends the
        /// chain; other values do nothing.
        /// </summary>
        private void judgeTipsMessage(int stateIndex, int meltNum = 0)
        {
            switch (stateIndex)
            {
                case 1:
                    tipsStateOne(meltNum);
                    break;
                case 2:
                    tipsStateTwo(meltNum);
                    break;
                case 3:
                    tipsStateThree(meltNum);
                    break;
                case 4:
                    tipsStateFour(meltNum);
                    break;
            }
        }

        //评分是否相等
        private void tipsStateOne(int meltNum)
        {
            // Any meltNum other than 3 ends the chain here, and the later steps test for 3 as
            // well.
            if (meltNum == 3)
            {
                if (!meltFightJudge) //评分更低
                {
                    openNoticeConfirmWindow(180017, () => { judgeTipsMessage(2, meltNum); });
                }
                else
                {
                    judgeTipsMessage(2, meltNum);
                }
            }
        }

        //武魂资质
        private void tipsStateTwo(int meltNum)
        {
            //保存属性
            if (meltNum == 3){
                // Prompts only when a result exists and its melt quality is below the current one.
                if (rehatData != null && petData.MeltQuality > rehatData.meltQuality)
                {
                    openNoticeConfirmWindow(102012, () => { judgeTipsMessage(3, meltNum); }); //资质下降
                }
                else
                {
                    judgeTipsMessage(3, meltNum);
                }
            }
        }

        //绑定属性
        private void tipsStateThree(int meltNum)
        {
            if (meltNum == 3)
            {//保存属性
                // Prompts when the result's binding is higher than the pet's: values 1 and 2 each
                // have their own message naming the pet, and other higher values go on without a
                // prompt.
                if (rehatData != null && petData.Binding < rehatData.bind)
                {
                    if (rehatData.bind == 1)
                    {
                        openNoticeConfirmWindow(102034, () => { judgeTipsMessage(4, meltNum); },
                            null, petData.Name);
                    }
                    else if (rehatData.bind == 2)
                    {
                        openNoticeConfirmWindow(102035, () => { judgeTipsMessage(4, meltNum); }, null,
                            petData.Name);
                    }
                    else
                    {
                        judgeTipsMessage(4, meltNum);
                    }
                }
                else
                {
                    judgeTipsMessage(4, meltNum);
                }
            }
        }

        //保存属性
        private void tipsStateFour(int meltNum)
        {
            // Save is disabled before sending and stays so until showMeltBackAttri runs again with
            // a result. Toggle index 1 sends the save-and-quick type, otherwise a plain save.
            if (rehatData != null)
            {
                window.m_saveButton.enabled = false;
                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id, (int) MeltOpTypePB.MOT_SAVE_AND_QUICK);
                }
                else
                {
                    GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id, (int) MeltOpTypePB.MOT_SAVE);
                }
            }
        }

        /// <summary>
        /// Checks the lock, gathers the chosen stacks and the consumed pet, then runs the confirms
        /// and sends the rebirth request. Every slot with stacks adds one [stack Id, stack Count]
        /// pair per stack, so slot stacks (Id 501, Count 2) and (Id 502, Count 4) add [501, 2] and
        /// [502, 4].
        /// </summary>
        private void rebirth()
        {
            if (petData.Status != 0)
            {
                TipsMgr.Ins.ShowLanguageTips(50121); //宠物锁定后不能进行此项操作
                return;
            }

            // Slots are empty until showItemList has run for a pet; then only a tip is shown.
            if (demandMater.Count > 0)
            {
                if (mainMater == null)
                {
                    mainMater = new List<List<int>>();
                }

                mainMater.Clear();
                bool isShowTips = false;
                for (int i = 0; i < demandMater.Count; i++)
                {
                    if ((demandMater.Count > i) && (demandMater[i].itemData != null) &&
                        (demandMater[i].itemData.Count > 0))
                    {
                        for (int j = 0; j < demandMater[i].itemData.Count; j++)
                        {
                            var tempMain = new List<int>()
                            {
                                demandMater[i].itemData[j].Id,
                                demandMater[i].itemData[j].Count
                            };
                            mainMater.Add(tempMain);
                            // For a pet with binding 0 or 3, a slot whose first stack has a Bind
                            // other than 0 or 4 sets the binding warning.
                            if (petData.Binding == 0 ||
                                petData.Binding == 3)
                            {
                                if (demandMater[i].itemData[0].Bind != 0
                                    && demandMater[i].itemData[0].Bind != 4)
                                {
                                    isShowTips = true;
                                }
                            }
                        }
                    }
                }

                if (nowSelectMMData != null)
                {
                    // The consumed pet is held to the same binding rule as the stacks.
                    if ((petData.Binding == 0 || petData.Binding == 3) &&
                        (nowSelectMMData.Binding != 0 &&
                         nowSelectMMData.Binding != 4))
                    {
                        isShowTips = true;
                    }
                }
                else
                {
                    TipsMgr.Ins.ShowLanguageTips(520535); //选取魔灵消耗为空，无法转生
                    return;
                }

                // When the result on screen is better, one more confirm comes first; after it the
                // flow is the same as the else branch: an optional binding warning naming the pet,
                // a final confirm, then the request.
                if (meltFightJudge)
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(180059, () =>
                    {
                        //触发转生警告
                        if (isShowTips) //绑定属性下降
                        {
                            TipsMgr.Ins.OpenNoticeConfirmWindow(127006, () =>
                                {
                                    TipsMgr.Ins.OpenNoticeConfirmWindow(180012,
                                        () =>
                                        {
                                            // The button is disabled just before sending and is
                                            // enabled again only by the next cost row redraw.
                                            window.m_reheatButton.enabled = false;
                                            if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                                            {
                                                GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                                    (int) MeltOpTypePB.MOT_BORN_QUICK, nowSelectMMData.Id,
                                                    mainMater);
                                            }
                                            else
                                            {
                                                GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                                    (int) MeltOpTypePB.MOT_BORN, nowSelectMMData.Id, mainMater);
                                            }
                                        }
                                    );
                                }
                                , null, petData.Name);
                        }
                        else
                        {
                            TipsMgr.Ins.OpenNoticeConfirmWindow(180012,
                                () =>
                                {
                                    window.m_reheatButton.enabled = false;
                                    if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                                    {
                                        GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                            (int) MeltOpTypePB.MOT_BORN_QUICK, nowSelectMMData.Id,
                                            mainMater);
                                    }
                                    else
                                    {
                                        GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                            (int) MeltOpTypePB.MOT_BORN, nowSelectMMData.Id, mainMater);
                                    }
                                }
                            );
                        }
                    });
                }
                else
                {
                    //触发转生警告
                    if (isShowTips) //绑定属性下降
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(127006, () =>
                            {
                                TipsMgr.Ins.OpenNoticeConfirmWindow(180012,
                                    () =>
                                    {
                                        window.m_reheatButton.enabled = false;
                                        if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                                        {
                                            GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                                (int) MeltOpTypePB.MOT_BORN_QUICK, nowSelectMMData.Id,
                                                mainMater);
                                        }
                                        else
                                        {
                                            GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                                (int) MeltOpTypePB.MOT_BORN, nowSelectMMData.Id, mainMater);
                                        }
                                    }
                                );
                            }
                            , null, petData.Name);
                    }
                    else
                    {
                        TipsMgr.Ins.OpenNoticeConfirmWindow(180012,
                            () =>
                            {
                                window.m_reheatButton.enabled = false;
                                if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 1)
                                {
                                    GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                        (int) MeltOpTypePB.MOT_BORN_QUICK, nowSelectMMData.Id, mainMater);
                                }
                                else
                                {
                                    GlobalMgr.proxyMgr.petProxy.ReqPetResetRebirth(petData.Id,
                                        (int) MeltOpTypePB.MOT_BORN, nowSelectMMData.Id, mainMater);
                                }
                            }
                        );
                    }
                }
            }
            else
            {
                TipsMgr.Ins.ShowLanguageTips(70499);
            }
        }

        /// <summary>
        /// Shows the pick list or its empty state, scrolls to the highlighted candidate and fires
        /// its click. The item index is mapped to a child index because the virtual list keeps only
        /// visible children.
        /// </summary>
        private void updateMMView()
        {
            petSelectMMView.m_isShowList.selectedIndex = maLeiFeiYaData.Count > 0 ? 0 : 1;
            petSelectMMView.m_maLeiFeiYaList.numItems = maLeiFeiYaData.Count;
            petSelectMMView.m_maLeiFeiYaList.ScrollToView(nowSelectMMIndex);
            int index = petSelectMMView.m_maLeiFeiYaList.ItemIndexToChildIndex(nowSelectMMIndex);
            if (index < maLeiFeiYaData.Count)
            {
                var item = petSelectMMView.m_maLeiFeiYaList
                    .GetChildAt(index);
                item.onClick.Call();
            }
        }

        /// <summary>
        /// Draws one candidate pet; the local petData here is the candidate, not the field. The row
        /// index is stored in data for both the click and long-press handlers.
        /// </summary>
        private void maLeiFeiYaListRenderer(int index, GObject obj)
        {
            var item = obj as UI_Pet.UI_mmListItem;
            if (index < maLeiFeiYaData.Count)
            {
                PetData petData = maLeiFeiYaData[index];
                item.m_PetAvatar.GetController("qualityCon").selectedIndex =
                    ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).petQuality;
                item.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
                item.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public",
                    ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).icon_pethead);
                item.m_levle.text =
                    string.Format(
                        FGUIUtils.FormatStringByLangID(30037), petData.Transmigration,
                        petData.Level);
                item.m_petName.text = petData.Name;
                PetUtil.petPropertyShow(item.m_propertyList, petData);
                item.m_PetAvatar.GetController("isBind").selectedIndex = petData.Binding;
                item.data = index;
                item.onClick.Add(maLeiFeiYaListRenderClick);
                LongPressAdd(item, true, 0, 0.65f, maLeiFeiYaListRenderLongPressClick);
            }
        }

        /// <summary>
        /// A click only highlights; nowSelectMMData changes when the ensure button is pressed.
        /// </summary>
        private void maLeiFeiYaListRenderClick(EventContext obj)
        {
            nowSelectMMIndex = (int) obj.sender.data;
        }

        private void maLeiFeiYaListRenderLongPressClick(EventContext obj)
        {
            LongPressGesture gesture = obj.sender as LongPressGesture;
            // The gesture's sender is the gesture, so the row index is read from its host.
            nowSelectMMIndex = (int) gesture.host.data;
            if (nowSelectMMIndex < maLeiFeiYaData.Count)
            {
                var petData = maLeiFeiYaData[nowSelectMMIndex];
                // The detail window gets the whole candidate list and the index, not just the one
                // pet.
                Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(maLeiFeiYaData,
                    nowSelectMMIndex);
            }
        }

        /// <summary>
        /// Commits the highlighted candidate, closes the picker and redraws the rows so row 0 shows
        /// the chosen pet.
        /// </summary>
        private void ensureButtonClick()
        {
            if (nowSelectMMIndex < maLeiFeiYaData.Count)
            {
                nowSelectMMData = maLeiFeiYaData[nowSelectMMIndex];
                window.m_isShowSelectMMView.selectedIndex = 0;
                updateItemRenderer();
            }
        }

        private void petSelectMMViewClick()
        {
            // Closing the picker keeps the earlier pick; the highlighted index stays for the next
            // opening.
            window.m_isShowSelectMMView.selectedIndex = 0;
        }

        private void closeButtonClick()
        {
            Singleton<WindowManager>.Instance.Close<PetRebirthOperateNewWindow>();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// Draws the fast-rebirth widget from slot 0: grayed with the add marker when it has no
        /// stacks, otherwise the owned count and the item icon. It runs from Init, Show and every
        /// cost row redraw, and it returns right after setting the title while petData is null.
        /// </summary>
        private void UpdaRapidlyTranscendentItem()
        {
            var Item = window.m_RapidlyTranscendentItem;
            UI_ItemPublicFrame item = Item.m_item as UI_ItemPublicFrame;
            rapidlyTranscendentItem =  Item;
            rapidlyTranscendentItem.m_toggleBtn.onClick.Add(rapidlyTranscendentClick);
            rapidlyTranscendentItem.m_titleText.text = FGUIUtils.GetStringByLangID(77052); //快速洗练
            if (petData == null)
            {
                return;
            }
            var bag = demandMater[0];

            if (bag.itemData == null)
            {
                item.m_isShowAddCon.selectedIndex = 1;
                var cfg = new CommonConfigItemData().Creation(bag.id, 0, 0, 0);
                setItemData(item, cfg);
                item.m_isGrayed.selectedIndex = 1;
                Item.title = FGUIUtils.GetItemName(bag.id);
            }
            else
            {
                item.m_isShowAddCon.selectedIndex = 0;
                var cfg = new CommonConfigItemData().Creation(bag.id, 0, bag.OwnItemNum, 0);
                setItemData(item, cfg);
                Item.title = FGUIUtils.GetItemName(bag.id);
                item.m_isGrayed.selectedIndex = 0;
                var config = ConfigItemMgr.Ins.getVO(cfg.ItemId);
                FGUIUtils.ShowItemIcon(window.m_itemIcon, config.icon, IconType.PropItem);
            }
            Item.m_item.onClick.Add(materListRenderClick2);
            
        }
        /// <summary>
        /// Flips the toggle between 0 and 1 and sets ctrl_Rapidly to the opposite index; toggle
        /// index 1 is what selects the quick types on save and rebirth.
        /// </summary>
        private void rapidlyTranscendentClick()
        {
            if (rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex == 0)
            {
                rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex = 1;
                window.m_ctrl_Rapidly.selectedIndex = 0;
            }
            else
            {
                rapidlyTranscendentItem.m_toggleBtn.m_selectCtrl.selectedIndex = 0;
                window.m_ctrl_Rapidly.selectedIndex = 1;
            }
        }
        
        /// <summary>
        /// Builds a fresh slot from the pet's config rather than reading demandMater[0], and opens
        /// the bag compose window with the PetReheat type and row 0. With isShowSuper false, the id
        /// and count are both 0.
        /// </summary>
        private void materListRenderClick2(EventContext obj)
        {
            var config = ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId);
            int id, num;
            if (isShowSuper)
            {
                id = config.spuerBackConsume[0][0];
                num = config.spuerBackConsume[0][1];
            }
            else
            {
                id = 0;
                num = 0;
            }
            
            var bag = new BagMaterData(id, num, 0, _param: config);
            var param = ComposeSelectParam.Create(ComposeSelectType.PetReheat, bag.Param, bag.id, 0, bag.itemData);
            Singleton<WindowManager>.Instance.Open<BagComposeSelectWindow>(param);

        }
    }
}

/*
 * Shows the battle pet's skills so the player can choose one as the pet's battle command, passing
 * the choice to BattleWindow. Show and skill clicks go through refreshView, which takes the battle
 * pet from PetModel or, in battle type 46, requests the soul pet list and sets isEvent so the
 * reply in _SetPetList can rerender. _RefreshSkill keeps the chosen skill only while the same pet
 * stays in battle, updates the header and list, then defualtAtkSelect sends the command. A long
 * press opens a skill tip and makes the next item click be ignored. Besides the reply, AddEvent
 * listens for open and close events, and RemoveEvent removes the same three handlers.
 */
using ProtoVO;
using FairyGUI;
using UI_Battle;
using ILGame;
using BrinoVex;


    public class BattlePetSkillPanel
    {
        private BattleWindow window;
        private UI_PetCommandPanel ui;
        /// <summary>
        /// Set while a soul pet list request should rerender the skills; _SetPetList and
        /// onClickSkillItem clear it.
        /// </summary>
        private bool isEvent = false;
        private PetData curBattlePet;
        /// <summary>
        /// Id of the pet that curSelectSkill belongs to; a different battle pet drops the choice.
        /// </summary>
        private int curSelectPetId;
        /// <summary>
        /// Chosen skill id, 0 for none.
        /// </summary>
        private int curSelectSkill;
        /// <summary>
        /// False right after a long press ends, so the next item click is swallowed instead of
        /// selecting a skill.
        /// </summary>
        private bool canClick = true;
        
        public BattlePetSkillPanel(BattleWindow battleView, UI_PetCommandPanel petSkillUI)
        {
            window = battleView;
            ui = petSkillUI;
            init();
        }
        private void init()
        {
            
            ui.m_petName.text = "";
            ui.m_selectBtn.onClick.Add(onClickSelectSkillBtn);
            
            ui.m_skillList.itemRenderer = petSkillListRenderer;
            ui.m_skillList.SetVirtual();
            ui.m_skillList.onClickItem.Add(onClickSkillItem);
        }

        /// <summary>
        /// Sends the current choice to the window: 0 with no skill, the skill id otherwise. Skills
        /// whose target config has target 1 are sent with false and then deselected, so the next
        /// refresh shows no current skill.
        /// </summary>
        public void defualtAtkSelect()
        {
            if(this.curSelectSkill > 0)
            {
                if(BattleUtils.GetPetSkillTargetConfig(this.curSelectSkill).target == 1)
                {
                    window.SetCurPetSkillCommand(this.curSelectSkill, false);
                    this.curSelectSkill = 0;
                }
                else
                {                 
                    window.SetCurPetSkillCommand(this.curSelectSkill);
                }
            }
            else
            {
                window.SetCurPetSkillCommand(0);
            }
        }
        /// <summary>
        /// In battle type 46 curBattlePet is not updated here; _RefreshSkill runs at once with the
        /// previous value and the reply may render again.
        /// </summary>
        private void refreshView()
        {
            if(HotSingleton<Hot_BattleMgr>.Ins.BattleType == 46)
            {
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetList();
                isEvent = true;
            }
            else
            {
                curBattlePet = HotSingleton<PetModel>.Ins.getBattlePet();
            }
            _RefreshSkill();
        }

        /// <summary>
        /// For example, a skill chosen for pet 7 is kept while pet 7 is still in battle and reset
        /// to 0 when the battle pet becomes pet 9 or null.
        /// </summary>
        private void _RefreshSkill()
        {
            if (curBattlePet == null || curSelectPetId != curBattlePet.Id)
            {
                curSelectSkill = 0;
            }
            if (curBattlePet != null && curSelectSkill > 0)
            {
                curSelectPetId = curBattlePet.Id;
                ConfigEnemyBaseVO baseVo = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(curBattlePet.EnemyBaseId);
                ui.m_petName.text = FGUIUtils.FormatStringByLangID(baseVo.name);

                ConfigPetSkillVO skill = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(curSelectSkill);
                ui.m_curSkillName.text = FGUIUtils.FormatStringByLangID(skill.name);
                FGUIUtils.ShowItemIcon(ui.m_curSkillIcon.GetChild("icon").asLoader, skill.icon, IconType.PetSkill);
                ui.m_skillList.numItems = curBattlePet.Skills.Count;
                ui.m_curSkillIcon.visible = true;
            }
            else if (curBattlePet != null)
            {
                curSelectPetId = curBattlePet.Id;
                ConfigEnemyBaseVO baseVo = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(curBattlePet.EnemyBaseId);
                ui.m_petName.text = FGUIUtils.FormatStringByLangID(baseVo.name);
                ui.m_curSkillName.text = "";
                ui.m_curSkillIcon.visible = false;
                ui.m_skillList.numItems = curBattlePet.Skills.Count;
            }
            else
            {
                ui.m_curSkillName.text = "";
                ui.m_curSkillIcon.visible = false;
                ui.m_skillList.numItems = 0;
            }
            // Controller page 0 goes with a chosen skill, page 1 with none.
            ui.m_selectCtrl.selectedIndex = curSelectSkill > 0 ? 0 : 1;
            // Every refresh also resends the command.
            defualtAtkSelect();
        }

        private void petSkillListRenderer(int index, GObject cell)
        {
            UI_PetSkillItem item = cell as UI_PetSkillItem;
            if (curBattlePet != null)
            {
                int id = curBattlePet.Skills[index];
                ConfigPetSkillVO skill = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(id);
                item.data = id;
                // The slot label is lang text 520059 followed by the 1-based index, so index 2
                // appends 3.
                item.m_name.text = FGUIUtils.FormatStringByLangID(520059) + (index+1);
                item.m_skillName.text = FGUIUtils.FormatStringByLangID(skill.name);
                FGUIUtils.ShowItemIcon(item.m_skillIcon.GetChild("icon").asLoader, skill.icon, IconType.PetSkill);

                FGUIUtils.LongPressAdd(item, true, 0.6f, 0f, longPressEvent, endLongPress);
            }
        }
        /// <summary>
        /// Reads the skill id the renderer stored on the row. isEvent is cleared right after
        /// refreshView, so in battle type 46 the reply to this request only updates curBattlePet
        /// without rerendering.
        /// </summary>
        private void onClickSkillItem(EventContext context)
        {
            // Swallows the click after a long press and resets the flag for the one after.
            if (!canClick)
            {
                canClick = true;
                ui.m_skillList.ClearSelection();
                return;
            }
            UI_PetSkillItem item = context.data as UI_PetSkillItem;
            curSelectSkill = (int)item.data;
            refreshView();
            isEvent = false;
        }

        private void longPressEvent(EventContext context)
        {
            UI_PetSkillItem item = (context.sender as LongPressGesture).host as UI_PetSkillItem;
            int skillId = (int) item.data;
            HotSingleton<TipsMgr>.Ins.OpenPopup(skillId, PopupViewType.SkillTips, TipsType.PetSkill, item);
        }

        /// <summary>
        /// Closing the tip also blocks the following item click.
        /// </summary>
        private void endLongPress(EventContext context)
        {
            HotSingleton<TipsMgr>.Ins.ClosePopupView();
            canClick = false;
        }
        
        /// <summary>
        /// Toggles the selection controller between its two pages.
        /// </summary>
        private void onClickSelectSkillBtn()
        {
            ui.m_selectCtrl.selectedIndex = ui.m_selectCtrl.selectedIndex == 0 ? 1 : 0;  
        }

        private void SetPanelState(bool isShow)
        {
            if (ui.visible != isShow)
                ui.visible = isShow;
        }
        
        
        public void AddEvent()
        {
            EventDispatcher.AddEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
            
            EventDispatcher.AddEventListener(EventID.BattleOpenPetSkillPanel, Show);
            EventDispatcher.AddEventListener(EventID.BattleClosePetSkillPanel, Close);
        }
        public void Show()
        {
            refreshView();
            SetPanelState(true);
        }
        
        public void RemoveEvent()
        {
            EventDispatcher.RemoveEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
            
            EventDispatcher.RemoveEventListener(EventID.BattleOpenPetSkillPanel, Show);
            EventDispatcher.RemoveEventListener(EventID.BattleClosePetSkillPanel, Close);
        }
        /// <summary>
        /// Always takes the battle pet from SoulPetModel, but rerenders only when a refresh asked
        /// for it and a pet exists.
        /// </summary>
        private void _SetPetList(AckSoulPetList obj)
        {
            curBattlePet = HotSingleton<SoulPetModel>.Ins.GetBattlePetdata();
            if (!isEvent || curBattlePet == null) return;
            _RefreshSkill();
            isEvent = false;
        }
        
        public void Close()
        {
            SetPanelState(false);
        }
        
        /// <summary>
        /// Resets the pet and skill choice so the next refresh starts with no skill.
        /// </summary>
        public void ClearSelectData()
        {
            curBattlePet = null;
            curSelectSkill = 0;
            curSelectPetId = 0;
        }
    }

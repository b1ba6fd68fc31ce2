/*
 * Does the same job as BattlePetSkillPanel on a different UI: lists the battle pet's skills, minus
 * ids 1 and 2, and sends the choice through the window's S3 command. refreshView picks the pet
 * source by battle type, _RefreshSkill rebuilds m_skillList and the list count, and
 * defualtAtkSelect sends the choice. Choosing a skill also closes the panel, and an empty list
 * switches m_ctrl_has to page 0 and shows the window's back button. It listens only for the soul
 * pet list reply and the close event, with no open event listener.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoVO;
using FairyGUI;
using UI_Battle;
using ILGame;
using BrinoVex;

    public class BattlePetSkillPanelS3
    {
        private BattleWindow window;
        private UI_PetSkillPanel ui;
        private bool isEvent = false;
        /// <summary>
        /// Skills shown in the list, rebuilt from curBattlePet.Skills on each refresh that has a
        /// pet.
        /// </summary>
        List<int> m_skillList;
        private PetData curBattlePet;
        private int curSelectPetId;
        private int curSelectSkill;
        /// <summary>
        /// False right after a long press ends, so the next item click is swallowed.
        /// </summary>
        private bool canClick = true;
        
        public BattlePetSkillPanelS3(BattleWindow battleView, UI_PetSkillPanel petSkillUI)
        {
            window = battleView;
            ui = petSkillUI;
            init();
        }
        private void init()
        {
            ui.m_skillList.itemRenderer = petSkillListRenderer;
            ui.m_skillList.SetVirtual();
            ui.m_skillList.onClickItem.Add(onClickSkillItem);
        }
        /// <summary>
        /// Same rules as BattlePetSkillPanel through SetCurPetSkillCommandS3: target 1 skills are
        /// sent with false and cleared, others sent as they are, and 0 when nothing is chosen.
        /// </summary>
        public void defualtAtkSelect()
        {
            if(this.curSelectSkill > 0)
            {
                if(BattleUtils.GetPetSkillTargetConfig(this.curSelectSkill).target == 1)
                {
                    window.SetCurPetSkillCommandS3(this.curSelectSkill, false);
                    this.curSelectSkill = 0;
                }
                else
                {                 
                    window.SetCurPetSkillCommandS3(this.curSelectSkill);
                }
            }
            else
            {
                window.SetCurPetSkillCommandS3(0);
            }
        }
        /// <summary>
        /// In battle type 46 the reply reaches _SetPetList, which rerenders only while isEvent is
        /// set.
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

        private void _RefreshSkill()
        {
            // A choice survives only while the same pet is in battle.
            if (curBattlePet == null || curSelectPetId != curBattlePet.Id)
            {
                curSelectSkill = 0;
            }
            if (curBattlePet != null)
            {
                // Skill ids 1 and 2 are left out; for example skills 1, 2, 305, 410 give two rows,
                // 305 and 410.
                m_skillList=  curBattlePet.Skills.Where(x => x!=1 && x!=2).ToList();
            }
            if (curBattlePet != null && curSelectSkill > 0)
            {
                curSelectPetId = curBattlePet.Id;
                ConfigEnemyBaseVO baseVo = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(curBattlePet.EnemyBaseId);

                ConfigPetSkillVO skill = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(curSelectSkill);
                
                ui.m_skillList.numItems = m_skillList.Count;
            }
            else if (curBattlePet != null)
            {
                curSelectPetId = curBattlePet.Id;
                ConfigEnemyBaseVO baseVo = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(curBattlePet.EnemyBaseId);
                
                ui.m_skillList.numItems = m_skillList.Count;
            }
            else
            {
                // Without a pet m_skillList is not rebuilt, but zero rows means the renderer never
                // reads it.
                ui.m_skillList.numItems = 0;
            }

            // An empty list shows controller page 0 and the back button; otherwise page 1.
            if (ui.m_skillList.numItems==0)
            {
                ui.m_ctrl_has.selectedIndex = 0;
                window.ShowBackBtnState(true);
            }
            else
            {
                ui.m_ctrl_has.selectedIndex = 1; 
            }
            defualtAtkSelect();
        }

        private void petSkillListRenderer(int index, GObject cell)
        {
            UI_PetSkillItem1 item = cell as UI_PetSkillItem1;
            if (curBattlePet != null)
            {
                // Indexes the filtered list, so row positions do not match curBattlePet.Skills.
                int id = m_skillList[index];
                ConfigPetSkillVO skill = HotSingleton<ConfigPetSkillMgr>.Ins.getVO(id);
                item.data = id;
                item.m_name.text = FGUIUtils.FormatStringByLangID(skill.name);
                item.m_des.text = FGUIUtils.GetStringByLangID(skill.EffectText);
                // The cost label is filled with 0 and then hidden.
                string cost = string.Format("{0}",0);
                item.m_cost.SetVar("value", cost).FlushVars();
                item.m_cost.visible = false;
                FGUIUtils.ShowItemIcon(item.m_iconTex.GetChild("icon").asLoader, skill.icon, IconType.MagicSkill);
                FGUIUtils.LongPressAdd(item, true, 0.6f, 0f, longPressEvent, endLongPress);
            }
        }
        /// <summary>
        /// Stores the skill, refreshes so the command is sent, and closes the panel; isEvent is
        /// cleared at once, so a later soul pet reply for this refresh does not rerender.
        /// </summary>
        private void onClickSkillItem(EventContext context)
        {
            // Swallows the click after a long press and resets the flag.
            if (!canClick)
            {
                canClick = true;
                ui.m_skillList.ClearSelection();
                return;
            }
            UI_PetSkillItem1 item = context.data as UI_PetSkillItem1;
            curSelectSkill = (int)item.data;
            refreshView();
            isEvent = false;

            this.Close();
        }
        private void longPressEvent(EventContext context)
        {
            UI_PetSkillItem1 item = (context.sender as LongPressGesture).host as UI_PetSkillItem1;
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
        private void onClickSelectSkillBtn()
        {
        }
        private void SetPanelState(bool isShow)
        {
            if (ui.visible != isShow)
                ui.visible = isShow;
        }
        
        
        public void AddEvent()
        {
            EventDispatcher.AddEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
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

/*
 * Shows a list of soul battle pets and the details of the selected one, and lets the player toggle
 * riding and fighting for it. Show asks soulProxy for the pet list, and so does the close button
 * before it closes. The reply arrives through the SOULWARPetList_Update event into _SetPetList,
 * which stores it and sets the row count so AttriPetListRenderer draws each row. Drawing row 0
 * fires its click, so the first pet becomes selected and showPetAttri fills the model, stats,
 * quality, skill list and buttons from that pet's config. selectPetIndex is the shared state that
 * every detail, skill and button handler reads.
 */
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using UnityEngine;
using BrinoVex;
using UI_SoulBattle;

public class UIBattleSoulAttributeWindow : UIBaseViewMode
    {
        UI_UIBattleSoulAttributeWindow window;
        private int selectPetIndex;

        /// <summary>
        /// Pets from the last AckSoulPetList. Rows and selectPetIndex index into this list.
        /// </summary>
        private List<SoulPetInfo> _petInfoList = new List<SoulPetInfo>();

        /// <summary>
        /// Created on the first selection by showPetAttri and reused after that.
        /// </summary>
        private UIModel model;
        public override string name
        {
            get { return "UIBattleSoulAttributeWindow"; }
        }

        public override string Package
        {
            get { return "UI_SoulBattle"; }
        }

        public override List<string> DependPackageList
        {
            get
            {
                // A new list holding the two extra packages this window needs is built on every
                // read.
                List<string> _dependPackageList = new List<string>();
                _dependPackageList.Add("UI_Public");
                _dependPackageList.Add("UI_Pet");
                return _dependPackageList;
            }
        }
        
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;

        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_UIBattleSoulAttributeWindow>();
            window.m_petList.itemRenderer = AttriPetListRenderer;
            window.m_list_skill.itemRenderer = SkillContentRenderer;
            window.m_btn_fight.onClick.Add(_SetFightBtnOnclik);
            window.m_btn_rider.onClick.Add(_SetRiderBtnOnclik);
            window.m_closeBtn.onClick.Add(() =>
            {
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetList();
                Singleton<WindowManager>.Instance.Close<UIBattleSoulAttributeWindow>();
            });
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            // Nothing is drawn here. Drawing waits for the list reply that _SetPetList handles.
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetList();
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener<AckSoulPetList>(EventID.SOULWARPetList_Update, _SetPetList);
        }
        
        private void _SetPetList(AckSoulPetList cmd)
        {
            // Copies the received pets into a new list. Setting numItems then makes the list call
            // AttriPetListRenderer once per pet.
            _petInfoList = new List<SoulPetInfo>(cmd.PetList.ToArray());
            window.m_petList.numItems = _petInfoList.Count;
        }

        private void SkillContentRenderer(int index, GObject obj)
        {
            UI_Pet.UI_SkillIcon item = obj as UI_Pet.UI_SkillIcon;
            // Reads the selected pet's config, so this relies on selectPetIndex being set before
            // showPetAttri sets the skill count.
            ConfigBattleSoulEBVO _config = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petInfoList[selectPetIndex].ConfigId);
            // Only slots below the global petSkillList count get the filled state and an icon
            // looked up from the config's acquiescentSkill id. Later slots keep the controller's
            // default.
            if (index < ILGame.ConfigAllControlVO.petSkillList)
            {
                item.GetController("addSkillCon").selectedIndex = 1;
                item.m_skillIcon.icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigPetSkillMgr>.Ins.getVO(_config.acquiescentSkill[index]).icon.ToString());
            }
            // The slot index is stored on the item so skillContentRendererClick can find the skill
            // id again.
            item.data = index;
            item.onClick.Add(skillContentRendererClick);
            
        }

        private void skillContentRendererClick(EventContext obj)
        {
            // The index comes from the data set in SkillContentRenderer. The popup shows the skill
            // id at that index for the currently selected pet, anchored to the clicked slot.
            int index = (int)obj.sender.data;
            ConfigBattleSoulEBVO _config = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petInfoList[selectPetIndex].ConfigId);
            HotSingleton<TipsMgr>.Ins.OpenPopup(_config.acquiescentSkill[index], PopupViewType.SkillTips, TipsType.PetSkill, obj.sender);
        }

        public void AttriPetListRenderer(int index, GObject item)
        {
            UI_Pet.UI_PetRanking skill = item as UI_Pet.UI_PetRanking;
            var petConfig = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petInfoList[index].ConfigId);
            skill.GetController("showTypeCon").selectedIndex = 1;
            skill.m_petName.text = FGUIUtils.GetStringByLangID(petConfig.name);
            // Both hp and maxhp are filled from figure id 9 of the config.
            skill.m_hp.SetVar("hp", petConfig.GetFigDataById(9).ToString())
                .SetVar("maxhp", petConfig.GetFigDataById(9).ToString()).FlushVars();
            skill.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            skill.m_PetAvatar.GetController("isShowNumCon").selectedIndex = 0;
            skill.m_PetAvatar.GetController("qualityCon").selectedIndex = petConfig.petQuality;
            skill.m_PetAvatar.icon = FGUIUtils.GetLoaderUrl("UI_Public", petConfig.icon_pethead);
            // Row state is 1 when BattleState is 1, otherwise 2 when RideState is 1, otherwise 0.
            // Fighting wins when both flags are set, so BattleState 1 with RideState 1 gives 1.
            var state = 0;
            if (_petInfoList[index].BattleState == 1)
            {
                state = 1;
            }
            else if (_petInfoList[index].RideState == 1)
            {
                state = 2;
            }
            
            skill.GetController("isState").selectedIndex = state;
            skill.touchable = true;

            // The row index is kept as data so the click handler can set selectPetIndex.
            skill.data = index;
            skill.onClick.Add(AttriPetListRendererClick);
            // Firing row 0's click while drawing selects the first pet each time the list is
            // rebuilt, which fills the detail panel without user input.
            if (index == 0)
            {
                skill.onClick.Call();
            }
        }

        /// <summary>
        /// Records which pet is selected and redraws the detail panel for it.
        /// </summary>
        void AttriPetListRendererClick(EventContext obj)
        {
            int index = (int)obj.sender.data;
            selectPetIndex = index;
            showPetAttri();
        }

        private void showPetAttri()
        {
            ConfigBattleSoulEBVO _config = HotSingleton<ConfigBattleSoulEBMgr>.Ins.getVO(_petInfoList[selectPetIndex].ConfigId);
            // The animator is created once, on the first selection. Later pets only have their
            // skin animation swapped on it.
            if (model == null)
            {
                model = AddAnimator((uint)_config.petSkin, window.m_petModel);
            }
            else
            {
                model.SetAnimation((uint)_config.petSkin, true);
            }
            model.ChangeHighLight(true);
            window.m_com_title.text = FGUIUtils.GetStringByLangID(_config.name);
            _SetPetInfo(_config);
            _SetBtnState(_config);
            window.m_quality.GetController("gradeCon").selectedIndex = _config.petQuality;
            // Setting the skill count drives SkillContentRenderer once for each skill of this
            // config.
            window.m_list_skill.numItems = _config.acquiescentSkill.Count;
        }

        private void _SetPetInfo(ConfigBattleSoulEBVO _config)
        {
            // Each stat text reads a fixed figure id from the config: 9, 13, 15 and 17 for hp,
            // atk, def and dex.
            window.m_hp.text = _config.GetFigDataById(9).ToString();
            window.m_atk.text = _config.GetFigDataById(13).ToString();
            window.m_def.text = _config.GetFigDataById(15).ToString();
            window.m_dex.text = _config.GetFigDataById(17).ToString();
            var count = 0;
            // Sums the second value of every attribute entry to pick a divisor. A total of exactly
            // 10 is shown unchanged; any other total is divided by 10 with integer division. For
            // example 4,3,2,1 shows 4,3,2,1, and 40,30,20,10 (total 100) also shows 4,3,2,1.
            for (int i = 0; i < _config.attribute.Count; i++)
            {
                count += _config.attribute[i][1];
            }

            if (count == 10) count = 1;
            else count = 10;
            // Needs at least four attribute entries, each with at least two values, mapped in
            // order to land, water, fire and wind.
            window.m_land.text = (_config.attribute[0][1]/count).ToString();
            window.m_water.text = (_config.attribute[1][1]/count).ToString();
            window.m_fire.text = (_config.attribute[2][1]/count).ToString();
            window.m_wind.text = (_config.attribute[3][1]/count).ToString();
        }

        private void _SetBtnState(ConfigBattleSoulEBVO _config)
        {
            // m_c1 follows the pet's RideState, but a config with petType 2 forces state 2
            // whatever the ride flag is.
            window.m_c1.selectedIndex = _petInfoList[selectPetIndex].RideState;
            if (_config.petType == 2)
            {
                window.m_c1.selectedIndex = 2;
            }
            window.m_c2.selectedIndex = _petInfoList[selectPetIndex].BattleState;
        }

        private void _SetRiderBtnOnclik()
        {
             // Sends the new state and flips the controller at once, without waiting for a reply.
             // State 1 sends 2 and shows 0; any other state, 0 or the forced 2, sends 0 and shows
             // 1.
             if(window.m_c1.selectedIndex == 1)
             {
                 HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetSet(_petInfoList[selectPetIndex].ConfigId, 2);
                 window.m_c1.selectedIndex = 0;
             }
             else
             {
                 HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetSet(_petInfoList[selectPetIndex].ConfigId, 0);
                 window.m_c1.selectedIndex = 1;
             }
        }
        
        private void _SetFightBtnOnclik()
        {
            // The same toggle for fighting: state 1 sends 2 and shows 0, otherwise it sends 1 and
            // shows 1.
            if(window.m_c2.selectedIndex == 1)
            {
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetSet(_petInfoList[selectPetIndex].ConfigId, 2);
                window.m_c2.selectedIndex = 0;
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPetSet(_petInfoList[selectPetIndex].ConfigId, 1);
                window.m_c2.selectedIndex = 1;
            }
        }
    }

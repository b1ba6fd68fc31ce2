using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Popup;
using UI_Public;
using UI_SoulBattle;
using UnityEngine;
using BrinoVex;

public class UIBattleSoulBagWindow : UIBaseViewMode
    {
        private UI_UIBattleSoulBagWindow window;
        // 装备
        private EquipItemInfo[] propList;
        private EquipItemInfo[] equipList;
        //Popup
        private UI_ItemTipsView _UIComPop;
        private GTextField _textDes;
     
        private int _selectConfigId;
        //选中的装备是否穿戴
        private bool _isWearEquip;
        private int _equipConfigId = -1;
        
        public override string name => "UIBattleSoulBagWindow";

        public override string Package => "UI_SoulBattle";

        public override List<string> DependPackageList
        {
            get
            {
                List<string> list = new List<string>();
                list.Add("UI_Public");
                list.Add("UI_Popup");
                return list;
            }
        }

        public override EUILiveModel UILiveModel => EUILiveModel.Normal;

        public override void Init()
        {
            base.Init();
            
            window = getUiWindow<UI_UIBattleSoulBagWindow>();
            window.m_closeBtn.onClick.Add(() => { Singleton<WindowManager>.Instance.Close<UIBattleSoulBagWindow>(); });

            _UIComPop = window.m_comPop as UI_ItemTipsView;
            window.m_list_bag.itemRenderer = _ItemRendererBag;
            AddAnimator((uint)ThingMgr.gRole.getPlayerAnimationId(),window.m_model);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            window.m_equipSelect.selectedIndex = 0;
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulPropList();
        }

        public override void AddListener()
        {
            base.AddListener();
            EventDispatcher.AddEventListener<AckSoulPropList>(EventID.SOULWARPropList_Update,_UpdatePropList);
        }


        public override void RemoveListener()
        {
            base.RemoveListener();
            EventDispatcher.RemoveEventListener<AckSoulPropList>(EventID.SOULWARPropList_Update,_UpdatePropList);
        }

        private void _UpdatePropList(AckSoulPropList cmd)
        {
            propList = cmd.Equips.ToArray();
            equipList = cmd.WearEquips.ToArray();
            _RefreshEquipList();
            window.m_list_bag.numItems = 20;
        }

        private void _ItemRendererBag(int index, GObject obj)
        {
            UI_ItemPublicFrame item = obj as UI_ItemPublicFrame;
            if (index < propList.Length){
                BagItem baseData = FGUIUtils.CreateBagItemData(propList[index]);
                item.data = baseData;
                // 道具类型颜色
                item.m_qualityCon.selectedIndex = baseData.ItemQuality;
                // 道具icon
                FGUIUtils.ShowItemIcon(item.m_itemIcon, baseData.Icon, IconType.PropItem);
                item.data = index;
                item.onClick.Add(_OnItemClick);
            }
            else
            {
                item.m_itemIcon.icon = "";
                item.m_qualityCon.selectedIndex = 7;
            }
        }

        private void _OnItemClick(EventContext obj)
        {
            int index = (int)obj.sender.data;
            if (index < propList.Length)
            {

            }
        }
        
        /// <summary>
        /// 刷新人物装备
        /// </summary>
        private void _RefreshEquipList()
        {
            _SetEquipItem(window.m_equipSelectFrame.m_weapon as UI_ItemPublicFrame, 0);
            _SetEquipItem(window.m_equipSelectFrame.m_clothes as UI_ItemPublicFrame, 1);
            _SetEquipItem(window.m_equipSelectFrame.m_head as UI_ItemPublicFrame, 2);
            _SetEquipItem(window.m_equipSelectFrame.m_necklace as UI_ItemPublicFrame, 3);
            _SetEquipItem(window.m_equipSelectFrame.m_belt as UI_ItemPublicFrame, 4);
        }

        private void _SetEquipItem(UI_ItemPublicFrame item, int index)
        {
            index++;
            item.onClick.Remove(_OnEquipItemClick);
            if (equipList.Length == 0)
            {
                item.m_qualityCon.selectedIndex = 0;
                item.m_itemIcon.icon = null;
                return;
            }
            bool hasEquiped = false;
            EquipItemInfo equipInfo = null;
            for (int i = 0; i < equipList.Length; i++){
                if (equipList[i].Index == index){
                    hasEquiped = true;
                    equipInfo = equipList[i];
                }
            }
            if (!hasEquiped)
            {
                // 颜色
                item.m_qualityCon.selectedIndex = 0;
                // 装备icon
                item.m_itemIcon.icon = null;
                return;
            }
            
            EquipItem equipItem = FGUIUtils.CreateEquipItemData(equipInfo);
            if (equipItem != null)
            {
                // 道具类型颜色
                item.m_qualityCon.selectedIndex = equipItem.ItemQuality;
                // 道具图标
                FGUIUtils.ShowItemIcon(item.m_itemIcon, equipItem.Icon, IconType.PropItem);
            }
            else
            {
                item.m_qualityCon.selectedIndex = 0;
                item.m_itemIcon.icon = FGUIUtils.setEquipIconShow((EquipPos)index);
            }
            
            item.data = index;
            item.onClick.Add(_OnEquipItemClick);
        }
        
        private void _OnEquipItemClick(EventContext context)
        {
            int index = (int) context.sender.data;
            window.m_equipSelectFrame.m_equipSelect.selectedIndex = index;
            window.m_showPop.selectedIndex = 1;
            GRoot.inst.ShowPopup(_UIComPop);
            _UIComPop.sortingOrder = 4;
            EquipItemInfo equipItemInfo = null;
            for (int i = 0; i < equipList.Length; i++) {
                if (equipList[i].Index == index) {
                    equipItemInfo = equipList[i];
                }
            }
            _selectConfigId = equipItemInfo.ConfigId;         
        }

        /// <summary>
        /// 设置位置
        /// </summary>
        private void _SetRootPos()
        {
           
        }

        /// <summary>
        /// 装备
        /// </summary>
        private void _OnclickEquip()
        {
            if (_isWearEquip)
            {
                //卸下
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulBattleEquipUnWear(_selectConfigId);
            }
            else
            {
                HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulEquipWear(_selectConfigId);
            }
            GRoot.inst.HidePopup(this._UIComPop);
        }
    }

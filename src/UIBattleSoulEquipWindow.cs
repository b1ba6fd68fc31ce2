using System.Collections.Generic;
using ILGame;
using ProtoVO;
using UI_Public;
using UI_SoulBattle;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;
using FairyGUI;

public class UIBattleSoulEquipWindow : UIBaseViewMode
    {
        private UI_UIBattleSoulEquipWindow window;
        private List<UI_ComEquipItem> _equipItemList = new List<UI_ComEquipItem>();
        private EquipItemInfo[] _equipList;
        private int _process = -1;
        // 当前选中的装备
        private int _selectIndex = -1;
        private int _configId;
        
        public override string name => "UIBattleSoulEquipWindow";

        public override string Package => "UI_SoulBattle";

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
        
        public override void Init()
        {
            base.Init();
            window = getUiWindow<UI_UIBattleSoulEquipWindow>();
            window.m_list_equip.itemRenderer = _ItemRenderer;
            window.m_btn_req.onClick.Add(_ReqChooseEquip);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            _equipList = data[0] as EquipItemInfo[];
            _process = (int)data[1];
            _equipItemList.Clear();
            _selectIndex = -1;
            window.m_list_equip.numItems = _equipList.Length;
        }

        public override void AddListener()
        {
            base.AddListener();
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
        }

        private void _ReqChooseEquip()
        {
            if(_selectIndex == -1)
            {
                TipsMgr.Ins.ShowLanguageTips(72005);
                return;
            }
            HotSingleton<ProxyMgr>.Ins.soulProxy.ReqSoulSelect(_equipList[_selectIndex].ConfigId);
            if(_process == 10)
            {
                Singleton<WindowManager>.Instance.Close<UIBattleSoulEquipWindow>();
            }
        }

        private void _ItemRenderer(int index, GObject go)
        {
            EquipItem equipItem = FGUIUtils.CreateEquipItemData(_equipList[index]);
            UI_ComEquipItem item = go as UI_ComEquipItem;
            var data = new CommonConfigItemData().Creation(equipItem.ConfigId, 0, 1,0,equipItem.Bind,true, false);
            setItemData(go, data);
            item.m_name.text = equipItem.ItemName;
            item.m_type.text = equipItem.ItemTypeStr;
            item.m_Lv.text = equipItem.UseLevelStr;
            var str = HotSingleton<BagModel>.Ins.setAttriBasicsDesc(equipItem, 0);
            item.m_desText.text = str;
            go.data = index;
            go.onClick.Add(_OnclickItem);
            _equipItemList.Add(item);
            item.m_select.selectedIndex = 0;
        }

        private void _OnclickItem(EventContext obj)
        {
            int index = (int)obj.sender.data;
            _selectIndex = index;
            for (int i = 0; i<_equipItemList.Count; i++)
            {
                if(i == _selectIndex)
                {
                    _equipItemList[i].m_select.selectedIndex = 1;
                }
                else
                {
                    _equipItemList[i].m_select.selectedIndex = 0;
                }
            }
        }
    }

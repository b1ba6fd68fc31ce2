using UI_Battle;
#if HOT_VERSION
public partial class BattleOrderWindow
{
    /// <summary>
    /// 四项属性
    /// </summary>
    class AttrSettingToggleItem
    {
        public int index;//第几项
 
        public bool select;//勾选状态
        public int key;//属性key
        public int value;//属性数量
        UI_AttrSettingToggle toggle;//界面组件

        public AttrSettingToggleItem(UI_AttrSettingToggle _toggle,int _index)
        {
            init(_toggle, _index);
        }

        void init(UI_AttrSettingToggle _toggle, int _index)
        {
            toggle = _toggle;
            index = _index;

            toggle.m_toggle.onChanged.Add(onChangeAttrToggle);
            toggle.m_add.onClick.Add(onAddAttrValue);
            toggle.m_del.onClick.Add(onDelAttrValue);
            ResetSetting();
            switch (index)
            {
                case 1:
                    key = ConfigDefinitionVO.earth;
                    break;
                case 2:
                    key = ConfigDefinitionVO.water;
                    break;
                case 3:
                    key = ConfigDefinitionVO.fire;
                    break;
                case 4:
                    key = ConfigDefinitionVO.wind;
                    break;
            }
        }

        public void SetText()
        {
            toggle.m_value.text = value.ToString();
        }

        public void ResetSetting()
        {
            value = 0;
            select = false;
            toggle.m_toggle.selected = false;
            SetText();
        }

        void onChangeAttrToggle(FairyGUI.EventContext obj)
        {
            select = toggle.m_toggle.selected;
        }

        void onAddAttrValue()
        {
            if (value == 10)
            {
                return;
            }

            value += 1;
            SetText();
        }

        void onDelAttrValue()
        {
            if (value == 0)
            {
                return;
            }
            value -= 1;
            SetText();
        }

        public void SetToggleValueText(bool isSelect,int attrValue)
        {
            toggle.m_toggle.selected = isSelect;
            select = isSelect;
            value = attrValue;
            SetText();
        }
    }

    /// <summary>
    /// 选择项
    /// </summary>
    class OrderSettingToggleItem
    {
        public int index;//第几项
 
        public bool select;//勾选状态
        UI_OrderToggle toggle;//界面组件

        public OrderSettingToggleItem(FairyGUI.GList ui,UI_OrderToggle _toggle,int _index)
        {
            toggle = _toggle;
            index = _index;
            ui.onClickItem.Add(onChangeAttrToggle);
        }

        void onChangeAttrToggle()
        {
            select = toggle.m_toggle.selected;
        }

        public void ResetSetting()
        {
            select = false;
            toggle.m_toggle.selected = false;
        }

        public void SetToggleValue(bool isSelect)
        {
            toggle.m_toggle.selected = isSelect;
            select = isSelect;
        }
    }

    /// <summary>
    /// 选择项
    /// </summary>
    class JobSettingToggleItem
    {
        public int index;//第几项

        public bool select;//勾选状态
        UI_JobToggleBar toggle;//界面组件

        public JobSettingToggleItem(FairyGUI.GList ui, UI_JobToggleBar _toggle, int _index)
        {
            toggle = _toggle;
            index = _index;
            ui.onClickItem.Add(onChangeAttrToggle);
        }

        void onChangeAttrToggle(FairyGUI.EventContext obj)
        {
            select = toggle.m_toggle.selected;
        }

        public void ResetSetting()
        {
            select = false;
            toggle.m_toggle.selected = false;
        }

        public void SetToggleValue(bool isSelect)
        {
            toggle.m_toggle.selected = isSelect;
            select = isSelect;
        }
    }
}
#endif

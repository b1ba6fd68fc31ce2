/*
 * Lets the player move power points among four stats, dex, str, tgh and vit, each with a left and
 * a right button. Each button gets a click handler and a long-press handler, and both call
 * onCallbacked. That handler turns the button's name into a step of -1 or +1 on one stat through
 * BaseAttributes.HandleRedPoint, then redraws. The buttons do nothing until show has filled
 * baseAttributes.
 */
using FairyGUI;
using BrinoVex;
using UI_CreateRole;
using ILGame;

public class UIComPowerInfo
{
    private UI_ComPowerInfo root;
    /// <summary>
    /// This is filled only by show; while it is null, UpdateView and onCallbacked return without
    /// doing anything.
    /// </summary>
    private BaseAttributes baseAttributes;

    public UIComPowerInfo(GComponent parent,  BaseAttributes _baseAttributes  = null)
    {
        root = parent as UI_ComPowerInfo;
        root.m_btn_dex_r.onClick.Add(onCallbacked);
        root.m_btn_dex_l.onClick.Add(onCallbacked);
        root.m_btn_str_l.onClick.Add(onCallbacked);
        root.m_btn_str_r.onClick.Add(onCallbacked);
        root.m_btn_tgh_l.onClick.Add(onCallbacked);
        root.m_btn_tgh_r.onClick.Add(onCallbacked);
        root.m_btn_vit_l.onClick.Add(onCallbacked);
        root.m_btn_vit_r.onClick.Add(onCallbacked);
        // A long press calls the same callback again and again; in that case the event sender is
        // the gesture, not the button.
        FGUIUtils.LongPressAdd(root.m_btn_dex_r, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_dex_l, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_str_l, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_str_r, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_tgh_l, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_tgh_r, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_vit_l, false, 0.5f, 0.02f, onCallbacked);
        FGUIUtils.LongPressAdd(root.m_btn_vit_r, false, 0.5f, 0.02f, onCallbacked);
    }

    public void show(BaseAttributes _baseAttributes)
    {
        if (_baseAttributes == null)
        {
            // A null argument falls back to AccountModel's current base attributes.
            baseAttributes = HotSingleton<AccountModel>.Ins.GetBaseAttributes();
        }
        else
        {
            baseAttributes = _baseAttributes;
        }
        UpdateView();
    }

    public void UpdateView()
    {
        if (baseAttributes == null)
            return;
        // Writes the points left and each stat's current value, read by attribute type, as label
        // text.
        root.m_txt_power_point.text = baseAttributes.TotalPointLeft.ToString();
        root.m_txt_dex.text = baseAttributes.GetAttriByType(ConfigDefinitionVO.dex).ToString();
        root.m_txt_str.text = baseAttributes.GetAttriByType(ConfigDefinitionVO.str).ToString();
        root.m_txt_tgh.text = baseAttributes.GetAttriByType(ConfigDefinitionVO.tgh).ToString();
        root.m_txt_vit.text = baseAttributes.GetAttriByType(ConfigDefinitionVO.vit).ToString();
    }

    private void onCallbacked(EventContext context)
    {
        if (root == null || baseAttributes == null)
            return;

        GComponent item = context.sender as GComponent;

        // A click sends the button itself. A long press sends a LongPressGesture, and its host is
        // the button.
        if (item == null)
        {
            item = (context.sender as LongPressGesture).host as GComponent;
        }
        string name = item.name;

        // The button name picks the stat and the direction: names ending in _l pass -1, and names
        // ending in _r pass +1. For example, btn_str_r calls HandleRedPoint(1, str). Any other
        // name changes nothing, but the view is still redrawn.
        if (name.Equals("btn_dex_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.dex);
        }
        if (name.Equals("btn_dex_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.dex);
        }
        if (name.Equals("btn_str_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.str);
        }
        if (name.Equals("btn_str_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.str);
        }
        if (name.Equals("btn_tgh_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.tgh);
        }
        if (name.Equals("btn_tgh_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.tgh);
        }
        if (name.Equals("btn_vit_l"))
        {
            baseAttributes.HandleRedPoint(-1, ConfigDefinitionVO.vit);
        }
        if (name.Equals("btn_vit_r"))
        {
            baseAttributes.HandleRedPoint(1, ConfigDefinitionVO.vit);
        }

        UpdateView();
    }
}

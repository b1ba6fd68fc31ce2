/*
 * Switches the main point component's tab controller between index 0 and 1 from two click
 * handlers, and Close puts it back on 0. Init must run before the other methods, since they all
 * read the stored component. RemoveListener takes off the same method handlers that AddListener
 * put on.
 */
using FairyGUI;
using UI_ChiefFight;

/// <summary>
/// The point and buff tabs of the chief fight map screen.
/// </summary>
public class ChiefPointAndBuffView
{
    private UI_ChiefFightMainPointCom m_view;
    private ChiefFightMainInfoWindow m_owner;

    public void Init(UI_ChiefFightMainInfoWindow window, ChiefFightMainInfoWindow owner)
    {
        m_view = window.m_mainPointCom;
        m_owner = owner;
    }

    public void AddListener()
    {
        m_view.m_pointClick.onClick.Add(OnClickPoint);
        m_view.m_buffClick.onClick.Add(OnClickBuff);
    }

    public void RemoveListener()
    {
        m_view.m_pointClick.onClick.Remove(OnClickPoint);
        m_view.m_buffClick.onClick.Remove(OnClickBuff);
    }

    public void Close()
    {
        m_view.m_tabCtr.selectedIndex = 0;
    }

    private void OnClickPoint()
    {
        m_view.m_tabCtr.selectedIndex = 0;
    }

    private void OnClickBuff()
    {
        m_view.m_tabCtr.selectedIndex = 1;
    }
}

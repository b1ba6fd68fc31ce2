/*
 * Popup showing one ride buff's icon, name and description. Show takes a ConfigBuffVO as its first
 * argument and refreshes the view; with no argument the previous content stays.
 */
using UnityEngine;
using FairyGUI;
using ILGame;
using UI_Pet;
using Zero;
using BrinoVex;

public class PetRideBuffTipsWindow : PopupBaseView
{
    private UI_PetRideBuffTipsWindow window;

    private ConfigBuffVO cfg;

    public override void Init(GComponent ui)
    {
        base.Init(ui);
        window = getUiWindow<UI_PetRideBuffTipsWindow>();
        InitList();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        if(data!=null&&data.Length!=0)
        {
            cfg = data[0] as ConfigBuffVO;
            RefreshView();
        }
    }

    // 刷新界面
    private void RefreshView()
    {
        window.m_buffItem.m_itemIcon.url= FGUIUtils.GetLoaderUrl("UI_Public", cfg.image);
        // The name and description are language ids, resolved through FGUIUtils.
        window.m_buffNmae.text= FGUIUtils.GetStringByLangID(cfg.name);
        window.m_descText.SetVar("desc", FGUIUtils.GetStringByLangID(cfg.desc)).FlushVars();
    }

    // 初始化list
    private void InitList()
    {
       

    }

}

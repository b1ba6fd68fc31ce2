/*
 * Lists the equipment acquisition channels whose ids come from
 * ConfigAllControlVO.EquipmentAcquisition. Each row looks up its ConfigHaveAccessVO, shows the
 * channel's name and icon, and keeps the VO on its go button. Clicking go calls SkipEvent with the
 * VO's eventValue1 and eventType, then closes the window.
 */
using System;
using System.Collections.Generic;
using BrinoVex;
using FairyGUI;
using ILGame;
using UI_Equip;
using UI_Public;
using Object = UnityEngine.Object;

public class EquipMaterialsHaveAccessWindow : UIBaseViewMode
{
    UI_EquipMaterialsHaveAccessWindow window;

    public override string name
    {
        get
        {
            return "EquipMaterialsHaveAccessWindow";
        }
    }
    public override string Package
    {
        get
        {
            return "UI_Equip";
        }
    }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> DependPackageList = new List<string>();
            DependPackageList.Add("UI_Public");
            return DependPackageList;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    public override void Init()
    {
        window = getUiWindow<UI_EquipMaterialsHaveAccessWindow>();

        window.m_accessList.itemRenderer = accessListRenderer;

        window.m_closeButton.onClick.Add(closeButtonClick);
    }
    public override void AddListener()
    {
        base.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);

        // One row per configured id; setting numItems renders the rows through accessListRenderer.
        window.m_accessList.numItems = ConfigAllControlVO.EquipmentAcquisition.Length;
    }

    void accessListRenderer(int index, GObject obj)
    {
        UI_haceaccessButton item = (UI_haceaccessButton)obj;
        int configId = ConfigAllControlVO.EquipmentAcquisition[index];
        ConfigHaveAccessVO vo = ConfigHaveAccessMgr.Ins.getVO(configId);
        // When no config exists for the id, the row's name, icon and button data are not set, but
        // the button still gets the click handler.
        if(vo != null)
        {
            item.m_goButton.data = vo;
            item.m_name.text = FGUIUtils.GetStringByLangID(vo.name);

            UI_ItemPublicFrame publicItem = (UI_ItemPublicFrame)item.m_item;
            // Quality state 7 and a hidden select frame give a plain frame; the icon is loaded
            // from the UI_Equip package.
            publicItem.m_qualityCon.selectedIndex = 7;
            publicItem.m_selectFrame.visible = false;
            publicItem.m_itemIcon.icon = FGUIUtils.GetLoaderUrl("UI_Equip", vo.icon);
        }
        item.m_goButton.onClick.Add(onClickFunBtn);
    }

    void onClickFunBtn(EventContext context)
    {
        // The VO comes from the button's data; the window closes whether or not a VO was found.
        ConfigHaveAccessVO vo = (context.sender as GButton).data as ConfigHaveAccessVO;
        if(vo != null)
        {
            FGUIUtils.SkipEvent(vo.eventValue1, vo.eventType);
        } 
        closeButtonClick();
    }

    void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<EquipMaterialsHaveAccessWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        base.Close();
    }
}

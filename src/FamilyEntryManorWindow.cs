/*
 * Shows the family war hamlets from an AckFamilyWarHamletList passed to Show, displays the
 * selected hamlet's PvP format and fight state, and requests entry to it. Show hands the message
 * to UpdateView, which copies its entries into the list, sets the item count and clicks the first
 * item. That click sets the format and description texts and records the selected hamlet, which
 * the bind button checks before sending the enter request and closing.
 */
using System;
using System.Collections.Generic;
using UI_Family;
using FairyGUI;
using BrinoVex;
using ILGame;
using ProtoVO;
using LitJson;

public class FamilyEntryManorWindow : UIBaseViewMode
{
    UI_FamilyEntryManorWindow window;
    /// <summary>
    /// Selected hamlet, written on every item click, even when the item carries no data.
    /// </summary>
    PBFamilyWarHamlet nowConfigHamletVO;
    /// <summary>
    /// Created on the first message and cleared on later ones, so indices always match the latest
    /// message.
    /// </summary>
    List<PBFamilyWarHamlet> familyWarHamletList;

    public override string name => "FamilyEntryManorWindow";
    public override string Package => "UI_Family";
    public override List<string> DependPackageList
    {
        get
        {
            List<string> depends = new List<string>();
            depends.Add("UI_Public");
            return depends;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = getUiWindow<UI_FamilyEntryManorWindow>();
        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_manorList.itemRenderer = familyListRenderer;
        window.m_bindButton.onClick.Add(bindButtonClick);
        window.m_tipsButton.onClick.Add(tipsButtonClick);
    }

    void tipsButtonClick()
    {
        TipsMgr.Ins.OpenPopup(17, PopupViewType.HelpTips,TipsType.NormalItem);
    }

    public void UpdateView(object obj)
    {
        // Any other object is ignored and the previous list stays on screen.
        if(obj != null && obj is AckFamilyWarHamletList)
        {
           AckFamilyWarHamletList msg = obj as AckFamilyWarHamletList;
           if(familyWarHamletList == null)
              familyWarHamletList = new List<PBFamilyWarHamlet>();
           else
              familyWarHamletList.Clear();
           for (int i = 0; i < msg.Infos.Count; i++)
           {
              PBFamilyWarHamlet vo =  msg.Infos[i];
              familyWarHamletList.Add(vo);
           }

           window.m_manorList.numItems = familyWarHamletList.Count;
            if(familyWarHamletList.Count>0)
            {
               window.m_manorList.GetChildAt(0).onClick.Call();
            }
        }
    }

    void familyListRenderer(int index,GObject obj)
    {
        UI_manorEntryItemButton button = obj as UI_manorEntryItemButton;
        if (index < familyWarHamletList.Count)
        {
            PBFamilyWarHamlet vo = familyWarHamletList[index];
            // Title path: hamlet ConfigId gives the hamlet config, its mapId gives the scene
            // config, and that scene's name ID is localized.
            button.title = FGUIUtils.FormatStringByLangID(ConfigSceneMgr.Ins.getVO(ConfigHamletMgr.Ins.getVO(vo.ConfigId).mapId).name);
            button.data = vo;
        }
        // Registered for every index, including ones past the list end.
        button.onClick.Add(familyListRenderClick);
    }

    void familyListRenderClick(EventContext obj)
    {
       PBFamilyWarHamlet vo =  (obj.sender as GObject).data as PBFamilyWarHamlet;
       if(vo!=null)
       {
           int num = 0;
           // A hamlet that cannot be entered shows a fixed text in place of the team format.
           if(vo.CanEnter == 0)
           {
                window.m_pkType.SetVar<string>("vs", FGUIUtils.FormatStringByLangID(520534)).FlushVars();
           }
           else
           {
                // PvpType 1 maps to 1, 2 to 2, 3 to 5 and any other value to 3; for example
                // PvpType 3 shows "5v5".
                if (vo.PvpType == 1)
                    num = 1;
                else if (vo.PvpType == 2)
                    num = 2;
                else if (vo.PvpType == 3)
                    num = 5;
                else
                    num = 3;
                window.m_pkType.SetVar<string>("vs", num.ToString() +"v"+num.ToString()).FlushVars();
           }
           // CanFight 1 selects one description text, any other value the other one.
           if(vo.CanFight == 1)
           {
                window.m_manorDec.text = FGUIUtils.FormatStringByLangID(560050);
           }
           else
           {
               window.m_manorDec.text = FGUIUtils.FormatStringByLangID(560049);
           }
       }
       // Outside the null check, so clicking an item without data clears the selection and the
       // bind button does nothing.
       nowConfigHamletVO = vo;
    }

    void bindButtonClick()
    {
       if(nowConfigHamletVO!=null)
       {
           // Entry is refused with a tip and the window stays open.
           if(nowConfigHamletVO.CanEnter == 0)
           {
               TipsMgr.Ins.ShowLanguageTips(70584);
               return;
           }
           ProxyMgr.Ins.familyProxy.ReqEnterFamilyWarHamlet(nowConfigHamletVO.ConfigId);
           // Closes right after sending, without waiting for the reply.
           closeButtonClick();
       }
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
        // Showing without arguments leaves the previous list as it was.
        if (data != null && data.Length > 0)
        {   
            UpdateView(data[0]);
        }
    }

    void closeButtonClick()
    {
        WindowManager.Instance.Close<FamilyEntryManorWindow>();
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

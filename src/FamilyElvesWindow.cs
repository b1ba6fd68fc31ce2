/*
 * Lists the family magic entries from config, lets the player pick one, and after a confirmation
 * asks the server to make it the family's active spirit. Init loads the config list once and wires
 * the handlers. Show calls UpdateView, which fills the list and clicks the first item so its
 * details appear and the open button state is set. The Family_Update event re-renders the list and
 * rechecks the button, all against the shared selected entry.
 */
using System;
using System.Collections.Generic;
using UI_Family;
using FairyGUI;
using BrinoVex;
using ILGame;
using ProtoVO;

public class FamilyElvesWindow : UIBaseViewMode
{
    UI_FamilyElvesWindow window;
    /// <summary>
    /// Loaded once in Init; its order defines item indices, so renderer index N shows entry N.
    /// </summary>
    List<ConfigFamilyMagicVO> configFamilyMagicVOList;

    /// <summary>
    /// Set only by an item click; while null the open button click does nothing and updateState
    /// leaves the button untouched.
    /// </summary>
    ConfigFamilyMagicVO nowSelectConfigFamilyMagicVO;

    public override string name => "FamilyElvesWindow";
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

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override void Init()
    {
        window = getUiWindow<UI_FamilyElvesWindow>();
        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_openButton.onClick.Add(openButtonClick);
        window.m_elvesList.itemRenderer = ElvesListRenderer;
        configFamilyMagicVOList = ConfigFamilyMagicMgr.Ins.getConfigFamilyMagicVOList();
    }

    void openButtonClick()
    {
        if(nowSelectConfigFamilyMagicVO != null)
        {
            // The lambda reads the field when confirmed, so the request carries whatever entry is
            // selected at that moment; the cost and localized name are passed as extra arguments
            // for the notice text.
            TipsMgr.Ins.OpenNoticeConfirmWindow(170003, () =>
            {
                ProxyMgr.Ins.familyProxy.ReqModifyFamilySpirit(nowSelectConfigFamilyMagicVO.ID);
            }, null,nowSelectConfigFamilyMagicVO.changeCostValue, FGUIUtils.GetStringByLangID(nowSelectConfigFamilyMagicVO.name));
        }
    }

    void ElvesListRenderer(int index,GObject obj)
    {
        UI_elvesButton button = obj as UI_elvesButton;
        if (index < configFamilyMagicVOList.Count)
        {
           ConfigFamilyMagicVO vo = configFamilyMagicVOList[index];
           button.icon = FGUIUtils.GetLoaderUrl("UI_Public", vo.icon);
           button.title = FGUIUtils.FormatStringByLangID(vo.name);
           FamilyData familyData = FamilyMoedl.Ins.getFamilyData();
           // Controller page 0 marks the entry equal to the family's current Magic, page 1 every
           // other entry.
           button.m_isOpen.selectedIndex = (familyData.Magic == vo.ID)?0:1;
           // Stored on the button so the click handler can recover the entry from the event
           // sender.
           button.data = vo;
           button.onClick.Add(elvesListRenderClick);
        }
    }

    void elvesListRenderClick(EventContext obj)
    {
       // Items whose data is not a magic entry are ignored and keep the previous selection.
       ConfigFamilyMagicVO vo =  (obj.sender as GObject).data as ConfigFamilyMagicVO;
       if(vo!=null)
       {
          nowSelectConfigFamilyMagicVO = vo;
          window.m_elvesName.text = FGUIUtils.FormatStringByLangID(vo.name);
          window.m_elvestitle.text = FGUIUtils.FormatStringByLangID(vo.text);
          updateState();
       }
    }

    void refereshView()
    {
       // Resetting numItems re-runs the renderer so the active-entry marks follow the updated
       // family data.
       window.m_elvesList.numItems = configFamilyMagicVOList.Count;
       updateState();
    }

    void updateState()
    {
        if(nowSelectConfigFamilyMagicVO != null)
        {
             FamilyData familyData = FamilyMoedl.Ins.getFamilyData();
             // The open button is hidden when the selected entry is already the family's active
             // one.
             window.m_openButton.visible = (familyData.Magic == nowSelectConfigFamilyMagicVO.ID)?false:true;
        }
    }

    public void UpdateView()
    {
        window.m_elvesList.numItems = configFamilyMagicVOList.Count;
        if(configFamilyMagicVOList.Count>0)
        {
            // Invoking the first child's click selects entry 0, so a non-empty list opens with
            // details filled.
            window.m_elvesList.GetChildAt(0).onClick.Call();
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        // Paired with the removal in RemoveListener so the refresh is not called after the window
        // stops listening.
        EventDispatcher.AddEventListener(EventID.Family_Update,refereshView);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.Family_Update,refereshView);
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    void closeButtonClick()
    {
        WindowManager.Instance.Close<FamilyElvesWindow>();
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

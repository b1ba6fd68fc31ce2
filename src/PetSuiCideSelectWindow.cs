/*
 * Lets the player pick one pet from each of two lists and, after confirmation, sends ReqPetRebirth
 * with both pet ids. Show calls UpdateView, which reloads both lists, clears both selections and
 * disables the ensure button. A click in either list records that list's pet and calls
 * judgeBtnState, which enables the button only when both picks are set. A long press opens
 * PetDetailsPopUpNewWindow with the list and index.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Pet;
using UI_Public;
using UnityEngine;
using BrinoVex;
using PetData = ILGame.PetData;

public class PetSuicideSelectWindow : UIBaseViewMode
{
    private UI_Pet.UI_PetSuicideSelectWindow window;
    /// <summary>
    /// Pets offered in the first list, from getSuicidePetListData.
    /// </summary>
    private List<PetData> petData;
    /// <summary>
    /// Pets offered in the second list, from getSuicideUsableMMListData.
    /// </summary>
    private List<PetData> maLeiFeiYaData;
    private PetData nowSelectPetData=null; 
    private PetData nowSelectMaLeiFeiYaData =null;

    public override string name
    {
        get { return "PetSuicideSelectWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
    }

    /// <summary>
    /// Builds a new list on each read.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            var list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = this.getUiWindow<UI_PetSuicideSelectWindow>();
        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_petList.itemRenderer = petListRenderer;
        window.m_maLeiFeiYaList.itemRenderer = maLeiFeiYaListRenderer;
        window.m_ensureButton.onClick.Add(ensureButtonClick);
    }

    /// <summary>
    /// Pets with the NotTradable binding get an extra confirm (180008) before the 710000 confirm,
    /// which carries the pet's name. The request and Close run only from the innermost confirm
    /// callback. If either pick is missing, a tip is shown instead.
    /// </summary>
    private void ensureButtonClick()
    {
        if (nowSelectMaLeiFeiYaData!=null && nowSelectPetData!=null )
        {
            if (nowSelectPetData.Binding==(int) BindingType.NotTradable)
            { 
                TipsMgr.Ins.OpenNoticeConfirmWindow(180008, () =>
                {
                    TipsMgr.Ins.OpenNoticeConfirmWindow(710000, () =>
                    {
                        HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetRebirth(nowSelectPetData.Id, nowSelectMaLeiFeiYaData.Id);
                        this.Close();  
                    },null, nowSelectPetData.Name);
                });
            }
            else
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(710000, () =>
                {
                    HotSingleton<ProxyMgr>.Ins.petProxy.ReqPetRebirth(nowSelectPetData.Id, nowSelectMaLeiFeiYaData.Id);
                    this.Close();  
                },null, nowSelectPetData.Name);
            }
        }
        else
        {
            TipsMgr.Ins.ShowLanguageTips(70236);
        }
    }

    private void petListRenderer(int index, GObject obj)
    {
        UI_petSuicideButton button = obj as UI_petSuicideButton;
        
        // Rows past the list's count are left unfilled and get no click handlers.
        if (index < petData.Count)
        {
            PetData data = petData[index];
            button.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            button.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            button.m_PetAvatar.icon =
                FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            // The 30037 format string receives the transmigration count and the level, in that
            // order.
            button.m_levle.text = string.Format(30037.FormatStringByLangID(),data.Transmigration,data.Level);
            button.m_petName.text = data.Name;
            button.m_hp.text = data.AttriButes[ConfigDefinitionVO.maxHp].ToString();
            // The Binding value is used directly as the bind controller index.
            button.m_PetAvatar.GetController("isBind").selectedIndex = data.Binding;
            button.data = index; 
            button.onClick.Add(petListRenderClick);
            // A long press on the row opens the detail popup through petListRenderLongPressClick.
            LongPressAdd(button,true,0,0.65f,petListRenderLongPressClick);
        }
    }

    /// <summary>
    /// An index past the list keeps the previous pick, but the button state is still re-checked.
    /// </summary>
    private void petListRenderClick(EventContext obj)
    {
        int index = (int) obj.sender.data;

        if (index < petData.Count)
        {
            nowSelectPetData = petData[index];
        }

        judgeBtnState();
    }
    private void petListRenderLongPressClick(EventContext obj)
    {
        // For long presses the sender is the LongPressGesture; the row index sits on its host
        // button's data.
        int index = (int) (obj.sender as LongPressGesture).host.data;
    
        if (index < petData.Count)
        {
            Singleton<WindowManager>.Instance.Open < PetDetailsPopUpNewWindow >(new object[]{petData, index});
        }
    }

    private void maLeiFeiYaListRenderer(int index, GObject obj)
    {
        UI_mmListItem button = obj as UI_mmListItem;
        
        if (index < maLeiFeiYaData.Count)
        {
            PetData data = maLeiFeiYaData[index];
            button.m_PetAvatar.GetController("qualityCon").selectedIndex =
                ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).petQuality;
            button.m_PetAvatar.GetController("showPetHeadCon").selectedIndex = 1;
            button.m_PetAvatar.icon =
                FGUIUtils.GetLoaderUrl("UI_Public", ConfigEnemyBaseMgr.Ins.getVO(data.EnemyBaseId).icon_pethead);
            button.m_levle.text =string.Format(30037.FormatStringByLangID(),data.Transmigration,data.Level);
            button.m_petName.text = data.Name;

            // Passes true to petPropertyShow, where the pet skin view's ranking rows pass false.
            PetUtil.petPropertyShow(button.m_propertyList,  data,true);

            button.m_PetAvatar.GetController("isBind").selectedIndex = data.Binding;
            button.data = index;
            button.onClick.Add(maLeiFeiYaListRenderClick);
            LongPressAdd(button,true,0,0.65f,maLeiFeiYaListRenderLongPressClick);
        }
    }
    
    
    private void maLeiFeiYaListRenderLongPressClick(EventContext obj)
    {
        int index = (int) (obj.sender as LongPressGesture).host.data;
    
        if (index < maLeiFeiYaData.Count)
        {
            Singleton<WindowManager>.Instance.Open < PetDetailsPopUpNewWindow >(new object[]{maLeiFeiYaData, index});
        }
    }

    private void maLeiFeiYaListRenderClick(EventContext obj)
    {
        int index = (int) obj.sender.data;

        if (index < maLeiFeiYaData.Count)
        {
            nowSelectMaLeiFeiYaData = maLeiFeiYaData[index];

        }
        
        judgeBtnState();
    }

    /// <summary>
    /// Clears both selections and nulls both picks after resizing the lists, so judgeBtnState ends
    /// with the ensure button disabled.
    /// </summary>
    public void UpdateView()
    {
        petData = HotSingleton<PetModel>.Ins.getSuicidePetListData();
        window.m_petList.numItems = petData.Count;
        window.m_petList.ClearSelection();
        nowSelectPetData = null;
        maLeiFeiYaData =HotSingleton<PetModel>.Ins.getSuicideUsableMMListData();
        window.m_maLeiFeiYaList.numItems = maLeiFeiYaData.Count;
        nowSelectMaLeiFeiYaData = null;
        window.m_maLeiFeiYaList.ClearSelection();
        judgeBtnState();
    }

    private void judgeBtnState()
    {
        if (nowSelectPetData!=null && nowSelectMaLeiFeiYaData!=null)
        {
            window.m_ensureButton.enabled = true;
        }
        else
        {
            window.m_ensureButton.enabled = false;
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
        UpdateView();
    }

    /// <summary>
    /// Closes through WindowManager rather than this.Close.
    /// </summary>
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetSuicideSelectWindow>();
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

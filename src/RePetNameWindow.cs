/*
 * Renames one pet: Show takes the PetData from data[0] and clears the input field. The default
 * button fills the field with the pet's localized config name. The sure button sends
 * ReqModifyPetName with the pet's Id and the typed text, then closes the window.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using UI_Pet;
using UI_Public;
using UnityEngine;
using BrinoVex;
using PetData = ILGame.PetData;

public class RePetNameWindow : UIBaseViewMode
{
    private UI_Pet.UI_RePetNameWindow window;
    private PetData petData;

    public override string name
    {
        get { return "RePetNameWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
    }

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

    /// <summary>
    /// Opens on the top UI layer.
    /// </summary>
    public override EUILayer UILayer
    {
        get { return EUILayer.Top; }
    }


    public override void Init()
    {
        window = this.getUiWindow<UI_RePetNameWindow>();
        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_sureButton.onClick.Add(sureButtonClick);
        window.m_defaultButton.onClick.Add(defaultButtonClick);
    }

    private void sureButtonClick()
    {
        // Sends the field text as typed; an empty field is sent as an empty name.
        GlobalMgr.proxyMgr.petProxy.ReqModifyPetName(petData.Id, window.m_nowName.text);
        this.Close();
    }

    private void defaultButtonClick()
    {
        // Passes the enemy config's name entry to GetStringByLangID with true.
        window.m_nowName.text = FGUIUtils.GetStringByLangID(ConfigEnemyBaseMgr.Ins.getVO(petData.EnemyBaseId).name, true);
    }

    public void UpdateView()
    {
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

        // If data[0] is not a PetData, the pet from the previous Show is kept.
        if (data != null)
        {
            if (data[0] is PetData)
            {
                petData = data[0] as PetData;
            }
        }

        window.m_nowName.text = "";
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<RePetNameWindow>();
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

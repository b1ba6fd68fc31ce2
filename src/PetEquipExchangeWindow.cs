/*
 * Hosts the two pet-equipment exchange views in one window and drives their lifetimes. Init builds
 * both views on the same generated window, and Show refreshes both through UpdateView.
 * AddListener, RemoveListener and Close forward to each view after the base call. The background
 * close button and a help tips button are wired here.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ILGame;
using Spine.Unity;
using ProtoVO;
using BrinoVex;
using Zero;
using UI_Pet;

public class PetEquipExchangeWindow : UIBaseViewMode
{

    private UI_PetEquipExchangeWindow window;
    private PetEquipExChangeView petEquipExChangeView;
    private PetEquipExchangeOpenInquireView petEquipExchangeOpenInquireView;
    //界面名字
    public override string name => "PetEquipExchangeWindow";
    public override string Package => "UI_Pet";

    public override List<string> DependPackageList
    {
        get
        {
            List<string> packages = new List<string>();
            packages.Add("UI_Public");
            return packages;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override void Init()
    {
        window = getUiWindow<UI_PetEquipExchangeWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(this.closeButtonClick);


        petEquipExChangeView = new PetEquipExChangeView();
        // Both views get the same component and this window; each reaches its own sub-view through
        // the generated window.
        petEquipExChangeView.Init(window, this);

        petEquipExchangeOpenInquireView = new PetEquipExchangeOpenInquireView();
        petEquipExchangeOpenInquireView.Init(window, this);


        window.m_tipsBtn.onClick.Add(tipsBtnClick);
    }
    private void tipsBtnClick()
    {
        // Opens help entry 53 as a help-tips popup.
        HotSingleton<TipsMgr>.Ins.OpenPopup(53, PopupViewType.HelpTips, TipsType.NormalItem);
    }
    #region 事件方法
    public void UpdateView()
    {
        // Both views refresh on every Show, so their lists and selections are rebuilt each time
        // the window opens.
        petEquipExChangeView.Show();
        petEquipExchangeOpenInquireView.Show();
    }
    public override void AddListener()
    {
        base.AddListener();
        // Relies on Init having created both views before listeners are added.
        petEquipExChangeView.AddListener();
        petEquipExchangeOpenInquireView.AddListener();

    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        petEquipExChangeView.RemoveListener();
        petEquipExchangeOpenInquireView.RemoveListener();
    }
    #endregion
    /// <summary>窗口显示[需手动调用]</summary>
    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }
    public void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetEquipExchangeWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
        // The subviews close after the base window.
        petEquipExChangeView.Close();
        petEquipExchangeOpenInquireView.Close();
    }


}

/*
 * Shows the patriarch impeachment window from the UI_Family package. Init fetches the view and
 * binds the close, approve, oppose and start-impeachment buttons, and Show runs UpdateView after
 * the base show.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using UniRx;
using BrinoVex;
using ILGame;

public class ImpeachmentPatriarchWindow : UIBaseViewMode
{
    private UI_Family.UI_ImpeachmentPatriarchWindow window;

    public override string name
    {
        get
        {
            return "ImpeachmentPatriarchWindow";
        }
    }

    public override string Package
    {
        get
        {
            return "UI_Family";
        }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> res = new List<string>();
            res.Add("UI_Public");
            return res;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.HideDispose; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_Family.UI_ImpeachmentPatriarchWindow>();
        // Each button is bound once here, so Init must run before any click reaches these
        // handlers.
        window.m_closeButton.onClick.Add(closeButtonClick);
        window.m_approveOfButton.onClick.Add(approveOfButtonClick);
        window.m_opposeButton.onClick.Add(opposeButtonClick);
        window.m_sponsorImpeachButton.onClick.Add(sponsorImpeachButtonClick);


    }

    /// <summary>
    /// 更新界面
    /// </summary>
    public void UpdateView()
    {

    }


    //按钮操作
    #region

    /// <summary>
    /// 赞同
    /// </summary>
    private void approveOfButtonClick()
    {

    }

    /// <summary>
    /// 反对
    /// </summary>
    private void opposeButtonClick()
    {

    }

    /// <summary>
    /// 发起弹劾
    /// </summary>
    private void sponsorImpeachButtonClick()
    {

    }

    #endregion

    #region
    /// <summary>
    /// AddListener and RemoveListener only forward to the base; any subscription added to one needs
    /// a matching removal in the other, as FamilyWindow does.
    /// </summary>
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
        // The base show runs first, then UpdateView, so the view is refreshed on every open.
        base.Show(data);
        UpdateView();
    }

    private void closeButtonClick()
    {
        // Closes by window type through the WindowManager singleton, the same way FamilyWindow
        // closes itself.
        Singleton<WindowManager>.Instance.Close<ImpeachmentPatriarchWindow>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }

    #endregion
}

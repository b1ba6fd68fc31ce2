/*
 * Hosts the pet talent window and passes its lifecycle to a single PetTalentSkillCultivateView.
 * Init builds the view on the window component. AddListener, RemoveListener, Show and Close each
 * call the base first and then the view.
 */
using FairyGUI;
using ILGame;
using BrinoVex;
using System.Collections.Generic;
using Zero;

/// <summary>
/// 宠物天赋界面
/// </summary>
public class PetTalentWindow : UIBaseViewMode
{
    UI_Pet.UI_PetTalentWindow window;
    /// <summary>
    /// 天赋技能培养页面
    /// </summary>
    PetTalentSkillCultivateView skillCultivateView;
    #region override
    public override string name => "PetTalentWindow";
    public override string Package => "UI_Pet";
    public override List<string> DependPackageList => new List<string> { "UI_Public" };
    public override EUILiveModel UILiveModel => EUILiveModel.Normal;
    public override void Init()
    {
        window = getUiWindow<UI_Pet.UI_PetTalentWindow>();
        window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        skillCultivateView = new PetTalentSkillCultivateView();
        // The view is initialised with the whole window component as its root and this window as
        // its owner.
        skillCultivateView.Init(window, this);
    }
    public override void AddListener()
    {
        base.AddListener();
        skillCultivateView.AddListener();
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        skillCultivateView.RemoveListener();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
        // Show arguments are passed to the view unchanged.
        skillCultivateView.Show(data);
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetTalentWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        base.Close();
        // The view is closed after the base window has closed.
        skillCultivateView.Close();
    }
    #endregion
}

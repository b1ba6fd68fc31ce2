/*
 * Shows the result of a top-tier talent upgrade: the pet's model, the skill's name, whether it is
 * a born skill, its grade and its description. Show takes the pet data and skill data, refreshes
 * the display through updateDesc and plays the view's animation. Clicking the background closes
 * the window.
 */
using System.Collections.Generic;
using ILGame;
using BrinoVex;

public class PetTalentSkillMaxWindow : UIBaseViewMode
{
    private UI_Pet.UI_PetTalentSkillMaxWindow window;
    private UI_Pet.UI_PetTalentSkillMaxView view;
    private PetData petData;
    private PetTalentSkillData nowSelectSkillData;

    public override string name
    {
        get { return "PetTalentSkillMaxWindow"; }
    }

    public override string Package
    {
        get { return "UI_Pet"; }
    }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> _DependPackageList = new List<string>();
            _DependPackageList.Add("UI_Public");
            return _DependPackageList;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get { return EUILiveModel.Normal; }
    }

    public override void Init()
    {
        window = getUiWindow<UI_Pet.UI_PetTalentSkillMaxWindow>();
        window.m_bg.onClick.Add(closeButtonClick);
        view = window.m_petTalentSkillMaxView;
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    /// <summary>
    /// The pet model shown in m_model; it is created on first use and reused on later shows.
    /// </summary>
    ILGame.UIModel model;

    public override void Show(params object[] data)
    {
        base.Show(data);
        // Expects pet data, then skill data; without both, the previous values are shown again.
        if (data != null && data.Length > 1)
        {
            petData = data[0] as PetData;
            nowSelectSkillData = data[1] as PetTalentSkillData;
        }
        updateDesc();
        view.m_ani.Play();
    }

    private void updateDesc()
    {
        // The first show attaches an animator model, and later shows only switch its animation to
        // the pet's model id.
        if (model == null)
        {
            model = AddAnimator(HotSingleton<PetModel>.Ins.getPetShowModelId(petData), view.m_model);
        }
        else
        {
            model.SetAnimation(HotSingleton<PetModel>.Ins.getPetShowModelId(petData), true);
        }
        view.m_name.text = FGUIUtils.FormatStringByLangID(nowSelectSkillData.Config.name);
        view.m_skillTypeCon.selectedIndex = nowSelectSkillData.PetBornSkill ? 1 : 0;
        view.m_gradeBtn.GetController("gradeCon").selectedIndex = nowSelectSkillData.Config.petSkillQuality;
        view.m_desc.title = nowSelectSkillData.Desc;
    }

    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<PetTalentSkillMaxWindow>();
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

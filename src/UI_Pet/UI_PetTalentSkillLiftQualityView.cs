/*
 * Binds the lift quality view with skill and resource lists, a lift button and a selection
 * component. Its bound children sit at consecutive positions 2 to 5 after the button at 0.
 * UI_PetTalentSkillLiftQualityWindow nests it as child 1.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillLiftQualityView : GComponent
{
    public GButton m_bg;
    public GList m_skillList;
    public GList m_resourceList;
    public GButton m_liftBtn;
    public UI_talentSkillLiftQualitySelectCom m_selectItem;
    public const string URL = "ui://cgim7o6cizzbbjo";

    public static UI_PetTalentSkillLiftQualityView CreateInstance()
    {
        return (UI_PetTalentSkillLiftQualityView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillLiftQualityView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_bg = (GButton)this.GetChildAt(0);
        this.m_skillList = (GList)this.GetChildAt(2);
        this.m_resourceList = (GList)this.GetChildAt(3);
        this.m_liftBtn = (GButton)this.GetChildAt(4);
        // Child 5 must be built as UI_talentSkillLiftQualitySelectCom, or this cast throws.
        this.m_selectItem = (UI_talentSkillLiftQualitySelectCom)this.GetChildAt(5);
    }
}}

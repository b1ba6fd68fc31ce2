/*
 * Hosts three talent skill panels beside one controller: the lift quality view, its maximum form
 * and the extraction view. Callers reach each panel's own fields through these three members.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillLiftQualityWindow : GComponent
{
    public Controller m_liftTyoeCon;
    public UI_PetTalentSkillLiftQualityView m_petTalentSkillLiftQualityView;
    public UI_PetTalentSkillLiftQualityMaxView m_petTalentSkillLiftQualityMaxView;
    public UI_PetTalentSkillExtractView m_petTalentSkillExtractView;
    public const string URL = "ui://cgim7o6cizzbbjg";

    public static UI_PetTalentSkillLiftQualityWindow CreateInstance()
    {
        return (UI_PetTalentSkillLiftQualityWindow)UIPackage.CreateObject("UI_Pet", "PetTalentSkillLiftQualityWindow");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_liftTyoeCon = this.GetControllerAt(0);
        // Children 1 to 3 must be built as the three panel classes in this order, or the casts
        // throw; child 0 stays unbound.
        this.m_petTalentSkillLiftQualityView = (UI_PetTalentSkillLiftQualityView)this.GetChildAt(1);
        this.m_petTalentSkillLiftQualityMaxView = (UI_PetTalentSkillLiftQualityMaxView)this.GetChildAt(2);
        this.m_petTalentSkillExtractView = (UI_PetTalentSkillExtractView)this.GetChildAt(3);
    }
}}

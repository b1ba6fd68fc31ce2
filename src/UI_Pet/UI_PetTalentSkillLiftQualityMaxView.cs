/*
 * Binds the maximum-quality form of the lift view: a skill list, a resource list, a lift button
 * and a number text, with child 0 bound as a button. UI_PetTalentSkillLiftQualityWindow nests it
 * as its child 2.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillLiftQualityMaxView : GComponent
{
    public GButton m_bg;
    public GList m_skillList;
    public GList m_resourceList;
    public GButton m_liftBtn;
    public GTextField m_num;
    public const string URL = "ui://cgim7o6cizzbbjr";

    public static UI_PetTalentSkillLiftQualityMaxView CreateInstance()
    {
        return (UI_PetTalentSkillLiftQualityMaxView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillLiftQualityMaxView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_bg = (GButton)this.GetChildAt(0);
        this.m_skillList = (GList)this.GetChildAt(2);
        this.m_resourceList = (GList)this.GetChildAt(6);
        this.m_liftBtn = (GButton)this.GetChildAt(8);
        this.m_num = (GTextField)this.GetChildAt(11);
    }
}}

/*
 * Binds the talent skill max view: a skill type controller and a quality controller, a description
 * label, a model holder, a grade button, a name text and one transition.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillMaxView : GComponent
{
    public Controller m_skillTypeCon;
    public Controller m_quityCon;
    public GLabel m_desc;
    public GComponent m_model;
    public GButton m_gradeBtn;
    public GTextField m_name;
    public Transition m_ani;
    public const string URL = "ui://cgim7o6cnks0bk1";

    public static UI_PetTalentSkillMaxView CreateInstance()
    {
        return (UI_PetTalentSkillMaxView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillMaxView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_skillTypeCon = this.GetControllerAt(0);
        this.m_quityCon = this.GetControllerAt(1);
        // Children 0 to 5 and child 8 are not bound.
        this.m_desc = (GLabel)this.GetChildAt(6);
        this.m_model = (GComponent)this.GetChildAt(7);
        this.m_gradeBtn = (GButton)this.GetChildAt(9);
        this.m_name = (GTextField)this.GetChildAt(10);
        // Transition 0 is only fetched; nothing in this class plays it.
        this.m_ani = this.GetTransitionAt(0);
    }
}}

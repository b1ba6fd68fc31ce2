/*
 * Binds the talent skill study view. It holds two controllers, a pet list, a slot for adding a
 * skill item with its name, a confirm button, the inborn talent and skill lists, a look button,
 * and name and description texts. All of these are read by fixed index once the base construction
 * has built the layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillStudyView : GComponent
{
    public Controller m_isOwnPet;
    public Controller m_isAddBook;
    public GList m_petList;
    public GButton m_addSkillItem;
    public GTextField m_skillName;
    public GButton m_okBtn;
    public GList m_bornTalentSkillList;
    public GList m_skillList;
    public GButton m_lookBtn;
    public GTextField m_getName;
    public GTextField m_getDesc;
    public const string URL = "ui://cgim7o6cl5imbj5";

    public static UI_PetTalentSkillStudyView CreateInstance()
    {
        return (UI_PetTalentSkillStudyView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillStudyView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_isOwnPet = this.GetControllerAt(0);
        this.m_isAddBook = this.GetControllerAt(1);
        // Child 0 is left unbound; the bound children start at 1 and skip 5, 6, 9, 11, 12 and 14.
        this.m_petList = (GList)this.GetChildAt(1);
        this.m_addSkillItem = (GButton)this.GetChildAt(2);
        this.m_skillName = (GTextField)this.GetChildAt(3);
        this.m_okBtn = (GButton)this.GetChildAt(4);
        this.m_bornTalentSkillList = (GList)this.GetChildAt(7);
        this.m_skillList = (GList)this.GetChildAt(8);
        this.m_lookBtn = (GButton)this.GetChildAt(10);
        this.m_getName = (GTextField)this.GetChildAt(13);
        this.m_getDesc = (GTextField)this.GetChildAt(15);
    }
}}

/*
 * Binds the talent skill exchange view. It holds three controllers, a requirement item list, a pet
 * header with name, model and quality button, and the skill name and description. Exchange and
 * look buttons and the result, tag and pet lists complete it. Every field is filled by fixed child
 * or controller index once the base construction has run.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillExchangeView : GComponent
{
    public Controller m_isSelectCon;
    public Controller m_skillTypeCon;
    public Controller m_isownCon;
    public GList m_requireItemList;
    public GTextField m_petName;
    public GComponent m_petModel;
    public GButton m_exchangeButton;
    public GButton m_petQuality;
    public GTextField m_skillName;
    public GTextField m_desc;
    public GButton m_lookButton;
    public GButton m_resultItem;
    public GList m_resultList;
    public GList m_tagList;
    public GList m_petList;
    public const string URL = "ui://cgim7o6cl5imbio";

    public static UI_PetTalentSkillExchangeView CreateInstance()
    {
        return (UI_PetTalentSkillExchangeView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillExchangeView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_isSelectCon = this.GetControllerAt(0);
        this.m_skillTypeCon = this.GetControllerAt(1);
        this.m_isownCon = this.GetControllerAt(2);
        this.m_requireItemList = (GList)this.GetChildAt(2);
        this.m_petName = (GTextField)this.GetChildAt(7);
        // m_petModel is a plain GComponent; the code here puts nothing inside it.
        this.m_petModel = (GComponent)this.GetChildAt(8);
        this.m_exchangeButton = (GButton)this.GetChildAt(10);
        this.m_petQuality = (GButton)this.GetChildAt(12);
        this.m_skillName = (GTextField)this.GetChildAt(13);
        this.m_desc = (GTextField)this.GetChildAt(15);
        this.m_lookButton = (GButton)this.GetChildAt(16);
        this.m_resultItem = (GButton)this.GetChildAt(19);
        this.m_resultList = (GList)this.GetChildAt(21);
        this.m_tagList = (GList)this.GetChildAt(24);
        // The pet list at 28 is the last bound child; children between the bound ones stay
        // unexposed.
        this.m_petList = (GList)this.GetChildAt(28);
    }
}}

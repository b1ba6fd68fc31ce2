/*
 * Binds the talent skill cultivation view. It holds pet and skill lists, a resource list, action
 * buttons, and the current skill's name, quality and level texts beside a matching set for the
 * next level. A progress bar, a group and a position text complete it. Three controllers are bound
 * first, then twenty-two children, all by fixed index, so the layout's order is the contract this
 * class relies on.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillCultivateView : GComponent
{
    public Controller m_isOwnPet;
    public Controller m_gridTypeCon;
    public Controller m_uplevelTypeCon;
    public GList m_petList;
    public GList m_skillList;
    public GList m_resourceList;
    public GButton m_okBtn;
    public GButton m_liftBtn;
    public GButton m_talentCheckButton;
    public GButton m_addSkillItem;
    public GTextField m_skillName;
    public GButton m_realizeBtn;
    public GTextField m_tipsShow;
    public GTextField m_putInTips;
    public GTextField m_name;
    public GTextField m_quality;
    public GTextField m_level;
    public GLabel m_skillTitle;
    public GTextField m_nextname;
    public GTextField m_nextquality;
    public GTextField m_nextlevel;
    public GLabel m_nextdesc;
    public UI_petTalentAttriProgressBar m_schedule;
    public GGroup m_nextView;
    public UI_talentskillUpLevelText m_posText;
    public const string URL = "ui://cgim7o6cl5imbjb";

    public static UI_PetTalentSkillCultivateView CreateInstance()
    {
        return (UI_PetTalentSkillCultivateView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillCultivateView");
    }

    public override void ConstructFromXML(XML xml)
    {
        // The base call builds children, controllers and transitions, so every index lookup below
        // must come after it.
        base.ConstructFromXML(xml);
        this.m_isOwnPet = this.GetControllerAt(0);
        this.m_gridTypeCon = this.GetControllerAt(1);
        this.m_uplevelTypeCon = this.GetControllerAt(2);
        this.m_petList = (GList)this.GetChildAt(2);
        this.m_skillList = (GList)this.GetChildAt(3);
        this.m_resourceList = (GList)this.GetChildAt(9);
        this.m_okBtn = (GButton)this.GetChildAt(10);
        this.m_liftBtn = (GButton)this.GetChildAt(11);
        this.m_talentCheckButton = (GButton)this.GetChildAt(16);
        this.m_addSkillItem = (GButton)this.GetChildAt(18);
        this.m_skillName = (GTextField)this.GetChildAt(19);
        this.m_realizeBtn = (GButton)this.GetChildAt(20);
        this.m_tipsShow = (GTextField)this.GetChildAt(21);
        this.m_putInTips = (GTextField)this.GetChildAt(25);
        // The current texts at 26 to 28 mirror m_nextname, m_nextquality and m_nextlevel at 33 to
        // 35; keep both sets in step when editing the layout.
        this.m_name = (GTextField)this.GetChildAt(26);
        this.m_quality = (GTextField)this.GetChildAt(27);
        this.m_level = (GTextField)this.GetChildAt(28);
        this.m_skillTitle = (GLabel)this.GetChildAt(29);
        this.m_nextname = (GTextField)this.GetChildAt(33);
        this.m_nextquality = (GTextField)this.GetChildAt(34);
        this.m_nextlevel = (GTextField)this.GetChildAt(35);
        this.m_nextdesc = (GLabel)this.GetChildAt(36);
        // Children 38 and 40 must be built as UI_petTalentAttriProgressBar and
        // UI_talentskillUpLevelText, or these casts throw.
        this.m_schedule = (UI_petTalentAttriProgressBar)this.GetChildAt(38);
        // m_nextView is a GGroup, so changing its visibility also shows or hides the members
        // grouped with it in the layout.
        this.m_nextView = (GGroup)this.GetChildAt(39);
        this.m_posText = (UI_talentskillUpLevelText)this.GetChildAt(40);
    }
}}

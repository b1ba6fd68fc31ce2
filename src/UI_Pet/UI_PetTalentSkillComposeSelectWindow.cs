/*
 * Binds a selection window for composing talent skills. It holds a bag list to pick from, a target
 * slot with name, text and description, and a pet summary with name, level, fight value, aptitude
 * item and property list. Two controllers are bound first, then sixteen children by fixed index,
 * so the layout's child order is what this class depends on.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillComposeSelectWindow : GComponent
{
    public Controller m_selectCtrl;
    public Controller m_itemTypeCon;
    public GGraph m_mask;
    public GButton m_closeBtn;
    public GButton m_selectBtn;
    public GList m_bagList;
    public GButton m_selectTargetIcon;
    public GTextField m_targetName;
    public GRichTextField m_targetText;
    public GButton m_gradeBtn;
    public GTextField m_petName;
    public GTextField m_petLevel;
    public GTextField m_petFight;
    public GComponent m_petAptitudeTextItem;
    public GList m_petNewPropertyItemList;
    public GLabel m_targetDes;
    public GTextField m_selectCount;
    public GTextField m_itemTips;
    public const string URL = "ui://cgim7o6cnks0bk4";

    public static UI_PetTalentSkillComposeSelectWindow CreateInstance()
    {
        return (UI_PetTalentSkillComposeSelectWindow)UIPackage.CreateObject("UI_Pet", "PetTalentSkillComposeSelectWindow");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_selectCtrl = this.GetControllerAt(0);
        this.m_itemTypeCon = this.GetControllerAt(1);
        // m_mask is child 0, a graph; the remaining bound children follow with unbound gaps at 1,
        // 4, 9, 10, 17, 18 and others.
        this.m_mask = (GGraph)this.GetChildAt(0);
        this.m_closeBtn = (GButton)this.GetChildAt(2);
        this.m_selectBtn = (GButton)this.GetChildAt(3);
        this.m_bagList = (GList)this.GetChildAt(5);
        this.m_selectTargetIcon = (GButton)this.GetChildAt(6);
        this.m_targetName = (GTextField)this.GetChildAt(7);
        this.m_targetText = (GRichTextField)this.GetChildAt(8);
        this.m_gradeBtn = (GButton)this.GetChildAt(11);
        this.m_petName = (GTextField)this.GetChildAt(12);
        this.m_petLevel = (GTextField)this.GetChildAt(13);
        this.m_petFight = (GTextField)this.GetChildAt(14);
        // This field is typed only as GComponent, so callers reach its inner parts through its own
        // children rather than through named fields.
        this.m_petAptitudeTextItem = (GComponent)this.GetChildAt(15);
        this.m_petNewPropertyItemList = (GList)this.GetChildAt(16);
        // m_targetDes is a GLabel rather than a text field, so its text goes through the label.
        this.m_targetDes = (GLabel)this.GetChildAt(19);
        this.m_selectCount = (GTextField)this.GetChildAt(21);
        this.m_itemTips = (GTextField)this.GetChildAt(24);
    }
}}

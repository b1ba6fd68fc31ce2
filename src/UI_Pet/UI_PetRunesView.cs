/*
 * Binds the pet runes page. It holds a pet header with name, model, rename, lock, delete, loyalty
 * and grade controls, plus the rune star and attribute lists, a rune count text and a nested
 * detail panel. CreateInstance builds it from the UI_Pet package, and ConstructFromXML then stores
 * four controllers, twenty children and one transition, so every field stays null until that step
 * ends.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetRunesView : GComponent
{
    public Controller m_ctrl_attrsDetail;
    public Controller m_petLockState;
    public Controller m_isRideCon;
    public Controller m_isMM;
    public GTextField m_petName;
    public GComponent m_petModel;
    public GButton m_alterName;
    public GButton m_petLockBtn;
    public GButton m_delete;
    public GRichTextField m_fighting;
    public GButton m_addLoyal;
    public GProgressBar m_loyalPro;
    public GButton m_gradeButton;
    public GButton m_bindState;
    public GButton m_previousName;
    public GButton m_isRank;
    public GList m_mmFairyStoneItemList;
    public GButton m_rebirthButton;
    public GButton m_petSafetyLock;
    public GList m_list_runeStar;
    public GList m_list_attrisPanel;
    public GTextField m_txt_rune_count;
    public UI_PetRunesAttrisDetail m_petRuneDetail;
    public Transition m_show;
    public const string URL = "ui://cgim7o6cfwrabgn";

    public static UI_PetRunesView CreateInstance()
    {
        return (UI_PetRunesView)UIPackage.CreateObject("UI_Pet", "PetRunesView");
    }

    public override void ConstructFromXML(XML xml)
    {
        // The base call must run first: it creates the children, controllers and transitions that
        // the index lookups below read.
        base.ConstructFromXML(xml);
        // Controllers are bound by their order in the layout, 0 through 3; changing that order
        // silently swaps what each field drives.
        this.m_ctrl_attrsDetail = this.GetControllerAt(0);
        this.m_petLockState = this.GetControllerAt(1);
        this.m_isRideCon = this.GetControllerAt(2);
        this.m_isMM = this.GetControllerAt(3);
        // Children are bound by index, and gaps such as 0, 2 and 5 are children left unexposed;
        // inserting a child in the layout shifts every later index.
        this.m_petName = (GTextField)this.GetChildAt(1);
        this.m_petModel = (GComponent)this.GetChildAt(3);
        this.m_alterName = (GButton)this.GetChildAt(4);
        this.m_petLockBtn = (GButton)this.GetChildAt(6);
        this.m_delete = (GButton)this.GetChildAt(7);
        this.m_fighting = (GRichTextField)this.GetChildAt(9);
        this.m_addLoyal = (GButton)this.GetChildAt(10);
        this.m_loyalPro = (GProgressBar)this.GetChildAt(12);
        this.m_gradeButton = (GButton)this.GetChildAt(13);
        this.m_bindState = (GButton)this.GetChildAt(15);
        this.m_previousName = (GButton)this.GetChildAt(16);
        this.m_isRank = (GButton)this.GetChildAt(17);
        this.m_mmFairyStoneItemList = (GList)this.GetChildAt(19);
        this.m_rebirthButton = (GButton)this.GetChildAt(20);
        this.m_petSafetyLock = (GButton)this.GetChildAt(21);
        this.m_list_runeStar = (GList)this.GetChildAt(25);
        this.m_list_attrisPanel = (GList)this.GetChildAt(26);
        this.m_txt_rune_count = (GTextField)this.GetChildAt(29);
        // Child 30 must be built as UI_PetRunesAttrisDetail for this cast to succeed.
        this.m_petRuneDetail = (UI_PetRunesAttrisDetail)this.GetChildAt(30);
        // Transition 0 is only fetched here; nothing in this class plays it.
        this.m_show = this.GetTransitionAt(0);
    }
}}

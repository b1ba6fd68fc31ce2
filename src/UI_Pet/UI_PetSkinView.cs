/*
 * Binds the pet skin page: four state controllers, a title with an image behind it, and a nested
 * UI_PetSkinListView. Callers reach the nested list through m_petSkinListView.m_petSkinList.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSkinView : GComponent
{
    public Controller m_skinStateCon;
    public Controller m_isEquipCon;
    public Controller m_isEmptyCon;
    public Controller m_buyButtonStateCon;
    public GImage m_titleBG;
    public GTextField m_title;
    public UI_PetSkinListView m_petSkinListView;
    public const string URL = "ui://cgim7o6chizvbcn";

    public static UI_PetSkinView CreateInstance()
    {
        return (UI_PetSkinView)UIPackage.CreateObject("UI_Pet", "PetSkinView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_skinStateCon = this.GetControllerAt(0);
        this.m_isEquipCon = this.GetControllerAt(1);
        this.m_isEmptyCon = this.GetControllerAt(2);
        this.m_buyButtonStateCon = this.GetControllerAt(3);
        this.m_titleBG = (GImage)this.GetChildAt(0);
        this.m_title = (GTextField)this.GetChildAt(1);
        // Child 2 must be built as UI_PetSkinListView, or this cast throws.
        this.m_petSkinListView = (UI_PetSkinListView)this.GetChildAt(2);
    }
}}

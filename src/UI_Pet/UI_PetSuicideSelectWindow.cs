/*
 * Binds a selection window with two lists plus close and confirm buttons. Children 0 to 4 are left
 * unbound, and the four used ones must stay at positions 5 through 8.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSuicideSelectWindow : GComponent
{
    public GList m_petList;
    public GList m_maLeiFeiYaList;
    public GButton m_closeButton;
    public GButton m_ensureButton;
    public const string URL = "ui://cgim7o6cfwr6ig";

    public static UI_PetSuicideSelectWindow CreateInstance()
    {
        return (UI_PetSuicideSelectWindow)UIPackage.CreateObject("UI_Pet", "PetSuicideSelectWindow");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_petList = (GList)this.GetChildAt(5);
        this.m_maLeiFeiYaList = (GList)this.GetChildAt(6);
        this.m_closeButton = (GButton)this.GetChildAt(7);
        this.m_ensureButton = (GButton)this.GetChildAt(8);
    }
}}

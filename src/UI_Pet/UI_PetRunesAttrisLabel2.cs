/*
 * Wraps a FairyGUI label that shows a title and a value; CreateInstance builds it from the UI_Pet
 * package, and construction then fills both text fields from fixed child positions.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetRunesAttrisLabel2 : GComponent
{
    public GTextField m_title;
    public GTextField m_value;
    public const string URL = "ui://cgim7o6cfwrabhe";

    public static UI_PetRunesAttrisLabel2 CreateInstance()
    {
        // The UI_Pet package must already be loaded, and the cast succeeds only if the package
        // item is built as this class.
        return (UI_PetRunesAttrisLabel2)UIPackage.CreateObject("UI_Pet", "PetRunesAttrisLabel2");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        // Child 0 is left unbound; the two texts must stay at positions 1 and 2 or these casts
        // fail.
        this.m_title = (GTextField)this.GetChildAt(1);
        this.m_value = (GTextField)this.GetChildAt(2);
    }
}}

/*
 * Same shape as UI_PetRunesAttrisLabel2, bound to a different package item: a title and a value
 * text read from fixed child positions after the base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetRunesAttrisLabel3 : GComponent
{
    public GTextField m_title;
    public GTextField m_value;
    public const string URL = "ui://cgim7o6chttpbho";

    public static UI_PetRunesAttrisLabel3 CreateInstance()
    {
        return (UI_PetRunesAttrisLabel3)UIPackage.CreateObject("UI_Pet", "PetRunesAttrisLabel3");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        // Positions 1 and 2 must hold text fields in the layout; child 0 is not exposed.
        this.m_title = (GTextField)this.GetChildAt(1);
        this.m_value = (GTextField)this.GetChildAt(2);
    }
}}

/*
 * Wraps a toggle button from the UI_Pet package and exposes a single controller taken from its
 * layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSettingToggle : GButton
{
    public Controller m_selectCtrl;
    public const string URL = "ui://cgim7o6crmk4bmq";

    public static UI_PetSettingToggle CreateInstance()
    {
        return (UI_PetSettingToggle)UIPackage.CreateObject("UI_Pet", "PetSettingToggle");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        // Index 1 is read, so the second controller is bound and controller 0 is left unbound.
        this.m_selectCtrl = this.GetControllerAt(1);
    }
}}

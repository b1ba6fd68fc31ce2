/*
 * Wraps a status badge that exposes only its first controller, so callers change what it shows
 * through that controller's selection.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSKinStatus : GComponent
{
    public Controller m_Crt_Status;
    public const string URL = "ui://cgim7o6cjvgybmh";

    public static UI_PetSKinStatus CreateInstance()
    {
        return (UI_PetSKinStatus)UIPackage.CreateObject("UI_Pet", "PetSKinStatus");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_Crt_Status = this.GetControllerAt(0);
    }
}}

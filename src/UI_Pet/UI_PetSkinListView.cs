/*
 * Wraps a panel whose only exposed child is the pet skin list at position 0; UI_PetSkinView nests
 * this panel as its child 2.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSkinListView : GComponent
{
    public GList m_petSkinList;
    public const string URL = "ui://cgim7o6chizvbct";

    public static UI_PetSkinListView CreateInstance()
    {
        return (UI_PetSkinListView)UIPackage.CreateObject("UI_Pet", "PetSkinListView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_petSkinList = (GList)this.GetChildAt(0);
    }
}}

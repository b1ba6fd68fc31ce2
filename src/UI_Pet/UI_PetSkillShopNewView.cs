/*
 * Wraps a shop panel whose one exposed part is the skill list at child 1, read once the base
 * construction has built the layout.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSkillShopNewView : GComponent
{
    public GList m_skillList;
    public const string URL = "ui://cgim7o6ccc39beu";

    public static UI_PetSkillShopNewView CreateInstance()
    {
        return (UI_PetSkillShopNewView)UIPackage.CreateObject("UI_Pet", "PetSkillShopNewView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_skillList = (GList)this.GetChildAt(1);
    }
}}

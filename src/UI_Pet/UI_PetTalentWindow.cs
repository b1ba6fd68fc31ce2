/*
 * Wraps UI_PetTalentSkillCultivateView with a button at child 0, so the cultivation view's fields
 * are reached through m_petTalentSkillCultivateView.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentWindow : GComponent
{
    public GButton m_Bg;
    public UI_PetTalentSkillCultivateView m_petTalentSkillCultivateView;
    public const string URL = "ui://cgim7o6cl5imbig";

    public static UI_PetTalentWindow CreateInstance()
    {
        return (UI_PetTalentWindow)UIPackage.CreateObject("UI_Pet", "PetTalentWindow");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_Bg = (GButton)this.GetChildAt(0);
        // Child 1 must be built as UI_PetTalentSkillCultivateView, or this cast throws.
        this.m_petTalentSkillCultivateView = (UI_PetTalentSkillCultivateView)this.GetChildAt(1);
    }
}}

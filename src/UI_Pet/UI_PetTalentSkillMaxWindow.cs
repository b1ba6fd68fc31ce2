/*
 * Wraps UI_PetTalentSkillMaxView with a graph at child 0; callers reach the inner view through
 * m_petTalentSkillMaxView.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillMaxWindow : GComponent
{
    public GGraph m_bg;
    public UI_PetTalentSkillMaxView m_petTalentSkillMaxView;
    public const string URL = "ui://cgim7o6cnks0bjz";

    public static UI_PetTalentSkillMaxWindow CreateInstance()
    {
        return (UI_PetTalentSkillMaxWindow)UIPackage.CreateObject("UI_Pet", "PetTalentSkillMaxWindow");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_bg = (GGraph)this.GetChildAt(0);
        // Child 1 must be built as UI_PetTalentSkillMaxView for the cast to succeed.
        this.m_petTalentSkillMaxView = (UI_PetTalentSkillMaxView)this.GetChildAt(1);
    }
}}

/*
 * Binds the pet skill page: a page controller, a title list, the skill and talent skill lists, and
 * cultivate and select buttons. All are read from fixed positions after the base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetSkillNewView : GComponent
{
    public Controller m_pageCon;
    public GList m_titleList;
    public GList m_skillList;
    public GButton m_cultivateButton;
    public GList m_talentSkillList;
    public GButton m_selectButton;
    public const string URL = "ui://cgim7o6ccc39bes";

    public static UI_PetSkillNewView CreateInstance()
    {
        return (UI_PetSkillNewView)UIPackage.CreateObject("UI_Pet", "PetSkillNewView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_pageCon = this.GetControllerAt(0);
        this.m_titleList = (GList)this.GetChildAt(0);
        // The lists sit at children 0, 3 and 7; the children in between are not exposed, so any
        // layout change must keep these positions.
        this.m_skillList = (GList)this.GetChildAt(3);
        this.m_cultivateButton = (GButton)this.GetChildAt(6);
        this.m_talentSkillList = (GList)this.GetChildAt(7);
        this.m_selectButton = (GButton)this.GetChildAt(10);
    }
}}

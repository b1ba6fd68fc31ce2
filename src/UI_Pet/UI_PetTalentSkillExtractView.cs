/*
 * Binds the talent skill extraction view. It holds a skill icon with name, quality, level and
 * description, and an item slot with its own name and description. A resource list and confirm and
 * delete buttons complete it, with child 0 bound as a button.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Runtime.CompilerServices;

namespace UI_Pet
{
public class UI_PetTalentSkillExtractView : GComponent
{
    public GButton m_bg;
    public UI_SkillIcon m_skillItem;
    public GTextField m_name;
    public GTextField m_quality;
    public GTextField m_level;
    public GRichTextField m_desc;
    public GButton m_item;
    public GTextField m_itemName;
    public GRichTextField m_desc1;
    public GList m_resourceList;
    public GButton m_okBtn;
    public GButton m_delButton;
    public const string URL = "ui://cgim7o6cizzbbjt";

    public static UI_PetTalentSkillExtractView CreateInstance()
    {
        return (UI_PetTalentSkillExtractView)UIPackage.CreateObject("UI_Pet", "PetTalentSkillExtractView");
    }

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        this.m_bg = (GButton)this.GetChildAt(0);
        // Child 5 must be built as UI_SkillIcon for this cast to succeed.
        this.m_skillItem = (UI_SkillIcon)this.GetChildAt(5);
        this.m_name = (GTextField)this.GetChildAt(6);
        this.m_quality = (GTextField)this.GetChildAt(7);
        this.m_level = (GTextField)this.GetChildAt(8);
        // Both descriptions are GRichTextField rather than plain text fields, so they can take
        // rich text markup.
        this.m_desc = (GRichTextField)this.GetChildAt(9);
        this.m_item = (GButton)this.GetChildAt(13);
        this.m_itemName = (GTextField)this.GetChildAt(14);
        this.m_desc1 = (GRichTextField)this.GetChildAt(15);
        this.m_resourceList = (GList)this.GetChildAt(16);
        this.m_okBtn = (GButton)this.GetChildAt(17);
        this.m_delButton = (GButton)this.GetChildAt(18);
    }
}}

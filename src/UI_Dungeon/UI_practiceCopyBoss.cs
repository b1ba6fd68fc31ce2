/*
 * Button subclass for the practiceCopyBoss component of UI_Dungeon.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Dungeon
{
    public class UI_practiceCopyBoss : GButton
    {
        public Controller m_isCopyLevel;
        public GComponent m_petModel;
        public GTextField m_bossName;

        public const string URL = "ui://gmqu1ewgmzlo1a";

        public static UI_practiceCopyBoss CreateInstance()
        {
            return (UI_practiceCopyBoss)UIPackage.CreateObject("UI_Dungeon", "practiceCopyBoss");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The first controller and children 1 and 2 are cached while child 0 has no field, and
            // these lookups need the children created by base.ConstructFromXML first.
            m_isCopyLevel = GetControllerAt(0);
            m_petModel = (GComponent)GetChildAt(1);
            m_bossName = (GTextField)GetChildAt(2);
        }
    }
}

/*
 * Small component whose two text fields, at children 1 and 2, are bound by index after the base
 * layout has been built. Child 0 is unbound, and the class adds nothing beyond these lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Family
{
    public class UI_MyAuctionRecordCom : GComponent
    {
        public GTextField m_nick;
        public GTextField m_price;
        public const string URL = "ui://afk6ipzjt7bd4u";

        public static UI_MyAuctionRecordCom CreateInstance()
        {
            return (UI_MyAuctionRecordCom)UIPackage.CreateObject("UI_Family", "MyAuctionRecordCom");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_nick = (GTextField)GetChildAt(1);
            m_price = (GTextField)GetChildAt(2);
        }
    }
}

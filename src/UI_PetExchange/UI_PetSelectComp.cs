/*
 * Binds the pet item button at child 0 and the add image at child 1 of the UI_PetExchange
 * PetSelectComp button, after the base class builds it from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_PetExchange
{
	public class UI_PetSelectComp : GButton
	{
		public GButton m_petItem;
		public GImage m_imgAdd;

		public const string URL = "ui://3r5um2osoglfn";

		public static UI_PetSelectComp CreateInstance()
		{
			return (UI_PetSelectComp)UIPackage.CreateObject("UI_PetExchange", "PetSelectComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_petItem = (GButton)GetChildAt(0);
			m_imgAdd = (GImage)GetChildAt(1);
		}
	}
}

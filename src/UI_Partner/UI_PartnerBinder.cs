/*
 * Maps each resource URL of the partner package to its wrapper class through the object factory,
 * so package creation yields the typed subclasses whose ConstructFromXML binds their fields.
 */
using FairyGUI;

namespace UI_Partner
{
	/// <summary>
	/// Binder，一键绑定。该脚本由工具自动生成，请勿直接修改。
	/// </summary>
	public class UI_PartnerBinder
	{
		/// <summary>
		/// Call this once before creating any of these objects. If a URL is not registered, the
		/// package builds an object of a base type, and the cast in that class's CreateInstance
		/// throws. So does the cast in any parent's ConstructFromXML, such as UI_PartnerView
		/// casting its children to UI_ChangeNameBtn or UI_btnAdd. Registering the children's URLs
		/// before constructing the parents avoids this.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_AttrItem.URL, typeof(UI_AttrItem));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerPosBtn.URL, typeof(UI_PartnerPosBtn));
			UIObjectFactory.SetPackageItemExtension(UI_ChangeNameBtn.URL, typeof(UI_ChangeNameBtn));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerPosWindow.URL, typeof(UI_PartnerPosWindow));
			UIObjectFactory.SetPackageItemExtension(UI_partnerPosComp.URL, typeof(UI_partnerPosComp));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerDefaultOP.URL, typeof(UI_PartnerDefaultOP));
			UIObjectFactory.SetPackageItemExtension(UI_arraySelectBtn.URL, typeof(UI_arraySelectBtn));
			UIObjectFactory.SetPackageItemExtension(UI_operateBtn.URL, typeof(UI_operateBtn));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerWindow.URL, typeof(UI_PartnerWindow));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerItem.URL, typeof(UI_PartnerItem));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerView.URL, typeof(UI_PartnerView));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerItemComp.URL, typeof(UI_PartnerItemComp));
			UIObjectFactory.SetPackageItemExtension(UI_btnAdd.URL, typeof(UI_btnAdd));
			UIObjectFactory.SetPackageItemExtension(UI_btnReincarnation.URL, typeof(UI_btnReincarnation));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerItemWindow.URL, typeof(UI_PartnerItemWindow));
			UIObjectFactory.SetPackageItemExtension(UI_PartnerComp.URL, typeof(UI_PartnerComp));
		}
	}
}

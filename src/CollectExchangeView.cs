/*
 * Declares an empty view type deriving from UIViewBase, with only a parameterless constructor.
 */
using FairyGUI;
using ProtoVO;
using BrinoVex;

public class CollectExchangeView : UIViewBase {
	public CollectExchangeView() {
	}
}

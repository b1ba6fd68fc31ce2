/*
 * Declares an empty view type deriving from UIViewBase, with only a parameterless constructor.
 */
using FairyGUI;
using ILGame;
using UnityEngine;
using BrinoVex;

public class CollectShopView : UIViewBase {
	public CollectShopView() {
	}
}

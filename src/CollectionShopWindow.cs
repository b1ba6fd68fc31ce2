/*
 * Declares an empty window type on ILGame.UIBaseViewMode, with only a parameterless constructor.
 */
using FairyGUI;
using FairyGUI.Utils;
using ILGame;
using ProtoVO;
using Zero;
using UnityEngine;
using BrinoVex;

public class CollectionShopWindow : ILGame.UIBaseViewMode {
	public CollectionShopWindow() {
	}
}

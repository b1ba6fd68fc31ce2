using FairyGUI;
using ILGame;
using UnityEngine;
using BrinoVex;
using Object = System.Object;

/// <summary>
/// Empty class with only a constructor.
/// </summary>
public class CommonSelectView {
	public CommonSelectView() {
	}
}

using UnityEngine;
using BrinoVex;
using FairyGUI;
using ProtoVO;
using ILGame;

/// <summary>
/// Sell view with no members, so it adds nothing to UIViewBase.
/// </summary>
public class TreasureCourtSellView : UIViewBase
{
}

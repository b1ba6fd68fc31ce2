/*
 * Declares an empty view type deriving from UIViewBase, with no members of its own.
 */
using System;
using FairyGUI;
using UnityEngine;
using ILGame;
using ProtoVO;
using BrinoVex;
using Zero;
using Random = UnityEngine.Random;
using UI_Bag;

public class ItemCuisineView : UIViewBase
{

}

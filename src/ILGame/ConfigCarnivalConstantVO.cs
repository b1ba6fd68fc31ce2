/*
 * Holds fixed static values instead of reading from a stream. readonly stops the array fields from
 * being reassigned, but any code can still change the arrays' elements.
 */
using UnityEngine;


namespace ILGame
{
	public class ConfigCarnivalConstantVO {
		public static readonly int[] CarnivalRotateItems = new int[] {1, 2, 3};
		public static readonly int CarnivalRotatePool = 99999;
		public static readonly int[] CarnivalPlayAroundKeyOne = new int[] {661014, 1};
		public static readonly int[] CarnivalPlayAroundKeyTen = new int[] {661014, 9};
		public static readonly int[] CarnivalRotatePrize = new int[] {500, 660884};
		public static readonly int[] CarnivalRotateShow = new int[] {120002, 120011, 120012, 120013};
	}
}

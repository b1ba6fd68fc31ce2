/*
 * Holds fixed static values rather than per-record data. The class does not derive from
 * ConfigVOBase and has no reader method. The two-dimensional arrays have two columns per row. The
 * second column of RefreshWeekConsumptionDiamond rises from 100 to 2000 in steps of 100 across its
 * 20 rows.
 */
using UnityEngine;

namespace ILGame
{
 public class ConfigPrivilegedStoreTableVO
 {
  /// <summary>
  /// readonly fixes only the array reference. Code can still change the elements of this array and
  /// of the int[,] tables below.
  /// </summary>
  static readonly public int[] PurchasePermission = new int[]{0};
  static readonly public int DailyRefresh = 1;
  static readonly public int DailyWeekRefresh = 0;
  static readonly public int[,] RefreshConsumptionDiamond ={
      {400001,500},
  };
  /// <summary>
  /// Row index i holds 100 × (i + 1) in column 1. For example, row 0 holds 100 and row 19 holds
  /// 2000.
  /// </summary>
  static readonly public int[,] RefreshWeekConsumptionDiamond ={
      {400001,100},  
    {400001,200},  
    {400001,300},  
    {400001,400},  
    {400001,500},  
    {400001,600},  
    {400001,700},  
    {400001,800},  
    {400001,900},  
    {400001,1000},  
    {400001,1100},  
    {400001,1200},  
    {400001,1300},  
    {400001,1400},  
    {400001,1500},  
    {400001,1600},  
    {400001,1700},  
    {400001,1800},  
    {400001,1900},  
    {400001,2000},
  };
  static readonly public int gemShopItemNum = 12;
  /// <summary>
  /// gemShopSystemRefreshItemNum and gemShopPlayerRefreshItemNum have the same three rows, with
  /// first columns 3, 4 and 5.
  /// </summary>
  static readonly public int[,] gemShopSystemRefreshItemNum ={
      {3,10},  
    {4,10},  
    {5,10},
  };
  static readonly public int[,] gemShopPlayerRefreshItemNum ={
      {3,10},  
    {4,10},  
    {5,10},
  };
  static readonly public int gemShopPlayerRefreshTime = 1;
  static readonly public int[,] gemShopPlayerRefreshCost ={
      {400001,500},
  };
 }
}

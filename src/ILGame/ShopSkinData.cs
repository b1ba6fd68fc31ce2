/*
 * Extends SkinData with one public IsHaveSkin flag for displayed skins.
 */
using UnityEngine;

namespace ILGame
{
    /// <summary>
    /// 展示的皮肤数据
    /// </summary>
    public class ShopSkinData : SkinData
    {
        public bool IsHaveSkin;
    }
}

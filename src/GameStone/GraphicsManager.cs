using FairyGUI;
using UnityEngine;
using Zero;

namespace GameStone
{
    /// <summary>
    /// Pictures by graphic id, from the "graphics" bundle.
    /// </summary>
    public static class GraphicsManager
    {
        public static NTexture GetItemTexture(uint id)
        {
            Texture2D texture = ResMgr.Ins.Load<Texture2D>("graphics", id.ToString());
            return texture == null ? null : new NTexture(texture);
        }
    }
}

using FairyGUI;
using UnityEngine;

namespace BrinoVex
{
    /// <summary>
    /// GLoader for urls outside the UI packages: loads the texture at url from the resources.
    /// </summary>
    public class TextureGLoader : GLoader
    {
        protected override void LoadExternal()
        {
            var texture = Resources.Load<Texture2D>(url);
            if (texture != null)
                onExternalLoadSuccess(new NTexture(texture));
            else
                onExternalLoadFailed();
        }

        protected override void FreeExternal(NTexture texture)
        {
        }
    }
}

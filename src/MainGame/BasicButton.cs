using UnityEngine.UI;

namespace MainGame
{
    /// <summary>
    /// The button of the prefab popups; a plain UI button.
    /// </summary>
    public class BasicButton : Button
    {
    }
}

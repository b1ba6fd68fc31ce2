using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// Something standing on the map grid, at grid place (pox, poy).
    /// </summary>
    public class ThingBase : MonoBehaviour
    {
        public int pox;
        public int poy;
    }
}

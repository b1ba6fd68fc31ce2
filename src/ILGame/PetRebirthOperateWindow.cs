/*
 * Declares an empty window class with no members of its own.
 */
using Object = UnityEngine.Object;

namespace ILGame
{
    public class PetRebirthOperateWindow : UIBaseViewMode
    {
        
    }
}

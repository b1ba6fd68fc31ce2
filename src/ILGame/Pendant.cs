using GameStone;
using BrinoVex;

namespace ILGame {
/// <summary>
/// 场景中的挂件
/// </summary>
internal class Pendant : Thing
{
    /// <summary>
    /// 构造 
    /// </summary>
    public Pendant()
    {
        // Type 98 marks a scene pendant.
        mType = 98;
        mYouself = false;
    }
}
}

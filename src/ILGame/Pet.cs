using BrinoVex;

namespace ILGame {
 using GameStone;
 
// 宠物对象
internal class Pet : Thing
{
    /// <summary>
    /// 宠物对象构造
    /// </summary>
    public Pet()
    {
        // Type 5 marks a pet; every thing subclass sets its own type code.
        mType = 5;
        mYouself = false; // // 场景中无论在什么位置，凡是带有宠物ID的肯定不是角色自己
    }
}
}

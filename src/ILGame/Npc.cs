/*
 * NPC scene thing: its constructor sets type code 4 and clears mYouself.
 */
using GameStone;
using BrinoVex;

namespace ILGame {
// npc对象，在UnityGame3.0的通用的对象框架类中，需要继承一些实体共有的属性和方法
// 对象类型还是通过IObject的类型来取
internal class Npc : Thing
{
    /// <summary>
    /// 构造函数，默认设置为NPC的对象
    /// </summary>
    public Npc()
    {
        mType = 4;
        mYouself = false;
    }
}
}

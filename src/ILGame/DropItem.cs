/*
 * Scene thing whose constructor sets type code 99 and clears mYouself.
 */
using GameStone;
using BrinoVex;

namespace ILGame {
internal class DropItem : Thing
{
    public DropItem()
    {
        mType = 99;
        mYouself = false;
    }
}
}

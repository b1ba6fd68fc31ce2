/*
 * Battle unit class whose only constructor is private, so outside code cannot instantiate it.
 */
namespace ILGame {
        /// <summary>
    /// 战斗中的对象
    /// </summary>
    internal class BattleUnit
    {
        private BattleUnit()
        {
        }
    }
}

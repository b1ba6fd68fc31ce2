/*
 * Registers an empty hot singleton whose Init and Destroy hooks do nothing.
 */
namespace ILGame
{
    class WelfareModel : BrinoVex.HotSingleton<WelfareModel>
    {
        protected override void Init()
        {
        }

        public override void Destroy()
        {
        }
    }
}

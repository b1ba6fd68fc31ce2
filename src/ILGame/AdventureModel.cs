/*
 * Holds no state of its own and answers one question from the player's current scene id: whether
 * that id falls inside a fixed range of scene ids.
 */
using BrinoVex;
namespace ILGame
{
    class AdventureModel : HotSingleton<AdventureModel>
    {
        public override void Destroy()
        {
        }

        protected override void Init()
        {
        }

        /// <summary>
        /// 返回当前场景是否是单场景
        /// </summary>
        /// <returns></returns>
        public bool IsOneTranscript()
        {
            int sceneId = PlayerModel.Ins.PlayerData.SceneId;
            
            int[] transcriptSceneRang =
            {
                400001,400006
            };
            
            // Both ends are inclusive, so the first and last ids in the array also count as inside
            // the range.
            if (sceneId >= transcriptSceneRang[0] &&
                sceneId <= transcriptSceneRang[1])
            {
                return true;
            }

            return false;
        }
        
    }
}

/*
 * Singleton that runs scene changes. PerformTransition shows the loading panel, starts the level
 * load and sends transition events. The load's completion callback then builds the ILContent view
 * and records the new scene name. ToScene carries the target scene between the two calls.
 */
using Zero;
using UnityEngine;
using BrinoVex;

namespace ILGame
{
    public class SceneMgr : HotSingleton<SceneMgr>
    {
        public GameState CurGameState;
        
        public string CurScene;
        private string ToScene;

        public ILContent ILContentObj { get; private set; }

        private static float duration = 1f;
        private static Color color = Color.black;
        
        protected override void Init()
        {
            CurScene = GameConfig.Scene_Init;
        }

        public override void Destroy()
        {
        }

        public void PerformTransition(string toScene)
        {
            ToScene = toScene;
            var loadingPanel = UIPanelMgr.Ins.Switch<LoadingPanel>();
            EventID.SCENE_TRANSITION_BEGIN.gameEventNotifyAll(CurScene, toScene);
            MainGame.Transition.LoadLevel(loadingPanel.getBackground(), toScene, duration, color, onTransitionCompleted);
            // Sent right after LoadLevel returns, with ToScene already set to the target.
            EventID.SCENE_TRANSITION_ENTER.gameEventNotifyAll(CurScene, ToScene);
        }
        
        private void onTransitionCompleted()
        {
            Resources.UnloadUnusedAssets();
            var prefab = ResMgr.Ins.Load<GameObject>("root_assets.ab", "ILContent.prefab");
            ILContentObj = ViewFactory.Create<ILContent>(prefab);
            ILContentObj.gameObject.name = prefab.name;
            // CurScene is updated before the end event, so going from A to B sends END with B and
            // B.
            CurScene = ToScene;
            EventID.SCENE_TRANSITION_END.gameEventNotifyAll(CurScene, ToScene);
        }
    }
}

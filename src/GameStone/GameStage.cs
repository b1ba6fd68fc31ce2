using FairyGUI;

namespace GameStone
{
    /// <summary>
    /// The battle stage's FairyGUI layers (head bars, fight target selection), under GRoot.
    /// </summary>
    public class GameStage
    {
        public static readonly GameStage Singleton = new GameStage();

        private GComponent m_headLayer;
        private GComponent m_fightSelectLayer;

        public GComponent FightSelectLayer { get { return m_fightSelectLayer; } }

        public void AddHeadLayer(string package, string component)
        {
            m_headLayer = AddLayer(package, component);
            // The head bars only show; a tap goes through them to the scene.
            if (m_headLayer != null) m_headLayer.touchable = false;
        }

        public void AddFightSelectLayer(string package, string component)
        {
            m_fightSelectLayer = AddLayer(package, component);
        }

        private GComponent AddLayer(string package, string component)
        {
            var layer = UIPackage.CreateObject(package, component) as GComponent;
            if (layer == null) return null;
            GRoot.inst.AddChildAt(layer, 0);
            return layer;
        }
    }
}

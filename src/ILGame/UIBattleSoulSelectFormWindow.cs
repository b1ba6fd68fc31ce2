/*
 * Declares a soul battle window in the UI_SoulBattle package, with UI_Public as its only
 * dependency and the Normal live model. Its lifecycle overrides only call the base versions; it
 * attaches no handlers and fills no UI of its own.
 */
using FairyGUI;
using UI_SoulBattle;
using UnityEngine;
using BrinoVex;


namespace ILGame
{
    public class UIBattleSoulSelectFormWindow : UIBaseViewMode
    {
        private UI_UIBattleSoulSelectFormWindow window;

        public override string name
        {
            get { return "UIBattleSoulSelectFormWindow"; }
        }

        public override string Package
        {
            get { return "UI_SoulBattle"; }
        }

        /// <summary>
        /// A new list is built on each read.
        /// </summary>
        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                var list = new System.Collections.Generic.List<string>();
                list.Add("UI_Public");
                return list;
            }
        }

        public override EUILiveModel UILiveModel
        {
            get { return EUILiveModel.Normal; }
        }

        public override void Init()
        {
            base.Init();
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
        }

        public override void AddListener()
        {
            base.AddListener();
        }

        public override void RemoveListener()
        {
            base.RemoveListener();
        }
    }
}

/*
 * Declares a window in the UI_Smithing package that also loads UI_Public and uses the Normal live
 * model. Init is empty, so no component is fetched and no button is bound. The other lifecycle
 * overrides only forward to the base class.
 */
using ILGame;

public class TestWindow : UIBaseViewMode
    {
        public override string name => nameof(TestWindow);
        public override string Package => ILUIPackageName.UI_Smithing;

        public override System.Collections.Generic.List<string> DependPackageList
        {
            get
            {
                return new System.Collections.Generic.List<string>() { "UI_Public" };
            }
        }
        public override EUILiveModel UILiveModel => EUILiveModel.Normal;

        /// <summary>
        /// Unlike the overrides below, this does not call the base method.
        /// </summary>
        public override void Init()
        {

        }

        /// <summary> 添加事件监听 </summary>
        public override void AddListener()
        {
            base.AddListener();
        }

        /// <summary> 移除事件监听 </summary>
        public override void RemoveListener()
        {
            base.RemoveListener();
        }


        public override void Show(params object[] data)
        {
            base.Show(data);

        }

        private void closeButtonClick()
        {
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void Close()
        {
            base.Close();
        }

    }

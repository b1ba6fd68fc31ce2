/*
 * A UIViewBase subclass whose overrides all forward straight to the base class, so it behaves as
 * the base view does.
 */
using BrinoVex;
public class TestView : UIViewBase
    {
        public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
        {
            // The component and owning window reach the base unchanged.
            base.Init(ui, window);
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


        /// <summary> 显示 </summary>
        public override void Show(params object[] data)
        {
            base.Show(data);
        }

        /// <summary> 关闭 </summary>
        public override void Close()
        {
            base.Close();
        }
    }

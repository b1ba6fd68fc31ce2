/*
 * Base for popup views; SetViewPos moves the root component to x, y.
 */
using FairyGUI;
using BrinoVex;

public class PopupBaseView : UIViewBase
{
    public virtual void SetViewPos(float x, float y)
    {
        m_ui.SetXY(x, y);
    }
}

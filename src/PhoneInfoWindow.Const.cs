/*
 * Declares how the phone-binding window is registered: its name, its UI_Login package, its
 * dependency on UI_Public, the Middle layer and the Normal live model. DependPackageList builds a
 * new list each time it is read.
 */
using System.Collections.Generic;
using ILGame;

public partial class PhoneInfoWindow : UIBaseViewMode
{
    public override string name { get { return "PhoneInfoWindow"; } }
    public override string Package { get { return "UI_Login"; } }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Public");

            return list;
        }
    }

    public override EUILayer UILayer { get { return EUILayer.Middle; } }
    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }
}

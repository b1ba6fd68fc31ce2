/*
 * Declares how the role-select window is registered: its name, its UI_CreateRole package, its
 * dependencies on UI_Common and UI_Public, and the Normal live model. A new dependency list is
 * built on each read.
 */
using System.Collections.Generic;
using ILGame;

public partial class RoleSelectWindow : UIBaseViewMode
{
    public override string name { get { return "RoleSelectWindow"; } }
    public override string Package { get { return "UI_CreateRole"; } }

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string>();
            list.Add("UI_Common");
            list.Add("UI_Public");

            return list;
        }
    }

    public override EUILiveModel UILiveModel { get { return EUILiveModel.Normal; } }
}

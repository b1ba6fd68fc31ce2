namespace UI_Activitys
{
    /// <summary>
    /// The package name under the binder name that the activity preview windows use.
    /// </summary>
    public class UI_Activitys_Binder : UI_ActivitysBinder
    {
        public const string PACKAGE_NAME = "UI_Activitys";
    }
}

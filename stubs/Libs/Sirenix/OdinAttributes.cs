// Stand-in for Sirenix.OdinInspector (Odin Inspector, an editor add-on; not on this machine): the inspector attributes used on fields.
using System;

namespace Sirenix.OdinInspector
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public class HideLabelAttribute : Attribute
    {
    }
}

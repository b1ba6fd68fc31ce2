/*
 * Registration entry point for its package. BindAll registers no extension types.
 */
using FairyGUI;

namespace UI_PreferentialActivity
{
	public class UI_PreferentialActivityBinder
	{
		public static void BindAll()
		{
		}
	}
}

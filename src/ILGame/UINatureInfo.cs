/*
 * Draws four element bars (earth, water, wind and fire) as rows of up to ten pips on one of
 * several nature-info components. The constructors and the AttributesData and RoleNaturePlan
 * overloads all end in the integer UpdateBar. That method finds the pip lists on the stored
 * component and shows the first n pips of each.
 */
using FairyGUI;
using UI_Public;

namespace ILGame
{
    public class UINatureInfo
    {
	    private GComponent mNatureCom;
        public UINatureInfo(GComponent com)
        {
            mNatureCom = com;
        }
        
        public UINatureInfo(GComponent com,AttributesData attrs)
        {
            mNatureCom = com;
            UpdateBar(attrs);
        }

        public UINatureInfo(GComponent com, RoleNaturePlan plan)
        {
	        mNatureCom = com;
	        UpdateBar(plan);
        }
        
        /// <summary>
        /// Null attributes leave the bars as they are.
        /// </summary>
        public void UpdateBar(AttributesData attrs)
        {
	        if (attrs == null)
	        {
		        return;
	        }

	        UpdateBar(attrs.Earth, attrs.Water, attrs.Wind, attrs.Fire);
        }
        public void UpdateBar(RoleNaturePlan data)
        {
	        UpdateBar(data.Earth, data.Water, data.Wind, data.Fire);
        }
        
        public void UpdateBar(int earth,int water,int wind,int fire)
        {
	        if (mNatureCom == null)
	        {
		        return;
	        }

	        GList earthBar = null;
	        GList waterBar = null;
	        GList windBar = null;
	        GList fireBar = null;

	        // Each supported component type has the same four bar children, and in each bar child
	        // 1 is the list that holds the pips. Only the branch that matches the runtime type
	        // sets the lists.
	        if (mNatureCom is UI_ComNatureInfo)
	        {
		       var com = mNatureCom as UI_ComNatureInfo;
		       earthBar = com.m_bar_earth.GetChildAt(1).asList;
		       waterBar = com.m_bar_water.GetChildAt(1).asList;
		       windBar = com.m_bar_wind.GetChildAt(1).asList;
		       fireBar = com.m_bar_fire.GetChildAt(1).asList;
	        }
	        if (mNatureCom is UI_RoleAttributes.UI_ComNatureInfo1)
	        {
		        var com = mNatureCom as UI_RoleAttributes.UI_ComNatureInfo1;
		        earthBar = com.m_bar_earth.GetChildAt(1).asList;
		        waterBar = com.m_bar_water.GetChildAt(1).asList;
		        windBar = com.m_bar_wind.GetChildAt(1).asList;
		        fireBar = com.m_bar_fire.GetChildAt(1).asList;
	        }
	        if (mNatureCom is UI_RoleAttributes.UI_RoleComNatureInfo)
	        {
		        var com = mNatureCom as UI_RoleAttributes.UI_RoleComNatureInfo;
		        earthBar = com.m_bar_earth.GetChildAt(1).asList;
		        waterBar = com.m_bar_water.GetChildAt(1).asList;
		        windBar = com.m_bar_wind.GetChildAt(1).asList;
		        fireBar = com.m_bar_fire.GetChildAt(1).asList;
	        }
	        if (mNatureCom is UI_RoleAttributes.UI_RoleComNatureInfo1)
	        {
		        var com = mNatureCom as UI_RoleAttributes.UI_RoleComNatureInfo1;
		        earthBar = com.m_bar_earth.GetChildAt(1).asList;
		        waterBar = com.m_bar_water.GetChildAt(1).asList;
		        windBar = com.m_bar_wind.GetChildAt(1).asList;
		        fireBar = com.m_bar_fire.GetChildAt(1).asList;
	        }
	        // Shows each pip whose index is below the value and hides the rest, so each list needs
	        // ten children. Example: earth 3 shows pips 0 to 2 and hides 3 to 9; a value of 10 or
	        // more shows all pips, and 0 or less hides all.
	        for (int i = 0; i < 10; i++)
	        {
		        if (i < earth)
		        {
			        earthBar.GetChildAt(i).visible = true;
		        }
		        else
		        {
			        earthBar.GetChildAt(i).visible = false;
		        }

		        if (i < water)
		        {
			        waterBar.GetChildAt(i).visible = true;
		        }
		        else
		        {
			        waterBar.GetChildAt(i).visible = false;
		        }

		        if (i < wind)
		        {
			        windBar.GetChildAt(i).visible = true;
		        }
		        else
		        {
			        windBar.GetChildAt(i).visible = false;
		        }

		        if (i < fire)
		        {
			        fireBar.GetChildAt(i).visible = true;
		        }
		        else
		        {
			        fireBar.GetChildAt(i).visible = false;
		        }
	        }
        }
    }
}

/*
 * Hides base-control properties that the compass does not use from the design-time property grid:
 * the base filter runs first, and then each listed name is removed from the dictionary.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace GALDALOR.Instruments.AGauge
{
	internal class CompassDesigner : ControlDesigner
	{
		
		protected override void PostFilterProperties(IDictionary Properties) 
		{
			base.PostFilterProperties(Properties);

			string[] UnwantedProperties = 
			{
				"BackgroundImage", 
				"Enabled",
				"Captions", 
				"Scales", 
				"ForeColor", 
				"RightToLeft", 
				"Text", 
				"DataStream",
				"Images"
			};
				
			foreach(string Property in UnwantedProperties)
				Properties.Remove(Property);
		}
		
	}

}

/*
 * Removes unused base-control properties from the gauge's design-time property grid after the base
 * filter runs, the same way the compass designer does, though this list does not include
 * DataStream.
 */
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace GALDALOR.Instruments.AGauge
{
	public class SimpleAngularGaugeDesigner : ControlDesigner
	{
		protected override void PostFilterProperties(IDictionary Properties) 
		{
			base.PostFilterProperties(Properties);

			string[] UnwantedProperties = {"BackgroundImage", 
			                               "Captions", 
										   "Enabled",
										   "Scales",
										   "ForeColor", 
										   "RightToLeft", 
										   "Text",
										   "Images"};

			foreach(string Property in UnwantedProperties)
				Properties.Remove(Property);
		}
	}
}

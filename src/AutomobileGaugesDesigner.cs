/*
 * Removes BackgroundImage, Font, Enabled, ForeColor, RightToLeft and Text from the design-time
 * property list after the base filtering has run.
 */
using System.Collections;
using System.ComponentModel.Design;

namespace GALDALOR.Instruments
{
	namespace AGauge
	{
		public class AutomobileGaugesDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			protected override void PostFilterProperties(IDictionary Properties)
			{
				base.PostFilterProperties(Properties);

				string[] names = {"BackgroundImage", "Font", "Enabled", "ForeColor", "RightToLeft", "Text"};
				foreach(string name in names)
					Properties.Remove(name);
			}
		}
	}
}

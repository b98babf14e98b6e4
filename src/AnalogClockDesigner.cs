/*
 * Hides BackgroundImage, Enabled, ForeColor, RightToLeft and Text from the design-time property
 * grid of the controls it is attached to, such as AnalogClock.
 */
using System.Collections;
using System.ComponentModel.Design;

namespace GALDALOR.Instruments
{
	namespace AGauge
	{
		public class AnalogClockDesigner : System.Windows.Forms.Design.ControlDesigner
		{
			protected override void PostFilterProperties(IDictionary Properties)
			{
				base.PostFilterProperties(Properties);

				string[] names = {"BackgroundImage", "Enabled", "ForeColor", "RightToLeft", "Text"};
				foreach(string name in names)
					Properties.Remove(name);
			}
		}
	}
}

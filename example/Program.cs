using System;
using System.Drawing;
using System.Windows.Forms;
using GALDALOR.Instruments.AGauge;

namespace GALDALOR.Instruments.Example
{
	/// <summary>
	/// Opens one window with one of each control, mouse control on where a control has it.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Form form = new Form();
			form.Text = "GALDALOR.Instruments";
			form.ClientSize = new Size(540, 360);
			AutomobileGauges automobile = new AutomobileGauges();
			automobile.MouseControl = true;
			AmpMeter amps = new AmpMeter();
			amps.MouseControl = true;
			Compass compass = new Compass();
			compass.MouseControl = true;
			SimpleAngularGauge simple = new SimpleAngularGauge();
			simple.MouseControl = true;
			MaxMinGauge maxMin = new MaxMinGauge();
			maxMin.MouseControl = true;
			Control[] controls = {new AnalogClock(), automobile, amps, compass, simple, maxMin};
			for(int i = 0; i < controls.Length; i++)
			{
				controls[i].Bounds = new Rectangle(10 + i % 3 * 180, 10 + i / 3 * 180, 160, 160);
				form.Controls.Add(controls[i]);
			}
			Application.Run(form);
		}
	}
}

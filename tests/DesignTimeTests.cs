/*
 * Hosts controls on a DesignSurface and drives their drop-down property editors the way a property
 * grid would. A hand-built object serves as both the editor's context and its drop-down service,
 * and it clicks the editor's control at a set share of its width.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using GALDALOR.Instruments.AGauge;
using GALDALOR.Instruments.Common;
using Xunit;

namespace GALDALOR.Instruments.Tests
{
	public class DesignTimeTests
	{
		[Theory]
		[InlineData(typeof(AnalogClock), "FaceColor")]
		[InlineData(typeof(AutomobileGauges), "GaugeType")]
		[InlineData(typeof(AmpMeter), "WarningValue")]
		[InlineData(typeof(Compass), "Heading")]
		[InlineData(typeof(SimpleAngularGauge), "Origin")]
		public void DesignerHidesTextAndKeepsItsOwnProperties(Type type, string own)
		{
			// Creating the component through the designer host gives it a designer, whose property
			// filtering must drop Text but keep the named property.
			using(DesignSurface surface = new DesignSurface(typeof(UserControl)))
			{
				IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
				IComponent control = host.CreateComponent(type);
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(control);
				Assert.Null(properties["Text"]);
				Assert.NotNull(properties[own]);
			}
		}

		[Theory]
		[InlineData(typeof(AutomobileGauges))]
		[InlineData(typeof(Compass))]
		public void DesignerLeavesOutMouseControlOnlyAtTheValueTheControlStartsWith(Type type)
		{
			// Created outside any designer, MouseControl at the value the control starts with must
			// not be serialized.
			Control control = (Control)Activator.CreateInstance(type);
			PropertyDescriptor mouseControl = TypeDescriptor.GetProperties(control)["MouseControl"];
			Assert.False(mouseControl.ShouldSerializeValue(control));
		}

		/// <summary>
		/// The editor's context and its drop-down service: while the bar is dropped down, a click
		/// at the given share of its width moves it.
		/// </summary>
		class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService
		{
			/// <summary>
			/// Fraction of the drop-down control's width at which the simulated click lands.
			/// </summary>
			readonly double _share;

			public EditorHost(object instance, string property, double share)
			{
				Instance = instance;
				PropertyDescriptor = TypeDescriptor.GetProperties(instance)[property];
				_share = share;
			}

			public object Instance { get; private set; }
			public PropertyDescriptor PropertyDescriptor { get; private set; }
			public IContainer Container { get { return null; } }
			/// <summary>
			/// Only the drop-down service is offered, and any other service request gets null.
			/// </summary>
			public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
			public bool OnComponentChanging() { return true; }
			public void OnComponentChanged() { }
			public void CloseDropDown() { }
			public DialogResult ShowDialog(Form dialog) { return DialogResult.None; }

			public void DropDownControl(Control control)
			{
				// The click is at the given share of the width and one pixel down.
				MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, (int)(control.Width * _share), 1, 0);
				Gauges.Call(control, control.GetType(), "OnMouseDown", click);
			}
		}

		static object Edit(object instance, string property, double share)
		{
			EditorHost host = new EditorHost(instance, property, share);
			UITypeEditor editor = (UITypeEditor)host.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
			Assert.Equal(UITypeEditorEditStyle.DropDown, editor.GetEditStyle(host));
			// host is passed as both context and service provider, so EditValue reaches
			// DropDownControl through GetService.
			return editor.EditValue(host, host, host.PropertyDescriptor.GetValue(instance));
		}

		[Fact]
		public void EditorSlidesWithinTheRangeThatTheControlConfigures()
		{
			// A click at the right end gives NeedleWidth's top value 0.75. A click at 0.6 of
			// AmpMeter's BorderWidth bar gives 3.
			Assert.Equal(0.75f, Edit(new SimpleAngularGauge(), "NeedleWidth", 1));
			Assert.Equal(3, Edit(new AmpMeter(), "BorderWidth", 0.6));
		}
	}
}

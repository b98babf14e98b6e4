using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Edits a numeric property with a drop-down FlashTrackBar whose range the edited control sets
	/// through IFlashTrackInfo.Configure.
	/// </summary>
	public class FlashTrackBarValueEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if(provider == null)
				return value;
			IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if(service == null)
				return value;
			using(FlashTrackBar bar = new FlashTrackBar())
			{
				bar.Value = Convert.ToDouble(value);
				IFlashTrackInfo info = context == null ? null : context.Instance as IFlashTrackInfo;
				if(info != null)
					info.Configure(context.PropertyDescriptor.Name, bar);
				service.DropDownControl(bar);
				return Convert.ChangeType(bar.Value, value.GetType());
			}
		}
	}
}

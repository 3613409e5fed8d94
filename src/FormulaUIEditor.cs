/*
 * Lets a property grid edit a BoolNode's formula through a drop-down FormulaControl.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;


namespace Boolean_Prototype
{
	class FormulaUIEditor : UITypeEditor
	{
		FormulaControl ctl;

		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// A drop-down is offered only when the grid supplies the node being edited.
			if (context != null && context.Instance != null)
			{
				return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			ctl = new FormulaControl((BoolNode)context.Instance);

			IWindowsFormsEditorService editorService = null;
			if (context != null && context.Instance != null
				&& provider != null)
			{
				editorService = (IWindowsFormsEditorService)
					provider.GetService((typeof(
					IWindowsFormsEditorService)));

				if (editorService != null)
				{
					editorService.DropDownControl(ctl);
				}
			}
			// The value is handed back unchanged, since the control writes the formula straight
			// into the node when it saves.
			return value;
		}
	}
}

using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;


namespace Boolean_Prototype
{
	//main class for use in property grid to launch custom form
	class FormulaUIEditor : UITypeEditor
	{
		FormulaControl ctl;

		//ensure that context.instance is used to set context
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
            if (context != null && context.Instance != null)
			{
				return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
			}
			return base.GetEditStyle(context);
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The cast comes before the null check below, so a null context throws here.
			ctl = new FormulaControl((BoolNode)context.Instance);

			//instance of wf editor service
			IWindowsFormsEditorService editorService = null;
			if (context != null && context.Instance != null
				&& provider != null)
			{
				editorService = (IWindowsFormsEditorService)
					provider.GetService((typeof(
					IWindowsFormsEditorService)));

				if (editorService != null)
				{
					//launch our type
					editorService.DropDownControl((FormulaControl)ctl);
				}
			}
			// The value is returned unchanged, because edits are written straight to the node.
			return value;
		}
	}
}

using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace Cyviza.LanveLix.PPCClient
{
	/// <summary>
	/// Keeps, under each ResizeAttribute's Name, the state of the form's marked controls as it
	/// stood when the keeper was built, and puts it back on Load.
	/// </summary>
	public class PosNSizekeepr
	{
		private Form form;
		private Hashtable saved = new Hashtable();

		public PosNSizekeepr(Form frm)
		{
			form = frm;
			foreach (FieldInfo field in frm.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				ResizeAttribute attr = (ResizeAttribute)Attribute.GetCustomAttribute(field, typeof(ResizeAttribute));
				Control ctrl = field.GetValue(frm) as Control;
				if (attr == null || ctrl == null)
					continue;
				if (attr.SaveType == FieldSaveType.Visible)
					saved[attr.Name] = ctrl.Visible;
				else if (attr.SaveType == FieldSaveType.SizeNPos)
					saved[attr.Name] = ctrl.Bounds;
			}
		}

		/// <summary>
		/// Finds each marked control again by its key and puts its saved state back.
		/// </summary>
		public void Load()
		{
			foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				ResizeAttribute attr = (ResizeAttribute)Attribute.GetCustomAttribute(field, typeof(ResizeAttribute));
				Control ctrl = field.GetValue(form) as Control;
				if (attr == null || ctrl == null || !saved.Contains(attr.Name))
					continue;
				if (attr.SaveType == FieldSaveType.Visible)
					ctrl.Visible = (bool)saved[attr.Name];
				else
					ctrl.Bounds = (System.Drawing.Rectangle)saved[attr.Name];
			}
		}
	}
}

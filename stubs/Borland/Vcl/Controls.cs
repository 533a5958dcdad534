// Stand-in for the VCL.NET runtime (Borland.Vcl): the component and control base classes.
// Each VCL control is backed by a System.Windows.Forms control (its Control property); the
// form-file loader (FormFile.cs) creates components, nests them through Parent and binds the
// On... event fields to the handlers of the form or data module that owns them.
using System;
using System.ComponentModel;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);
	public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
	public delegate void TKeyPressEvent(object Sender, ref char Key);

	[Flags]
	public enum TShiftState { None = 0, ssShift = 1, ssAlt = 2, ssCtrl = 4 }

	/// <summary>VCL's TComponent: a named part with an owner (the form or data module).</summary>
	public class TComponent : Component
	{
		public string Name { get; set; }
		public Component Owner { get; private set; }
		public object Tag { get; set; }

		public TComponent() { }
		public TComponent(Component AOwner) { Owner = AOwner; }

		/// <summary>Called by the form-file loader once every component of the file has its properties.</summary>
		public virtual void Loaded() { }

		public void Free() { Dispose(); }
	}

	/// <summary>VCL's TControl over a Windows Forms control.</summary>
	public class TControl : TComponent
	{
		public WF.Control Control { get; protected set; }
		private TWinControl parent;

		public TControl(Component AOwner) : base(AOwner) { }
		protected TControl(Component AOwner, WF.Control control) : base(AOwner) { Control = control; }

		public TWinControl Parent
		{
			get { return parent; }
			set
			{
				parent = value;
				if (Control != null && value != null && value.Control != null) value.Control.Controls.Add(Control);
			}
		}

		public virtual bool Visible { get { return Control.Visible; } set { Control.Visible = value; } }
		public virtual bool Enabled { get { return Control.Enabled; } set { Control.Enabled = value; } }
		public int Left { get { return Control.Left; } set { Control.Left = value; } }
		public int Top { get { return Control.Top; } set { Control.Top = value; } }
		public int Width { get { return Control.Width; } set { Control.Width = value; } }
		public int Height { get { return Control.Height; } set { Control.Height = value; } }
		public string Hint { get; set; }

		public void Show() { Visible = true; }
	}

	/// <summary>VCL's TWinControl: a control that takes focus and keys.</summary>
	public class TWinControl : TControl
	{
		public TWinControl(Component AOwner) : base(AOwner) { }
		protected TWinControl(Component AOwner, WF.Control control) : base(AOwner, control) { }

		public void SetFocus() { Control.Focus(); }
	}
}

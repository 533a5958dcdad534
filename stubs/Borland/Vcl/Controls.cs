// Stand-in for the VCL.NET runtime (Borland.Vcl): the component and control base classes.
// Each VCL control is backed by a System.Windows.Forms control (its Control property); the
// form-file loader (FormFile.cs) creates components, nests them through Parent and binds the
// On... event fields to the handlers of the form or data module that owns them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);
	public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);
	public delegate void TKeyPressEvent(object Sender, ref char Key);

	[Flags]
	public enum TShiftState { None = 0, ssShift = 1, ssAlt = 2, ssCtrl = 4 }

	public enum TAlign { alNone, alTop, alBottom, alLeft, alRight, alClient, alCustom }

	/// <summary>VCL's TComponent: a named part with an owner (the form or data module).</summary>
	public class TComponent : Component
	{
		readonly List<TComponent> components = new List<TComponent>();

		public string Name { get; set; }
		public Component Owner { get; private set; }
		public object Tag { get; set; }

		public TComponent() { }
		public TComponent(Component AOwner) { Owner = AOwner; (AOwner as TComponent)?.components.Add(this); }

		/// <summary>The owned component of that name (case-insensitive, as Delphi), or null.</summary>
		public TComponent FindComponent(string AName)
		{
			return components.Find(c => string.Equals(c.Name, AName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>Called by the form-file loader once every component of the file has its properties.</summary>
		public virtual void Loaded() { }

		/// <summary>A non-visual component nested in this one in a form file (a menu item, a persistent field).</summary>
		public virtual void AddChild(TComponent child) { }

		public void Free() { Dispose(); }
	}

	/// <summary>VCL's TControl over a Windows Forms control.</summary>
	public class TControl : TComponent
	{
		WF.Control control;
		TWinControl parent;
		bool visible = true, enabled = true;
		TAlign align;
		TFont font;


		public TNotifyEvent OnClick, OnDblClick, OnEnter, OnExit, OnResize;
		public TKeyEvent OnKeyDown, OnKeyUp;
		public TKeyPressEvent OnKeyPress;

		/// <summary>Set when the form file or the code places or sizes the control; else the runtime lays it out.</summary>
		internal bool Placed, Sized;

		public TControl(Component AOwner) : base(AOwner) { }
		protected TControl(Component AOwner, WF.Control control) : base(AOwner) { Control = control; }

		public WF.Control Control
		{
			get { return control; }
			protected set { control = value; if (value != null) Hook(value); }
		}

		void Hook(WF.Control c)
		{
			c.Click += (s, e) => DoClick();
			c.DoubleClick += (s, e) => OnDblClick?.Invoke(this);
			c.Enter += (s, e) => OnEnter?.Invoke(this);
			c.Leave += (s, e) => OnExit?.Invoke(this);
			c.Resize += (s, e) => OnResize?.Invoke(this);
			c.KeyDown += (s, e) => Key(OnKeyDown, e);
			c.KeyUp += (s, e) => Key(OnKeyUp, e);
			c.KeyPress += (s, e) =>
			{
				if (OnKeyPress == null) return;
				char k = e.KeyChar;
				OnKeyPress(this, ref k);
				// A handler swallows the key by writing back #0.
				if (k == '\0') e.Handled = true; else e.KeyChar = k;
			};
		}

		void Key(TKeyEvent handler, WF.KeyEventArgs e)
		{
			if (handler == null) return;
			ushort k = (ushort)e.KeyValue;
			var shift = (e.Shift ? TShiftState.ssShift : 0) | (e.Alt ? TShiftState.ssAlt : 0) | (e.Control ? TShiftState.ssCtrl : 0);
			handler(this, ref k, shift);
			if (k == 0) e.Handled = e.SuppressKeyPress = true;
		}

		protected virtual void DoClick() { OnClick?.Invoke(this); }

		public TWinControl Parent
		{
			get { return parent; }
			set { parent = value; value?.InsertControl(this); }
		}

		// VCL's own flags: a control keeps them whether or not its form is on screen.
		public virtual bool Visible
		{
			get { return visible; }
			set
			{
				bool changed = value != visible;
				visible = value;
				Control.Visible = value;
				if (changed) (this as TWinControl)?.UpdateControlState();
			}
		}
		public virtual bool Enabled { get { return enabled; } set { enabled = value; Control.Enabled = value; } }

		/// <summary>Visible here and in every parent up to a form on screen.</summary>
		public virtual bool Showing { get { return Visible && parent != null && parent.Showing; } }

		public int Left { get { return Control.Left; } set { Control.Left = value; Placed = true; } }
		public int Top { get { return Control.Top; } set { Control.Top = value; Placed = true; } }
		public int Width { get { return Control.Width; } set { Control.Width = value; Sized = true; } }
		public int Height { get { return Control.Height; } set { Control.Height = value; Sized = true; } }
		public string Hint { get; set; }
		public int TabOrder { get { return Control.TabIndex; } set { Control.TabIndex = value; } }

		public virtual string Caption { get { return Control.Text; } set { Control.Text = value; } }
		public virtual string Text { get { return Control.Text; } set { Control.Text = value; } }
		TColor color = TColor.clBtnFace;
		public TColor Color { get { return color; } set { color = value; Control.BackColor = ColorConv.ToColor(value); } }
		public TFont Font { get { return font ?? (font = new TFont(c => Control.ForeColor = c)); } }

		public TAlign Align
		{
			get { return align; }
			set
			{
				align = value;
				Control.Dock = value == TAlign.alTop ? WF.DockStyle.Top : value == TAlign.alBottom ? WF.DockStyle.Bottom
					: value == TAlign.alLeft ? WF.DockStyle.Left : value == TAlign.alRight ? WF.DockStyle.Right
					: value == TAlign.alClient ? WF.DockStyle.Fill : WF.DockStyle.None;
			}
		}

		public void Show()
		{
			Visible = true;
			parent?.ShowControl(this);
		}

		/// <summary>Sends a Win32 message; only those the program sends are understood.</summary>
		public virtual int Perform(int Msg, int WParam, int LParam) { return 0; }

		/// <summary>Lays out what the form file left unplaced and returns the size this control needs.</summary>
		internal virtual Size LayOut() { return Control.Size; }
	}

	/// <summary>VCL's TWinControl: a control that takes focus and keys, and holds child controls.</summary>
	public class TWinControl : TControl
	{
		internal readonly List<TControl> Children = new List<TControl>();

		public TWinControl(Component AOwner) : base(AOwner) { }
		protected TWinControl(Component AOwner, WF.Control control) : base(AOwner, control) { }

		public void SetFocus() { Control.Focus(); }

		protected internal virtual void InsertControl(TControl child)
		{
			Children.Add(child);
			Control.Controls.Add(child.Control);
		}

		/// <summary>Brings a child on screen (a tab sheet becomes the active page), and this control with it.</summary>
		public virtual void ShowControl(TControl child) { Parent?.ShowControl(this); }

		// VCL's FShowing: it changes only when the change of a Visible reaches a form on screen, and
		// hiding a parent leaves it as it is, so a tab sheet's OnShow runs again only after the sheet
		// itself was off screen, not each time its panel comes back.
		bool showing;
		public override bool Showing { get { return showing; } }
		internal virtual bool ShowsSelf { get { return Visible; } }
		protected virtual void ShowingChanged() { }

		internal void UpdateShowing()
		{
			bool show = ShowsSelf;
			if (show) foreach (var c in Children) (c as TWinControl)?.UpdateShowing();
			if (show == showing) return;
			showing = show;
			ShowingChanged();
		}

		internal void UpdateControlState()
		{
			TWinControl top = this;
			while (top.Parent != null) { top = top.Parent; if (!top.Showing) return; }
			if (top is TForm) UpdateShowing();
		}

		const int Gap = 6;

		/// <summary>
		/// Docks aligned children in VCL's order (the first one created outermost) and sets the others
		/// that have no position in rows: a label next to the control it names, a run of buttons and
		/// images side by side, everything else one under another. Unsized containers grow to fit.
		/// </summary>
		internal override Size LayOut()
		{
			foreach (var c in Children) c.LayOut();
			int top = Gap + ContentTop, left = Gap, right = 0, bottom = 0, docked = 0;
			foreach (var c in Children)
			{
				if (c.Align == TAlign.alNone || c.Align == TAlign.alClient) continue;
				c.Control.BringToFront();
				if (c.Align == TAlign.alTop) top += c.Height; else if (c.Align == TAlign.alBottom) bottom += c.Height;
				else if (c.Align == TAlign.alLeft) left += c.Width; else right += c.Width;
				docked = Math.Max(docked, c.Align == TAlign.alTop || c.Align == TAlign.alBottom ? c.Width : 0);
			}
			int clientH = 0;
			foreach (var c in Children) if (c.Align == TAlign.alClient) { c.Control.BringToFront(); clientH = Math.Max(clientH, c.Height); }

			var free = Children.FindAll(c => c.Align == TAlign.alNone && !c.Placed);
			var partner = new Dictionary<TControl, TControl>();
			int labelWidth = 0;
			foreach (var c in free)
			{
				var p = (c as TLabel)?.Partner(free);
				if (p == null || partner.ContainsValue(p)) continue;
				partner[c] = p;
				labelWidth = Math.Max(labelWidth, c.Width);
			}
			int y = top, w = 0;
			for (int i = 0; i < free.Count; i++)
			{
				var c = free[i];
				if (partner.ContainsValue(c)) continue;
				int x = left, h = c.Height;
				if (partner.ContainsKey(c))
				{
					var p = partner[c];
					c.Control.Location = new Point(x, y + 3);
					p.Control.Location = new Point(x + labelWidth + Gap, y);
					h = Math.Max(h, p.Height);
					x += labelWidth + Gap + p.Width;
				}
				else
				{
					c.Control.Location = new Point(x, y);
					x += c.Width;
					while (c is TButtonControl && i + 1 < free.Count && free[i + 1] is TButtonControl && !partner.ContainsValue(free[i + 1]))
					{
						c = free[++i];
						c.Control.Location = new Point(x + Gap, y);
						x += Gap + c.Width;
						h = Math.Max(h, c.Height);
					}
				}
				w = Math.Max(w, x);
				y += h + Gap;
			}
			// VCL stacks controls in creation order, the last one in front (the side menu's headers
			// overlap the sub-items of the headers above them).
			foreach (var c in Children)
				if (c.Align == TAlign.alNone && c.Placed) { c.Control.BringToFront(); w = Math.Max(w, c.Control.Right); y = Math.Max(y, c.Control.Bottom + Gap); }
			var need = new Size(Math.Max(w + Gap, docked) + right, Math.Max(y, top + clientH) + bottom);
			if (!Sized && Children.Count > 0) Control.ClientSize = need;
			return need;
		}

		/// <summary>Room a container keeps above its children (a group box's caption).</summary>
		internal virtual int ContentTop { get { return 0; } }
	}

	/// <summary>Buttons and images: a run of them stands in one row when the runtime lays them out.</summary>
	public class TButtonControl : TWinControl
	{
		public TButtonControl(Component AOwner, WF.Control control) : base(AOwner, control) { }
	}
}

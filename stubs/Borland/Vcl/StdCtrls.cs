// Stand-in for the VCL.NET runtime (Borland.Vcl): the standard controls over Windows Forms
// (edits, labels, lists, buttons, panels, tab sheets, menus, file dialogs, ...), with the members
// and events the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using Borland.Delphi;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public enum TComboBoxStyle { csDropDown, csSimple, csDropDownList, csOwnerDrawFixed, csOwnerDrawVariable }

	public delegate void TDrawTabEvent(TCustomTabControl Control, int TabIndex, TRect Rect, bool Active);

	/// <summary>A string list whose every change is mirrored into its control (items, lines, buttons).</summary>
	public class TControlStrings : TStrings
	{
		readonly Action<List<string>> mirror;
		internal bool Reading;
		public TControlStrings(Action<List<string>> mirror) { this.mirror = mirror; }
		protected override void Changed() { if (!Reading) mirror(list); base.Changed(); }

		/// <summary>Takes the lines back from the control after the user typed.</summary>
		internal void Read(string text)
		{
			list.Clear();
			// A text that ends in a line break gives an empty last line here, while VCL's
			// TMemo.Lines leaves such a trailing empty line out of its count.
			if (text != "") list.AddRange(text.Replace("\r\n", "\n").Split('\n'));
		}

		/// <summary>Brings a WF item collection in line with the list, keeping the common front.</summary>
		internal static void Mirror(IList items, List<string> list)
		{
			int i = 0;
			while (i < items.Count && i < list.Count && (string)items[i] == list[i]) i++;
			while (items.Count > i) items.RemoveAt(items.Count - 1);
			for (; i < list.Count; i++) items.Add(list[i]);
		}
	}

	public class TLabel : TControl
	{
		public TWinControl FocusControl;
		public TLabel(Component AOwner) : base(AOwner, new WF.Label { AutoSize = true }) { }

		/// <summary>The control this label names: FocusControl, else the sibling whose name ends in the label's (LBetrag / EBetrag).</summary>
		internal TControl Partner(List<TControl> siblings)
		{
			if (FocusControl != null) return siblings.Contains(FocusControl) ? FocusControl : null;
			string n = Name ?? "";
			n = n.StartsWith("Label", StringComparison.OrdinalIgnoreCase) ? n.Substring(5) : n.StartsWith("L") ? n.Substring(1) : "";
			if (n.Length < 3 || !char.IsLetter(n[0])) return null;
			return siblings.Find(c => !(c is TLabel) && c.Name != null && c.Name.EndsWith(n, StringComparison.OrdinalIgnoreCase));
		}
	}

	public class TCustomEdit : TWinControl
	{
		public TNotifyEvent OnChange;

		public TCustomEdit(Component AOwner) : this(AOwner, new WF.TextBox()) { }
		protected TCustomEdit(Component AOwner, WF.TextBoxBase box) : base(AOwner, box)
		{
			box.TextChanged += (s, e) => OnChange?.Invoke(this);
		}

		WF.TextBoxBase Box { get { return (WF.TextBoxBase)Control; } }
		public bool ReadOnly { get { return Box.ReadOnly; } set { Box.ReadOnly = value; } }
		/// <summary>
		/// MaxLength 0 becomes a limit of 32767 characters here, whereas in VCL 0 means no limit.
		/// </summary>
		public int MaxLength { get { return Box.MaxLength; } set { Box.MaxLength = value == 0 ? 32767 : value; } }
		public int SelStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
		public void SelectAll() { Box.SelectAll(); }
		public void Clear() { Box.Clear(); }
	}

	public class TEdit : TCustomEdit
	{
		public TEdit(Component AOwner) : base(AOwner) { }
		public char PasswordChar { get { return ((WF.TextBox)Control).PasswordChar; } set { ((WF.TextBox)Control).PasswordChar = value; } }
	}

	public class TCustomMaskEdit : TCustomEdit
	{
		public TCustomMaskEdit(Component AOwner) : base(AOwner) { }
	}

	public class TMemo : TCustomEdit
	{
		public readonly TControlStrings Lines;

		public TMemo(Component AOwner) : this(AOwner, new WF.TextBox { Multiline = true, ScrollBars = WF.ScrollBars.Both, Size = new Size(185, 89) }) { }
		protected TMemo(Component AOwner, WF.TextBoxBase box) : base(AOwner, box)
		{
			Lines = new TControlStrings(l => { Lines.Reading = true; box.Text = string.Join("\r\n", l); Lines.Reading = false; });
			box.TextChanged += (s, e) => { if (!Lines.Reading) Lines.Read(box.Text); };
		}
	}

	public class TRichEdit : TMemo
	{
		public TRichEdit(Component AOwner) : base(AOwner, new WF.RichTextBox { Size = new Size(185, 89) }) { }
	}

	public class TComboBox : TWinControl
	{
		public readonly TControlStrings Items;
		public TNotifyEvent OnChange, OnSelect;

		public TComboBox(Component AOwner) : base(AOwner, new WF.ComboBox { Width = 145 })
		{
			var box = (WF.ComboBox)Control;
			Items = new TControlStrings(l => TControlStrings.Mirror(box.Items, l));
			box.TextChanged += (s, e) => OnChange?.Invoke(this);
			box.SelectionChangeCommitted += (s, e) => OnSelect?.Invoke(this);
		}

		public int ItemIndex { get { return ((WF.ComboBox)Control).SelectedIndex; } set { ((WF.ComboBox)Control).SelectedIndex = value; } }

		/// <summary>
		/// In this stub, csSimple, csDropDownList and the drop-down style reach the control, and
		/// the owner-draw styles become a plain drop-down. The getter gives csDropDown for anything
		/// but csDropDownList, so csSimple does not read back as set. VCL keeps the style given.
		/// </summary>
		public TComboBoxStyle Style
		{
			get { return ((WF.ComboBox)Control).DropDownStyle == WF.ComboBoxStyle.DropDownList ? TComboBoxStyle.csDropDownList : TComboBoxStyle.csDropDown; }
			set
			{
				((WF.ComboBox)Control).DropDownStyle = value == TComboBoxStyle.csDropDownList ? WF.ComboBoxStyle.DropDownList
					: value == TComboBoxStyle.csSimple ? WF.ComboBoxStyle.Simple : WF.ComboBoxStyle.DropDown;
			}
		}

		public void Clear() { Items.Clear(); Text = ""; }
	}

	public class TComboBoxEx : TComboBox
	{
		public TComboBoxEx(Component AOwner) : base(AOwner) { }
	}

	public class TCustomListBox : TWinControl
	{
		public readonly TControlStrings Items;

		public TCustomListBox(Component AOwner) : base(AOwner, new WF.ListBox { Size = new Size(145, 97), IntegralHeight = false })
		{
			Items = new TControlStrings(l =>
			{
				// Mono's list box keeps its scroll position while items go and then paints rows
				// that are gone (GetItemRectangle out of range), which quits the application: it is
				// scrolled back first, and the lines change inside one update.
				if (l.Count < Box.Items.Count) Box.TopIndex = 0;
				Box.BeginUpdate();
				TControlStrings.Mirror(Box.Items, l);
				Box.EndUpdate();
			});
		}

		WF.ListBox Box { get { return (WF.ListBox)Control; } }
		public int ItemIndex { get { return Box.SelectedIndex; } set { Box.SelectedIndex = value; } }
		public int Count { get { return Items.Count; } }
		public bool MultiSelect { get { return Box.SelectionMode == WF.SelectionMode.MultiExtended; } set { Box.SelectionMode = value ? WF.SelectionMode.MultiExtended : WF.SelectionMode.One; } }
		public bool get_Selected(int Index) { return Box.GetSelected(Index); }
		public void Clear() { Items.Clear(); }

		public void DeleteSelected()
		{
			var selected = new List<int>();
			foreach (int i in Box.SelectedIndices) selected.Add(i);
			selected.Sort();
			for (int i = selected.Count - 1; i >= 0; i--) Items.Delete(selected[i]);
		}
	}

	public class TListBox : TCustomListBox
	{
		public TListBox(Component AOwner) : base(AOwner) { }
	}

	public class TCheckBox : TWinControl
	{
		public TCheckBox(Component AOwner) : base(AOwner, new WF.CheckBox { AutoSize = true })
		{
			// VCL clicks a check box whenever Checked changes, from the user or from code.
			((WF.CheckBox)Control).CheckedChanged += (s, e) => OnClick?.Invoke(this);
		}

		protected override void DoClick() { }
		public bool Checked { get { return ((WF.CheckBox)Control).Checked; } set { ((WF.CheckBox)Control).Checked = value; } }
	}

	public class TGroupBox : TWinControl
	{
		public TGroupBox(Component AOwner) : base(AOwner, new WF.GroupBox()) { }
		internal override int ContentTop { get { return 14; } }
	}

	/// <summary>A group box of radio buttons, one per line of Items; ItemIndex is the checked one.</summary>
	public class TRadioGroup : TWinControl
	{
		public readonly TControlStrings Items;
		int itemIndex = -1;

		public TRadioGroup(Component AOwner) : base(AOwner, new WF.GroupBox())
		{
			Items = new TControlStrings(Rebuild);
		}

		void Rebuild(List<string> items)
		{
			Control.Controls.Clear();
			for (int i = 0; i < items.Count; i++)
			{
				int index = i;
				var rb = new WF.RadioButton { Text = items[i], AutoSize = true, Location = new Point(8, 18 + i * 22), Checked = i == itemIndex };
				// VCL clicks the group whenever the checked button changes, from the user or from code.
				rb.CheckedChanged += (s, e) => { if (rb.Checked && itemIndex != index) { itemIndex = index; OnClick?.Invoke(this); } };
				Control.Controls.Add(rb);
			}
		}

		protected override void DoClick() { }

		public int ItemIndex
		{
			get { return itemIndex; }
			set
			{
				// In this stub, an index outside the buttons sets -1 and unchecks every button.
				// VCL brings an index past the last button down to the last one.
				if (value < 0 || value >= Control.Controls.Count) itemIndex = -1;
				for (int i = 0; i < Control.Controls.Count; i++) ((WF.RadioButton)Control.Controls[i]).Checked = i == value;
			}
		}

		internal override Size LayOut()
		{
			if (!Sized)
			{
				int w = TextWidthOf(Caption) + 16;
				foreach (WF.Control rb in Control.Controls) w = Math.Max(w, rb.PreferredSize.Width + 24);
				Control.ClientSize = new Size(w, 22 + Items.Count * 22);
			}
			return Control.Size;
		}

		static int TextWidthOf(string s) { return WF.TextRenderer.MeasureText(s ?? "", WF.Control.DefaultFont).Width; }
	}

	public class TPanel : TWinControl
	{
		public TPanel(Component AOwner) : base(AOwner, new WF.Panel { BorderStyle = WF.BorderStyle.FixedSingle, AutoScroll = true }) { }
	}

	/// <summary>An image without its picture (the art is missing): it shows its Hint or Name as placeholder text.</summary>
	public class TImage : TButtonControl
	{
		public TImage(Component AOwner)
			: base(AOwner, new WF.Label { AutoSize = false, BorderStyle = WF.BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, Size = new Size(90, 40) }) { }

		public override void Loaded() { Control.Text = string.IsNullOrEmpty(Hint) ? Name : Hint; }
	}

	public class TButton : TButtonControl
	{
		public TButton(Component AOwner) : base(AOwner, new WF.Button { AutoSize = true }) { }
	}

	public class TBitBtn : TButton
	{
		public TBitBtn(Component AOwner) : base(AOwner) { }
	}

	public class TProgressBar : TWinControl
	{
		public TProgressBar(Component AOwner) : base(AOwner, new WF.ProgressBar()) { }

		WF.ProgressBar Bar { get { return (WF.ProgressBar)Control; } }
		public int Min { get { return Bar.Minimum; } set { Bar.Minimum = value; } }
		public int Max { get { return Bar.Maximum; } set { Bar.Maximum = value; } }
		public int Position { get { return Bar.Value; } set { Bar.Value = Math.Max(Bar.Minimum, Math.Min(Bar.Maximum, value)); } }

		const int PBM_SETBARCOLOR = 0x0409;

		/// <summary>
		/// Only PBM_SETBARCOLOR does anything here, setting the bar colour. Every other message is
		/// ignored and gives 0, unlike VCL's Perform, which hands the message to the control's
		/// window procedure.
		/// </summary>
		public override int Perform(int Msg, int WParam, int LParam)
		{
			if (Msg == PBM_SETBARCOLOR) Bar.ForeColor = ColorConv.ToColor((TColor)LParam);
			return 0;
		}
	}

	public class TMonthCalendar : TWinControl
	{
		public TMonthCalendar(Component AOwner) : base(AOwner, new WF.MonthCalendar { MaxSelectionCount = 1 }) { }

		public TDateTime Date
		{
			get { return ((WF.MonthCalendar)Control).SelectionStart.Date; }
			set { ((WF.MonthCalendar)Control).SetDate(value.AsDateTime); }
		}
	}

	public class TCustomTabControl : TWinControl
	{
		public TDrawTabEvent OnDrawTab;
		public TNotifyEvent OnChange;
		/// <summary>The canvas of the tab being drawn, during OnDrawTab.</summary>
		public readonly TCanvas Canvas = new TCanvas();

		public TCustomTabControl(Component AOwner) : base(AOwner, new WF.TabControl())
		{
			((WF.TabControl)Control).DrawItem += (s, e) =>
			{
				if (OnDrawTab == null) return;
				Canvas.Graphics = e.Graphics;
				Canvas.DrawFont = e.Font;
				OnDrawTab(this, e.Index, new TRect(e.Bounds), (e.State & WF.DrawItemState.Selected) != 0);
			};
		}

		public bool OwnerDraw
		{
			get { return ((WF.TabControl)Control).DrawMode == WF.TabDrawMode.OwnerDrawFixed; }
			set { ((WF.TabControl)Control).DrawMode = value ? WF.TabDrawMode.OwnerDrawFixed : WF.TabDrawMode.Normal; }
		}
	}

	/// <summary>Tab sheets on a WF TabControl; the active sheet gets OnShow when it comes on screen.</summary>
	public class TPageControl : TCustomTabControl
	{
		readonly List<TTabSheet> pages = new List<TTabSheet>();
		TTabSheet active;

		public TPageControl(Component AOwner) : base(AOwner)
		{
			Control.Size = new Size(289, 193);
			var tabs = (WF.TabControl)Control;
			tabs.SelectedIndexChanged += (s, e) =>
			{
				var sheet = pages.Find(p => p.Control == tabs.SelectedTab);
				if (sheet == active) return;
				ActivePage = sheet;
				OnChange?.Invoke(this);
			};
		}

		public int PageCount { get { return pages.Count; } }
		public TTabSheet get_Pages(int Index) { return pages[Index]; }

		public TTabSheet ActivePage
		{
			get { return active; }
			set
			{
				if (value == active) return;
				var old = active;
				active = value;
				if (value != null) ((WF.TabControl)Control).SelectedTab = (WF.TabPage)value.Control;
				// As in VCL, the new page is made visible before the old one is hidden.
				value?.UpdateControlState();
				old?.UpdateControlState();
			}
		}

		protected internal override void InsertControl(TControl child)
		{
			if (child is TTabSheet) pages.Add((TTabSheet)child);
			base.InsertControl(child);
			if (active == null) ActivePage = child as TTabSheet;
		}

		public override void ShowControl(TControl child)
		{
			if (child is TTabSheet) ActivePage = (TTabSheet)child;
			base.ShowControl(child);
		}

		internal override Size LayOut()
		{
			var need = new Size();
			foreach (var p in pages)
			{
				var s = p.LayOut();
				need = new Size(Math.Max(need.Width, s.Width), Math.Max(need.Height, s.Height));
			}
			if (!Sized && pages.Count > 0) Control.Size = need + new Size(8, 30);
			return Control.Size;
		}
	}

	public class TTabSheet : TWinControl
	{
		public TNotifyEvent OnShow, OnHide;
		bool visible = true;

		public TTabSheet(Component AOwner) : base(AOwner, new WF.TabPage { AutoScroll = true }) { }

		public TPageControl PageControl { get { return Parent as TPageControl; } set { Parent = value; } }

		// The tab control decides which page is on screen; Visible only keeps VCL's flag.
		public override bool Visible { get { return visible; } set { visible = value; UpdateControlState(); } }
		internal override bool ShowsSelf { get { return visible && PageControl != null && PageControl.ActivePage == this; } }

		protected override void ShowingChanged()
		{
			if (Showing) OnShow?.Invoke(this); else OnHide?.Invoke(this);
		}
	}

	public class TMainMenu : TComponent
	{
		public readonly WF.MainMenu Menu = new WF.MainMenu();
		public TMainMenu(Component AOwner) : base(AOwner) { }
		public override void AddChild(TComponent child) { Menu.MenuItems.Add(((TMenuItem)child).Item); }
	}

	public class TMenuItem : TComponent
	{
		public readonly WF.MenuItem Item = new WF.MenuItem();
		public TNotifyEvent OnClick;

		public TMenuItem(Component AOwner) : base(AOwner) { Item.Click += (s, e) => OnClick?.Invoke(this); }

		public string Caption { get { return Item.Text; } set { Item.Text = value; } }
		public bool Enabled { get { return Item.Enabled; } set { Item.Enabled = value; } }
		public bool Visible { get { return Item.Visible; } set { Item.Visible = value; } }
		public bool Checked { get { return Item.Checked; } set { Item.Checked = value; } }
		public void Click() { Item.PerformClick(); }
		public override void AddChild(TComponent child) { Item.MenuItems.Add(((TMenuItem)child).Item); }
	}

	/// <summary>VCL's file dialogs. With Dialogs.Responder installed, Execute asks it instead (1 = OK).</summary>
	public class TOpenDialog : TComponent
	{
		public string FileName = "", InitialDir = "", Filter = "", DefaultExt = "", Title = "";
		public int FilterIndex = 1;

		public TOpenDialog(Component AOwner) : base(AOwner) { }

		protected virtual WF.FileDialog NewDialog() { return new WF.OpenFileDialog(); }

		public bool Execute()
		{
			if (Units.Dialogs.Responder != null)
			{
				if (Units.Dialogs.Responder(GetType().Name + ": " + FileName) != 1) return false;
				if (!Path.IsPathRooted(FileName) && InitialDir != "") FileName = Path.Combine(InitialDir.TrimEnd('\\', '/'), FileName);
				return true;
			}
			using (var d = NewDialog())
			{
				d.FileName = FileName; d.InitialDirectory = InitialDir; d.Filter = Filter; d.FilterIndex = FilterIndex;
				d.DefaultExt = DefaultExt; d.Title = Title;
				if (d.ShowDialog() != WF.DialogResult.OK) return false;
				FileName = d.FileName;
				FilterIndex = d.FilterIndex;
				return true;
			}
		}
	}

	public class TSaveDialog : TOpenDialog
	{
		public TSaveDialog(Component AOwner) : base(AOwner) { }
		protected override WF.FileDialog NewDialog() { return new WF.SaveFileDialog(); }
	}
}

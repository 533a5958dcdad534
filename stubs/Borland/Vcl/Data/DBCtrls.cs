// Stand-in for the VCL.NET runtime (Borland.Vcl, units DBGrids and DBCtrls): the data-aware
// controls TDBGrid (a read-only DataGridView over the rows of its data source), TDBEdit and
// TDBComboBox (the DataField of the current row).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using WF = System.Windows.Forms;

namespace Borland.Vcl
{
	public delegate void TDBGridClickEvent(TColumn Column);

	public class TColumnTitle
	{
		public string Caption { get; set; }
	}

	/// <summary>A grid column: the data set's field of that name.</summary>
	public class TColumn
	{
		internal TCustomDBGrid Grid;

		public string FieldName { get; set; }
		public TColumnTitle Title { get; } = new TColumnTitle();

		/// <summary>A field that is not there (closed set, other statement) reads as "" but keeps the name.</summary>
		public TField Field { get { return Grid.DataSet?.FindField(FieldName) ?? new TField(null) { FieldName = FieldName }; } }
	}

	public class TColumns
	{
		readonly TCustomDBGrid grid;
		internal readonly List<TColumn> List = new List<TColumn>();

		internal TColumns(TCustomDBGrid grid) { this.grid = grid; }

		public int Count { get { return List.Count; } }

		/// <summary>A new column, for the form-file loader.</summary>
		public TColumn Add()
		{
			var c = new TColumn { Grid = grid };
			List.Add(c);
			return c;
		}
	}

	/// <summary>
	/// VCL's TCustomDBGrid: shows the rows of its data source; its columns are the form file's
	/// Columns, else the visible fields. Picking a row makes it the data set's current row.
	/// </summary>
	public class TCustomDBGrid : TWinControl
	{
		TDataSource source;
		bool syncing;

		public TColumns Columns { get; }
		public TDBGridClickEvent OnTitleClick, OnCellClick;
		public TNotifyEvent OnDblClick;
		public TKeyEvent OnKeyUp;

		/// <summary>Mono's grid goes to its first row when it is shown (handle made, binding context changed); the data set's row stays current.</summary>
		sealed class View : WF.DataGridView
		{
			internal TCustomDBGrid Db;
			protected override void OnBindingContextChanged(EventArgs e) { Quietly(() => base.OnBindingContextChanged(e)); }
			protected override void OnHandleCreated(EventArgs e) { Quietly(() => base.OnHandleCreated(e)); }
			void Quietly(Action a) { if (Db == null) a(); else Db.Quietly(a); }
		}

		public TCustomDBGrid(Component AOwner) : base(AOwner, new View
		{
			ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
			SelectionMode = WF.DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 20,
			Width = 320, Height = 120
		})
		{
			Columns = new TColumns(this);
			var g = Grid;
			((View)g).Db = this;
			g.CurrentCellChanged += (s, e) => { if (!syncing && g.CurrentCell != null) DataSet?.MoveTo(g.CurrentCell.RowIndex); };
			g.ColumnHeaderMouseClick += (s, e) => OnTitleClick?.Invoke(Shown()[e.ColumnIndex]);
			g.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) OnCellClick?.Invoke(Shown()[e.ColumnIndex]); };
			g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) OnDblClick?.Invoke(this); };
			g.KeyUp += (s, e) =>
			{
				ushort key = (ushort)e.KeyValue;
				var shift = (e.Shift ? TShiftState.ssShift : 0) | (e.Alt ? TShiftState.ssAlt : 0) | (e.Control ? TShiftState.ssCtrl : 0);
				OnKeyUp?.Invoke(this, ref key, shift);
			};
		}

		WF.DataGridView Grid { get { return (WF.DataGridView)Control; } }

		internal TDataSet DataSet { get { return source?.DataSet; } }

		public TDataSource DataSource
		{
			get { return source; }
			set
			{
				if (source != null) source.Changed -= DataChanged;
				source = value;
				if (value != null) value.Changed += DataChanged;
				DataChanged(true);
			}
		}

		/// <summary>The field of grid column Index in the current row; a grid that never had rows reads "".</summary>
		public TField get_Fields(int Index)
		{
			var cols = Shown();
			return Index < cols.Count ? cols[Index].Field : new TField(null);
		}

		List<TColumn> Shown()
		{
			if (Columns.Count > 0) return Columns.List;
			var list = new List<TColumn>();
			if (DataSet != null)
				foreach (var f in DataSet.Fields.List)
					if (f.Visible) list.Add(new TColumn { Grid = this, FieldName = f.FieldName });
			return list;
		}

		void DataChanged(bool reset) { Quietly(() => { if (reset) Fill(Grid); }); }

		/// <summary>Runs change, then shows the data set's current row, without moving the data set.</summary>
		void Quietly(Action change)
		{
			var g = Grid;
			syncing = true;
			try
			{
				change();
				var ds = DataSet;
				if (ds != null && ds.Active && ds.RecNo < g.Rows.Count && g.Columns.Count > 0)
					g.CurrentCell = g.Rows[ds.RecNo].Cells[0];
			}
			finally { syncing = false; }
		}

		void Fill(WF.DataGridView g)
		{
			g.Rows.Clear();
			g.Columns.Clear();
			var cols = Shown();
			var fields = new List<TField>();
			foreach (var c in cols)
			{
				var f = c.Field;
				fields.Add(f);
				g.Columns.Add(new WF.DataGridViewTextBoxColumn { HeaderText = c.Title.Caption ?? c.FieldName, SortMode = WF.DataGridViewColumnSortMode.NotSortable });
			}
			var ds = DataSet;
			if (ds == null || !ds.Active || cols.Count == 0) return;
			var rows = new List<WF.DataGridViewRow>();
			foreach (var r in ds.Rows)
			{
				var row = new WF.DataGridViewRow();
				row.CreateCells(g);
				for (int i = 0; i < fields.Count; i++)
					row.Cells[i].Value = fields[i].DataSet == ds && fields[i].Index >= 0 ? TField.Format(r[fields[i].Index]) : "";
				rows.Add(row);
			}
			g.Rows.AddRange(rows.ToArray());
		}
	}

	public class TDBGrid : TCustomDBGrid
	{
		public TDBGrid(Component AOwner) : base(AOwner) { }
	}

	/// <summary>Shows the DataField of the current row of a data source through show.</summary>
	class TFieldLink
	{
		readonly Action<string> show;
		TDataSource source;
		string dataField;

		public TFieldLink(Action<string> show) { this.show = show; }

		public TDataSource DataSource
		{
			get { return source; }
			set
			{
				if (source != null) source.Changed -= Update;
				source = value;
				if (value != null) value.Changed += Update;
				Update(true);
			}
		}

		public string DataField { get { return dataField; } set { dataField = value; Update(true); } }

		void Update(bool reset)
		{
			var f = dataField == null ? null : source?.DataSet?.FindField(dataField);
			show(f == null ? "" : f.Text);
		}
	}

	/// <summary>VCL's TDBEdit: an edit that shows its field of the current row; the program also writes its Text.</summary>
	public class TDBEdit : TCustomMaskEdit
	{
		readonly TFieldLink link;

		public TDBEdit(Component AOwner) : base(AOwner) { link = new TFieldLink(s => Text = s); }

		public TDataSource DataSource { get { return link.DataSource; } set { link.DataSource = value; } }
		public string DataField { get { return link.DataField; } set { link.DataField = value; } }
	}

	/// <summary>VCL's TDBComboBox: a combo box that shows its field of the current row.</summary>
	public class TDBComboBox : TComboBox
	{
		readonly TFieldLink link;

		public TDBComboBox(Component AOwner) : base(AOwner) { link = new TFieldLink(s => Text = s); }

		public TDataSource DataSource { get { return link.DataSource; } set { link.DataSource = value; } }
		public string DataField { get { return link.DataField; } set { link.DataField = value; } }
	}
}

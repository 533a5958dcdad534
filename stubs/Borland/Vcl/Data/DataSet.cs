// Stand-in for the VCL.NET runtime (Borland.Vcl, unit DB): TDataSet with its rows held in memory,
// TFields/TField (and the persistent field classes of the form files) and TDataSource, which tells
// its data-aware controls (and its OnDataChange handler) when the data set opens, closes or moves.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Borland.Vcl
{
	public delegate void TDataChangeEvent(object Sender, TField Field);

	/// <summary>
	/// VCL's TDataSet: all rows of a result are fetched on open and kept, so RecordCount is known
	/// and a client-side Sort can reorder them. Subclasses say how rows are fetched (OpenCursor).
	/// </summary>
	public class TDataSet : TComponent
	{
		internal readonly List<TDataSource> Sources = new List<TDataSource>();
		readonly List<TField> persistent = new List<TField>();
		internal List<object[]> Rows = new List<object[]>();
		internal string[] ColumnNames = new string[0];
		int recNo;
		bool active, eof, loaded, openOnLoad;

		public TFields Fields { get; } = new TFields();

		public TDataSet(Component AOwner) : base(AOwner) { }

		/// <summary>Opening before the form file is fully read would find no connection yet, so it waits for Loaded.</summary>
		public bool Active
		{
			get { return active; }
			set
			{
				if (!loaded) { openOnLoad = value; return; }
				if (value == active) return;
				if (value) Open(); else Close();
			}
		}

		public override void Loaded()
		{
			loaded = true;
			if (openOnLoad) Active = true;
		}

		/// <summary>Persistent fields nested in the data set's form-file object fix the field list and its order.</summary>
		public override void AddChild(TComponent child)
		{
			if (!(child is TField f)) { base.AddChild(child); return; }
			persistent.Add(f);
			f.DataSet = this;
			Fields.List = persistent;
		}

		protected virtual void OpenCursor(List<string> names, List<object[]> rows) { }

		void Open()
		{
			var names = new List<string>();
			var rows = new List<object[]>();
			OpenCursor(names, rows);
			ColumnNames = names.ToArray();
			Rows = rows;
			if (persistent.Count > 0)
			{
				Fields.List = persistent;
				foreach (var f in Fields.List) f.Index = Array.FindIndex(ColumnNames, n => Same(n, f.FieldName));
			}
			else
			{
				// One field a column, by position: a select may name two columns alike (NAME1 of two tables).
				Fields.List = new List<TField>();
				for (int i = 0; i < names.Count; i++) Fields.List.Add(new TField(null) { FieldName = names[i], Index = i });
			}
			foreach (var f in Fields.List) f.DataSet = this;
			recNo = 0;
			eof = rows.Count == 0;
			active = true;
			Opened();
			DataEvent(true);
		}

		/// <summary>Runs after the rows are in, before anyone is told.</summary>
		protected virtual void Opened() { }

		void Close()
		{
			active = false;
			Rows = new List<object[]>();
			recNo = 0;
			DataEvent(true);
		}

		public bool Eof { get { return !active || eof; } }
		public int RecordCount { get { return Rows.Count; } }
		internal int RecNo { get { return recNo; } }

		public void First() { eof = Rows.Count == 0; MoveTo(0); }

		/// <summary>Makes the last row current; as in Delphi, Eof is then set.</summary>
		public void Last() { MoveTo(Rows.Count - 1); eof = true; }

		public void Next()
		{
			if (recNo + 1 < Rows.Count) MoveTo(recNo + 1); else eof = true;
		}

		/// <summary>Makes row i current; the grids move it this way too.</summary>
		internal void MoveTo(int i)
		{
			if (i == recNo || i < 0 || i >= Rows.Count) return;
			recNo = i;
			eof = false;
			DataEvent(false);
		}

		/// <summary>Makes row i current without telling anyone (the caller does, once).</summary>
		internal void MoveQuietly(int i) { recNo = i; }

		public TField FieldByName(string FieldName)
		{
			var f = FindField(FieldName);
			if (f == null) throw new Exception(Name + ": Field '" + FieldName + "' not found");
			return f;
		}

		internal TField FindField(string FieldName)
		{
			return Fields.List.Find(f => Same(f.FieldName, FieldName));
		}

		internal object CurrentValue(int index)
		{
			return active && index >= 0 && recNo < Rows.Count ? Rows[recNo][index] : null;
		}

		/// <summary>reset: the rows themselves changed (open, close, sort), not only the current row.</summary>
		internal void DataEvent(bool reset)
		{
			foreach (var s in Sources.ToArray()) s.DataEvent(reset);
		}

		internal static bool Same(string a, string b) { return string.Equals(a, b, StringComparison.OrdinalIgnoreCase); }
	}

	/// <summary>The field list of a data set, in select-list order.</summary>
	public class TFields
	{
		internal List<TField> List = new List<TField>();
		public int Count { get { return List.Count; } }
		public TField get_Fields(int Index) { return List[Index]; }
		public TField this[int Index] { get { return List[Index]; } }
	}

	/// <summary>
	/// VCL's TField: a column of its data set, read from the current row. Text is what a German
	/// VCL shows: decimal comma, dd.mm.yyyy dates, hh:mm:ss times, "" for NULL and for no row.
	/// </summary>
	public class TField : TComponent
	{
		internal TDataSet DataSet;
		internal int Index = -1;

		public string FieldName { get; set; }
		public bool Visible { get; set; } = true;

		public TField(Component AOwner) : base(AOwner) { }

		public string Text { get { return Format(DataSet?.CurrentValue(Index)); } }
		public string AsString { get { return Text; } }

		static readonly NumberFormatInfo German = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "" };

		internal static string Format(object v)
		{
			switch (v)
			{
				case null: case DBNull _: return "";
				case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "dd.MM.yyyy" : "dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
				case TimeSpan t: return new DateTime(t.Ticks).ToString("HH:mm:ss", CultureInfo.InvariantCulture);
				case decimal m: return m.ToString("0.############################", German);
				case double x: return x.ToString("G15", German);
				case float x: return x.ToString("G7", German);
				default: return Convert.ToString(v, CultureInfo.InvariantCulture);
			}
		}
	}

	public class TStringField : TField { public TStringField(Component AOwner) : base(AOwner) { } }
	public class TIntegerField : TField { public TIntegerField(Component AOwner) : base(AOwner) { } }
	public class TDateField : TField { public TDateField(Component AOwner) : base(AOwner) { } }
	public class TBCDField : TField { public TBCDField(Component AOwner) : base(AOwner) { } }

	/// <summary>VCL's TDataSource: links a data set to data-aware controls and to its OnDataChange handler.</summary>
	public class TDataSource : TComponent
	{
		TDataSet dataSet;
		bool loaded;
		public TDataChangeEvent OnDataChange;

		/// <summary>For the data-aware controls; true when the rows changed, false when only the current row moved.</summary>
		internal event Action<bool> Changed;

		public TDataSource(Component AOwner) : base(AOwner) { }

		public TDataSet DataSet
		{
			get { return dataSet; }
			set
			{
				if (value == dataSet) return;
				dataSet?.Sources.Remove(this);
				dataSet = value;
				value?.Sources.Add(this);
				Changed?.Invoke(true);
				if (value != null && value.Active && loaded) OnDataChange?.Invoke(this, null);
			}
		}

		/// <summary>A link read from the form file tells only the controls: the handlers may reach forms not made yet.</summary>
		public override void Loaded() { loaded = true; }

		/// <summary>Closing tells only the controls: VCL's OnDataChange is for a new current row, and the handlers would look up "".</summary>
		internal void DataEvent(bool reset)
		{
			Changed?.Invoke(reset);
			if (dataSet != null && dataSet.Active) OnDataChange?.Invoke(this, null);
		}
	}
}

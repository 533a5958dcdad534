// Stand-in for the VCL.NET runtime (Borland.Vcl, unit ADODB): TADOConnection, TADOQuery,
// TADODataSet, TADOStoredProc and their parameters, handing on to FirebirdSql.Data.FirebirdClient.
// Each statement runs in its own transaction, committed at once, as ADO does by default.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace Borland.Vcl
{
	/// <summary>VCL's TADOConnection: its ConnectionString is a FirebirdClient one; the connection stays open.</summary>
	public class TADOConnection : TComponent
	{
		static TADOConnection last;
		FbConnection connection;

		public string ConnectionString { get; set; }
		public bool LoginPrompt { get; set; }

		public TADOConnection(Component AOwner) : base(AOwner) { last = this; }

		/// <summary>The connection of a data set, or the one there is when its form file names none.</summary>
		internal static FbConnection Of(TADOConnection c)
		{
			c = c ?? last;
			if (c == null) throw new InvalidOperationException("No TADOConnection");
			return c.Open();
		}

		FbConnection Open()
		{
			if (connection == null)
			{
				var conn = new FbConnection(ConnectionString);
				conn.Open();
				connection = conn;
			}
			return connection;
		}

		/// <summary>Free lets go of the database (with Pooling=false in the string, also of the server's attachment).</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) connection?.Dispose();
			connection = null;
			base.Dispose(disposing);
		}
	}

	public class TParameter
	{
		public string Name { get; set; }
		public object Value { get; set; }
	}

	/// <summary>
	/// The parameters of a statement: the :NAME markers of its text, or the items of the form file.
	/// Values go into the statement as SQL literals, so Firebird converts a string as it converts the
	/// program's own literals ('dd.mm.yyyy' dates, '12' for a number); bound as a parameter, the
	/// client would parse it itself with .NET rules and refuse German dates.
	/// </summary>
	public class TParameters
	{
		internal List<TParameter> List = new List<TParameter>();

		/// <summary>A new item, for the form-file loader.</summary>
		public TParameter Add()
		{
			var p = new TParameter();
			List.Add(p);
			return p;
		}

		public TParameter ParamByName(string Value)
		{
			var p = Find(Value);
			if (p == null) throw new Exception("Parameter '" + Value + "' not found");
			return p;
		}

		TParameter Find(string name) { return List.Find(p => TDataSet.Same(p.Name, name)); }

		/// <summary>Makes the list the markers of sql, keeping the items that stay (and so their form-file values).</summary>
		internal void Parse(string sql)
		{
			var old = List;
			List = new List<TParameter>();
			Markers(sql, n =>
			{
				if (Find(n) == null) List.Add(old.Find(p => TDataSet.Same(p.Name, n)) ?? new TParameter { Name = n });
				return null;
			});
		}

		/// <summary>sql with each marker replaced by its value as a literal.</summary>
		internal string Bind(string sql) { return Markers(sql, n => Literal(ParamByName(n).Value)); }

		internal static string Literal(object v)
		{
			switch (v)
			{
				case null: case DBNull _: return "NULL";
				case int _: case long _: case short _: case byte _: return Convert.ToString(v, CultureInfo.InvariantCulture);
				case decimal _: case double _: case float _: return Convert.ToString(v, CultureInfo.InvariantCulture);
				case DateTime d: return "'" + d.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "'";
				default: return "'" + Convert.ToString(v, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
			}
		}

		/// <summary>
		/// Walks sql and hands each :NAME marker outside quotes to replace; its result, if not null,
		/// takes the marker's place. "::" is not a marker.
		/// </summary>
		static string Markers(string sql, Func<string, string> replace)
		{
			var sb = new StringBuilder();
			int i = 0;
			while (i < sql.Length)
			{
				char c = sql[i];
				if (c == '\'' || c == '"')
				{
					int end = sql.IndexOf(c, i + 1);
					end = end < 0 ? sql.Length : end + 1;
					sb.Append(sql, i, end - i);
					i = end;
				}
				else if (c == ':' && i + 1 < sql.Length && sql[i + 1] == ':')
				{
					sb.Append("::");
					i += 2;
				}
				else if (c == ':' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_'))
				{
					int j = i + 1;
					while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '$')) j++;
					string name = sql.Substring(i + 1, j - i - 1);
					sb.Append(replace(name) ?? sql.Substring(i, j - i));
					i = j;
				}
				else sb.Append(sql[i++]);
			}
			return sb.ToString();
		}
	}

	/// <summary>Values for Parameter.Value.</summary>
	public static class VariantHelper
	{
		public static object op_Implicit(string s) { return s; }
	}

	/// <summary>VCL's TCustomADODataSet: a data set over a Firebird statement, with a client-side Sort.</summary>
	public class TCustomADODataSet : TDataSet
	{
		string sort = "";
		List<object[]> unsorted = new List<object[]>();

		public TADOConnection Connection { get; set; }
		public TParameters Parameters { get; } = new TParameters();

		public TCustomADODataSet(Component AOwner) : base(AOwner) { }

		/// <summary>The statement to open, as it will be sent.</summary>
		protected virtual string CommandSql() { return ""; }

		protected override void OpenCursor(List<string> names, List<object[]> rows)
		{
			using (var cmd = new FbCommand(CommandSql(), TADOConnection.Of(Connection)))
			using (var r = cmd.ExecuteReader())
			{
				for (int i = 0; i < r.FieldCount; i++) names.Add(r.GetName(i));
				while (r.Read())
				{
					var row = new object[r.FieldCount];
					r.GetValues(row);
					rows.Add(row);
				}
			}
		}

		protected int Execute(string sql)
		{
			using (var cmd = new FbCommand(sql, TADOConnection.Of(Connection))) return cmd.ExecuteNonQuery();
		}

		/// <summary>"COL ASC" or "COL DESC", several separated by commas, "" for the order of the statement; reorders the open rows and stays with the current one.</summary>
		public string Sort
		{
			get { return sort; }
			set
			{
				sort = value ?? "";
				if (Active && SortRows()) DataEvent(true);
			}
		}

		/// <summary>A reopened set keeps its order where its columns still have the sort's names.</summary>
		protected override void Opened()
		{
			unsorted = Rows;
			SortRows();
		}

		bool SortRows()
		{
			var keys = new List<KeyValuePair<int, bool>>();
			foreach (var part in sort.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				var words = part.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0) continue;
				int col = Array.FindIndex(ColumnNames, n => Same(n, words[0].Trim('"', '[', ']')));
				if (col < 0) return false;
				keys.Add(new KeyValuePair<int, bool>(col, words.Length > 1 && Same(words[1], "DESC")));
			}
			var current = RecNo < Rows.Count ? Rows[RecNo] : null;
			var order = new List<object[]>(unsorted);
			// List.Sort is not stable; the statement's order breaks ties.
			var pos = new Dictionary<object[], int>();
			for (int i = 0; i < unsorted.Count; i++) pos[unsorted[i]] = i;
			order.Sort((a, b) =>
			{
				foreach (var k in keys)
				{
					int c = Compare(a[k.Key], b[k.Key]);
					if (c != 0) return k.Value ? -c : c;
				}
				return pos[a].CompareTo(pos[b]);
			});
			Rows = order;
			MoveQuietly(current == null ? 0 : order.IndexOf(current));
			return true;
		}

		static int Compare(object a, object b)
		{
			bool na = a == null || a is DBNull, nb = b == null || b is DBNull;
			if (na || nb) return na == nb ? 0 : na ? -1 : 1;
			if (a.GetType() != b.GetType() && a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
				return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
			return Comparer<object>.Default.Compare(a, b);
		}
	}

	/// <summary>VCL's TADOQuery: SQL runs as written; its :NAME markers become Parameters.</summary>
	public class TADOQuery : TCustomADODataSet
	{
		public TStrings SQL { get; } = new TStrings();

		public TADOQuery(Component AOwner) : base(AOwner) { SQL.OnChange = s => Parameters.Parse(SQL.Text); }

		protected override string CommandSql() { return Parameters.Bind(SQL.Text); }

		public int ExecSQL() { return Execute(CommandSql()); }
	}

	/// <summary>VCL's TADODataSet: CommandText runs as written; its :NAME markers become Parameters.</summary>
	public class TADODataSet : TCustomADODataSet
	{
		string commandText = "";

		public TADODataSet(Component AOwner) : base(AOwner) { }

		public string CommandText
		{
			get { return commandText; }
			set { commandText = value ?? ""; Parameters.Parse(commandText); }
		}

		protected override string CommandSql() { return Parameters.Bind(commandText); }
	}

	/// <summary>
	/// VCL's TADOStoredProc over a Firebird procedure: ProcedureName and the Parameters items come
	/// from the form file and are passed in their order. Opening selects from the procedure.
	/// </summary>
	public class TADOStoredProc : TCustomADODataSet
	{
		public string ProcedureName { get; set; }
		public bool Prepared { get; set; }

		public TADOStoredProc(Component AOwner) : base(AOwner) { }

		/// <summary>The name without the ";1" group number ADO may carry, then the values as literals.</summary>
		string Call()
		{
			string name = ProcedureName ?? "";
			int semi = name.IndexOf(';');
			if (semi >= 0) name = name.Substring(0, semi);
			var args = Parameters.List.ConvertAll(p => TParameters.Literal(p.Value));
			return args.Count == 0 ? name : name + "(" + string.Join(", ", args) + ")";
		}

		protected override string CommandSql() { return "select * from " + Call(); }

		public void ExecProc() { Execute("execute procedure " + Call()); }
	}
}

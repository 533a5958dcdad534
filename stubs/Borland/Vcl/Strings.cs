// Stand-in for the VCL.NET runtime (Borland.Vcl): TStrings and TStringList, the string lists behind
// SQL, Items and Lines. OnChange tells the owner (a query, a list box) that the text changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
	public class TStrings
	{
		protected readonly List<string> list = new List<string>();
		public TNotifyEvent OnChange;

		public int Count { get { return list.Count; } }
		public string this[int Index] { get { return list[Index]; } set { list[Index] = value; Changed(); } }
		public string get_Strings(int Index) { return list[Index]; }

		public virtual int Add(string S) { list.Add(S); Changed(); return list.Count - 1; }
		public virtual void Clear() { list.Clear(); Changed(); }
		public virtual void Delete(int Index) { list.RemoveAt(Index); Changed(); }
		public virtual void Insert(int Index, string S) { list.Insert(Index, S); Changed(); }
		public int IndexOf(string S) { return list.IndexOf(S); }

		/// <summary>The lines joined with line breaks, as VCL's Text.</summary>
		public string Text
		{
			get { var sb = new StringBuilder(); foreach (var s in list) sb.Append(s).Append("\r\n"); return sb.ToString(); }
			set { list.Clear(); if (!string.IsNullOrEmpty(value)) list.AddRange(value.Replace("\r\n", "\n").TrimEnd('\n').Split('\n')); Changed(); }
		}

		public void SaveToFile(string FileName) { File.WriteAllText(FileName, Text, Encoding.Default); }
		public void Free() { }

		protected virtual void Changed() { OnChange?.Invoke(this); }
	}

	public class TStringList : TStrings { }
}

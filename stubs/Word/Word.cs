// Stand-in for Microsoft Word's interop (Microsoft.Office.Interop.Word): Word is not rebuilt. The
// application is a plain object that keeps the documents added to it. It defines no Dialogs,
// Application or other names that the project's files take from the VCL units it imports beside it.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
	public interface _Application
	{
		bool Visible { get; set; }
		Documents Documents { get; }
	}

	public class ApplicationClass : _Application
	{
		public bool Visible { get; set; }
		public Documents Documents { get; } = new Documents();
	}

	public class Documents : List<Document>
	{
		/// <summary>A new blank document; Missing.Value stands for each left-out argument.</summary>
		public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			var document = new Document();
			Add(document);
			return document;
		}
	}

	public class Document { }
}

// Named by a using of the main form, which takes no type from it.
namespace MsWord { internal static class __Namespace { } }

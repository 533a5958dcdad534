// Stand-in for the VCL.NET runtime (Borland.Vcl.Units): the unit classes Forms (the application
// object) and Dialogs.
//
// Tests: Dialogs.Responder, when set, is called with the text of each ShowMessage, with the
// Caption of each TForm.ShowModal and with "TSaveDialog: <FileName>" for each file dialog, and
// returns the answer (a ModalResult: 1 = OK) instead of a modal window opening. Nothing blocks then.
// TApplication.MessageLoop = false makes Forms.Application.Run return at once.
using System;
using Borland.Vcl;
using WF = System.Windows.Forms;

namespace Borland.Vcl.Units
{
	public static class Forms
	{
		public static readonly TApplication Application = new TApplication();
	}

	public static class Dialogs
	{
		public static Func<string, int> Responder;

		public static void ShowMessage(string Msg)
		{
			if (Responder != null) Responder(Msg);
			else WF.MessageBox.Show(Msg, Forms.Application.MainForm?.Caption ?? "");
		}
	}
}

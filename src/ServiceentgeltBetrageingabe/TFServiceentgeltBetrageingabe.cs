/*
 * Dialog that asks for the amount of one named service fee and hands it back to the main form
 * through that form's fields. On activation it clears the entry and shows the fee name from
 * Serviceentgeltname, which the caller must set beforehand. Accepting parses the text: a valid
 * number is written to ServiceentgeltBetrag and closes the dialog, while invalid text keeps it
 * open. Cancelling writes "Abbrechen" to ServiceentgeltBetragAbbrechen instead and closes.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using ServiceentgeltBetrageingabe;
using Hauptformular;
using ServiceentgeltBetrageingabe.Units;

namespace ServiceentgeltBetrageingabe
{
	[Borland.Delphi.TUnitName("ServiceentgeltBetrageingabe")]
	public class TFServiceentgeltBetrageingabe : TForm
	{
		public TLabel LEntgeltName;
		public TLabel LEntgeltBetrag;
		public TEdit EEntgeltBetrag;
		public TButton BTUebernehmen;
		public TButton Button1;
		public string Formular;
		public string Serviceentgeltname;

		public void FormActivate(System.Object Sender)
		{
			// The entry is emptied on every activation, so an amount from an earlier use does not
			// reappear.
			ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.EEntgeltBetrag.Text = "";
			ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.LEntgeltName.Caption = Serviceentgeltname;
		}

		public void BTUebernehmenClick(System.Object Sender)
		{
			double betrag = 0;
			try
			{
				// Surrounding spaces are stripped first, so " 12,99 " parses the same as "12,99".
				betrag = SysUtils.StrToFloat(SysUtils.Trim(EEntgeltBetrag.Text));
			}
			catch (EConvertError)
			{
				// On invalid input the method returns before touching the main form, so the dialog
				// stays open with focus on the entry.
				Dialogs.ShowMessage("Hier darf nur ein gültiger Betrag eingegeben werden! z.B. 12,99");
				EEntgeltBetrag.SetFocus();
				return;
			}
			// The amount is passed back as text, not as a number.
			Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBetrag = betrag.ToString();
			ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Close();
		}

		public void Button1Click(System.Object Sender)
		{
			// Cancelling leaves ServiceentgeltBetrag unchanged and only sets this marker.
			Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBetragAbbrechen = "Abbrechen";
			ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Close();
		}

		public TFServiceentgeltBetrageingabe(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		[Borland.Delphi.TIdentifier("CreateNew")]
		public TFServiceentgeltBetrageingabe(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewForm)0)] [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TCreateNewForm a) : base(AOwner, Dummy, a)
		{}

		public new class Meta : TForm.Meta
		{
			/// <summary>
			/// This shared instance carries the form's type handle for the framework's
			/// class-reference mechanism.
			/// </summary>
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TFServiceentgeltBetrageingabe).TypeHandle;
			}
		}
	}
}

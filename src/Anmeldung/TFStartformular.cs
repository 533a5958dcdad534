using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Anmeldung
{
	/// <summary>
	/// The login form. It is the application's main form, so closing it ends the program; after a
	/// login it only hides, and BenutzerAbmelden shows it again.
	/// </summary>
	[TUnitName("Anmeldung")]
	public class TFStartformular : TForm
	{
		public TLabel LBenutzer;
		public TEdit EBenutzer;
		public TLabel LPasswort;
		public TEdit EPasswort;
		public TButton BtAnmelden;

		public void BtAnmeldenClick(object Sender)
		{
			string benutzer = SysUtils.Trim(EBenutzer.Text);
			string passwort = EPasswort.Text;
			if (string.IsNullOrEmpty(benutzer) || string.IsNullOrEmpty(passwort))
			{
				Dialogs.ShowMessage("Bitte Benutzername und Passwort eingeben!");
				EBenutzer.SetFocus();
				return;
			}
			TADOQuery aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			aDOQAllgemain.Active = false;
			aDOQAllgemain.SQL.Clear();
			// The role is left-joined: a user without a RECHTE row still logs in, but with an empty
			// Rolle every Administrator or Benutzer check refuses him. Hidden employees
			// (MITARBEITER_ANZEIGEN 'X') are left out as in every employee list.
			aDOQAllgemain.SQL.Add("Select \"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\",\"VERWALTUNG_MITARBEITER_RECHTE\".\"ROLLE\",\"VERWALTUNG_MITARBEITER\".\"KASSEN_FREIGEBEN\" from \"VERWALTUNG_MITARBEITER\" left join \"VERWALTUNG_MITARBEITER_RECHTE\" on (\"VERWALTUNG_MITARBEITER_RECHTE\".\"MITARBEITER_ID_FK\"=\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ID_PK\")");
			aDOQAllgemain.SQL.Add("where (\"VERWALTUNG_MITARBEITER\".\"USER_NAME\"=:USER_NAME) and (\"VERWALTUNG_MITARBEITER\".\"USER_PW\"=:USER_PW) and (\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ANZEIGEN\" <> 'X')");
			aDOQAllgemain.Parameters.ParamByName("USER_NAME").Value = benutzer;
			aDOQAllgemain.Parameters.ParamByName("USER_PW").Value = passwort;
			aDOQAllgemain.Active = true;
			if (aDOQAllgemain.RecordCount == 0)
			{
				// The message does not say which of the two was wrong.
				Dialogs.ShowMessage("Benutzername oder Passwort ist falsch!");
				EPasswort.Text = "";
				EPasswort.SetFocus();
				return;
			}
			Hauptformular.TFHauptformular fHauptformular = Hauptformular.Units.Hauptformular.FHauptformular;
			// User is the employee's key: every later query takes it as :MitarbeiterID or USER_ID_FK.
			fHauptformular.User = SysUtils.Trim(aDOQAllgemain.Fields.get_Fields(0).Text);
			fHauptformular.Rolle = SysUtils.Trim(aDOQAllgemain.Fields.get_Fields(1).Text);
			fHauptformular.MKasse = SysUtils.Trim(aDOQAllgemain.Fields.get_Fields(2).Text);
			// The program holds no licence: "NO" keeps "new" and "edit" behind the licence message,
			// and LZDatum and GJahr stay unset.
			fHauptformular.G_Berechtigung = "NO";
			// Info1Click is the menu's start screen: it hides every work panel, shows PStartpanel and
			// leaves VERWALTUNG_PARAMETER.VERSION open in the shared query.
			fHauptformular.Info1Click(this);
			if (aDOQAllgemain.RecordCount != 0)
			{
				fHauptformular.LVersion.Caption = SysUtils.Trim(aDOQAllgemain.Fields.get_Fields(0).Text);
			}
			fHauptformular.Show();
			// Hidden, not closed: closing the main form of the application would end the program.
			Visible = false;
		}

		static TFStartformular()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Anmeldung.Units.Anmeldung).TypeHandle);
		}

		public TFStartformular(Component AOwner) : base(AOwner)
		{
		}

		[TIdentifier("CreateNew")]
		public TFStartformular(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCreateNewForm)0)] TCreateNewForm a) : base(AOwner, Dummy, a)
		{
		}

		public new class Meta : TForm.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TFStartformular).TypeHandle;
			}
		}
	}
}

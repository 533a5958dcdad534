/*
 * Two tab-show handlers of the main form prepare the branch (Filiale) and employee (Mitarbeiter)
 * pages. Each one resets the form's view flags, fills combo boxes from lookup tables and opens
 * datasets on the shared DataModule1. Both reuse the single ADOQAllgemain query in the same cycle:
 * close it, replace its SQL, set parameters, reopen it, then read its fields or walk its rows to
 * Eof. Because every lookup shares that one query, each step must finish reading its result before
 * the next step rewrites the SQL. TSMitarbeiterShow also loads the employee whose ID is in the
 * first column of DBGridMitarbeiter's current row into the detail controls, which it leaves
 * disabled.
 */
namespace Hauptformular
{
	using System;
	using System.Windows.Forms;
	using Borland.Vcl.Units;
	using Borland.Vcl.Classes;
	using Borland.Vcl;
	using Borland.Vcl.Db;
	using Borland.Vcl.AdoDB;
	using Borland.Delphi.System;
	using Borland.Delphi;
	using Borland.Vcl.Designtime;
	using CrystalDecisions.Windows.Forms;
	using CrystalDecisions.CrystalReports.Engine;
	using static Datenmodul.Units.Datenmodul;
	
	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Shows the branch page with Filiale and FilialeSuchen as the only true flags, limits the
		/// search combo to NAME, reloads the full branch list ordered by FILIALE_ID_PK and refills
		/// the country combo with LAND_BZG names.
		/// </summary>
		public void TSFilialeShow(object Sender)
		{
			// Every flag is assigned by hand, so a flag not listed here keeps whatever value the
			// previously shown page left in it.
			Filiale = true;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = false;
			Vorgang = false;
			Veranstalter_AP = false;
			Veranstalter = false;
			Veranstalter_Detail = false;
			Bank = false;
			Auszug_Detail = false;
			Parameter = false;
			Kunde_Liste = false;
			Vorgang_Liste = false;
			Vorgang_Leistung = false;
			VorgangReisende = false;
			Veranstalter_Liste = false;
			Veranstalter_Prov = false;
			LeistungsartDetail = false;
			ReisezielDetail = false;
			UntekunftListe = false;
			Leistung_Liste = false;
			Mitarbeiter_Liste = false;
			Kontenrahmen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Barverkauf = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			Abfahrt_Liste = false;
			Abfahrt_Detail = false;
			ParamUStVoll = false;
			ParamUStHalb = false;
			ParamEntgelt100 = false;
			ParamEntgelt25 = false;
			ParamEntgelt5 = false;
			ParamEntgeltSteuerfrei = false;
			ParamUmbuchungskonto = false;
			Kundensuche = false;
			VeranstalterSuchen = false;
			VorgangSuchen = false;
			KundeAPSuche = false;
			Leistung_Suchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			// FilialeSuchen is the only search flag set true here; every other search flag in this
			// block is cleared.
			FilialeSuchen = true;
			TerminSuchen = false;
			BarverkaufSuchen = false;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			// The search combo is narrowed to the single entry NAME, and the search text is
			// emptied.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NAME");
			ComBSuche.Text = "NAME";
			ESuchen.Text = "";
			// ESuchen.Text was emptied just above, so its trimmed text is empty and the branch
			// list is reloaded without a filter each time this page is shown.
			if (string.IsNullOrEmpty(SysUtils.Trim(ESuchen.Text)))
			{
				// The dataset is closed before CommandText changes and reopened to run the new
				// statement; every dataset in this file follows the same close, change, reopen
				// order.
				DataModule1.ADODSFiliale.Active = false;
				DataModule1.ADODSFiliale.CommandText = "Select \"LF_NR\",\"FILIALE_ID_PK\",\"NAME1\",\"STRASSE\",\"ORT\",\"INTERNET\" from \"VERWALTUNG_FILIALE\" order by \"FILIALE_ID_PK\"";
				DataModule1.ADODSFiliale.Active = true;
			}
			// ADOQAllgemain is a shared scratch query, and SQL.Add appends to the existing text,
			// so SQL is cleared first or the old statement would stay in front of the new one.
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_BZG\" from \"VORGANG_LAND\" order by \"LAND_BZG\"");
			DataModule1.ADOQAllgemain.Active = true;
			ComBFilialeLand.Items.Clear();
			// Rows are read until Eof; with an empty VORGANG_LAND table the loop body never runs
			// and the combo stays empty.
			while (!DataModule1.ADOQAllgemain.Eof)
			{
				ComBFilialeLand.Items.Add(SysUtils.Trim(DataModule1.ADOQAllgemain.FieldByName("LAND_BZG").AsString));
				DataModule1.ADOQAllgemain.Next();
			}
		}
		
		/// <summary>
		/// Opens the employee detail page with Mitarbeiter_Detail as the only true view flag. It
		/// disables and empties every detail control and fills the lookup combos. If the employee
		/// list holds rows, it then loads the employee selected in DBGridMitarbeiter.
		/// </summary>
		public void TSMitarbeiterShow(object Sender)
		{
			// Unlike TSFilialeShow, this handler does not touch search flags such as
			// MitarbeiterSuchen, so they keep the values set by the page shown before.
			Filiale = false;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = false;
			Vorgang = false;
			Veranstalter_AP = false;
			Veranstalter = false;
			Veranstalter_Detail = false;
			Bank = false;
			Auszug_Detail = false;
			Parameter = false;
			Kunde_Liste = false;
			Vorgang_Liste = false;
			Vorgang_Leistung = false;
			VorgangReisende = false;
			Veranstalter_Liste = false;
			Veranstalter_Prov = false;
			LeistungsartDetail = false;
			ReisezielDetail = false;
			UntekunftListe = false;
			Leistung_Liste = false;
			Mitarbeiter_Liste = false;
			Kontenrahmen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Barverkauf = false;
			Serviceentgelt = false;
			Barverkauf_Liste = false;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			Abfahrt_Liste = false;
			Abfahrt_Detail = false;
			ParamUStVoll = false;
			ParamUStHalb = false;
			ParamEntgelt100 = false;
			ParamEntgelt25 = false;
			ParamEntgelt5 = false;
			ParamEntgeltSteuerfrei = false;
			ParamUmbuchungskonto = false;
			Mitarbeiter_Detail = true;
			// The detail controls are disabled, so a loaded record cannot be edited when the page
			// opens.
			EMitarbeiter.Enabled = false;
			EMitarbeiterName1.Enabled = false;
			EMitarbeiterName2.Enabled = false;
			EMitarbeiterStrasse.Enabled = false;
			ComBMitarbeiterLand.Enabled = false;
			EMitarbeiterPLZ.Enabled = false;
			ComBMitarbeiterOrt.Enabled = false;
			EMitarbeiterGeb.Enabled = false;
			EMitarbeiterTelP.Enabled = false;
			EMitarbeiterTelF.Enabled = false;
			EMitarbeiterFax.Enabled = false;
			EMitarbeiterMobil.Enabled = false;
			REMitarbeiterNotiz.Enabled = false;
			ComBMitarbeiterAnrede.Enabled = false;
			ComBMitarbeiterTitel.Enabled = false;
			ComBMitarbeiterFiliale.Enabled = false;
			CBMKasseFreigeben.Enabled = false;
			EMitarbeiterEmail.Enabled = false;
			EMitarbeiterSMTP.Enabled = false;
			EMitarbeiterPOP3.Enabled = false;
			EMitarbeiterAuthentifizierung.Enabled = false;
			EMitarbeiterEmailUser.Enabled = false;
			EMitarbeiterEmailPW.Enabled = false;
			EMitarbeiterUser.Enabled = false;
			EMitarbeiterPW.Enabled = false;
			// EMitarbeiter starts with today's date as text; when an employee is loaded below, it
			// is overwritten with that record's DATUM column.
			EMitarbeiter.Text = SysUtils.DateToStr(SysUtils.Now());
			EMitarbeiterName1.Text = "";
			EMitarbeiterName2.Text = "";
			EMitarbeiterStrasse.Text = "";
			ComBMitarbeiterLand.Text = "";
			EMitarbeiterPLZ.Text = "";
			ComBMitarbeiterOrt.Text = "";
			EMitarbeiterGeb.Text = "";
			EMitarbeiterTelP.Text = "";
			EMitarbeiterTelF.Text = "";
			EMitarbeiterFax.Text = "";
			EMitarbeiterMobil.Text = "";
			REMitarbeiterNotiz.Text = "";
			ComBMitarbeiterAnrede.Text = "";
			ComBMitarbeiterTitel.Text = "";
			ComBMitarbeiterFiliale.Text = "";
			EMitarbeiterEmail.Text = "";
			EMitarbeiterSMTP.Text = "";
			EMitarbeiterPOP3.Text = "";
			EMitarbeiterAuthentifizierung.Text = "";
			EMitarbeiterEmailUser.Text = "";
			EMitarbeiterEmailPW.Text = "";
			EMitarbeiterUser.Text = "";
			EMitarbeiterPW.Text = "";
			// The full bank list goes into ADODSMitarbeiterBankVerf, sorted by name. The banks
			// already linked to the employee are loaded separately into ADODSMitarbeiterBankZuge
			// further down.
			DataModule1.ADODSMitarbeiterBankVerf.Active = false;
			DataModule1.ADODSMitarbeiterBankVerf.CommandText = "Select \"BANK_ID_PK\",\"BANKNAME\" from \"BANK\" order by \"BANKNAME\" ASC";
			DataModule1.ADODSMitarbeiterBankVerf.Active = true;
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			// The salutation and title combos receive only the text columns, not the IDs. The
			// stored foreign keys are therefore turned back into text by separate lookups later in
			// this method.
			DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\"");
			DataModule1.ADOQAllgemain.Active = true;
			ComBMitarbeiterAnrede.Items.Clear();
			while (!DataModule1.ADOQAllgemain.Eof)
			{
				ComBMitarbeiterAnrede.Items.Add(SysUtils.Trim(DataModule1.ADOQAllgemain.FieldByName("KUNDEN_ANREDE").AsString));
				DataModule1.ADOQAllgemain.Next();
			}
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\"");
			DataModule1.ADOQAllgemain.Active = true;
			ComBMitarbeiterTitel.Items.Clear();
			while (!DataModule1.ADOQAllgemain.Eof)
			{
				ComBMitarbeiterTitel.Items.Add(SysUtils.Trim(DataModule1.ADOQAllgemain.FieldByName("KUNDEN_TITEL").AsString));
				DataModule1.ADOQAllgemain.Next();
			}
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_BZG\" from \"VORGANG_LAND\" order by \"LAND_BZG\"");
			DataModule1.ADOQAllgemain.Active = true;
			ComBMitarbeiterLand.Items.Clear();
			while (!DataModule1.ADOQAllgemain.Eof)
			{
				ComBMitarbeiterLand.Items.Add(SysUtils.Trim(DataModule1.ADOQAllgemain.FieldByName("LAND_BZG").AsString));
				DataModule1.ADOQAllgemain.Next();
			}
			DataModule1.ADOQAllgemain.Active = false;
			DataModule1.ADOQAllgemain.SQL.Clear();
			// The branch combo is filled with NAME1 values in table order, without sorting.
			DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\"from \"VERWALTUNG_FILIALE\"");
			DataModule1.ADOQAllgemain.Active = true;
			ComBMitarbeiterFiliale.Items.Clear();
			while (!DataModule1.ADOQAllgemain.Eof)
			{
				ComBMitarbeiterFiliale.Items.Add(SysUtils.Trim(DataModule1.ADOQAllgemain.FieldByName("NAME1").AsString));
				DataModule1.ADOQAllgemain.Next();
			}
			// The detail load runs only when the employee dataset is open and has at least one
			// record; otherwise the controls stay empty apart from today's date.
			if (((DataModule1.ADODSMitarbeiter.Active == true) && (DataModule1.ADODSMitarbeiter.RecordCount != 0)))
			{
				DataModule1.ADOQAllgemain.Active = false;
				DataModule1.ADOQAllgemain.SQL.Clear();
				// The column order in these two SQL lines fixes the numeric field indexes used
				// below, for example 0 FILIALE_ID_FK, 3 NAME1, 9 GEB_DATUM, 16 DATUM, 25
				// MITARBEITER_ANZEIGEN and 26 KASSEN_FREIGEBEN. Inserting or moving a column
				// shifts every later index. GEB_ORT at index 10 is selected but not read.
				DataModule1.ADOQAllgemain.SQL.Add("Select \"FILIALE_ID_FK\",\"ANREDE_ID_FK\",\"TITEL_ID_FK\",\"NAME1\",\"NAME2\",\"STRASSE\",\"LAND\",\"PLZ\",\"ORT\",\"GEB_DATUM\",\"GEB_ORT\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"DATUM\",\"NOTIZ\"");
				DataModule1.ADOQAllgemain.SQL.Add(",\"USER_NAME\",\"USER_PW\",\"SMTP\",\"POP3\",\"EMAILUSER\",\"EMAILPW\",\"AUTHENTIFIZIERUNG\",\"MITARBEITER_ANZEIGEN\",\"KASSEN_FREIGEBEN\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:ID");
				// The text of the first column of the grid's current row is used as the
				// MITARBEITER_ID_PK value, both here and in the bank and rights queries below.
				DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = ((TCustomDBGrid) DBGridMitarbeiter).get_Fields(0).Text;
				DataModule1.ADOQAllgemain.Active = true;
				EMitarbeiter_ID.Text = SysUtils.Trim(((TCustomDBGrid) DBGridMitarbeiter).get_Fields(0).Text);
				EMitarbeiterName1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
				EMitarbeiterName2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
				EMitarbeiterStrasse.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
				EMitarbeiterPLZ.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
				ComBMitarbeiterOrt.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text);
				EMitarbeiterEmail.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(15).Text);
				EMitarbeiter.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(16).Text);
				REMitarbeiterNotiz.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(17).Text);
				EMitarbeiterUser.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(18).Text);
				EMitarbeiterPW.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(19).Text);
				EMitarbeiterSMTP.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(20).Text);
				EMitarbeiterPOP3.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(21).Text);
				EMitarbeiterEmailUser.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(22).Text);
				EMitarbeiterEmailPW.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(23).Text);
				EMitarbeiterAuthentifizierung.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(24).Text);
				// A flag column counts as set only when its trimmed text is exactly an uppercase
				// X. For example, " X" checks the box, while "x" or an empty value clears it.
				if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(25).Text) == "X")
				{
					CBMitarbeiterAusblenden.Checked = true;
				}
				else
				{
					CBMitarbeiterAusblenden.Checked = false;
				}
				if (SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(26).Text) == "X")
				{
					CBMKasseFreigeben.Checked = true;
				}
				else
				{
					CBMKasseFreigeben.Checked = false;
				}
				string VarLAND;
				string VarANREDE_ID_FK;
				string VarTITEL_ID_FK;
				string VarFILIALE_ID_FK;
				string SqlSelect;
				// SqlSelect and SqlFrom are concatenated directly. The join with BANK supplies the
				// name of each bank linked to this employee, sorted by bank name.
				SqlSelect = "Select \"MITARBEITER_BANK_RELATION\".\"MITARBEITER_BANK_RELATION_ID_PK\",\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\",\"BANK\".\"BANKNAME\"";
				string SqlFrom;
				SqlFrom = "from \"MITARBEITER_BANK_RELATION\",\"BANK\" where (\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=:ID) order by \"BANKNAME\" ASC";
				DataModule1.ADODSMitarbeiterBankZuge.Active = false;
				DataModule1.ADODSMitarbeiterBankZuge.CommandText = SqlSelect + SqlFrom;
				// The ID parameter is assigned after CommandText because assigning CommandText
				// rebuilds the Parameters collection from the :ID placeholder.
				DataModule1.ADODSMitarbeiterBankZuge.Parameters.ParamByName("ID").Value = SysUtils.Trim(((TCustomDBGrid) DBGridMitarbeiter).get_Fields(0).Text);
				DataModule1.ADODSMitarbeiterBankZuge.Active = true;
				// The bank query used a different dataset, so ADOQAllgemain still holds the
				// employee row here. The emptiness check uses the untrimmed birth date text, so a
				// value made only of spaces passes it and is then trimmed to empty.
				if (!string.IsNullOrEmpty(DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text))
				{
					EMitarbeiterGeb.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text);
				}
				else
				{
					EMitarbeiterGeb.Text = "";
				}
				EMitarbeiterTelP.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text);
				EMitarbeiterTelF.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text);
				EMitarbeiterFax.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text);
				EMitarbeiterMobil.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(14).Text);
				REMitarbeiterNotiz.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(17).Text);
				// The four foreign keys are copied into locals before any lookup runs. Each lookup
				// below rewrites ADOQAllgemain, and its fields then belong to the new result
				// instead of the employee row.
				VarFILIALE_ID_FK = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				VarANREDE_ID_FK = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				VarTITEL_ID_FK = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				VarLAND = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
				// Each lookup runs only for a non-empty key; an empty key leaves the combo text as
				// cleared above. The resolved text is written into the combo's Text property.
				if (!string.IsNullOrEmpty(SysUtils.Trim(VarTITEL_ID_FK)))
				{
					DataModule1.ADOQAllgemain.Active = false;
					DataModule1.ADOQAllgemain.SQL.Clear();
					DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_TITEL\" from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL_ID_PK\"=:ID");
					DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(VarTITEL_ID_FK);
					DataModule1.ADOQAllgemain.Active = true;
					ComBMitarbeiterTitel.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
				if (!string.IsNullOrEmpty(SysUtils.Trim(VarANREDE_ID_FK)))
				{
					DataModule1.ADOQAllgemain.Active = false;
					DataModule1.ADOQAllgemain.SQL.Clear();
					DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE_ID_PK\"=:ID");
					DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(VarANREDE_ID_FK);
					DataModule1.ADOQAllgemain.Active = true;
					ComBMitarbeiterAnrede.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
				if (!string.IsNullOrEmpty(SysUtils.Trim(VarFILIALE_ID_FK)))
				{
					DataModule1.ADOQAllgemain.Active = false;
					DataModule1.ADOQAllgemain.SQL.Clear();
					DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\" from \"VERWALTUNG_FILIALE\" where \"FILIALE_ID_PK\"=:ID");
					DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(VarFILIALE_ID_FK);
					DataModule1.ADOQAllgemain.Active = true;
					ComBMitarbeiterFiliale.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
				// LAND is stored as a key into VORGANG_LAND and resolved to its LAND_BZG name, the
				// same form that the country combo's items use.
				if (!string.IsNullOrEmpty(SysUtils.Trim(VarLAND)))
				{
					DataModule1.ADOQAllgemain.Active = false;
					DataModule1.ADOQAllgemain.SQL.Clear();
					DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_BZG\" from \"VORGANG_LAND\" where \"LAND_ID_PK\"=:ID");
					DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(VarLAND);
					DataModule1.ADOQAllgemain.Active = true;
					ComBMitarbeiterLand.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				}
				// ComBRolle receives the ROLLE of the first matching rights record; any further
				// records for the same employee are not read.
				DataModule1.ADOQAllgemain.Active = false;
				DataModule1.ADOQAllgemain.SQL.Clear();
				DataModule1.ADOQAllgemain.SQL.Add("Select \"ROLLE\" from \"VERWALTUNG_MITARBEITER_RECHTE\" Where \"MITARBEITER_ID_FK\"=:ID");
				DataModule1.ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(((TCustomDBGrid) DBGridMitarbeiter).get_Fields(0).Text);
				DataModule1.ADOQAllgemain.Active = true;
				ComBRolle.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			}
		}
	}
}

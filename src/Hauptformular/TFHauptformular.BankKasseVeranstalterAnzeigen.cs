/*
 * Shows the bank/cash tab and the tour operator tab of the main form, and handles double clicks on
 * the tour operator and accommodation grids. The form keeps its view state in many Boolean fields:
 * each show handler clears the flags of the other views, sets its own, and reads a few flags left
 * set by the calling view to decide whether to load one record or the whole list. The double-click
 * handlers use those caller flags to copy the chosen row back into the calling panel and swap
 * panels, or to open a detail view when the grid was opened on its own. Data sets in DataModule1
 * are always closed, given new SQL and parameters, then reopened.
 */
namespace Hauptformular
{
	using System;
	using Borland.Delphi;
	using System.Windows.Forms;
	using Borland.Vcl.Units;
	
	
	[Borland.Delphi.TUnitNameAttribute("Hauptformular")]
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		
		/// <summary>
		/// Runs when the bank/cash tab is shown. It loads ADODSBank (one bank if the tab was
		/// reached from a statement view, otherwise all banks), switches the search box to bank
		/// search, and refills the account type combo box.
		/// </summary>
		public void TSBuchhaltungBankKasseShow(object Sender)
		{
			string ihre;
			string Stextalt;
			string b;
			// The reset leaves out AuszugListe and Auszug_Detail because the branches below read
			// them to pick the query.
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
			startpanel = false;
			Barverkauf = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			AuszugBearbeiten = false;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			Abfahrt_Liste = false;
			Abfahrt_Detail = false;
			// Coming from the statement list, the bank id is read from the label caption. The flag
			// is cleared afterwards, so the next plain show of the tab lists all banks again.
			if (AuszugListe == true)
			{
				b = Borland.Vcl.Units.SysUtils.Trim(LAuszuegeBank_ID.Caption);
				// Rows with BANK_ANZEIGEN set to 'X' are hidden in all three branches; the join to
				// BANK_KONTOART adds the account type name to each row.
				ihre = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
				Stextalt = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_ID_PK\"=:BANK_ID and \"BANK_ANZEIGEN\" <>'X') order by \"BANK_ID_PK\" DESC";
				// The data set is closed before CommandText and the BANK_ID parameter are changed
				// and reopened after, so the grid shows the new result.
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = ihre + Stextalt;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Parameters.ParamByName("BANK_ID").Value = b;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
				AuszugListe = false;
				DBGridBuchhaltungBank.SetFocus();
			}
			else
			{
				// Coming from the statement detail, the same single-bank query is used, but the id
				// is taken from the edit field instead of the label.
				if (Auszug_Detail == true)
				{
					b = Borland.Vcl.Units.SysUtils.Trim(EAuszugBank_ID.Text);
					ihre = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
					Stextalt = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK_ID_PK\"=:BANK_ID and \"BANK_ANZEIGEN\" <>'X') order by \"BANK_ID_PK\" DESC";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = ihre + Stextalt;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Parameters.ParamByName("BANK_ID").Value = b;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
					Auszug_Detail = false;
					DBGridBuchhaltungBank.SetFocus();
				}
				else
				{
					// Neither flag is set, so every visible bank is loaded, sorted by bank name
					// rather than by id.
					ihre = "Select \"LF_NR\", \"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"BANK_KONTOART\".\"KONTOART_NAME\",\"KONTOART_ID_FK\" from \"BANK\",\"BANK_KONTOART\"";
					Stextalt = "where (\"BANK\".\"KONTOART_ID_FK\"=\"BANK_KONTOART\".\"KONTOART_ID_PK\") and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\" ASC";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.CommandText = ihre + Stextalt;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
				}
			}
			Bank = true;
			TerminVorgangAnzeigen = false;
			KundeVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			VeranstalterSuchen = false;
			VorgangSuchen = false;
			Kundensuche = false;
			KundeAPSuche = false;
			Leistung_Suchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = false;
			BarverkaufSuchen = false;
			// Only BankSuchen is set among the search flags, so the shared search box works on
			// banks, and its column list offers just NAME.
			BankSuchen = true;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NAME");
			ComBSuche.Text = "NAME";
			ESuchen.Text = "";
			// Fills the account type list with the names of account types whose category id is
			// '2'. The list is cleared first, so types do not pile up over repeated shows.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KONTOART_NAME\" from \"BANK_KONTOART\",\"BANK_KATEGORIE\" where (\"BANK_KONTOART\".\"KATEGORIE_ID_FK\"=\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\") and (\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\"='2')");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			Hauptformular.Units.Hauptformular.FHauptformular.ComBBank_Kontoart.Items.Clear();
			// With no matching rows the loop is skipped and the combo box stays empty.
			if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
			{
				while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof != true)
				{
					Hauptformular.Units.Hauptformular.FHauptformular.ComBBank_Kontoart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KONTOART_NAME").AsString));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
			}
		}
		
		/// <summary>
		/// Double click on the tour operator grid. The flag of the calling form decides where the
		/// chosen row goes. Columns 1, 2 and 6 are read as id, name and short name (VERANST), the
		/// column order the form file gives the grid.
		/// </summary>
		public void DBGridListeVeranstalterDblClick(object Sender)
		{
			string ID_alt;
			string Buchungsnummer_alt;
			string Langtext_alt;
			if (LeistungVeranstalter == true)
			{
				// The three blocks below are separate ifs, not else-ifs, so if more than one
				// caller flag is set, every matching target receives the same row. Each block
				// clears its own flag and Veranstalter_Liste.
				ID_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(1).Text);
				Buchungsnummer_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(2).Text);
				Langtext_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(6).Text);
				ELeistungVeranstalter1.Text = Langtext_alt;
				ELeistungVeranstalter2.Text = Buchungsnummer_alt;
				ELeistungVeranstalter_ID.Text = ID_alt;
				Veranstalter_Liste = false;
				LeistungVeranstalter = false;
				PVorgangsverwaltung2.Visible = true;
				PVeranstalter.Visible = false;
				// Only the service branch sets Vorgang_Leistung again and moves focus to the
				// booking number, so entry continues where the operator was requested.
				Vorgang_Leistung = true;
				ELeistungBuchungsNR.SetFocus();
			}
			if (MarketingVeranstalter == true)
			{
				ID_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(1).Text);
				Buchungsnummer_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(2).Text);
				Langtext_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(6).Text);
				EMarketingVeranstalter.Text = Langtext_alt;
				EMarketingVeranstalter2.Text = Buchungsnummer_alt;
				EMarketingVeranstalter_ID.Text = ID_alt;
				Veranstalter_Liste = false;
				MarketingVeranstalter = false;
				PMarketing2.Visible = true;
				PVeranstalter.Visible = false;
			}
			if (StatistikVeranstalter == true)
			{
				ID_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(1).Text);
				Buchungsnummer_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(2).Text);
				Langtext_alt = Borland.Vcl.Units.SysUtils.Trim(DBGridListeVeranstalter.get_Fields(6).Text);
				EStatistikVeranstalter1.Text = Langtext_alt;
				EStatistikVeranstalter2.Text = Buchungsnummer_alt;
				EStatistikVeranstalter_ID.Text = ID_alt;
				Veranstalter_Liste = false;
				// The statistics branch also clears VeranstalterSuchen, so the search box no
				// longer targets tour operators once the statistics panel is back.
				VeranstalterSuchen = false;
				StatistikVeranstalter = false;
				PVeranstalter.Visible = false;
				PStatistikAuswertungen.Visible = true;
			}
			// Each of the three blocks above sets Veranstalter_Liste to false, so the detail tab
			// opens only when the grid was shown as a plain list and no caller flag was set.
			if (Veranstalter_Liste == true && LeistungVeranstalter != true)
			{
				TSVeranstalterDetail.Show();
			}
		}
		
		/// <summary>
		/// Runs when the tour operator tab is shown. It marks the list view as active, sets up the
		/// search box with five tour operator columns, and loads ADODSVeranstalter.
		/// </summary>
		public void TSVeranstalterShow(object Sender)
		{
			Filiale = false;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = false;
			Vorgang = false;
			// LeistungVeranstalter and Veranstalter_Detail are left out of this reset because the
			// query choice below reads them.
			Veranstalter = false;
			Bank = false;
			Auszug_Detail = false;
			Parameter = false;
			Kunde_Liste = false;
			Vorgang_Liste = false;
			Vorgang_Leistung = false;
			VorgangReisende = false;
			Veranstalter_Liste = true;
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
			KundeVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Barverkauf = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			Veranstalter_AP = false;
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
			VeranstalterSuchen = true;
			VorgangSuchen = false;
			Kundensuche = false;
			KundeAPSuche = false;
			Leistung_Suchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = false;
			BarverkaufSuchen = false;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NAME");
			ComBSuche.Items.Add("AGENTURNUMMER");
			ComBSuche.Items.Add("REISETYP");
			ComBSuche.Items.Add("NUMMER");
			ComBSuche.Items.Add("ABKÜRZUNG");
			ComBSuche.Text = "NAME";
			// The search text is cleared just before this test, so the test passes and the data
			// set is reloaded on every show.
			ESuchen.Text = "";
			if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ESuchen.Text)))
			{
				// When a service entry asked for an operator while the detail flag is set, only
				// the operator whose id is in EVeranstalter_ID is loaded; otherwise the full list
				// is shown, highest id first.
				if (LeistungVeranstalter == true && Veranstalter_Detail == true)
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" where \"VERANSTALTER_ID_PK\"=:VERANSTALTER_ID";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Parameters.ParamByName("VERANSTALTER_ID").Value = Borland.Vcl.Units.SysUtils.Trim(EVeranstalter_ID.Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
				}
				else
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.CommandText = "Select \"LF_NR\",\"VERANSTALTER_ID_PK\",\"AGENTUR_NR\",\"NAME1\",\"TEL_1\",\"FAX\",\"VERANST\" from \"VERANSTALTER\" order By \"VERANSTALTER_ID_PK\" DESC";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalter.Active = true;
				}
			}
			// The detail flag is cleared only after the query is chosen, so the next show lists
			// all operators unless the flag is set again.
			Veranstalter_Detail = false;
		}
		
		/// <summary>
		/// Double click on the accommodation grid. When a caller flag is set, the chosen entry is
		/// passed on to VerwaltungLeistungZuordnen with a mode string. Otherwise the accommodation
		/// tab is opened.
		/// </summary>
		public void DBGridUnterkunftDblClick(object Sender)
		{
			string a;
			// StrToBool reads "-1" as true, so this branch runs when LeistungUnterkunft is set. It
			// takes precedence over the marketing branch.
			if (LeistungUnterkunft == Borland.Vcl.Units.SysUtils.StrToBool("-1", false))
			{
				a = "Zuordnen";
				// The mode string is passed by reference because the called method takes a ref
				// parameter.
				VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungZuordnen(ref a);
			}
			else
			{
				if (MarketingLeistung == true)
				{
					a = "Marketing";
					VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungZuordnen(ref a);
				}
			}
			// The accommodation tab is shown only when the grid is in list mode and no service
			// entry asked for an accommodation.
			if (UntekunftListe == true && LeistungUnterkunft != true)
			{
				TSUnterkunft.Show();
			}
		}
	}
	
	
}

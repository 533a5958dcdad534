/*
 * Switches the main form between its work areas from the side menu, and folds the menu's groups
 * open and shut. Each item handler hides the other area panels and shows its own. It also sets the
 * form's boolean view and search flags so that the chosen list or detail is marked active, and
 * later assignments in a handler override earlier ones. The older handlers do this line by line,
 * while the newer ones go through SeiteZeigen and ArbeitsbereichZeigen, which clear the flags
 * first and then let the area's list page set its own. The appointment handlers load TERMIN rows
 * into the data module's ADOSTermine, falling back from today to the next later date and then to
 * all rows. ADOQAllgemain is one shared query that several steps close, refill with new SQL and
 * reopen, so its content belongs to whichever step ran last.
 */
namespace Hauptformular
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System;
	using System.Windows.Forms;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	/// <summary>
	/// Hauptformular
	/// </summary>
	public partial class TFHauptformular : TForm
	{

		/// <summary>
		/// Opens the marketing filter area with the listed filters emptied, so a new selection
		/// starts from blank fields. The email and fax choices start at "Alle" and the booked-count
		/// field at "0".
		/// </summary>
		public void IMarketingClick(object Sender)
		{
			// Only the role text "Administrator" opens the area; for any other role, including an
			// empty one, the click changes nothing on the form.
			if( Rolle == "Administrator" )
			{
				// The other work areas are hidden one by one before PMarketing2 is made visible
				// further down.
				myPanel.Visible = false;
				this.PKunden.Visible = false;
				this.PVorgangsverwaltung2.Visible = false;
				this.PMerkmaleReisetypen.Visible = false;
				this.PVeranstalter.Visible = false;
				this.PBuchhaltungBuchhaltung.Visible = false;
				this.PKontenrahmen.Visible = false;
				this.PControlling.Visible = false;
				this.PKostenrahmen.Visible = false;
				this.PFiliale.Visible = false;
				this.PMitarbeiterverwaltung.Visible = false;
				this.PUnterkuenfte.Visible = false;
				this.PLeistungsartReiseziele.Visible = false;
				this.PTermine.Visible = false;
				this.PBarverkauf.Visible = false;
				this.PGebuehrenordnung.Visible = false;
				this.PParameter.Visible = false;
				this.PKundeFahrzeug.Visible = false;
				this.PStatistikAuswertungen.Visible = false;
				this.PBuchhaltungAuswertungen.Visible = false;
				this.PKundeVerwaltung.Visible = false;
				this.RGVorgangArchiv.Visible = false;
				// PMarketing2 is the only panel set visible in this block; of the view flags, only
				// startpanel is changed here.
				this.PMarketing2.Visible = true;
				startpanel = false;
				EMarketingReiseziel1.Text = "";
				EMarketingReiseziel2.Text = "";
				EMarketingReiseziel_ID.Text = "";
				EMarketingVeranstalter.Text = "";
				EMarketingVeranstalter2.Text = "";
				EMarketingVeranstalter_ID.Text = "";
				EMarketingLeistung.Text = "";
				EMarketingLeistung_ID.Text = "";
				EMarketingLeistungsart.Text = "";
				EMarktingLeistungsart_ID.Text = "";
				EMarketingReiseumsatz.Text = "";
				ComBMarketingEmail.Text = "Alle";
				ComBMarketingFax.Text = "Alle";
				ComBMarketingStatus.Text = "";
				EMarketingKundenname.Text = "";
				EMarketingPlzVon.Text = "";
				EMarketingPlzBis.Text = "";
				EMarketingKundeSeit.Text = "";
				EMarketingKundeBis.Text = "";
				EMarketingBuchungVon.Text = "";
				EMarketingBuchungBis.Text = "";
				EMarketingReisedatumVon.Text = "";
				EMarketingReisedatumBis.Text = "";
				EMarketingRueckVon.Text = "";
				EMarketingRueckBis.Text = "";
				EMarketingGebVon.Text = "";
				EMarketingGebBis.Text = "";
				CBMarketingGeb.Checked = false;
				EMarketingAlter.Text = "";
				EMarketingAnzahlGebucht.Text = "0";
			}
		}

		public void DBEVeranstalterAgenturNrExit(object Sender)
		{
		}

		public void IGebuehrenordnungClick(object Sender)
		{
			// Opens Serviceentgelt_MaskeAnzeigen instead of a panel of this form; User goes in by
			// ref, so the called method can replace it.
			ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_MaskeAnzeigen(ref User);
		}

		public void IBarverkaufClick(object Sender)
		{
			// The other areas listed here are hidden before PBarverkauf is made visible.
			myPanel.Visible = false;
			this.PKunden.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PControlling.Visible = false;
			this.PKostenrahmen.Visible = false;
			this.PFiliale.Visible = false;
			this.PMitarbeiterverwaltung.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PTermine.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PBarverkauf.Visible = true;
			// Flags assigned twice below take their last value. Barverkauf is set true early and
			// false near the end, while Barverkauf_Liste and BarverkaufSuchen end true, so the
			// list rather than a single sale is what stays marked active.
			Filiale = false;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = false;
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
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf = true;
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
			Kunde_Notiz = false;
			Kunde_Liste = false;
			Vorgang = false;
			Vorgang_Liste = false;
			Unterkunft = false;
			Termin = false;
			Veranstalter_Detail = false;
			Veranstalter = false;
			Auszug_Detail = false;
			Parameter = false;
			VorgangSuchen = false;
			Kundensuche = false;
			KundeAPSuche = false;
			Kunde_Liste = false;
			Leistung_Suchen = false;
			VeranstalterSuchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = false;
			BarverkaufSuchen = true;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Barverkauf = false;
			Barverkauf_Liste = true;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			// The tab is chosen last, after all flags are set; if TSBarverkaeufe is already the
			// active page, this assignment changes nothing on screen.
			this.PCBarverkauf.ActivePage = TSBarverkaeufe;
		}

		/// <summary>
		/// Prepares the appointment page when it is shown. It marks Termin and TerminSuchen active,
		/// offers the search modes HEUTE, DATUM and BUCHUNGSNUMMER, fills the employee choice and
		/// loads the appointments.
		/// </summary>
		public void TSTermineShow(object Sender)
		{
			Filiale = false;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = true;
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
			VorgangSuchen = false;
			Kundensuche = false;
			KundeAPSuche = false;
			Kunde_Liste = false;
			Leistung_Suchen = false;
			VeranstalterSuchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = true;
			BarverkaufSuchen = false;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			// The search list is rebuilt from scratch, so repeated shows do not pile up duplicate
			// entries.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("HEUTE");
			ComBSuche.Items.Add("DATUM");
			ComBSuche.Items.Add("BUCHUNGSNUMMER");
			ComBSuche.Text = "BUCHUNGSNUMMER";
			ESuchen.Text = "";
			// ADOQAllgemain is closed before its SQL is swapped and reopened after, which runs the
			// new statement; whatever it held before is gone.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Employees marked X in MITARBEITER_ANZEIGEN are left out. Under SQL comparison rules,
			// a NULL in that column also fails the <> test, so those rows are left out too.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ANZEIGEN\" <> \'X\' order By \"USER_NAME\" ASC");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			ComBTerminMitarbeiter.Items.Clear();
			// Walks the open result from first to last row with Next until Eof. An empty result
			// leaves ComBTerminMitarbeiter empty, because it was cleared just before.
			while( !Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
			{
				ComBTerminMitarbeiter.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("USER_NAME").AsString));
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}
			// ESuchen was set to an empty text above, so this branch runs on every show.
			if( string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(ESuchen.Text)) )
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
				// First try: appointments on today's date. DateToStr formats the date by the
				// machine's short date settings, and that text is what gets compared with DATUM.
				Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select " + "\"LF_NR\"" + "," + "\"TERMIN_ID_PK\"" + "," + "\"VORGANG_ID_FK\"" + "," + "\"DAUER\"" + "," + "\"ORT\"" + "," + "\"STATUS\"" + "," + "\"DATUM\"" + "," + "\"NOTIZ\"" + "," + "\"USER_ID_FK\"" + " from \"TERMIN\" where \"DATUM\"=\'" + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()) + "\'" + " order By \"DATUM\" DESC";
				Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
				Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
				// Fallback when today has none: look up the later dates in ascending order. For
				// example, with no row today and rows on the 15th and the 20th, the first row
				// holds the 15th, and that day is shown.
				if( Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.RecordCount == 0 )
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"DATUM\" from \"TERMIN\" where \"DATUM\">\'" + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()) + "\'" + " order By \"DATUM\" ASC");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0 )
					{
						Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
						// A freshly opened dataset stands on its first row, so field 0 here is the
						// earliest later date.
						Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select " + "\"LF_NR\"" + "," + "\"TERMIN_ID_PK\"" + "," + "\"VORGANG_ID_FK\"" + "," + "\"DAUER\"" + "," + "\"ORT\"" + "," + "\"STATUS\"" + "," + "\"DATUM\"" + "," + "\"NOTIZ\"" + "," + "\"USER_ID_FK\"" + " from \"TERMIN\" where \"DATUM\"=\'" + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "\'" + " order By \"DATUM\" DESC";
						Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
						Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
					}
					else
					{
						// With no appointment today or later, every appointment is listed, newest
						// date first.
						Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select " + "\"LF_NR\"" + "," + "\"TERMIN_ID_PK\"" + "," + "\"VORGANG_ID_FK\"" + "," + "\"DAUER\"" + "," + "\"ORT\"" + "," + "\"STATUS\"" + "," + "\"DATUM\"" + "," + "\"NOTIZ\"" + "," + "\"USER_ID_FK\"" + " from \"TERMIN\" order By \"DATUM\" DESC";
						Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
						Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
					}
				}
			}
			// TDateTime counts days, so adding 64.0 sets the calendar 64 days ahead. The line
			// after it sets the calendar to today, which is the date it keeps.
			TDateTime ADate;
			ADate = (TDateTime)(Borland.Vcl.Units.SysUtils.Now());
			ADate = ADate + 64.0;
			MonthCalendar1.Date = ADate;
			MonthCalendar1.Date = (TDateTime)(Borland.Vcl.Units.SysUtils.Now());
		}

		/// <summary>
		/// Opens the appointment area, marks appointments and their search active, loads the
		/// appointment list and sets this area's search modes.
		/// </summary>
		public void ITermineClick(object Sender)
		{
			// These hides run before PTermine is made visible further down, so it ends up the only
			// one of the listed panels on screen.
			myPanel.Visible = false;
			this.PKunden.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PControlling.Visible = false;
			this.PKostenrahmen.Visible = false;
			this.PFiliale.Visible = false;
			this.PMitarbeiterverwaltung.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PBarverkauf.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PStatistikAuswertungen.Visible = false;
			this.PBuchhaltungAuswertungen.Visible = false;
			this.PKundeVerwaltung.Visible = false;
			startpanel = false;
			this.RGVorgangArchiv.Visible = false;
			ReisezielDetail = false;
			LeistungsartDetail = false;
			Filiale = false;
			Kunde_Detail = false;
			Kunde_AP = false;
			Kunde_Notiz = false;
			Unterkunft = false;
			Termin = true;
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
			UntekunftListe = false;
			Leistung_Liste = false;
			Mitarbeiter_Liste = false;
			Kontenrahmen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Barverkauf = false;
			Vorgang = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			this.PTermine.Visible = true;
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
			VerwaltungBarAuswahl = false;
			VorgangSuchen = false;
			Kundensuche = false;
			KundeAPSuche = false;
			Kunde_Liste = false;
			Leistung_Suchen = false;
			VeranstalterSuchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = true;
			BarverkaufSuchen = false;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			// Whatever the sheet's show handler puts into ComBSuche and ESuchen is replaced at the
			// end of this method, because those lines run after this call.
			TSTermine.Show();
			// Same three-step lookup as in TSTermineShow: today's appointments, else those of the
			// next later date, else all of them.
			Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select " + "\"LF_NR\"" + "," + "\"TERMIN_ID_PK\"" + "," + "\"VORGANG_ID_FK\"" + "," + "\"DAUER\"" + "," + "\"ORT\"" + "," + "\"STATUS\"" + "," + "\"DATUM\"" + "," + "\"NOTIZ\"" + "," + "\"USER_ID_FK\"" + " from \"TERMIN\" where \"DATUM\"=\'" + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()) + "\'" + " order By \"DATUM\" DESC";
			Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
			Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
			if( Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.RecordCount == 0 )
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"DATUM\" from \"TERMIN\" where \"DATUM\">\'" + Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()) + "\'" + " order By \"DATUM\" ASC");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0 )
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select " + "\"LF_NR\"" + "," + "\"TERMIN_ID_PK\"" + "," + "\"VORGANG_ID_FK\"" + "," + "\"DAUER\"" + "," + "\"ORT\"" + "," + "\"STATUS\"" + "," + "\"DATUM\"" + "," + "\"NOTIZ\"" + "," + "\"USER_ID_FK\"" + " from \"TERMIN\" where \"DATUM\"=\'" + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "\'" + " order By \"DATUM\" DESC";
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
				}
				else
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.CommandText = "Select " + "\"LF_NR\"" + "," + "\"TERMIN_ID_PK\"" + "," + "\"VORGANG_ID_FK\"" + "," + "\"DAUER\"" + "," + "\"ORT\"" + "," + "\"STATUS\"" + "," + "\"DATUM\"" + "," + "\"NOTIZ\"" + "," + "\"USER_ID_FK\"" + " from \"TERMIN\" order By \"DATUM\" DESC";
					Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
					Datenmodul.Units.Datenmodul.DataModule1.DSTermine.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine;
				}
			}
			TDateTime ADate;
			ADate = (TDateTime)(Borland.Vcl.Units.SysUtils.Now());
			ADate = ADate + 64.0;
			MonthCalendar1.Date = ADate;
			MonthCalendar1.Date = (TDateTime)(Borland.Vcl.Units.SysUtils.Now());
			// Ends with VORGANGS-NR and NOTIZ as search modes instead of BUCHUNGSNUMMER, and
			// VORGANGS-NR preselected; this list is what stays after a menu click.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("HEUTE");
			ComBSuche.Items.Add("DATUM");
			ComBSuche.Items.Add("VORGANGS-NR");
			ComBSuche.Items.Add("NOTIZ");
			ComBSuche.Text = "VORGANGS-NR";
			ESuchen.Text = "";
		}

		/// <summary>
		/// The mode text goes in by ref. The panel is shown and switched to TSLeistungsart only
		/// after the call returns.
		/// </summary>
		public void ILeistungsartClick(object Sender)
		{
			string AAnzeigen;
			AAnzeigen = "Anzeigen";
			VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAnzeigen(ref AAnzeigen);
			this.PLeistungsartReiseziele.Visible = true;
			PCLeistungsartReiseziele.ActivePage = TSLeistungsart;
		}

		/// <summary>
		/// Hands the mode text "Anzeigen1" by ref to VerwaltungLeistungAnzeigen; no panel or flag
		/// of this form is changed here.
		/// </summary>
		public void IUnterkuenfteClick(object Sender)
		{
			string Aanzeigen;
			Aanzeigen = "Anzeigen1";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAnzeigen(ref Aanzeigen);
		}

		public void IMitarbeiterverwaltungClick(object Sender)
		{
			// Opens the employee area on its list page; these hides come before SeiteZeigen, which
			// shows PMitarbeiterverwaltung.
			myPanel.Visible = false;
			this.PKunden.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PControlling.Visible = false;
			this.PKostenrahmen.Visible = false;
			this.PFiliale.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PTermine.Visible = false;
			this.PBarverkauf.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PStatistikAuswertungen.Visible = false;
			this.PBuchhaltungAuswertungen.Visible = false;
			this.PKundeVerwaltung.Visible = false;
			this.RGVorgangArchiv.Visible = false;
			// The list page sets Mitarbeiter_Liste, which New and Save go by; SeiteZeigen shows it
			// again even when it stayed the active page while the area was hidden.
			SeiteZeigen(PMitarbeiterverwaltung, PCMitarbeiter, TSListeMitarbeiter, TSListeMitarbeiterShow);
			// Mitarbeiter_Liste is not in this list, so whatever the list page's handler set for
			// it during SeiteZeigen survives. Adding it here would clear it after the page ran.
			// VerwaltungBarAuswahl, which ArbeitsbereichZeigen leaves alone, is cleared at the
			// end.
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
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			Kontenrahmen = false;
			AuszugListe = false;
			startpanel = false;
			Barverkauf = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			Abfahrt_Liste = false;
			Abfahrt_Detail = false;
			ParamUStVoll = false;
			ParamUStHalb = false;
			ParamEntgelt100 = false;
			ParamEntgelt25 = false;
			ParamEntgelt5 = false;
			ParamEntgeltSteuerfrei = false;
			ParamUmbuchungskonto = false;
			VerwaltungBarAuswahl = false;
		}

		/// <summary>
		/// Opens the Filiale area with Filiale active and NAME as the only search mode.
		/// </summary>
		public void IFilialeClick(object Sender)
		{
			myPanel.Visible = false;
			this.PKunden.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PControlling.Visible = false;
			this.PKostenrahmen.Visible = false;
			this.PMitarbeiterverwaltung.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PTermine.Visible = false;
			this.PBarverkauf.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PStatistikAuswertungen.Visible = false;
			this.PBuchhaltungAuswertungen.Visible = false;
			this.PKundeVerwaltung.Visible = false;
			this.RGVorgangArchiv.Visible = false;
			// PFiliale is made visible only after the other panels are hidden.
			this.PFiliale.Visible = true;
			startpanel = false;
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
			VerwaltungBarAuswahl = false;
			VorgangReisendeSuchen = false;
			// The search field is emptied together with the mode list, so no search text from
			// another area carries over.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NAME");
			ComBSuche.Text = "NAME";
			ESuchen.Text = "";
		}

		/// <summary>
		/// Shows PKostenrahmen after hiding the other areas; apart from startpanel, no view flag
		/// changes.
		/// </summary>
		public void IKostenrahmenClick(object Sender)
		{
			myPanel.Visible = false;
			this.PKunden.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PControlling.Visible = false;
			this.PFiliale.Visible = false;
			this.PMitarbeiterverwaltung.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PTermine.Visible = false;
			this.PBarverkauf.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PStatistikAuswertungen.Visible = false;
			this.PBuchhaltungAuswertungen.Visible = false;
			this.PKundeVerwaltung.Visible = false;
			// RGVorgangArchiv is reached through the global FHauptformular instance, not through
			// this. It is the same control only when this form is that instance.
			Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
			this.PKostenrahmen.Visible = true;
			startpanel = false;
		}

		/// <summary>
		/// Shows PControlling after hiding the other areas; apart from startpanel, no view flag
		/// changes.
		/// </summary>
		public void IControllingClick(object Sender)
		{
			myPanel.Visible = false;
			this.PKunden.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PKostenrahmen.Visible = false;
			this.PFiliale.Visible = false;
			this.PMitarbeiterverwaltung.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PTermine.Visible = false;
			this.PBarverkauf.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PStatistikAuswertungen.Visible = false;
			this.PBuchhaltungAuswertungen.Visible = false;
			this.PKundeVerwaltung.Visible = false;
			Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
			this.PControlling.Visible = true;
			startpanel = false;
		}

		/// <summary>
		/// The side menu's group headers. A click shows the group's items and moves the headers below
		/// it down by their height; a second click folds the group again. BenutzerAbmelden folds them
		/// all and puts the headers back to their first positions.
		/// </summary>
		public void IVorgangsverwaltungUntermenueClick(object Sender)
		{
			// The flag records whether the group is open. It is flipped before the call, so it
			// already holds the new state. It must stay in step with the items' visibility, or the
			// next click shifts the headers the wrong way.
			VorgangsverwaltungClick = !VorgangsverwaltungClick;
			// The header stays where it is; only the five item images and the headers below it
			// react.
			UntermenueZeigen(VorgangsverwaltungClick, PVorgangsverwaltung, IMerkmale, IVeranstalter, ILeistungsart, IUnterkuenfte, IGebuehrenordnung);
		}

		public void IBuchhaltungUntermenueClick(object Sender)
		{
			BuchhaltungClick = !BuchhaltungClick;
			UntermenueZeigen(BuchhaltungClick, PBuchhaltung, IKontenrahmen, IAuswertung, IControlling, IKostenrahmen, ICAuswertung);
		}

		public void IStatistikUntermenueClick(object Sender)
		{
			StatistikClick = !StatistikClick;
			UntermenueZeigen(StatistikClick, PStatistiken, IUmsatzBuchungen, IUmsatzBarverkauf, IKunden, IBuchungen, IStBarverkauf);
		}

		/// <summary>
		/// The settings have no work area of their own, so their header and its arrow both fold the group.
		/// </summary>
		public void IGrundeinstellungenClick(object Sender)
		{
			EinstellungenClick = !EinstellungenClick;
			// This group has four items, so opening it moves the headers below by 4 × 26 = 104
			// pixels, and folding it moves them back by 104.
			UntermenueZeigen(EinstellungenClick, PGrundeinstellungen, IMitarbeiterverwaltung, IFiliale, IParameter, IVerwaltung);
		}

		public void IGrundeinstellungUntermenueClick(object Sender)
		{
			// Forwards to the header handler, so both controls flip the same EinstellungenClick
			// flag once per click.
			IGrundeinstellungenClick(Sender);
		}

		// Each item is 26 pixels high under its header.
		private void UntermenueZeigen(bool Zeigen, TPanel Kopf, params TImage[] Eintraege)
		{
			// Items are shown or hidden before any header moves.
			foreach (TImage eintrag in Eintraege)
			{
				eintrag.Visible = Zeigen;
			}
			// Example: opening the Vorgangsverwaltung group with five items gives 5 × 26 = 130,
			// and folding it gives -130; an empty item list gives 0.
			int verschiebung = (Zeigen ? 26 : -26) * Eintraege.Length;
			foreach (TPanel kopf in new TPanel[] { PVorgangsverwaltung, PBarVK, PKundenverwaltung, PMenueTermine, PBuchhaltung, PStatistiken, PMarketing, PGrundeinstellungen })
			{
				// Only headers strictly below the clicked one move, all by the same amount, so
				// their top-to-bottom order stays the same and the test still holds when several
				// groups are open. The clicked header itself never passes the test.
				if (kopf.Top > Kopf.Top)
				{
					kopf.Top = kopf.Top + verschiebung;
				}
			}
		}

		/// <summary>
		/// Opens the booking list; TSVorgaengeShow loads it and sets the search flags.
		/// </summary>
		public void IVorgangsverwaltungClick(object Sender)
		{
			SeiteZeigen(PVorgangsverwaltung2, PCVorgangsverwaltung, TSVorgaenge, TSVorgaengeShow);
		}

		/// <summary>
		/// Opens the customer list; TSKundenShow loads it.
		/// </summary>
		public void IKundenverwaltungClick(object Sender)
		{
			SeiteZeigen(PKunden, PCKunden, TSKunden, TSKundenShow);
		}

		/// <summary>
		/// Opens the tour operators; TSVeranstalterShow lists them and sets the search flags.
		/// </summary>
		public void IVeranstalterClick(object Sender)
		{
			SeiteZeigen(PVeranstalter, PCVeranstalter, TSVeranstalter, TSVeranstalterShow);
		}

		/// <summary>
		/// Opens the customer features and travel types; VerwaltungMerkmalAnzeigen shows the panel and
		/// fills its lists.
		/// </summary>
		public void IMerkmaleClick(object Sender)
		{
			string AAnzeigen = "Anzeigen";
			// The flags are cleared and the other areas hidden before the call, so any flag or
			// panel the called method sets is kept.
			ArbeitsbereichZeigen(PMerkmaleReisetypen);
			VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalAnzeigen(ref AAnzeigen);
		}

		// VCL gives a tab sheet OnShow only when the sheet itself comes on screen, not each time its
		// panel does, so a list that stayed the active page while its area was hidden is loaded here.
		private void SeiteZeigen(TPanel Bereich, TPageControl Seiten, TTabSheet Seite, TNotifyEvent Anzeigen)
		{
			// gezeigt is read before anything changes. It is true only when Seite is already the
			// active page and on screen. For example, a second click on the customer menu finds
			// TSKunden showing, so TSKundenShow is called directly to load the list again. Coming
			// from another area gives false, and no direct call is made.
			bool gezeigt = Seiten.ActivePage == Seite && Seite.Showing;
			// The flags are cleared before the page is chosen and before Anzeigen runs, so the
			// flags that the list page sets are the ones left at the end.
			ArbeitsbereichZeigen(Bereich);
			Seiten.ActivePage = Seite;
			if (gezeigt)
			{
				// Anzeigen is called with this form as Sender.
				Anzeigen(this);
			}
		}

		// Only one work area is visible at a time, as in the other menu handlers; like them, the menu
		// clears every view flag of the other areas (New and Save go by them), and the area's list
		// page sets its own.
		private void ArbeitsbereichZeigen(TPanel Bereich)
		{
			// The chain assigns false from right to left to every name in it. The search flags
			// such as VorgangSuchen, and VerwaltungBarAuswahl, are not in it and keep their
			// values.
			startpanel = Filiale = Kunde_Detail = Kunde_AP = Kunde_Notiz = Unterkunft = Termin = Vorgang = Veranstalter_AP = Veranstalter = Veranstalter_Detail =
				Bank = Auszug_Detail = Parameter = Kunde_Liste = Vorgang_Liste = Vorgang_Leistung = VorgangReisende = Veranstalter_Liste = Veranstalter_Prov =
				LeistungsartDetail = ReisezielDetail = UntekunftListe = Leistung_Liste = Mitarbeiter_Liste = Mitarbeiter_Detail = Kontenrahmen = AuszugListe =
				Barverkauf = Barverkauf_Liste = Serviceentgelt = KontorahmenKategorie = VorgangAbbrechen = Abfahrt_Liste = Abfahrt_Detail = TerminVorgangAnzeigen =
				VorgangAnzeigen = VorgangKundeDetails = false;
			// PStartpanel is in this list too, so the start screen is hidden along with every area
			// other than Bereich.
			foreach (TPanel panel in new TPanel[] { myPanel, PStartpanel, PKunden, PVorgangsverwaltung2, PMerkmaleReisetypen, PVeranstalter, PBuchhaltungBuchhaltung,
				PKontenrahmen, PControlling, PKostenrahmen, PFiliale, PMitarbeiterverwaltung, PUnterkuenfte, PLeistungsartReiseziele, PTermine, PBarverkauf,
				PGebuehrenordnung, PMarketing2, PParameter, PKundeFahrzeug, PStatistikAuswertungen, PBuchhaltungAuswertungen, PKundeVerwaltung })
			{
				// Each panel is visible exactly when it is Bereich. For example, Bereich = PKunden
				// leaves only PKunden visible, and a Bereich that is not in the list leaves all of
				// them hidden.
				panel.Visible = panel == Bereich;
			}
			// RGVorgangArchiv is shown only together with PVorgangsverwaltung2 and hidden for
			// every other area.
			RGVorgangArchiv.Visible = Bereich == PVorgangsverwaltung2;
		}
	}
}

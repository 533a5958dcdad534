/*
 * Event handlers of the main form: open a Vorgang from the appointment grid, switch to the
 * accounting evaluations panel, open a web page, and tidy address fields when focus leaves them.
 * Each PLZ handler looks up the places for the entered postcode in VERWALTUNG_PLZ and fills the
 * matching Ort combo box, so it must run before the Ort handler of the same address. Every PLZ
 * handler uses the one shared query ADOQAllgemain: it closes it, replaces its SQL and leaves it
 * open. Ort, name and street handlers uppercase the first letter, the Unterkunft handlers pass a
 * topic string to VerwaltungLeistungFelderPruefen, and two fields go through Datum_Erzeugen_Exit.
 */
namespace Hauptformular
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Datenmodul.Units;
    using Funktionsmodul.Units;
    using static Hauptformular.Units.Hauptformular;
    using System;
  

    public partial class TFHauptformular : Borland.Vcl.TForm
	{
        /// <summary>
        /// VorgangAnzeigen aus dem Termin
        /// </summary>
        /// <param name="Sender"></param>
		public void DBGridTermineDblClick(object Sender)
		{
            // Column 2 of the current grid row holds the Vorgang ID. A blank or whitespace-only
            // cell means the handler changes nothing: no flags, no panels, no call.
            if (SysUtils.Trim(DBGridTermine.get_Fields(2).Text) != string.Empty)
            {
                // The four mode flags are set before VorgangAnzeigen is called, so the call runs
                // with the form already in the "Termin shows Vorgang" state rather than a plain
                // Vorgang or Termin state.
                TerminVorgangAnzeigen = true;
                VorgangAnzeigen = false;
                VonTermin = false;
                Termin = false;
                TerminVorgang_ID = SysUtils.Trim(DBGridTermine.get_Fields(2).Text);
                // VorgangAnzeigen takes the ID by ref, so it is passed through this local rather
                // than directly.
                string momVorgangsId = SysUtils.Trim(DBGridTermine.get_Fields(2).Text);


                // The appointments panel is hidden, and the Vorgang panel and its tab are made
                // visible before VorgangAnzeigen runs.
                PTermine.Visible = false;
                Vorgang = true;
                PVorgangsverwaltung2.Visible = true;
                TSVorgang.Show();
                // This is the second by-ref argument of VorgangAnzeigen, and "nicht Suchen" is the
                // only value this handler ever sends.
                string StartHauptmodul = "nicht Suchen";

                VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref momVorgangsId, ref StartHauptmodul);

            }
		}

        /// <summary>
        /// Auswertungen
        /// </summary>
        /// <param name="Sender"></param>
		public void IAuswertungClick(object Sender)
		{
			// Every other work panel is hidden first, so only PBuchhaltungAuswertungen stays
			// visible. A new work panel added to the form must also be hidden here, or it stays
			// visible alongside.
			myPanel.Visible = false;
			PKunden.Visible = false;

			PVorgangsverwaltung2.Visible = false;

			PMerkmaleReisetypen.Visible = false;
			PVeranstalter.Visible = false;

			PBuchhaltungBuchhaltung.Visible = false;
			PKontenrahmen.Visible = false;
			PControlling.Visible = false;
			PKostenrahmen.Visible = false;
			PFiliale.Visible = false;

			PMitarbeiterverwaltung.Visible = false;
			PUnterkuenfte.Visible = false;
			PLeistungsartReiseziele.Visible = false;
			PBarverkauf.Visible = false;
			PGebuehrenordnung.Visible = false;
			PMarketing2.Visible = false;
			PParameter.Visible = false;
			PKundeFahrzeug.Visible = false;
			PStatistikAuswertungen.Visible = false;
			PTermine.Visible = false;
			FHauptformular.RGVorgangArchiv.Visible = false;
			FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
			PBuchhaltungAuswertungen.Visible = true;

			FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
			FHauptformular.PParameterBuchhaltung.Visible = false;
			FHauptformular.PParameterBuchhaltungZahlungen.Visible = false;
			// Both the list and the description are cleared before filling, so repeated clicks do
			// not append the seven report names again.
			LBBuchhaltungAuswertungListen.Items.Clear();
			MBuchhaltungauswertungBeschreibung.Lines.Clear();
			LBBuchhaltungAuswertungKategorie.get_Selected(0);
			// The seven entries are fixed, and the order in which they are added is their index
			// order in the list box.
			LBBuchhaltungAuswertungListen.Items.Add("OP Direktinkasso");
			LBBuchhaltungAuswertungListen.Items.Add("OP Direktinkasso nach Reisetyp");
			LBBuchhaltungAuswertungListen.Items.Add("OP Barverkauf");        
			LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Kunden");
			LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Veranstalter");
			LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Kunde\\Veranstalter");
			LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Kunde\\Veranstalter nach Reisetyp");
			// Description and group caption are preset for the first entry, OP Direktinkasso.
			MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für OP Direktinkasso folgt!");
			GBBuchhaltungAuswertungParameter.Caption = "Parameter OP Direktinkasso";

			// The OP list parameters are shown while the customer number input and the checkbox
			// are hidden. The checkbox is also unchecked, so it holds no earlier value while
			// hidden.
			PBuchhaltungAuswertungParameterOPListen.Visible = true;
			FHauptformular.LAuswertungBHKunde.Visible = false;
			FHauptformular.EAuswertungBHKundeNr.Visible = false;
			FHauptformular.CBAuswertungBHAbg.Checked = false;
			FHauptformular.CBAuswertungBHAbg.Visible = false;
		}


        /// <summary>
        /// Die Herstellerfirma im Internet aufrufen
        /// </summary>
        /// <param name="Sender"></param>
        public void Label313Click(object Sender)
		{
			// Opens the page through the shell with no owner window (handle 0). The last argument
			// is the window show command.
			ShellAPI.ShellExecute(0, "open", "IEXPLORE.EXE", "www.travel-vendor.example", "", 5);
		}

        /// <summary>
        /// Beim Verlassen vom Plz Feld auswählen
        /// </summary>
        /// <param name="Sender"></param>
        public void EVeranstalterAP_PLZExit(object Sender)
		{
			// The Ort list is emptied first, even when the PLZ is blank, so places from an earlier
			// PLZ are no longer offered.
			ComBVeranstalterAP_Ort.Items.Clear();

			// sOrt keeps its default when the query returns no row, and that default is what an
			// empty Ort field receives below.
			String sPlz, sOrt  = default(String);
			if (SysUtils.Trim(this.EVeranstalterAP_PLZ.Text) != "")
			{

				sPlz = SysUtils.Trim(this.EVeranstalterAP_PLZ.Text);
				// ADOQAllgemain is shared. It is closed before its SQL is replaced and stays open
				// afterwards, holding this lookup's rows until its next user changes it.
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;

				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Single quotes are doubled so the PLZ stays inside the SQL literal: an input of
				// O'1 becomes 'O''1'. The rows come back sorted by ORT ascending.
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					// The first row is the alphabetically smallest place. Example: a PLZ with rows
					// Neudorf and Altdorf yields the list Altdorf, Neudorf, and Altdorf becomes
					// the suggestion.
					sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

					// The loop starts on the current first row, so the suggested place is also the
					// first list entry.
					while (Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
					{
						ComBVeranstalterAP_Ort.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
						Datenmodul.DataModule1.ADOQAllgemain.Next();
					}

				}


				// A place the user already typed is never overwritten; only an empty field takes
				// the first match.
				if (SysUtils.Trim(ComBVeranstalterAP_Ort.Text) == "")
				{
					ComBVeranstalterAP_Ort.Text = sOrt;
				}
			}

		}

        /// <summary>
        /// Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
        public void ComBVeranstalterAP_OrtEnter(object Sender)
		{
			// Runs when the field is entered, not left, so it capitalizes whatever text the box
			// already holds, such as a place filled in by the PLZ lookup.
			int i;
			var s = SysUtils.Trim(this.ComBVeranstalterAP_Ort.Text);

			if (s != "")
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				// y equals s because s is already trimmed, so i is the full length of s.
				// Substring(1, i - 1) is then everything after the first character, which is empty
				// for one-character input.
				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				// Only the first character changes, using the current culture: "neustadt am see"
				// becomes "Neustadt am see", and leading and trailing spaces are dropped when the
				// text is written back.
				this.ComBVeranstalterAP_Ort.Text = st.ToUpper() + sl;
			}

		}

        /// <summary>
        /// Das Veranstalter PLZ
        /// </summary>
        /// <param name="Sender"></param>
        public void EVeranstalterPLZExit(object Sender)
		{

			// Same PLZ lookup as EVeranstalterAP_PLZExit, clearing and filling ComBVeranstalterOrt
			// and suggesting the first place only when that box is empty.
			ComBVeranstalterOrt.Items.Clear();
			String sPlz, sOrt  = default(string);
			if (SysUtils.Trim(this.EVeranstalterPLZ.Text) != string.Empty)
			{

				sPlz = SysUtils.Trim(this.EVeranstalterPLZ.Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;

				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

					while (Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
					{
						ComBVeranstalterOrt.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
						Datenmodul.DataModule1.ADOQAllgemain.Next();
					}

				}


				if (SysUtils.Trim(ComBVeranstalterOrt.Text) == string.Empty)
				{
					ComBVeranstalterOrt.Text = sOrt;
				}
			}
		}

        /// <summary>
        /// Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBVeranstalterOrtExit(object Sender)
		{
			// Same capitalization as ComBVeranstalterAP_OrtEnter, but applied when focus leaves
			// the Ort box.
			int i;
			var s = SysUtils.Trim(this.ComBVeranstalterOrt.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				this.ComBVeranstalterOrt.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Das Kunde PLZ
        /// </summary>
        /// <param name="Sender"></param>
		public void EBarKundePLZExit(object Sender)
		{
			// Same PLZ lookup for the customer address in cash sales, feeding ComBBarKundeOrt
			// through the shared query.
			ComBBarKundeOrt.Items.Clear();
			String sPlz, sOrt  = default(string);
			if (SysUtils.Trim(EBarKundePLZ.Text) != string.Empty)
			{

				sPlz = SysUtils.Trim(this.EBarKundePLZ.Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;

				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

					while (Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
					{
						ComBBarKundeOrt.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
						Datenmodul.DataModule1.ADOQAllgemain.Next();
					}

				}


				if (SysUtils.Trim(ComBBarKundeOrt.Text) == string.Empty)
				{
					ComBBarKundeOrt.Text = sOrt;
				}
			}
		}

        /// <summary>
        /// Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBBarKundeOrtExit(object Sender)
		{
			// Capitalizes the first letter of the cash-sale customer's place on exit. Trimmed text
			// of length 1 gives just that letter uppercased.
			int i;
			var s = SysUtils.Trim(this.ComBBarKundeOrt.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				this.ComBBarKundeOrt.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Das Mitarbeiter PLZ
        /// </summary>
        /// <param name="Sender"></param>
		public void EMitarbeiterPLZExit(object Sender)
		{
            // Same PLZ lookup for the employee address; the Ort list is cleared even when the PLZ
            // is blank.
            ComBMitarbeiterOrt.Items.Clear();
            String sPlz, sOrt  = default(string);
			if (SysUtils.Trim(EMitarbeiterPLZ.Text) != string.Empty)
			{
				sPlz = SysUtils.Trim(this.EMitarbeiterPLZ.Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;

				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

					while (Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
					{
						ComBMitarbeiterOrt.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
						Datenmodul.DataModule1.ADOQAllgemain.Next();
					}

				}


				if (SysUtils.Trim(ComBMitarbeiterOrt.Text) == string.Empty)
				{
					ComBMitarbeiterOrt.Text = sOrt;
				}
			}
		}

        /// <summary>
        /// Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBMitarbeiterOrtExit(object Sender)
		{
			// Uppercases the first letter of the employee's place and writes the trimmed result
			// back.
			int i;
			var s = SysUtils.Trim(ComBMitarbeiterOrt.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				ComBMitarbeiterOrt.Text = st.ToUpper() + sl;
			}

        }

        /// <summary>
        /// Das Unterkunft PLZ
        /// </summary>
        /// <param name="Sender"></param>
		public void EUnterkunftPLZExit(object Sender)
		{
			// Unterkunft fields are not handled here. The topic string tells
			// VerwaltungLeistungFelderPruefen which field to check, and because it is passed by
			// ref it must be a variable, not a literal.
			String sThema = "Plz";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref sThema);
		}

        /// <summary>
        ///Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBUnterkunftOrtExit(object Sender)
		{
			// Same delegation with the topic "Ort". Each topic string sent by this file must be
			// one that VerwaltungLeistungFelderPruefen expects.
			string sThema = "Ort";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref sThema);
		}

        /// <summary>
        /// Das Ansprechpartner PLZ
        /// </summary>
        /// <param name="Sender"></param>
		public void EAnsprechpartnerPLZExit(object Sender)
		{
			// Same PLZ lookup for the contact person, feeding ComBAnsprechpartnerOrt. Its loop
			// tests !Eof, which is equivalent to the Eof == false form in the other handlers.
			ComBAnsprechpartnerOrt.Items.Clear();
			String sPlz, sOrt  = default(string);
			if (SysUtils.Trim(this.EAnsprechpartnerPLZ.Text) != string.Empty)
			{

				sPlz = SysUtils.Trim(this.EAnsprechpartnerPLZ.Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;

				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

					while (!Datenmodul.DataModule1.ADOQAllgemain.Eof)
					{
						ComBAnsprechpartnerOrt.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
						Datenmodul.DataModule1.ADOQAllgemain.Next();
					}

				}


				if (SysUtils.Trim(ComBAnsprechpartnerOrt.Text) == string.Empty)
				{
					ComBAnsprechpartnerOrt.Text = sOrt;
				}
			}
		}

        /// <summary>
        ///Das Filiale PLZ
        /// </summary>
        /// <param name="Sender"></param>
		public void EFilialePLZExit(object Sender)
		{

			// Same PLZ lookup for the branch address, feeding the combo box ComBFilialeOtr.
			ComBFilialeOtr.Items.Clear();
			String sPlz, sOrt  = default(string);
			if (SysUtils.Trim(this.EFilialePLZ.Text) != string.Empty)
			{

				sPlz = SysUtils.Trim(this.EFilialePLZ.Text);
				Datenmodul.DataModule1.ADOQAllgemain.Active = false;

				Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
				Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

					while (!Datenmodul.DataModule1.ADOQAllgemain.Eof)
					{
						ComBFilialeOtr.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
						Datenmodul.DataModule1.ADOQAllgemain.Next();
					}

				}


				if (SysUtils.Trim(ComBFilialeOtr.Text) == string.Empty)
				{
					ComBFilialeOtr.Text = sOrt;
				}
			}

		}

        /// <summary>
        /// Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBFilialeOtrExit(object Sender)
		{
			// Uppercases the first letter of the branch's place after trimming; an empty box is
			// left unchanged.
			int i;
			var s = SysUtils.Trim(this.ComBFilialeOtr.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				ComBFilialeOtr.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBAnsprechpartnerOrtExit(object Sender)
		{

			// Uppercases the first letter of the contact person's place; the rest of the text
			// keeps its case.
			int i;
			var s = SysUtils.Trim(ComBAnsprechpartnerOrt.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				ComBAnsprechpartnerOrt.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Kunde das Ort-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void ComBKundeOrtExit(object Sender)
		{
			// Uppercases the first letter of the customer's place on exit, after EKundePlzExit may
			// have filled the box.
			int i;
			var s = SysUtils.Trim(ComBKundeOrt.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				ComBKundeOrt.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Das Plz-Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
        public void EKundePlzExit(object Sender)
		{
            // Same PLZ lookup for the customer address, feeding ComBKundeOrt and suggesting the
            // first place only when that box is empty.
            ComBKundeOrt.Items.Clear();
	        String sPlz, sOrt = default(string);
	        if (SysUtils.Trim(this.EKundePlz.Text) != string.Empty)
	        {
		        sPlz = SysUtils.Trim(this.EKundePlz.Text);
		        Datenmodul.DataModule1.ADOQAllgemain.Active = false;

		        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
		        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='" + sPlz.Replace("'", "''") + "'" + " order by \"ORT\" ASC");
		        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
		        if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
		        {
			        sOrt = SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);

			        while (Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
			        {
				        ComBKundeOrt.Items.Add(SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ORT").AsString));
				        Datenmodul.DataModule1.ADOQAllgemain.Next();
			        }

		        }


		        if (SysUtils.Trim(ComBKundeOrt.Text) == string.Empty)
		        {
			        ComBKundeOrt.Text = sOrt;
		        }

	        }
        }


        public void IKundenClick(object Sender)
		{

		}

        /// <summary>
        /// Das Strassenfeld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
        public void EFilialeStrasseExit(object Sender)
		{
			// Uppercases only the first letter of the branch street: "hauptstrasse 5" becomes
			// "Hauptstrasse 5".
			int i;
			var s = SysUtils.Trim(EFilialeStrasse.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				EFilialeStrasse.Text = st.ToUpper() + sl;
			}

		}

        /// <summary>
        /// Das Firmenfeld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
        public void EFilialeName2Exit(object Sender)
		{
			// Same first-letter capitalization for the second branch name line.
			int i;
			var s = SysUtils.Trim(EFilialeName2.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				EFilialeName2.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Das Namefeld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
        public void EFilialeName1Exit(object Sender)
		{
			// Same first-letter capitalization for the first branch name line; a name already
			// starting with a capital is only trimmed.
			int i;
			var s = SysUtils.Trim(EFilialeName1.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

                i = y?.Length ?? 0;
                st = s.Substring(0, 1);
                sl = s.Substring(1, i - 1);
                EFilialeName1.Text = st.ToUpper() + sl;
			}

		}

        /// <summary>
        /// Unterkunft das Banknamen bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
        public void EUnterkunftBanknameExit(object Sender)
		{
			// Delegates the Unterkunft bank name with the topic "Bankname".
			String sThema = "Bankname";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref sThema);
		}

        /// <summary>
        /// Ungerkunft das Strassenfeld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EUnterkunftStrasseExit(object Sender)
		{
			// Delegates the Unterkunft street with the topic "Strasse".
			String sThema = "Strasse";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref sThema);
		}

        /// <summary>
        /// Unterkunft das Name2 Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EUnterkunftname2Exit(object Sender)
		{
			// Delegates the Unterkunft second name line with the topic "Name2".
			String sThema = "Name2";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref sThema);
		}

        /// <summary>
        /// Unterkunft das Name1 Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EUnterkunftName1Exit(object Sender)
		{
			// Delegates the Unterkunft first name line with the topic "Name1".
			String sThema = "Name1";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref sThema);
		}

        /// <summary>
        /// Das Strassenfeld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EMitarbeiterStrasseExit(object Sender)
		{
			// Uppercases the first letter of the employee street after trimming.
			int i;
			var s = SysUtils.Trim(EMitarbeiterStrasse.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				EMitarbeiterStrasse.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Mitarbeiter das Name2 Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EMitarbeiterName2Exit(object Sender)
		{
			// Uppercases the first letter of the employee's second name line after trimming.
			int i;
			var s = SysUtils.Trim( EMitarbeiterName2.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				this.EMitarbeiterName2.Text = st.ToUpper() + sl;
			}

		}

        /// <summary>
        /// Vorgang das Ansprechpartner Feld bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EVorgangAPExit(object Sender)
		{
			// Handled like EMitarbeiterGebExit: the trimmed text goes by ref through
			// Datum_Erzeugen_Exit, and the trimmed result replaces the field text, even when the
			// input was blank.
			String sDatum = SysUtils.Trim(EVorgangAP.Text);
			String sStr = Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref sDatum);
			EVorgangAP.Text = SysUtils.Trim(sStr);
		}

        /// <summary>
        /// Das Feld Name2 bearbeiten
        /// </summary>
        /// <param name="Sender"></param>
		public void EVorgangAPName2Exit(object Sender)
		{

			// Uppercases the first letter of EVorgangAPName2 after trimming; whitespace-only input
			// is left as it is.
			int i;
			var s = SysUtils.Trim(EVorgangAPName2.Text);

			if (s != string.Empty)
			{
				String st, sl;
				var y = SysUtils.Trim(s);

				i = y?.Length ?? 0;
				st = s.Substring(0, 1);
				sl = s.Substring(1, i - 1);
				EVorgangAPName2.Text = st.ToUpper() + sl;
			}
		}

        /// <summary>
        /// Ein Datum erzeugen nach dem Verlassen
        /// </summary>
        /// <param name="Sender"></param>
		public void EMitarbeiterGebExit(object Sender)
		{
			// The trimmed field text goes by ref through Datum_Erzeugen_Exit, and the result is
			// trimmed again before it replaces the text.
			String sDatum = SysUtils.Trim(EMitarbeiterGeb.Text);
			String sStr = Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref sDatum);
			EMitarbeiterGeb.Text = SysUtils.Trim(sStr);
		}

	}
}

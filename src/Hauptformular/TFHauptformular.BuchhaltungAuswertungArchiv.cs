/*
 * Event handlers on the main form for archiving and restoring processes, a cash-sale selection
 * page, chart-of-accounts maintenance, and the parameter page for accounting reports. Most
 * handlers read a trimmed control text and hand it by ref to helpers in the archiving, utility and
 * report-parameter units, or reopen a dataset on the shared DataModule1 with new SQL. Date fields
 * are formatted on every key release by Datum_Erzeugen and finalised on exit by
 * Datum_Erzeugen_Exit. The archive grid is filled once the end date is left, and restoring reads
 * from that grid, so the date range must be entered first. Mode flags on the form are switched
 * here so other handlers can tell which page or search is active.
 */
namespace Hauptformular
{
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	public partial class TFHauptformular    : global::Borland.Vcl.TForm
	{
		
		/// <summary>
		/// Restores the process in the first column of the selected archive grid row, but only
		/// while the archive dataset is open; with it closed the click does nothing.
		/// </summary>
		public void BtVorgangWiederherstellenClick(object Sender)
		{
			const
				bool ADOQVorgangArchivieren = true;
			
			if (Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active == ADOQVorgangArchivieren)
			{
				// Column 0 of the archive grid is VORGANG_ID_PK from the archive query built in
				// EArchivBisExit.
				string vorgang = Borland.Vcl.Units.SysUtils.Trim(DBGridVorgangArchiv.get_Fields(0).Text);
				
				VorgangArchivieren.Units.VorgangArchivieren.Vorgang_Archivieren.VorgangArchiv_VorgangHerstellen(ref vorgang);
			}
		}
		
		public void CBBarverkaufZahlungExit(object Sender)
		{
			// Exact, case-sensitive comparison after trimming: "einnahmen", an empty box or any
			// other text fails the check.
			string bart_2_3 = Borland.Vcl.Units.SysUtils.Trim(CBBarverkaufZahlung.Text);
			
			if (bart_2_3 != "Einnahmen" & bart_2_3 != "Ausgaben")
			{
				DialogResult result;
				
				// The box offers only OK, so after the message focus returns to the combo box and
				// the user must correct the entry before moving on.
				result = System.Windows.Forms.MessageBox.Show("Hier dürfen Sie nur den Wortlaut Einnahmen oder Ausgaben eintragen!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (result == DialogResult.OK)
				{
					CBBarverkaufZahlung.SetFocus();
				}
			}
		}
		
		public void ComBAuszugArt2Exit(object Sender)
		{
			// Same check as the cash-sale field, here for the second statement-type box.
			string bart_2 = Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt2.Text);
			
			if (bart_2 != "Einnahmen" & bart_2 != "Ausgaben")
			{
				DialogResult result;
				
				result = System.Windows.Forms.MessageBox.Show("Hier dürfen Sie nur den Wortlaut Einnahmen oder Ausgaben eintragen!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (result == DialogResult.OK)
				{
					ComBAuszugArt2.SetFocus();
				}
			}
		}
		
		public void ComBAuszugArtExit(object Sender)
		{
			// Same check again, here for the first statement-type box.
			string bart = Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt.Text);
			
			if (bart != "Einnahmen" & bart != "Ausgaben")
			{
				DialogResult result;
				
				result = System.Windows.Forms.MessageBox.Show("Hier dürfen Sie nur den Wortlaut Einnahmen oder Ausgaben eintragen!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (result == DialogResult.OK)
				{
					ComBAuszugArt.SetFocus();
				}
			}
		}
		
		/// <summary>
		/// Deletes an account from the chart of accounts only after a confirmation and only if no
		/// bank statement line refers to it.
		/// </summary>
		public void BtKontoLoeschenClick(object Sender)
		{
			DialogResult result;
			
			result = System.Windows.Forms.MessageBox.Show("Konto wirklich löschen?", "Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				global::Borland.Vcl.TADOQuery aDOQAllgemain;
				global::Borland.Vcl.TStrings sql;
				
				// Column 0 holds BANK_KONTENRAHMEN_ID_PK and column 1 KONTO_NR, matching the
				// column order of the list query below.
				string id = Borland.Vcl.Units.SysUtils.Trim(DBGridVerwaltungKontenrahmen.get_Fields(0).Text);
				string konto = Borland.Vcl.Units.SysUtils.Trim(DBGridVerwaltungKontenrahmen.get_Fields(1).Text);
				
				// The shared query must be closed before its SQL is replaced; the usage check is
				// filled with the grid's column 1 value.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KONTENRAHMEN_ID_FK\" from \"BANK_AUSZUG\" where \"KONTENRAHMEN_ID_FK\"=:konto");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("konto").Value = konto;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Zero rows means no statement line carries this value, so the delete may run; one
				// or more rows lead to the message in the else branch.
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
				{
					// The same shared query object is reused for the delete; ExecSQL is used
					// because DELETE returns no result set.
					aDOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					sql = aDOQAllgemain.SQL;
					sql.Clear();
					sql.Add("Delete From \"BANK_KONTENRAHMEN\" where \"BANK_KONTENRAHMEN_ID_PK\"=:id");
					aDOQAllgemain.Parameters.ParamByName("id").Value = id;
					aDOQAllgemain.ExecSQL();
					
					// Reopening with the same ordered statement as the tab's show handler
					// refreshes the grid so the deleted row disappears.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungKontenrahmen.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungKontenrahmen.CommandText = "Select BANK_KONTENRAHMEN_ID_PK, KONTO_NR, NAME, KONTO_ANZEIGEN from BANK_KONTENRAHMEN order by KONTO_NR ASC";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungKontenrahmen.Active = true;
					
					DBGridVerwaltungKontenrahmen.SetFocus();
				}
				else
				{
					Borland.Vcl.Units.Dialogs.ShowMessage("Konto kann nicht gelöscht werden!\rKonto wurde schon verbucht!");
				}
			}
		}
		
		/// <summary>
		/// Reloads the account list ordered by account number each time the tab is shown, so
		/// changes made elsewhere appear.
		/// </summary>
		public void TSVerwaltungKontenrahmenShow(object Sender)
		{
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungKontenrahmen.CommandText = "Select BANK_KONTENRAHMEN_ID_PK, KONTO_NR, NAME, KONTO_ANZEIGEN from BANK_KONTENRAHMEN order by KONTO_NR ASC";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungKontenrahmen.Active = true;
			
			DBGridVerwaltungKontenrahmen.SetFocus();
		}
		
		/// <summary>
		/// Empty handler; resizing the page control needs no extra work here.
		/// </summary>
		public void PCKundeVerwaltungResize(object Sender)
		{
		}
		
		/// <summary>
		/// Owner-draws the customer page tabs: tab 0 in button-face colours with window text, tab 1
		/// maroon with white text; any other index keeps the canvas colours left from before.
		/// </summary>
		public void PCKundeVerwaltungDrawTab(TCustomTabControl Control, int TabIndex, Borland.Vcl.TRect Rect, bool Active)
		{
			TCanvas canvas;
			string s;
			
			int y;
			int x;
			
			canvas = Control.Canvas;
			
			switch (TabIndex)
			{
				case 0:
					
					canvas.Brush.Color = Borland.Vcl.TColor.clBtnFace;
					canvas.Font.Color = Borland.Vcl.TColor.clWindowText;
					break;
				case 1:
					
					canvas.Brush.Color = Borland.Vcl.TColor.clMaroon;
					canvas.Font.Color = Borland.Vcl.TColor.clWhite;
					break;
			}
			
			// Centres the caption with integer division, e.g. Rect.Left 10, Rect.Right 110, text
			// width 40 gives x = 10 + (100 - 40) / 2 = 40.
			s = PCKundeVerwaltung.get_Pages(TabIndex).Caption;
			x = Rect.Left + (Rect.Right - Rect.Left - canvas.TextWidth(s)) / 2;
			// Height is measured on "Gg" so the centring allows for both a capital and a
			// descender, independent of the caption's letters.
			y = Rect.Top + (Rect.Bottom - Rect.Top - canvas.TextHeight("Gg")) / 2;
			// The rectangle is filled first so the old tab face is cleared before the caption is
			// drawn over it.
			canvas.FillRect(Rect);
			canvas.TextOut(x, y, s);
		}
		
		/// <summary>
		/// Only opens the bank dataset; if it is already open, setting Active to true again leaves
		/// it as it is.
		/// </summary>
		public void TSBankShow(object Sender)
		{
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVerwaltungBank.Active = true;
		}
		
		/// <summary>
		/// Switches the form into account-selection mode for the cash-sale page and shows the
		/// chart-of-accounts panel with a search box ready for input.
		/// </summary>
		public void IVerwaltungBarAuswahlKontoClick(object Sender)
		{
			string s1;
			string s3;
			string s2;
			
			// These flags tell the shared search and selection handlers that a chosen account
			// belongs to the cash-sale selection, not the plain selection list.
			VerwaltungBarAuswahlKonto = true;
			Kontenrahmen = true;
			VerwaltungBarAuswahl = false;
			PKundeVerwaltung.Visible = false;
			s1 = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"BANK_KONTENRAHMEN\".\"ART\", \"NOTIZ\",";
			s2 = "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"";
			// The joins are written in the WHERE clause, so an account without a matching
			// account-type row or GuV row does not appear in the list.
			s3 = ",\"GESPERRT\",\"0_KONTO\" from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " + "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") and " + "(\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\")";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = s1 + s2 + s3 + " order by \"KONTO_NR\"";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
			PKontenrahmen.Visible = true;
			TSKontenrahmen.Show();
			KontenrahmenSuchen = true;
			// The search combo gets exactly two modes, defaulting to search by number, and the
			// search text is cleared before focus goes to it.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NUMMER");
			ComBSuche.Items.Add("BEZEICHNUNG");
			ComBSuche.Text = "NUMMER";
			ESuchen.Text = "";
			ESuchen.SetFocus();
		}
		
		/// <summary>
		/// Clears every page and search mode flag so no earlier mode stays active, then sets
		/// VerwaltungBarAuswahl as the only mode and opens the cash-sale selection grid.
		/// </summary>
		public void TSBarverkaufAuswahlShow(object Sender)
		{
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
			Barverkauf = false;
			Serviceentgelt = false;
			Mitarbeiter_Detail = false;
			Barverkauf_Liste = false;
			AuszugBearbeiten = false;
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
			BankSuchen = false;
			KontenrahmenSuchen = false;
			UnterkunftVerwaltungSuchen = false;
			Auszug_Detail = false;
			
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			
			startpanel = false;
			TerminVorgangAnzeigen = false;
			KundeVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Bank = false;
			AuszugBearbeiten = false;
			Kunde_Liste = false;
			Vorgang_Liste = false;
			Veranstalter_Liste = false;
			ReisezielDetail = false;
			
			UntekunftListe = false;
			Leistung_Liste = false;
			Mitarbeiter_Liste = false;
			
			VorgangSuchenDetail = false;
			
			// Set after the reset block so it is the one flag left true when the page is shown.
			VerwaltungBarAuswahl = true;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSBarAuswahl.Active = true;
			DBGridBarAuswahl.SetFocus();
			
			// The archive checkbox on this page always starts unchecked.
			CBVorgangArchivAW.Checked = false;
		}
		
		/// <summary>
		/// Clears the status label and resets the progress bar to 0 so a new archiving run starts
		/// from an empty display.
		/// </summary>
		public void TSvorgangArchivierenShow(object Sender)
		{
			LVorgangArchivierung.Caption = "";
			
			PBArchivierung.Position = 0;
			PBArchivierung.Perform(0x0409, 0, 0xFF0000);
		}
		
		/// <summary>
		/// Passes the trimmed from and to dates by ref to the archiving unit, which does the actual
		/// move of processes into the archive.
		/// </summary>
		public void BtVorgangArchivierenClick(object Sender)
		{
			string von;
			string bis;
			
			von = Borland.Vcl.Units.SysUtils.Trim(EArchivVon.Text);
			bis = Borland.Vcl.Units.SysUtils.Trim(EArchivBis.Text);
			
			VorgangArchivieren.Units.VorgangArchivieren.Vorgang_Archivieren.VorgangArchiv_VorgangArchivieren(ref von, ref bis);
		}
		
		/// <summary>
		/// Finalises the entered end date, then fills both archive grids for the range: closed
		/// processes still in VORGANG and entries already in VORGANG_ARCHIV.
		/// </summary>
		public void EArchivBisExit(object Sender)
		{
			string datum;
			string d1;
			string d3;
			string d2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EArchivBis.Text);
			// The normalised date is written back before the queries read the field, so the :bis
			// parameter gets the formatted value.
			d1 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref datum);
			EArchivBis.Text = Borland.Vcl.Units.SysUtils.Trim(d1);
			
			d3 = "Select \"VORGANG\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG\".\"DATUM\", \"VORGANG\".\"VOM\", \"VORGANG\".\"BIS\"";
			// Only processes flagged with 'X' in VORGANG_ABGESCHLOSSEN qualify; both bounds are
			// inclusive on DATUM.
			d2 = "from \"VORGANG\",\"KUNDE\" Where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and" + "(\"VORGANG\".\"DATUM\" >= :von" + " and \"VORGANG\".\"DATUM\" <= :bis" + ")" + "and (\"VORGANG\".\"VORGANG_ABGESCHLOSSEN\"=" + "\'" + "X" + "\'" + ")";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = false;
			// CommandText is set before the parameters are assigned, because :von and :bis only
			// exist once the new statement text is in place.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.CommandText = d3 + d2;
			// Values are read through the global form instance; EArchivVon holds whatever its own
			// exit handler left there.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Parameters.ParamByName("von").Value = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Parameters.ParamByName("bis").Value = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = true;
			
			d3 = "Select \"VORGANG_ARCHIV\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG_ARCHIV\".\"DATUM\", \"VORGANG_ARCHIV\".\"VOM\", \"VORGANG_ARCHIV\".\"BIS\"";
			// The archive query has no completion filter, so every archived entry in the range is
			// listed; this dataset is the one BtVorgangWiederherstellenClick checks and reads.
			d2 = "from \"VORGANG_ARCHIV\",\"KUNDE\" Where (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG_ARCHIV\".\"DATUM\" >= :von" + " and \"VORGANG_ARCHIV\".\"DATUM\" <= :bis" + ")";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.CommandText = d3 + d2;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Parameters.ParamByName("von").Value = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Parameters.ParamByName("bis").Value = Borland.Vcl.Units.SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active = true;
		}
		
		/// <summary>
		/// Reformats the end date on each key release: the current text and the key code go to
		/// Datum_Erzeugen, and its result replaces the text.
		/// </summary>
		public void EArchivBisKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Position;
			string datum;
			string s;
			string s2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EArchivBis.Text);
			// The key code is passed as its decimal text, e.g. a key code of 49 becomes "49".
			s = Key.ToString();
			s2 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref datum, ref s);
			// The caret is placed at the end of the returned string so typing continues after the
			// inserted characters; a null result puts it at 0.
			Position = s2 != null ? s2.Length : 0;
			EArchivBis.Text = Borland.Vcl.Units.SysUtils.Trim(s2);
			EArchivBis.SelStart = Position;
		}
		
		/// <summary>
		/// Finalises the start date on leaving the field; the trimmed result replaces the typed
		/// text.
		/// </summary>
		public void EArchivVonExit(object Sender)
		{
			string datum;
			string s;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EArchivVon.Text);
			s = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref datum);
			EArchivVon.Text = Borland.Vcl.Units.SysUtils.Trim(s);
		}
		
		/// <summary>
		/// Same live formatting as the end-date field, applied to the start date.
		/// </summary>
		public void EArchivVonKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Position;
			string s;
			string datum;
			string s2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EArchivVon.Text);
			s = Key.ToString();
			s2 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref datum, ref s);
			Position = s2 != null ? s2.Length : 0;
			EArchivVon.Text = Borland.Vcl.Units.SysUtils.Trim(s2);
			EArchivVon.SelStart = Position;
		}
		
		/// <summary>
		/// Runs one of the process, payment or open-item reports chosen by the parameter group's
		/// caption, using the range, account and search values from the fourth parameter set.
		/// </summary>
		public void Button9Click(object Sender)
		{
			string auswertung;
			string von;
			string bis;
			string konto;
			string suche;
			string sortierung;
			string opAuswahl = null;
			
			auswertung = Borland.Vcl.Units.SysUtils.Trim(GBBuchhaltungAuswertungParameter.Caption);
			von = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon4.Text);
			bis = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis4.Text);
			konto = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKontoNr.Text);
			
			// A process number is used only when the customer number is empty, and the customer
			// number only when the process number is empty; both filled or both empty give an
			// empty search value.
			if ((Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKundenNr.Text) == "" & Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVorgangNr.Text) != ""))
			{
				suche = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVorgangNr.Text);
			}
			else
			{
				if ((Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVorgangNr.Text) == "" & Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKundenNr.Text) != ""))
				{
					suche = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKundenNr.Text);
				}
				else
				{
					suche = "";
				}
			}
			
			// Item 0 sorts by customer; any other index, including -1 with nothing selected, sorts
			// by travel date.
			if (RGSortierung1.ItemIndex == 0)
			{
				sortierung = "Kunde";
			}
			else
			{
				sortierung = "RDatum";
			}
			
			// Only output type 0 is handled; any other choice, or a caption matching none of the
			// report names below, leaves the click without effect.
			if (RGBuchhaltungAuswertungAusgabeart.ItemIndex == 0)
			{
				// The caption must match the report name exactly after trimming; the payment and
				// turnover reports get account and search value, the open-item reports get sort
				// order and opAuswahl instead.
				if (auswertung == "Parameter ZahlungenVorgang")
				{
					string E;
					E = "ZahlungenVorgang";
					
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen3(ref E, ref von, ref bis, ref konto, ref suche);
				}
				else
				{
					if (auswertung == "Parameter Umsatz Kundenzahlungen")
					{
						string E;
						E = "Umsatz Kundenzahlungen";
						
						ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen3(ref E, ref von, ref bis, ref konto, ref suche);
					}
					else
					{
						if (auswertung == "Parameter Inkasso")
						{
							string E;
							E = "Inkasso";
							
							// opAuswahl is still null here; it is passed by ref only to satisfy
							// the open-item report's signature.
							ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref E, ref von, ref bis, ref opAuswahl, ref sortierung);
						}
						else
						{
							if (auswertung == "Parameter Zahlungsausgleich Kunden/Veranstalter nach Buchungsdatum")
							{
								string E;
								E = "Buchungsdatum";
								
								ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref E, ref von, ref bis, ref opAuswahl, ref sortierung);
							}
							else
							{
								if (auswertung == "Parameter Zahlungsausgleich Kunden/Veranstalter nach Reisedatum")
								{
									string E;
									E = "Reisedatum";
									
									ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref E, ref von, ref bis, ref opAuswahl, ref sortierung);
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Hands the trimmed process number to the report-parameter unit on leaving the field; the
		/// returned ergebnis is not used here.
		/// </summary>
		public void EAuswertungBHVorgangNrExit(object Sender)
		{
			string nr;
			string ergebnis = null;
			
			nr = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVorgangNr.Text);
			ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungVorgangNrExit(ref nr, ref ergebnis);
		}
		
		/// <summary>
		/// Same hand-off for the customer number, checked by the unit's customer routine.
		/// </summary>
		public void EAuswertungBHKundenNrExit(object Sender)
		{
			string nr;
			string ergebnis = null;
			
			nr = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKundenNr.Text);
			ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungKundeNrExit(ref nr, ref ergebnis);
		}
		
		/// <summary>
		/// Same hand-off for the account number of the fourth parameter set, using the unit's third
		/// account check.
		/// </summary>
		public void EAuswertungBHKontoNrExit(object Sender)
		{
			string nr;
			string ergebnis = null;
			
			nr = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKontoNr.Text);
			ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungKontoExit3(ref nr, ref ergebnis);
		}
		
		/// <summary>
		/// Finalises the end date of the fourth parameter set when leaving the field.
		/// </summary>
		public void EAuswertungBHBis4Exit(object Sender)
		{
			string datum;
			string d;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis4.Text);
			d = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref datum);
			EAuswertungBHBis4.Text = Borland.Vcl.Units.SysUtils.Trim(d);
		}
		
		/// <summary>
		/// Live date formatting for the fourth set's end date, with the caret moved to the end of
		/// the result.
		/// </summary>
		public void EAuswertungBHBis4KeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Position;
			string s;
			string datum;
			string s2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis4.Text);
			s = Key.ToString();
			s2 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref datum, ref s);
			Position = s2 != null ? s2.Length : 0;
			EAuswertungBHBis4.Text = Borland.Vcl.Units.SysUtils.Trim(s2);
			EAuswertungBHBis4.SelStart = Position;
		}
		
		/// <summary>
		/// Finalises the start date of the fourth parameter set when leaving the field.
		/// </summary>
		public void EAuswertungBHVon4Exit(object Sender)
		{
			string datum;
			string d;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon4.Text);
			d = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref datum);
			EAuswertungBHVon4.Text = Borland.Vcl.Units.SysUtils.Trim(d);
		}
		
		/// <summary>
		/// Live date formatting for the fourth set's start date, with the caret moved to the end of
		/// the result.
		/// </summary>
		public void EAuswertungBHVon4KeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Position;
			string s;
			string datum;
			string s2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon4.Text);
			s = Key.ToString();
			s2 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref datum, ref s);
			Position = s2 != null ? s2.Length : 0;
			EAuswertungBHVon4.Text = Borland.Vcl.Units.SysUtils.Trim(s2);
			EAuswertungBHVon4.SelStart = Position;
		}
		
		/// <summary>
		/// Runs the posting-record or account-sheet report for an account range from the third
		/// parameter set; the dispatch again depends on output type 0 and an exact caption match.
		/// </summary>
		public void Button5Click(object Sender)
		{
			string auswertung;
			string von;
			string bis;
			string konto1;
			string konto2;
			
			auswertung = Borland.Vcl.Units.SysUtils.Trim(GBBuchhaltungAuswertungParameter.Caption);
			von = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon3.Text);
			bis = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis3.Text);
			konto1 = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKonto1_1.Text);
			konto2 = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKonto2_1.Text);
			
			if (RGBuchhaltungAuswertungAusgabeart.ItemIndex == 0)
			{
				// The caption literal uses a Unicode escape for the umlaut, while the report name
				// passed on spells it directly; both are the same text.
				if (auswertung == "Parameter Buchungss\u00e4tze nach Kontonummern")
				{
					string E;
					E = "Buchungssätze nach Kontonummern";
					
					ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen2(ref E, ref von, ref bis, ref konto1, ref konto2);
				}
				else
				{
					if (auswertung == "Parameter Kontenblatt")
					{
						string E;
						E = "Kontenblatt";
						
						ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBHAnzeigen2(ref E, ref von, ref bis, ref konto1, ref konto2);
					}
				}
			}
		}
		
		/// <summary>
		/// Finalises the end date of the third parameter set when leaving the field.
		/// </summary>
		public void EAuswertungBHBis3Exit(object Sender)
		{
			string datum;
			string d;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis3.Text);
			d = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref datum);
			EAuswertungBHBis3.Text = Borland.Vcl.Units.SysUtils.Trim(d);
		}
		
		/// <summary>
		/// Live date formatting for the third set's end date, with the caret moved to the end of
		/// the result.
		/// </summary>
		public void EAuswertungBHBis3KeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Position;
			string s;
			string datum;
			string s2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHBis3.Text);
			s = Key.ToString();
			s2 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref datum, ref s);
			Position = s2 != null ? s2.Length : 0;
			EAuswertungBHBis3.Text = Borland.Vcl.Units.SysUtils.Trim(s2);
			EAuswertungBHBis3.SelStart = Position;
		}
		
		/// <summary>
		/// Finalises the start date of the third parameter set when leaving the field.
		/// </summary>
		public void EAuswertungBHVon3Exit(object Sender)
		{
			string datum;
			string d;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon3.Text);
			d = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref datum);
			EAuswertungBHVon3.Text = Borland.Vcl.Units.SysUtils.Trim(d);
		}
		
		/// <summary>
		/// Live date formatting for the third set's start date, with the caret moved to the end of
		/// the result.
		/// </summary>
		public void EAuswertungBHVon3KeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			int Position;
			string s;
			string datum;
			string s2;
			
			datum = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHVon3.Text);
			s = Key.ToString();
			s2 = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref datum, ref s);
			Position = s2 != null ? s2.Length : 0;
			EAuswertungBHVon3.Text = Borland.Vcl.Units.SysUtils.Trim(s2);
			EAuswertungBHVon3.SelStart = Position;
		}
		
		/// <summary>
		/// Passes the trimmed second account of the range to the unit's second account check on
		/// leaving the field; the returned ergebnis is not read here.
		/// </summary>
		public void EAuswertungBHKonto2_1Exit(object Sender)
		{
			string konto;
			string ergebnis = null;
			
			konto = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHKonto2_1.Text);
			ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungKontoExit2(ref konto, ref ergebnis);
		}
	}
}

/*
 * Saves cash sales and keeps their payment figures up to date. BarverkaufSpeichern reads every
 * input straight from the main form's cash-sale fields and validates them. It then inserts a new
 * VORGANG_BARVERKAUF row, with one BARVERKAUF_SERVICE_RELATION row per service, or it updates the
 * row whose key is in EBarverkauf_ID. When a cash desk is chosen, it books the payment and any tax
 * into BANK_AUSZUG, moves the desk balance and advances the receipt and internal counters, then
 * writes paid and open totals back to the sale and the form. Afterwards it rebuilds the customer's
 * KUNDE_UMSATZ and disables the entry controls. BarverkaufBetraegeAktuallisieren recalculates
 * ANZAHLUNG and RESTZAHLUNG for one document number from its BANK_AUSZUG sums; every step in the
 * class reuses the shared DataModule1 queries, so the order in which they are cleared, reopened
 * and read matters throughout.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace BarverkaufModul
{
	/// <summary>Datenmodul Barverkauf welche alle Vorgänge abspeichert</summary>
	[global::Borland.Delphi.TUnitName(@"BarverkaufModul")]
	public class TBarverkauf : TDataModule
	{
		/// <summary>
		/// Sent as consecutive SQL lines of one statement, this constant and BankAuszugSpalten2
		/// name 22 BANK_AUSZUG columns. Every booking below appends exactly 22 quoted values in
		/// this order: 7 in the chunk that starts with BankAuszugSpalten2 and 15 in the chunk after
		/// it. Adding, removing or moving a column therefore means changing every booking statement
		/// in both methods' callers together, or values land in the wrong columns.
		/// </summary>
		private const string BankAuszugSpalten = "Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"ANZAHLUNG\",\"RESTZAHLUNG\",\"EINNAHME\",\"SALDO\",\"POLICE\",\"TEXT\",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"MWST_EUR\",";
		/// <summary>
		/// Ends the column list with the four trailing columns and opens the VALUES list, so the
		/// first value appended right after it is always the BANK_ID_FK of the desk.
		/// </summary>
		private const string BankAuszugSpalten2 = "\"BETRAG_NETTO\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\") VALUES (";

		/// <summary>
		/// Passes the owner straight to the TDataModule base; the class keeps no state of its own,
		/// and all data lives in DataModule1's queries and in the main form.
		/// </summary>
		public TBarverkauf(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>Barverkäufe abspeichern</summary>
		public void BarverkaufSpeichern(ref string User)
		{
			// User is only read, as the USER_ID_FK value of each BANK_AUSZUG row. BUST keeps its
			// null default unless the tax type text is exactly "USt." or "VSt.". InChangeeSoll
			// starts empty and is filled only by a booking or, on the update path, from the form.
			string BUST = default(string), InChangeeSoll = "", InBerMaAccess = default(string), InNeuerSaldo = default(string), InHIST;
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.SetFocus();
			// Every input is read as trimmed text, and numbers stay strings until arithmetic needs
			// them. They are then converted with SysUtils.StrToFloat, so an amount must use the
			// decimal separator the current locale settings expect, for example "119,50" on a
			// comma locale.
			string InBarDatum = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarDatum.Text);
			string InBarBeginn = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf.Text);
			string InBarID = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf_ID.Text);
			string InDokNr = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarDokNr.Text);
			string InAuswahl = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarAuswahl.Text);
			string InBezeichnung = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarBezeichnung.Text);
			string InBetrag = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarBetrag.Text);
			string InZahlungsart = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.Text);
			string InMitarbeiter = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarMitarbeiter.Text);
			string InKundeID = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKunde_ID.Text);
			string InKundeName = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKundeName.Text);
			string InKundeVorname = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKundeVorname.Text);
			string InSteuerPro = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarSteuerPro.Text);
			string InSteuerart = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarSteuerart.Text);
			string InZahlungSaldo = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text);
			string InNotiz = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.REBarNotiz.Text);
			// The direction chosen here decides whether a booking adds the payment to the desk
			// balance and paid total (Einnahmen) or subtracts it (Ausgaben).
			string InBPos = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.Text);
			string InRestzahlung;
			string InAbgeschlossen;
			// Both numbers stay "0" unless a cash desk is booked, where the counters in
			// VERWALTUNG_PARAMETER replace them.
			string InBerIDNr = "0";
			string InBelegNr = "0";
			// Only the exact words Einnahmen or Ausgaben pass, compared case-sensitively on the
			// trimmed text. On any other value the error box is shown, and once it returns OK
			// focus goes back to the combo box and nothing is read or written.
			if (InBPos != "Einnahmen" && InBPos != "Ausgaben")
			{
				DialogResult AnswerB = MessageBox.Show("Hier dürfen Sie nur den Wortlaut Einnahmen oder Ausgaben eintragen!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (AnswerB == DialogResult.OK)
				{
					Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.SetFocus();
					return;
				}
			}
			// Auswahl muss angegeben werden
			if (InAuswahl == "")
			{
				// The three required fields are checked in this order, and only the first missing
				// one is reported. In each case the method ends without touching the database or
				// disabling the form, because all further work sits in the final else.
				Dialogs.ShowMessage("Auswahl muss angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarAuswahl.SetFocus();
			}
			// Dokumentennummer muss angegeben werden
			else if (InDokNr == "")
			{
				Dialogs.ShowMessage("Dokumentennummer muss angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.EBarDokNr.SetFocus();
			}
			// Zahlungsart muss angegeben werden
			else if (InZahlungsart == "")
			{
				Dialogs.ShowMessage("Zahlungsart muss angegeben werden!");
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.SetFocus();
			}
			else
			{
				// Optional fields get placeholders before any SQL is built: text becomes a single
				// space and amounts become "0", so no quoted value is empty and StrToFloat later
				// gets a number. A blank customer ID becomes " ", which still trims to empty. The
				// later Trim(InKundeID) checks therefore treat it as no customer, while " " itself
				// is what gets written to KD_ID_FK.
				if (InBezeichnung == "")
				{
					InBezeichnung = " ";
				}
				if (InBetrag == "")
				{
					InBetrag = "0";
				}
				if (InKundeID == "")
				{
					InKundeID = " ";
				}
				if (InKundeName == "")
				{
					InKundeName = " ";
				}
				if (InKundeVorname == "")
				{
					InKundeVorname = " ";
				}
				if (InSteuerPro == "")
				{
					InSteuerPro = "0";
				}
				if (InZahlungSaldo == "")
				{
					InZahlungSaldo = "0";
				}
				if (InNotiz == "")
				{
					InNotiz = " ";
				}
				// The closed flag is stored as "X" when ticked and " " otherwise.
				if (Hauptformular.Units.Hauptformular.FHauptformular.CBBarAbgeschlossen.Checked == true)
				{
					InAbgeschlossen = "X";
				}
				else
				{
					InAbgeschlossen = " ";
				}
				// -------Hole den Fremdschlüssel von Mitarbeiter--------------------
				if (InMitarbeiter != "")
				{
					// Replaces the employee's user name with its MITARBEITER_ID_PK from the first
					// field of the lookup, so from here on InMitarbeiter holds the key, not the
					// name. An empty name is stored as " " instead.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MITARBEITER_ID_PK\" from \"VERWALTUNG_MITARBEITER\" where \"USER_NAME\"=" + SysUtils.QuotedStr(InMitarbeiter));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					InMitarbeiter = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
				}
				else
				{
					InMitarbeiter = " ";
				}
				// -------Lese die Steuerkonten aus der Parametertabelle--------------
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// One select on VERWALTUNG_PARAMETER supplies the tax booking accounts. The Fields
				// indexes below follow this select list: 4 ABZIEH_VORST_VOLL, 5 ABZIEH_VORST_HALB,
				// 6 UST_VOLL, 7 UST_HALB, 12 UST_16 and 13 VST_16. Inserting or removing a column
				// here shifts every index read below.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\", \"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\",\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				string KontoVorstVoll = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text);
				string KontoVorstHalb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[5].Text);
				string KontoUstVoll = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text);
				string KontoUstHalb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text);
				string KontoUst16 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[12].Text);
				string KontoVst16 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[13].Text);
				// -------Hole den Fremdschlüssel von Zahlungsart--------------------
				if (InZahlungsart != "0")
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The payment-type abbreviation is swapped for its ZAHLUNGSART_ID_PK. The text
					// "0" is kept as it is and used as the key.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNGSART_ID_PK\" from \"ZAHLUNGSART\" where \"ABKZ\"=" + SysUtils.QuotedStr(InZahlungsart));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					InZahlungsart = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
				}
				else
				{
					InZahlungsart = "0";
				}
				// -------Hole den Fremdschlüssel von Auswahl--------------------
				if (InAuswahl != "0")
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The selection text is swapped for its BAR_AUSWAHL_ID_PK in the same way,
					// with "0" again passed through unchanged.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BAR_AUSWAHL_ID_PK\" from \"VORGANG_BARVERKAUF_AUSWAHL\" where \"BAR_AUSWAHL\"=" + SysUtils.QuotedStr(InAuswahl));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					InAuswahl = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
				}
				else
				{
					InAuswahl = "0";
				}
				// An empty EBarverkauf_ID marks a sale that is not yet stored, which takes the
				// insert path. Otherwise the field holds the BARVERKAUF_ID_PK of the row to
				// update.
				if (InBarID == "")
				{
					// Suche nach vorhandener Dokumentennummer
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The document number, stored in POLICE, must be unique among cash sales. Any
					// existing row stops the save before anything is inserted, and the lookup of
					// the new key by POLICE further down depends on that uniqueness.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"POLICE\" from \"VORGANG_BARVERKAUF\" where \"POLICE\" =" + SysUtils.QuotedStr(InDokNr));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
					{
						Dialogs.ShowMessage("Dokumentennummer schon vorhanden!");
						Hauptformular.Units.Hauptformular.FHauptformular.EBarDokNr.SetFocus();
						return;
					}
					// The two inserts differ only in where KD_NAME1, KD_NAME2 and
					// BARVERKAUF_ABGESCHLOSSEN sit in the column list, and each VALUES list
					// follows its own order. Both store ZAHLUNG and ANZAHLUNG as '0', RESTZAHLUNG
					// as the full price and an empty BARVERKAUF_ANZEIGEN.
					if (SysUtils.Trim(InKundeID) != "")
					{
						// Speichere einen neuen Barverkauf ab, Kunde angegeben
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"BEGINN\",\"PREIS\",\"DATUM\",\"NOTIZ\",\"MITARBEITER_ID_FK\",\"BARVERKAUF_ABGESCHLOSSEN\",\"KD_NAME1\",\"KD_NAME2\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(",\"ZAHLUNG\",\"ANZAHLUNG\",\"RESTZAHLUNG\",\"BARVERKAUF_ANZEIGEN\") VALUES (" +
							SysUtils.QuotedStr(InKundeID) + "," +
							SysUtils.QuotedStr(InZahlungsart) + "," +
							SysUtils.QuotedStr(InAuswahl) + "," +
							SysUtils.QuotedStr(InDokNr) + "," +
							SysUtils.QuotedStr(InBezeichnung) + ",");
						// Commas in the price are turned into dots so the amount reaches SQL as a
						// dot-decimal literal; for example "119,50" is written as '119.50'.
						// Amounts written further down get the same Replace.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
							SysUtils.QuotedStr(InBarBeginn) + "," +
							SysUtils.QuotedStr(InBetrag.Replace(',', '.')) + "," +
							SysUtils.QuotedStr(InBarDatum) + "," +
							SysUtils.QuotedStr(InNotiz) + "," +
							SysUtils.QuotedStr(InMitarbeiter) + "," +
							SysUtils.QuotedStr(InAbgeschlossen) + "," +
							SysUtils.QuotedStr(InKundeName) + "," +
							SysUtils.QuotedStr(InKundeVorname) + "," +
							"'0'," +
							"'0'," +
							SysUtils.QuotedStr(InBetrag.Replace(',', '.')) + "," +
							"'')");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
					}
					else
					{
						// Speichere einen neuen Barverkauf ab, Kunde nicht angegeben
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"BEGINN\",\"PREIS\",\"DATUM\",\"NOTIZ\",\"MITARBEITER_ID_FK\",\"KD_NAME1\",\"KD_NAME2\",\"BARVERKAUF_ABGESCHLOSSEN\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(",\"ZAHLUNG\",\"ANZAHLUNG\",\"RESTZAHLUNG\",\"BARVERKAUF_ANZEIGEN\")VALUES (" +
							SysUtils.QuotedStr(InKundeID) + "," +
							SysUtils.QuotedStr(InZahlungsart) + "," +
							SysUtils.QuotedStr(InAuswahl) + "," +
							SysUtils.QuotedStr(InDokNr) + "," +
							SysUtils.QuotedStr(InBezeichnung) + ",");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
							SysUtils.QuotedStr(InBarBeginn) + "," +
							SysUtils.QuotedStr(InBetrag.Replace(',', '.')) + "," +
							SysUtils.QuotedStr(InBarDatum) + "," +
							SysUtils.QuotedStr(InNotiz) + "," +
							SysUtils.QuotedStr(InMitarbeiter) + "," +
							SysUtils.QuotedStr(InKundeName) + "," +
							SysUtils.QuotedStr(InKundeVorname) + "," +
							SysUtils.QuotedStr(InAbgeschlossen) + "," +
							"'0'," +
							"'0'," +
							SysUtils.QuotedStr(InBetrag.Replace(',', '.')) + "," +
							"'')");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
					}
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The new BARVERKAUF_ID_PK is found again by the unique POLICE value and put
					// into EBarverkauf_ID. The service rows and the final update of the sale read
					// the key from that field, and a later save of the same form takes the update
					// path because the field is no longer empty.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BARVERKAUF_ID_PK\" from \"VORGANG_BARVERKAUF\" where \"POLICE\"=" + SysUtils.QuotedStr(InDokNr));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf_ID.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
					Hauptformular.Units.Hauptformular.FHauptformular.EBarKunde_ID.Text = InKundeID;
					// The amount already paid is shown with two decimals, and the open amount is
					// the price minus it; a price of 119 with nothing paid leaves 119.00 open.
					// Format "%10.2f" pads to ten characters, which Trim removes again. The
					// booking below reads InHIST back from this field.
					Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InZahlungSaldo)) }));
					InRestzahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(InBetrag) - SysUtils.StrToFloat(InZahlungSaldo));
					Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InRestzahlung)) }));
					// MW St Berechnen
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
					// The tax rates valid on the sale date are found in three steps on ADOQuery1:
					// the stored DATUM of the new row, then the matching MWST_SAETZE key, then
					// that key's MWST_VOLL and MWST_HALB.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
					// The key is taken from ADOQAllgemain.Fields[0], which still holds the
					// BARVERKAUF_ID_PK selected just above. Running any other query on
					// ADOQAllgemain in between would change what is read here.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select \"DATUM\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
					string MWST_Datum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields[0].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
					// Max over MWST_ID_PK picks the rate row with the highest key among all rows
					// whose DATUM is on or before the sale date.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= " + SysUtils.QuotedStr(MWST_Datum));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
					string MWST_ID_PK = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields[0].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
					// ADOQuery1 is left open on this single row, with field 0 as MWST_VOLL and
					// field 1 as MWST_HALB. The loop reads both, so nothing inside the loop may
					// reuse ADOQuery1.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = " + SysUtils.QuotedStr(MWST_ID_PK));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
					// Each LBBarServiceentgelt item is one service on the sale; with an empty list
					// no relation row is written.
					int ValueZ = Hauptformular.Units.Hauptformular.FHauptformular.LBBarServiceentgelt.Count;
					for (int j = 0; j <= ValueZ - 1; j++)
					{
						string Strings = Hauptformular.Units.Hauptformular.FHauptformular.LBBarServiceentgelt.Items[j];
						// An item is parsed as text|ID°amount. The ID is what lies between the
						// first '|' and the first '°', and the gross amount is everything after
						// '°'; for example, "X|12°50,00" gives ID "12" and amount "50,00". A '°'
						// must follow the '|', because the substring length is the gap between
						// them.
						int strPos = Strings.IndexOf('|');
						int strPOS1 = Strings.IndexOf('°');
						string InServiceID = Strings.Substring(strPos + 1, strPOS1 - strPos - 1);
						string InBETRAG_NETTO = Strings.Substring(strPOS1 + 1);
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// MWST_SATZ of the service chooses the rate column (VOLL, HALB or none),
						// and PRO_BERUECKSICHTIGEN the percentage of the amount from which tax is
						// taken.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" where \"LEISTUNG_SERVICEENTGELT_ID_PK\"=" + SysUtils.QuotedStr(SysUtils.Trim(InServiceID)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string MwSt_Art = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
						string MwSt_Pro = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
						string stBerVar;
						string Dim_BetBetragMwSTEuro;
						// Any MWST_SATZ other than exactly VOLL or HALB gives the rate "0".
						if (MwSt_Art == "VOLL")
						{
							stBerVar = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields[0].Text);
						}
						else if (MwSt_Art == "HALB")
						{
							stBerVar = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields[1].Text);
						}
						else
						{
							stBerVar = "0";
						}
						// Tax contained in a gross amount is amount * rate / (100 + rate), so
						// 119,00 at rate 19 gives 119 * 19 / 119 = 19,00. With percentage "100"
						// the whole amount is used, and a rate of "0" yields "0,00" without
						// dividing.
						if (MwSt_Pro == "100")
						{
							// mit MwSt und Serviceentgelt muss der Mwst raus Prozentsatz 100%
							if (stBerVar == "0")
							{
								Dim_BetBetragMwSTEuro = "0,00";
							}
							else
							{
								Dim_BetBetragMwSTEuro = SysUtils.FloatToStr(SysUtils.StrToFloat(InBETRAG_NETTO) * SysUtils.StrToFloat(stBerVar) / (100 + SysUtils.StrToFloat(stBerVar)));
								Dim_BetBetragMwSTEuro = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(Dim_BetBetragMwSTEuro) }));
							}
						}
						else if (MwSt_Pro != "0")
						{
							// mit MwSt und Serviceentgelt muss der Mwst raus Prozentsatz < 100%
							string stBerMit = SysUtils.FloatToStr(SysUtils.StrToFloat(InBETRAG_NETTO) * SysUtils.StrToFloat(MwSt_Pro) / 100);
							// Any other non-zero percentage first takes that share of the amount
							// and then extracts tax from it. For example, 50 percent of 119,00 is
							// 59,50, and at rate 19 the tax is 59,50 * 19 / 119 = 9,50. The
							// percentage is compared as text, so "100,00" lands here and gives the
							// same result as "100"; exactly "0" stores "0".
							Dim_BetBetragMwSTEuro = SysUtils.FloatToStr(SysUtils.StrToFloat(stBerMit) * SysUtils.StrToFloat(stBerVar) / (100 + SysUtils.StrToFloat(stBerVar)));
							Dim_BetBetragMwSTEuro = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(Dim_BetBetragMwSTEuro) }));
						}
						else
						{
							Dim_BetBetragMwSTEuro = "0";
						}
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// One relation row per service links the sale key from EBarverkauf_ID, the
						// service ID, the gross amount and the computed tax, both amounts with dot
						// decimals.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Insert into \"BARVERKAUF_SERVICE_RELATION\" (\"BARVERKAUF_ID_FK\",\"SERVICEENTGELT_ID_FK\",\"ENTGELT\",\"SERVICEENTGELT_MWST\")");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("VALUES (" +
							SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf_ID.Text)) + "," +
							SysUtils.QuotedStr(SysUtils.Trim(InServiceID)) + "," +
							SysUtils.QuotedStr(InBETRAG_NETTO.Replace(',', '.')) + "," +
							SysUtils.QuotedStr(Dim_BetBetragMwSTEuro.Replace(',', '.')) + ")");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
					}
					// --------Wird nur gemacht wenn eine Kasse angegeben wurde-------
					string InBankSaldo = "0";
					// All cash bookings depend on a desk name. Without one, the sale and its
					// service rows are saved and the form is disabled, but no BANK_AUSZUG row,
					// desk balance or counter changes.
					if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text) != "")
					{
						string InKasseID;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// The desk is looked up by its exact BANKNAME. An unknown name ends the
						// method here, after the sale row and its service rows have already been
						// written and before the form is disabled.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_ID_PK\" from \"BANK\" where \"BANKNAME\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// Sicherheitsabfrage der Kasse---------------------------------------------------------------
						if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
						{
							InKasseID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
						}
						else
						{
							Dialogs.ShowMessage("Kasse nicht vorhanden!");
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.SetFocus();
							return;
						}
						// --------------------------------------------------------------------------------------------
						if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.Text) == "")
						{
							// A booking account is required. As with the desk check, returning
							// here leaves the sale stored but unbooked and the form still
							// editable.
							Dialogs.ShowMessage("Konto muss angegeben werden!");
							Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.SetFocus();
							return;
						}
						if (SysUtils.Trim(InBPos) == "")
						{
							Dialogs.ShowMessage("Zahlungsart muss angegeben werden!");
							Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.SetFocus();
							return;
						}
						// -------Hole den Belegcounter aus den Grundeinstellungen
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// BELEG_NR_KREIS holds the current receipt counter. ADOQall then checks
						// whether some BANK_AUSZUG row already carries that number, and the result
						// becomes the flag for IdBerechnen.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string InBerErfasung1 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
						//-------Sicherheitsabfrage der letzten Beleg ID
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"=" + SysUtils.QuotedStr(InBerErfasung1));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
						string InBerMaBestaetigt;
						// The flag is "1" when the counter value is already used in BANK_AUSZUG
						// and "0" when it is not; it goes to IdBerechnen together with the
						// counter.
						if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
						{
							InBerMaBestaetigt = "0";
						}
						else
						{
							InBerMaBestaetigt = "1";
						}
						// Both arguments are passed by ref, so IdBerechnen may change them;
						// InBerMaBestaetigt is set again before each later call. The result is the
						// receipt number of every row booked below.
						InBelegNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref InBerErfasung1, ref InBerMaBestaetigt);
						// -------Hole den Banknummerncounter aus den Grundeinstellungen
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// INTERN_NR_KREIS gives the internal number. A set, non-zero counter goes
						// through IdBerechnen with flag "1", while an empty or "0" counter starts
						// at "1" directly.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "" && SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "0")
						{
							string InBerFname = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
							InBerMaBestaetigt = "1";
							InBerIDNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref InBerFname, ref InBerMaBestaetigt);
						}
						else
						{
							InBerIDNr = "1";
						}
						string STBar;
						// STBar is the whole-number part of the tax percentage, the text before
						// the first comma: "19,00" gives "19" and "7" stays "7". It must parse as
						// an integer for StrToInt below and as a float in the booking arithmetic.
						if (InSteuerPro.IndexOf(',') == -1)
						{
							STBar = InSteuerPro;
						}
						else
						{
							STBar = InSteuerPro.Substring(0, InSteuerPro.IndexOf(','));
						}
						// Steuerkonto bestimmen----------------------------------------------
						if (InSteuerart == "USt.")
						{
							// BUST follows the rate: below 16 the HALB account, exactly 16 the _16
							// account and above 16 the VOLL account. These come from the UST
							// accounts for "USt." and the ABZIEH_VORST accounts for "VSt.". For
							// example, "USt." with 19 picks KontoUstVoll and "VSt." with 7 picks
							// KontoVorstHalb.
							if (SysUtils.StrToInt(STBar) < 16)
							{
								BUST = KontoUstHalb;
							}
							else if (SysUtils.StrToInt(STBar) == 16)
							{
								BUST = KontoUst16;
							}
							else
							{
								BUST = KontoUstVoll;
							}
						}
						// A separate if rather than an else; the two texts differ, so at most one
						// of the two blocks assigns BUST.
						if (InSteuerart == "VSt.")
						{
							if (SysUtils.StrToInt(STBar) < 16)
							{
								BUST = KontoVorstHalb;
							}
							else if (SysUtils.StrToInt(STBar) == 16)
							{
								BUST = KontoVst16;
							}
							else
							{
								BUST = KontoVorstVoll;
							}
						}
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// InS2, the ZAHLUNGSART key written on each booking row, comes from
						// ComBbuchZahlungsart, a different combo box from the sale's
						// ComBBarZahlungsart resolved earlier.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNGSART_ID_PK\" from \"ZAHLUNGSART\" where \"ABKZ\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBbuchZahlungsart.Text)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string InS2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
						// Bereite die Werte für die Buchung vor
						string InKonto = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.Text);
						string InMwStPro = SysUtils.Trim(InSteuerPro);
						// Tabelle Auszug_id zählen---------------------------------------------------
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Max over this document's bookings is an aggregate without GROUP BY.
						// Under standard SQL it yields exactly one row even when no booking
						// exists, so str, the row count rather than the maximum, is normally "1"
						// and the booking branch below runs.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"POLICE\"=" + SysUtils.QuotedStr(SysUtils.Trim(InDokNr)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string str = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
						// Hole die Auszugseinstellung aus Tabelle Bank-------------------------------------------
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// AUSZUG on the desk row is a flag: "X" makes the statement number advance
						// through IdBerechnen, and any other value keeps the last number.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_ID_PK\",\"AUSZUG\" from \"BANK\" where \"BANK_ID_PK\"=" + SysUtils.QuotedStr(InKasseID));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string InAuszugFlag = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
						// Bank Ist und Sollsaldoverwaltung--------------------------------------------
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// The desk's newest BANK_AUSZUG row, the one with the highest
						// AUSZUG_ID_PK, supplies the running statement number, sheet and balance.
						// With no rows, Max yields NULL, whose Text is empty, and the defaults
						// "0001", "1" and "0" apply.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=" + SysUtils.QuotedStr(InKasseID));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						string InLetzteAuszugID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
						string AuszugNr, AuszugBlatt;
						if (InLetzteAuszugID != "")
						{
							// letzte Auszugsid ist vorhanden
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=" + SysUtils.QuotedStr(InLetzteAuszugID));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "")
							{
								// With flag "X" the last statement number goes through IdBerechnen
								// with flag "1"; otherwise it is reused as stored. An empty stored
								// number falls back to "0001".
								if (InAuszugFlag == "X")
								{
									// Auszugsnummer ist vorhanden, Auszugsnummer Speicherung aktiviert
									string InAuszugNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
									InBerMaBestaetigt = "1";
									AuszugNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref InAuszugNr, ref InBerMaBestaetigt);
								}
								else
								{
									// Auszugsnummer ist vorhanden, Auszugsnummer Speicherung nicht aktiviert
									AuszugNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
								}
							}
							else
							{
								AuszugNr = "0001";
							}
							// Auszugblatt ist vorhanden
							if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text) != "")
							{
								// Both flag outcomes copy the last sheet number unchanged; only an
								// empty sheet falls back to "1".
								if (InAuszugFlag == "X")
								{
									// Auszugsblatt ist vorhanden, Auszugsnummer Speicherung aktiviert
									AuszugBlatt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
								}
								else
								{
									// Auszugsblatt ist vorhanden, Auszugsnummer Speicherung nicht aktiviert
									AuszugBlatt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
								}
							}
							else
							{
								AuszugBlatt = "1";
							}
						}
						else
						{
							// letzte Auszugsid ist nicht vorhanden
							AuszugNr = "0001";
							AuszugBlatt = "1";
						}
						// letzte Auszugsid ist vorhanden, Banksaldo lesen-------------
						if (InLetzteAuszugID != "")
						{
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// The starting balance is the SALDO stored on that newest statement
							// row, not the SALDO of the BANK row, which this method only writes.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=" + SysUtils.QuotedStr(InLetzteAuszugID));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
							{
								InBankSaldo = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
							}
							else
							{
								InBankSaldo = "0";
							}
						}
						else
						{
							InBankSaldo = "0";
						}
						// One branch books money in and adds it to the desk balance, and the other
						// books it out and subtracts it. Each writes a main row, at most one tax
						// row, the new desk balance and the sale's payment totals, then reopens
						// ADODSBarKasse.
						if (str == "1")
						{
							if (InBPos == "Einnahmen")
							{
								// zum Konto Einnahmen soll dazugebucht werden-------------------------------------
								string InBarKto2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarBetrag.Text);
								// InBarKto2 is the sale's total price, and InBerSoll is the
								// payment entered now in EBarZahlung. InHIST is the amount already
								// paid as shown in EBarZahlungSaldo; on a new sale that field was
								// just filled from the form's own saldo.
								string InBerSoll = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text);
								InHIST = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text);
								// RGBarSteuerart decides how the payment is read. Index 0 treats
								// it as gross: 119,00 at 19 gives tax 119 * 19 / 119 = 19,00 and
								// net 100,00. Index 1 treats it as net: 100,00 gives tax 19,00,
								// and InBerSoll grows to the gross 119,00 that is booked. Tax and
								// net are set only for these two indexes.
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 0)
								{
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) * SysUtils.StrToFloat(STBar) / (100 + SysUtils.StrToFloat(STBar)));
									InNeuerSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) - SysUtils.StrToFloat(InBerMaAccess));
								}
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 1)
								{
									InNeuerSaldo = InBerSoll;
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InNeuerSaldo) * SysUtils.StrToFloat(STBar) / 100);
									InBerSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) + SysUtils.StrToFloat(InBerMaAccess));
								}
								// Tax and net are rounded to two decimals here. The desk balance
								// and the booked amount are rounded too before they are added, so
								// the new balance is the sum of two rounded figures, rounded
								// again.
								InBerMaAccess = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerMaAccess) }));
								InNeuerSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InNeuerSaldo) }));
								// InHIST becomes the amount paid so far plus this payment, and
								// InChangeeSoll the rest still open. For example, price 200,00,
								// already paid 50,00 and payment 119,00 give 169,00 paid and 31,00
								// open. A payment beyond the price makes the open amount negative.
								InHIST = SysUtils.FloatToStr(SysUtils.StrToFloat(InHIST) + SysUtils.StrToFloat(InBerSoll));
								InChangeeSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBarKto2) - SysUtils.StrToFloat(InHIST));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								InBerSoll = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerSoll) }));
								// Income raises the running desk balance, so 1000,00 plus 119,00
								// gives 1119,00; this value is stored in SALDO of the new rows and
								// of BANK.
								InBankSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBankSaldo) + SysUtils.StrToFloat(InBerSoll));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The main row books the full payment on the account from
								// EBarKonto1_1, dated today. BETRAG and EINNAHME carry the gross,
								// AUSGABE is '0', MWST_EUR holds the tax and BETRAG_NETTO the net,
								// while ANZAHLUNG and RESTZAHLUNG hold the sale's new paid and
								// open totals.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
									SysUtils.QuotedStr(InKasseID) + "," +
									SysUtils.QuotedStr(InKundeID) + "," +
									SysUtils.QuotedStr(InS2) + "," +
									SysUtils.QuotedStr(InKonto) + "," +
									SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
									SysUtils.QuotedStr(InBPos) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
									SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InDokNr) + "," +
									SysUtils.QuotedStr(InBezeichnung) + "," +
									"'0'," +
									SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(AuszugNr) + "," +
									SysUtils.QuotedStr(AuszugBlatt) + "," +
									SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InNeuerSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(User) + "," +
									SysUtils.QuotedStr(InBelegNr) + "," +
									SysUtils.QuotedStr(InBerIDNr) + ")");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								// Steuerbuchung, Steuersatz kleiner als 16,00-------------------
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") < 0 && string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "0,00") > 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									// The tax row repeats the desk, customer, document, statement
									// and counter values and books the tax to BUST. BETRAG,
									// EINNAHME and MWST_EUR carry the tax, and BETRAG_NETTO is
									// '0'. Its SALDO equals the main row's, because the balance
									// already includes the full payment.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										"'0'," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Steuerbuchung, Steuersatz ab 16,00-----
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") >= 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									// Writes the same values as the row for rates below 16; only
									// the condition that selects it differs.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										"'0'," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Schreibe den Saldo in die Bank-------------------------------------
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The desk's balance in BANK is overwritten with the new running
								// balance, and the next booking on this desk starts from the SALDO
								// of the rows just written.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"BANK\" Set \"SALDO\"=" + SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + " where \"BANK_ID_PK\"=" + SysUtils.QuotedStr(InKasseID));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								// The form shows the new paid and open totals. The sale row then
								// gets this payment as ZAHLUNG, together with the same totals,
								// keyed by the ID placed in EBarverkauf_ID after the insert.
								Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InHIST)) }));
								Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll)) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ZAHLUNG\"=" + SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) +
									",\"ANZAHLUNG\"=" + SysUtils.QuotedStr(InHIST.Replace(',', '.')) +
									",\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) +
									" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf_ID.Text)));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
								// ADODSBarKasse is reopened on the bookings of this document and
								// customer, joined to the desk name and, through
								// KONTENRAHMEN_ID_FK = KONTO_NR, to the account name. Rows whose
								// account has no BANK_KONTENRAHMEN entry are not listed.
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.CommandText = "Select \"BETRAG\", \"DATUM\", \"BANK\".\"BANKNAME\",\"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_AUSZUG\", \"BANK\",\"BANK_KONTENRAHMEN\"" +
									"where (\"BANK_AUSZUG\".\"BANK_ID_FK\"= \"BANK\".\"BANK_ID_PK\")" +
									"and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\")and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(InDokNr)) + ") and (\"KD_ID_FK\"=" +
									SysUtils.QuotedStr(SysUtils.Trim(InKundeID)) + ")";
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = true;
							}
							else
							{
								// vom Konto Ausgaben soll abgebucht werden-------------------------------------
								string InBarKto2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarBetrag.Text);
								// Mirrors the income branch, but the payment lowers both the paid
								// total and the desk balance. For example, price 200,00, already
								// paid 169,00 and outgoing 19,00 give 150,00 paid and 50,00 open,
								// and a desk balance of 1119,00 becomes 1100,00.
								string InBerSoll = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text);
								InHIST = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text);
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 0)
								{
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) * SysUtils.StrToFloat(STBar) / (100 + SysUtils.StrToFloat(STBar)));
									InNeuerSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) - SysUtils.StrToFloat(InBerMaAccess));
								}
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 1)
								{
									InNeuerSaldo = InBerSoll;
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InNeuerSaldo) * SysUtils.StrToFloat(STBar) / 100);
									InBerSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) + SysUtils.StrToFloat(InBerMaAccess));
								}
								InBerMaAccess = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerMaAccess) }));
								InNeuerSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InNeuerSaldo) }));
								InHIST = SysUtils.FloatToStr(SysUtils.StrToFloat(InHIST) - SysUtils.StrToFloat(InBerSoll));
								InChangeeSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBarKto2) - SysUtils.StrToFloat(InHIST));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								InBerSoll = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerSoll) }));
								InBankSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBankSaldo) - SysUtils.StrToFloat(InBerSoll));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
								// On outgoing main rows EINNAHME is '0' and AUSGABE carries the
								// gross; MWST_EUR and BETRAG_NETTO get the tax and the net as for
								// income.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
									SysUtils.QuotedStr(InKasseID) + "," +
									SysUtils.QuotedStr(InKundeID) + "," +
									SysUtils.QuotedStr(InS2) + "," +
									SysUtils.QuotedStr(InKonto) + "," +
									SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
									SysUtils.QuotedStr(InBPos) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
									SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
									"'0'," +
									SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InDokNr) + "," +
									SysUtils.QuotedStr(InBezeichnung) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(AuszugNr) + "," +
									SysUtils.QuotedStr(AuszugBlatt) + "," +
									SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InNeuerSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(User) + "," +
									SysUtils.QuotedStr(InBelegNr) + "," +
									SysUtils.QuotedStr(InBerIDNr) + ")");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								// Steuerbuchung, Steuersatz kleiner als 16,00-------------------
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") < 0 && string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "0,00") > 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									// Outgoing tax rows put the tax in BETRAG and AUSGABE and
									// write '0' for EINNAHME, MWST_EUR and BETRAG_NETTO.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										"'0'," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Steuerbuchung, Steuersatz ab 16,00-----
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") >= 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									// Same values as the outgoing tax row below 16; only the rate
									// condition differs.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										"'0'," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Schreibe den Saldo in die Bank-------------------------------------
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The desk balance in BANK is lowered to the new running figure.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"BANK\" Set \"SALDO\"=" + SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + " where \"BANK_ID_PK\"=" + SysUtils.QuotedStr(InKasseID));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InHIST)) }));
								Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll)) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The sale gets this payment as ZAHLUNG, and its paid total drops
								// by the same amount, so its open amount rises.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ZAHLUNG\"=" + SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) +
									",\"ANZAHLUNG\"=" + SysUtils.QuotedStr(InHIST.Replace(',', '.')) +
									",\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) +
									" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf_ID.Text)));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.CommandText = "Select \"BETRAG\", \"DATUM\", \"BANK\".\"BANKNAME\",\"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_AUSZUG\", \"BANK\",\"BANK_KONTENRAHMEN\"" +
									"where (\"BANK_AUSZUG\".\"BANK_ID_FK\"= \"BANK\".\"BANK_ID_PK\")" +
									"and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\")and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(InDokNr)) + ") and (\"KD_ID_FK\"=" +
									SysUtils.QuotedStr(SysUtils.Trim(InKundeID)) + ")";
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = true;
							}
							// Zähler in den Grundeinstellungen fortschreiben
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Both counters are written back so that the next booking continues
							// from them. The reads above used an unfiltered VERWALTUNG_PARAMETER
							// select, while this write targets PARAMETER_ID_PK 1, so they refer to
							// the same row when that is the row the reads returned.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"=" + SysUtils.QuotedStr(InBelegNr) +
								", \"INTERN_NR_KREIS\"=" + SysUtils.QuotedStr(InBerIDNr) +
								" where \"PARAMETER_ID_PK\"=" + "'1'");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
						}
						// The open amount then goes into EBarZahlung, the desk is cleared and the
						// payment type is reset to "Bar". A positive rest such as 31,00 is written
						// as is. A negative rest such as -20,00 means more was paid than the
						// price: the text after the minus sign, 20,00, is written instead and the
						// direction switches to Ausgaben.
						int MinusPos = SysUtils.Trim(InChangeeSoll).IndexOf('-');
						if (MinusPos == -1)
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll)) }));
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.Text = "Bar";
						}
						else
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll.Substring(MinusPos + 1))) }));
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.Text = "Bar";
							Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.Text = "Ausgaben";
						}
					}
				}
				else
				{
					// Änderung: Dokumentennummer prüfen
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The row's current POLICE is compared with the POLICE of any row carrying the
					// entered number. They match when the number is unchanged; otherwise the
					// uniqueness check below decides.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"POLICE\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(InBarID));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					string stOldDok = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"POLICE\" from \"VORGANG_BARVERKAUF\" where \"POLICE\" =" + SysUtils.QuotedStr(InDokNr));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					string stOldDok2 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					if (stOldDok != stOldDok2)
					{
						// Überprüfen ob Dokumentenummer vorhanden ist
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"POLICE\" from \"VORGANG_BARVERKAUF\" where \"POLICE\" =" + SysUtils.QuotedStr(InDokNr));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// A number already held by another sale stops the update before anything
						// is written.
						if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
						{
							Dialogs.ShowMessage("Dokumentennummer schon vorhanden!");
							Hauptformular.Units.Hauptformular.FHauptformular.EBarDokNr.SetFocus();
							return;
						}
					}
					// Both updates write the same fields as the insert, apart from the payment
					// columns. KD_NAME1 and KD_NAME2 are rewritten only when no customer ID is
					// given.
					if (SysUtils.Trim(InKundeID) != "")
					{
						// Aktualisiere Barverkauf und  Kunde ist vorhanden
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"KD_ID_FK\"=" + SysUtils.QuotedStr(InKundeID) +
							",\"ZAHLUNGSART_ID_FK\"=" + SysUtils.QuotedStr(InZahlungsart) +
							",\"AUSWAHL_ID_FK\"=" + SysUtils.QuotedStr(InAuswahl) +
							",\"POLICE\"=" + SysUtils.QuotedStr(InDokNr) +
							",\"BEZEICHNUNG\"=" + SysUtils.QuotedStr(InBezeichnung) + ",");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"BEGINN\"=" + SysUtils.QuotedStr(InBarBeginn) +
							",\"PREIS\"=" + SysUtils.QuotedStr(InBetrag.Replace(',', '.')) +
							",\"DATUM\"=" + SysUtils.QuotedStr(InBarDatum) +
							",\"NOTIZ\"=" + SysUtils.QuotedStr(InNotiz) +
							",\"MITARBEITER_ID_FK\"=" + SysUtils.QuotedStr(InMitarbeiter) +
							",\"BARVERKAUF_ABGESCHLOSSEN\"=" + SysUtils.QuotedStr(InAbgeschlossen) +
							" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(InBarID));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
					}
					else
					{
						// Aktualisiere Barverkauf keine Kunde
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"KD_ID_FK\"=" + SysUtils.QuotedStr(InKundeID) +
							",\"ZAHLUNGSART_ID_FK\"=" + SysUtils.QuotedStr(InZahlungsart) +
							",\"AUSWAHL_ID_FK\"=" + SysUtils.QuotedStr(InAuswahl) +
							",\"POLICE\"=" + SysUtils.QuotedStr(InDokNr) +
							",\"BEZEICHNUNG\"=" + SysUtils.QuotedStr(InBezeichnung) + ",");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"BEGINN\"=" + SysUtils.QuotedStr(InBarBeginn) +
							",\"PREIS\"=" + SysUtils.QuotedStr(InBetrag.Replace(',', '.')) +
							",\"DATUM\"=" + SysUtils.QuotedStr(InBarDatum) +
							",\"NOTIZ\"=" + SysUtils.QuotedStr(InNotiz) +
							",\"MITARBEITER_ID_FK\"=" + SysUtils.QuotedStr(InMitarbeiter) +
							",\"KD_NAME1\"=" + SysUtils.QuotedStr(InKundeName) +
							",\"KD_NAME2\"=" + SysUtils.QuotedStr(InKundeVorname) +
							",\"BARVERKAUF_ABGESCHLOSSEN\"=" + SysUtils.QuotedStr(InAbgeschlossen) +
							" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(InBarID));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
					}
					// On this path the paid and open totals come from the form's saldo and the
					// price, so a price of 150,00 with 50,00 paid gives 100,00 open. They are
					// shown, read back as InHIST and InChangeeSoll, and stored on the sale.
					// Service rows and tax rates are not touched here.
					Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InZahlungSaldo)) }));
					InRestzahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(InBetrag) - SysUtils.StrToFloat(InZahlungSaldo));
					Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InRestzahlung)) }));
					InHIST = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text);
					InChangeeSoll = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ANZAHLUNG\"=" + SysUtils.QuotedStr(InHIST.Replace(',', '.')) +
						",\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) +
						" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(InBarID));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
					// --------Wird nur gemacht wenn eine Kasse angegeben wurde-------
					string InBankSaldo = "0";
					// From here the desk booking follows the same steps as for a new sale, with
					// the sale key in InBarID. It differs in some values the tax rows write and in
					// the list shown by ADODSBarKasse.
					if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text) != "")
					{
						string InKasseID;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// An unknown desk name ends the method here, after the sale row and its
						// totals have already been updated.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_ID_PK\" from \"BANK\" where \"BANKNAME\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// Sicherheitsabfrage der Kasse---------------------------------------------------------------
						if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
						{
							InKasseID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
						}
						else
						{
							Dialogs.ShowMessage("Kasse nicht vorhanden!");
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.SetFocus();
							return;
						}
						// --------------------------------------------------------------------------------------------
						if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.Text) == "")
						{
							// Without an account the method returns with the sale updated but
							// unbooked.
							Dialogs.ShowMessage("Konto muss angegeben werden!");
							Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.SetFocus();
							return;
						}
						if (SysUtils.Trim(InBPos) == "")
						{
							Dialogs.ShowMessage("Zahlungsart muss angegeben werden!");
							Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.SetFocus();
							return;
						}
						// -------Hole den Belegcounter aus den Grundeinstellungen
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// The current receipt counter is read again, and ADOQall checks whether a
						// BANK_AUSZUG row already uses it.
						string InBerErfasung1 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
						//-------Sicherheitsabfrage der letzten Beleg ID
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"=" + SysUtils.QuotedStr(InBerErfasung1));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
						string InBerMaBestaetigt;
						if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
						{
							InBerMaBestaetigt = "0";
						}
						else
						{
							InBerMaBestaetigt = "1";
						}
						// The flag set just above goes to IdBerechnen by ref together with the
						// counter, and the result numbers every row booked on this save.
						InBelegNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref InBerErfasung1, ref InBerMaBestaetigt);
						// -------Hole den Banknummerncounter aus den Grundeinstellungen
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// A set, non-zero INTERN_NR_KREIS goes through IdBerechnen with flag "1";
						// empty or "0" gives "1".
						if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "" && SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "0")
						{
							string InBerFname = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
							InBerMaBestaetigt = "1";
							InBerIDNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref InBerFname, ref InBerMaBestaetigt);
						}
						else
						{
							InBerIDNr = "1";
						}
						string STBar;
						// Only the digits before the first comma count, so "7,00" becomes "7" for
						// the account choice and the tax formula.
						if (InSteuerPro.IndexOf(',') == -1)
						{
							STBar = InSteuerPro;
						}
						else
						{
							STBar = InSteuerPro.Substring(0, InSteuerPro.IndexOf(','));
						}
						// Steuerkonto bestimmen----------------------------------------------
						if (InSteuerart == "USt.")
						{
							// Same account rule as for a new sale: below 16, exactly 16 and above
							// 16 pick the HALB, _16 and VOLL account of the chosen tax type.
							if (SysUtils.StrToInt(STBar) < 16)
							{
								BUST = KontoUstHalb;
							}
							else if (SysUtils.StrToInt(STBar) == 16)
							{
								BUST = KontoUst16;
							}
							else
							{
								BUST = KontoUstVoll;
							}
						}
						if (InSteuerart == "VSt.")
						{
							if (SysUtils.StrToInt(STBar) < 16)
							{
								BUST = KontoVorstHalb;
							}
							else if (SysUtils.StrToInt(STBar) == 16)
							{
								BUST = KontoVst16;
							}
							else
							{
								BUST = KontoVorstVoll;
							}
						}
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNGSART_ID_PK\" from \"ZAHLUNGSART\" where \"ABKZ\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ComBbuchZahlungsart.Text)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// The booking's ZAHLUNGSART key again comes from ComBbuchZahlungsart.
						string InS2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
						// Bereite die Werte für die Buchung vor
						string InKonto = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.Text);
						string InMwStPro = SysUtils.Trim(InSteuerPro);
						// Tabelle Auszug_id zählen---------------------------------------------------
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"POLICE\"=" + SysUtils.QuotedStr(SysUtils.Trim(InDokNr)));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// As with a new sale, an aggregate without GROUP BY normally returns one
						// row, so str is "1" and bookings are written.
						string str = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
						// Hole die Auszugseinstellung aus Tabelle Bank-------------------------------------------
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANK_ID_PK\",\"AUSZUG\" from \"BANK\" where \"BANK_ID_PK\"=" + SysUtils.QuotedStr(InKasseID));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// "X" on the desk row turns on advancing the statement number.
						string InAuszugFlag = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
						// Bank Ist und Sollsaldoverwaltung--------------------------------------------
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=" + SysUtils.QuotedStr(InKasseID));
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// The highest AUSZUG_ID_PK of this desk; empty when the desk has no
						// statement rows yet.
						string InLetzteAuszugID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
						string AuszugNr, AuszugBlatt;
						if (InLetzteAuszugID != "")
						{
							// letzte Auszugsid ist vorhanden
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=" + SysUtils.QuotedStr(InLetzteAuszugID));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "")
							{
								// With the flag set the number goes through IdBerechnen, otherwise
								// it is copied; an empty stored number gives "0001".
								if (InAuszugFlag == "X")
								{
									// Auszugsnummer ist vorhanden, Auszugsnummer Speicherung aktiviert
									string InAuszugNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
									InBerMaBestaetigt = "1";
									AuszugNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref InAuszugNr, ref InBerMaBestaetigt);
								}
								else
								{
									// Auszugsnummer ist vorhanden, Auszugsnummer Speicherung nicht aktiviert
									AuszugNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
								}
							}
							else
							{
								AuszugNr = "0001";
							}
							// Auszugblatt ist vorhanden
							if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text) != "")
							{
								// Whatever the flag, the stored sheet is carried over, and an
								// empty sheet becomes "1".
								if (InAuszugFlag == "X")
								{
									// Auszugsblatt ist vorhanden, Auszugsnummer Speicherung aktiviert
									AuszugBlatt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
								}
								else
								{
									// Auszugsblatt ist vorhanden, Auszugsnummer Speicherung nicht aktiviert
									AuszugBlatt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
								}
							}
							else
							{
								AuszugBlatt = "1";
							}
						}
						else
						{
							// letzte Auszugsid ist nicht vorhanden
							AuszugNr = "0001";
							AuszugBlatt = "1";
						}
						// letzte Auszugsid ist vorhanden, Banksaldo lesen-------------
						if (InLetzteAuszugID != "")
						{
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// Balance of the newest row on this desk, or "0" when there is none.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=" + SysUtils.QuotedStr(InLetzteAuszugID));
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
							if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
							{
								InBankSaldo = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
							}
							else
							{
								InBankSaldo = "0";
							}
						}
						else
						{
							InBankSaldo = "0";
						}
						// Inside this block the amounts are computed exactly as for a new sale,
						// starting from the paid total just written to EBarZahlungSaldo.
						if (str == "1")
						{
							if (InBPos == "Einnahmen")
							{
								// zum Konto Einnahmen soll dazugebucht werden-------------------------------------
								string InBarKto2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarBetrag.Text);
								string InBerSoll = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text);
								InHIST = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text);
								// Index 0 reads the payment as gross and extracts the tax; index 1
								// reads it as net and adds the tax on top. Only these two indexes
								// set tax and net.
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 0)
								{
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) * SysUtils.StrToFloat(STBar) / (100 + SysUtils.StrToFloat(STBar)));
									InNeuerSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) - SysUtils.StrToFloat(InBerMaAccess));
								}
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 1)
								{
									InNeuerSaldo = InBerSoll;
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InNeuerSaldo) * SysUtils.StrToFloat(STBar) / 100);
									InBerSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) + SysUtils.StrToFloat(InBerMaAccess));
								}
								InBerMaAccess = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerMaAccess) }));
								InNeuerSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InNeuerSaldo) }));
								// Paid total plus payment gives the new paid total, and the price
								// minus that gives the open amount. For example, price 150,00,
								// paid 50,00 and payment 60,00 leave 40,00 open.
								InHIST = SysUtils.FloatToStr(SysUtils.StrToFloat(InHIST) + SysUtils.StrToFloat(InBerSoll));
								InChangeeSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBarKto2) - SysUtils.StrToFloat(InHIST));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								InBerSoll = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerSoll) }));
								InBankSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBankSaldo) + SysUtils.StrToFloat(InBerSoll));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
								// Main income row, with the same columns and values as on the
								// insert path.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
									SysUtils.QuotedStr(InKasseID) + "," +
									SysUtils.QuotedStr(InKundeID) + "," +
									SysUtils.QuotedStr(InS2) + "," +
									SysUtils.QuotedStr(InKonto) + "," +
									SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
									SysUtils.QuotedStr(InBPos) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
									SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InDokNr) + "," +
									SysUtils.QuotedStr(InBezeichnung) + "," +
									"'0'," +
									SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(AuszugNr) + "," +
									SysUtils.QuotedStr(AuszugBlatt) + "," +
									SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InNeuerSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(User) + "," +
									SysUtils.QuotedStr(InBelegNr) + "," +
									SysUtils.QuotedStr(InBerIDNr) + ")");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								// Steuerbuchung, Steuersatz kleiner als 16,00-------------------
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") < 0 && string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "0,00") > 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									// In the income tax row written on this path, BETRAG and
									// EINNAHME carry the tax, while AUSGABE, MWST_EUR and
									// BETRAG_NETTO are '0'.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										"'0'," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										"'0'," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Steuerbuchung, Steuersatz ab 16,00-----
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") >= 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									// Same values as the income tax row below 16 on this path.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										"'0'," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										"'0'," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Schreibe den Saldo in die Bank-------------------------------------
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The desk balance is raised to the new running figure.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"BANK\" Set \"SALDO\"=" + SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + " where \"BANK_ID_PK\"=" + SysUtils.QuotedStr(InKasseID));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InHIST)) }));
								Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll)) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// The sale is addressed by InBarID, which is the trimmed text of
								// EBarverkauf_ID, the same key the outgoing branch reads from the
								// field.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ZAHLUNG\"=" + SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) +
									",\"ANZAHLUNG\"=" + SysUtils.QuotedStr(InHIST.Replace(',', '.')) +
									",\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) +
									" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(InBarID));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
								// On this path the list also shows EINNAHME_AUSGABE and is
								// filtered only by document, not by customer.
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.CommandText = "Select \"BETRAG\", \"DATUM\", \"BANK\".\"BANKNAME\",\"BANK_KONTENRAHMEN\".\"NAME\", \"BANK_AUSZUG\".\"EINNAHME_AUSGABE\" from \"BANK_AUSZUG\", \"BANK\",\"BANK_KONTENRAHMEN\"" +
									"where (\"BANK_AUSZUG\".\"BANK_ID_FK\"= \"BANK\".\"BANK_ID_PK\")" +
									"and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\")and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(InDokNr)) + ")";
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = true;
							}
							else
							{
								// vom Konto Ausgaben soll abgebucht werden-------------------------------------
								string InBarKto2 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarBetrag.Text);
								string InBerSoll = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text);
								InHIST = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text);
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 0)
								{
									// Outgoing amounts are split into tax and net by the same two
									// modes as income.
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) * SysUtils.StrToFloat(STBar) / (100 + SysUtils.StrToFloat(STBar)));
									InNeuerSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) - SysUtils.StrToFloat(InBerMaAccess));
								}
								if (Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex == 1)
								{
									InNeuerSaldo = InBerSoll;
									InBerMaAccess = SysUtils.FloatToStr(SysUtils.StrToFloat(InNeuerSaldo) * SysUtils.StrToFloat(STBar) / 100);
									InBerSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBerSoll) + SysUtils.StrToFloat(InBerMaAccess));
								}
								InBerMaAccess = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerMaAccess) }));
								InNeuerSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InNeuerSaldo) }));
								// The payment is taken off the paid total and off the desk
								// balance, which raises the open amount.
								InHIST = SysUtils.FloatToStr(SysUtils.StrToFloat(InHIST) - SysUtils.StrToFloat(InBerSoll));
								InChangeeSoll = SysUtils.FloatToStr(SysUtils.StrToFloat(InBarKto2) - SysUtils.StrToFloat(InHIST));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								InBerSoll = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBerSoll) }));
								InBankSaldo = SysUtils.FloatToStr(SysUtils.StrToFloat(InBankSaldo) - SysUtils.StrToFloat(InBerSoll));
								InBankSaldo = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(InBankSaldo) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
								// Outgoing main row: EINNAHME '0', with AUSGABE, MWST_EUR and
								// BETRAG_NETTO holding the gross, tax and net.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
									SysUtils.QuotedStr(InKasseID) + "," +
									SysUtils.QuotedStr(InKundeID) + "," +
									SysUtils.QuotedStr(InS2) + "," +
									SysUtils.QuotedStr(InKonto) + "," +
									SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
									SysUtils.QuotedStr(InBPos) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
									SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
									"'0'," +
									SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InDokNr) + "," +
									SysUtils.QuotedStr(InBezeichnung) + "," +
									SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(AuszugNr) + "," +
									SysUtils.QuotedStr(AuszugBlatt) + "," +
									SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(InNeuerSaldo.Replace(',', '.')) + "," +
									SysUtils.QuotedStr(User) + "," +
									SysUtils.QuotedStr(InBelegNr) + "," +
									SysUtils.QuotedStr(InBerIDNr) + ")");
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								// Steuerbuchung, Steuersatz kleiner als 16,00-------------------
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") < 0 && string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "0,00") > 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									// In the outgoing tax row written on this path, BETRAG,
									// AUSGABE and MWST_EUR carry the tax, while EINNAHME and
									// BETRAG_NETTO are '0'.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Steuerbuchung, Steuersatz ab 16,00-----
								if (string.CompareOrdinal(SysUtils.Trim(InSteuerPro), "16,00") >= 0)
								{
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten);
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(BankAuszugSpalten2 +
										SysUtils.QuotedStr(InKasseID) + "," +
										SysUtils.QuotedStr(InKundeID) + "," +
										SysUtils.QuotedStr(InS2) + "," +
										SysUtils.QuotedStr(BUST) + "," +
										SysUtils.QuotedStr(SysUtils.DateToStr(SysUtils.Now())) + "," +
										SysUtils.QuotedStr(InBPos) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')));
									// Same values as the outgoing tax row below 16 on this path.
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("," +
										SysUtils.QuotedStr(InHIST.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InDokNr) + "," +
										SysUtils.QuotedStr(InBezeichnung) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(InMwStPro.Replace(',', '.')) + "," +
										SysUtils.QuotedStr(AuszugNr) + "," +
										SysUtils.QuotedStr(AuszugBlatt) + "," +
										SysUtils.QuotedStr(InBerMaAccess.Replace(',', '.')) + "," +
										"'0'," +
										SysUtils.QuotedStr(User) + "," +
										SysUtils.QuotedStr(InBelegNr) + "," +
										SysUtils.QuotedStr(InBerIDNr) + ")");
									Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								}
								// Schreibe den Saldo in die Bank-------------------------------------
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								// Writes the lowered running balance back to the desk.
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"BANK\" Set \"SALDO\"=" + SysUtils.QuotedStr(InBankSaldo.Replace(',', '.')) + " where \"BANK_ID_PK\"=" + SysUtils.QuotedStr(InKasseID));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlungSaldo.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InHIST)) }));
								Hauptformular.Units.Hauptformular.FHauptformular.EBarRestzahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll)) }));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ZAHLUNG\"=" + SysUtils.QuotedStr(InBerSoll.Replace(',', '.')) +
									",\"ANZAHLUNG\"=" + SysUtils.QuotedStr(InHIST.Replace(',', '.')) +
									",\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(InChangeeSoll.Replace(',', '.')) +
									" where \"BARVERKAUF_ID_PK\"=" + SysUtils.QuotedStr(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf_ID.Text)));
								Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = false;
								// The outgoing list keeps the EINNAHME_AUSGABE column and, unlike
								// the income branch here, also filters by customer.
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.CommandText = "Select \"BETRAG\", \"DATUM\", \"BANK\".\"BANKNAME\",\"BANK_KONTENRAHMEN\".\"NAME\", \"BANK_AUSZUG\".\"EINNAHME_AUSGABE\" from \"BANK_AUSZUG\", \"BANK\",\"BANK_KONTENRAHMEN\"" +
									"where (\"BANK_AUSZUG\".\"BANK_ID_FK\"= \"BANK\".\"BANK_ID_PK\")" +
									"and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\")and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(InDokNr)) + ") and (\"KD_ID_FK\"=" +
									SysUtils.QuotedStr(SysUtils.Trim(InKundeID)) + ")";
								Datenmodul.Units.Datenmodul.DataModule1.ADODSBarKasse.Active = true;
							}
							// Zähler in den Grundeinstellungen fortschreiben
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
							// The receipt and internal counters are advanced as on the insert
							// path, on the parameter row with PARAMETER_ID_PK 1.
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"=" + SysUtils.QuotedStr(InBelegNr) +
								", \"INTERN_NR_KREIS\"=" + SysUtils.QuotedStr(InBerIDNr) +
								" where \"PARAMETER_ID_PK\"=" + "'1'");
							Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
						}
						// A positive open amount is written to EBarZahlung as it is; a negative
						// one is written without its minus sign, and the direction switches to
						// Ausgaben. In both cases the desk is cleared and the payment type reset
						// to "Bar".
						int MinusPos = SysUtils.Trim(InChangeeSoll).IndexOf('-');
						if (MinusPos == -1)
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll)) }));
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.Text = "Bar";
						}
						else
						{
							Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(InChangeeSoll.Substring(MinusPos + 1))) }));
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Text = "";
							Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.Text = "Bar";
							Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.Text = "Ausgaben";
						}
					}
				}
				// -------------------------Umsatz des Kunden aktualisieren----------------
				if (SysUtils.Trim(InKundeID) != "")
				{
					// Runs after both the insert and the update path, but not after an early
					// return. A customer ID of " " trims to empty and skips it.
					string InButBetrag, InBarBetrag;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The customer's turnover is rebuilt from scratch rather than added to. It
					// starts from the sum of PREIS over VORGANG_ZAHLUNGEN rows linked to the
					// customer's VORGANG records; a NULL sum, when there are none, counts as 0,00.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS\") from \"VORGANG_ZAHLUNGEN\",\"VORGANG\" where (\"VORGANG_ZAHLUNGEN\".\"VORGANG_ID_FK\"= \"VORGANG\".\"VORGANG_ID_PK\")and (\"VORGANG\".\"KD_ID_FK\"=" + SysUtils.QuotedStr(InKundeID) + ")");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// Wenn der Kunde schon welche Beträge bezahlt hat
					if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "")
					{
						InButBetrag = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) });
					}
					else
					{
						InButBetrag = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { 0.0 }));
					}
					// ------------------------------------------------------------------------
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The sum of PREIS over all of the customer's cash sales, including the one
					// just saved.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS\") from \"VORGANG_BARVERKAUF\" where \"VORGANG_BARVERKAUF\".\"KD_ID_FK\"=" + SysUtils.QuotedStr(InKundeID));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// Wenn der Kunde schon welche Barverkäufe hat
					if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "")
					{
						InBarBetrag = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) });
					}
					else
					{
						InBarBetrag = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { 0.0 }));
					}
					// Both sums are added, so 300,00 from VORGANG_ZAHLUNGEN and 119,00 from cash
					// sales give 419,00, which is written to KUNDE_UMSATZ with dot decimals.
					InButBetrag = SysUtils.FloatToStr(SysUtils.StrToFloat(InButBetrag) + SysUtils.StrToFloat(InBarBetrag));
					// -------------------------------------------------------------------------
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Update \"KUNDE\" SET \"KUNDE_UMSATZ\"=" + SysUtils.QuotedStr(InButBetrag.Replace(',', '.')) + " where \"KD_ID_PK\"=" + SysUtils.QuotedStr(InKundeID));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
				}
				// The entry controls are disabled, BarverkaufBearbeiten is cleared, the service
				// buttons are hidden and RGBarSteuerart is reset to index 0, leaving the form
				// read-only. The early validation failures and every early return skip this block,
				// so their fields stay editable for correction.
				Hauptformular.Units.Hauptformular.FHauptformular.EBarDatum.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarverkauf.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarDokNr.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarAuswahl.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarBezeichnung.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarBetrag.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarZahlungsart.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarMitarbeiter.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKundeAnrede.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKundeTitel.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarKunde_ID.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarKundeName.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarKundeVorname.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarKundeStrasse.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKundeLand.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarKundePLZ.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKundeOrt.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarZahlung.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarKasse.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarKonto1_1.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.REBarNotiz.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.IBarKunde.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.IBarKonto.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBbuchZahlungsart.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufZahlung.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.BarverkaufBearbeiten = false;
				Hauptformular.Units.Hauptformular.FHauptformular.BitBtnBarServiceentgeltHinzufuegen.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.BitBtnBarServiceentgeltEntfernen.Visible = false;
				Hauptformular.Units.Hauptformular.FHauptformular.EBarEinzelpreis.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.CBBarAbgeschlossen.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex = 0;
				Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.Enabled = false;
				Hauptformular.Units.Hauptformular.FHauptformular.ComBBarSteuer.Enabled = false;
			}
		}

		/// <summary>Betrag von Barverkauf aktuallisieren</summary>
		public void BarverkaufBetraegeAktuallisieren(ref string User, ref string Police)
		{
			//************************Hole Werte aus der Tabelle: VERWALTUNG_PARAMETER***********************
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
			// Police selects the document. Four accounts are read from VERWALTUNG_PARAMETER: field
			// 0 ABZIEH_VORST_VOLL_KONTO_ID_FK, 1 ABZIEH_VORST_HALB_KONTO_ID_FK, 2 UST_VOLL and 3
			// UST_HALB. Bookings on these accounts are left out of the sums below.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\", \"UST_VOLL\",\"UST_HALB\" from \"VERWALTUNG_PARAMETER\"");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
			string GLVorsteuerKont = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields[0].Text);
			string KEStUhKont = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields[1].Text);
			string St1 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields[2].Text);
			string St2 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields[3].Text);
			//************************Finde das Dokument aus der Tabelle: VORGANG_BARVERKAUF***********************
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
			// ADOQall walks every cash sale with this POLICE. The per-row work runs on
			// ADOQAllgemain and ADOQuery1, so the ADOQall cursor is not replaced while the loop
			// runs.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BARVERKAUF_ID_PK\", \"POLICE\", \"PREIS\" from \"VORGANG_BARVERKAUF\"" +
				"where (\"POLICE\" =" +
				SysUtils.QuotedStr(SysUtils.Trim(Police)) + ")");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
			while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Eof)
			{
				// An empty PREIS counts as 0.
				string Betrag = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields[2].Text);
				if (Betrag == "")
				{
					Betrag = "0";
				}
				//******************************Einnahmen und Ausgaben ohne Steuerkonten zusammen zählen****************************
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The four bracketed groups each repeat the POLICE test and are joined by AND. The
				// sums therefore cover this document's BANK_AUSZUG rows whose KONTENRAHMEN_ID_FK
				// is none of the four accounts. A sum over no rows comes back NULL, which reads as
				// empty text and becomes "0" below.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
					"Select Sum(\"EINNAHME\"), Sum(\"AUSGABE\") from \"BANK_AUSZUG\"" +
					"where (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(Police)) +
					"  and \"KONTENRAHMEN_ID_FK\"<>" + SysUtils.QuotedStr(GLVorsteuerKont) +
					") and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(Police)) +
					" and \"KONTENRAHMEN_ID_FK\"<>" + SysUtils.QuotedStr(KEStUhKont) +
					") and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(Police)) +
					" and \"KONTENRAHMEN_ID_FK\"<>" + SysUtils.QuotedStr(St1) +
					") and (\"POLICE\" =" + SysUtils.QuotedStr(SysUtils.Trim(Police)) +
					" and \"KONTENRAHMEN_ID_FK\"<>" + SysUtils.QuotedStr(St2) + ")");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Being an aggregate without GROUP BY, the query returns one row under standard
				// SQL, so this branch normally runs. The else branch sets ANZAHLUNG to 0 and
				// RESTZAHLUNG to the full price.
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					string Einnahme = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
					string Ausgabe = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
					if (Einnahme == "")
					{
						Einnahme = "0";
					}
					if (Ausgabe == "")
					{
						Ausgabe = "0";
					}
					// Paid is income minus expenses, and open is price minus paid. For example,
					// price 200,00, income 169,00 and expenses 19,00 give 150,00 paid and 50,00
					// open.
					string Anzahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Einnahme)) - SysUtils.StrToFloat(SysUtils.Trim(Ausgabe)));
					string Restzahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(Betrag) - SysUtils.StrToFloat(Anzahlung));
					//-----------Aktualisieren in VORGANG_BARVERKAUF----------------
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
					// The update filters on POLICE, which BarverkaufSpeichern keeps unique among
					// cash sales, so it normally changes the one row the loop is on.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ANZAHLUNG\"=" + SysUtils.QuotedStr(Anzahlung.Replace(',', '.')) +
						",\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(Restzahlung.Replace(',', '.')) +
						" where \"POLICE\"=" + SysUtils.QuotedStr(SysUtils.Trim(Police)));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.ExecSQL();
				}
				else
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Update \"VORGANG_BARVERKAUF\" Set \"ANZAHLUNG\"='0',\"RESTZAHLUNG\"=" + SysUtils.QuotedStr(Betrag.Replace(',', '.')) +
						" where \"POLICE\"=" + SysUtils.QuotedStr(SysUtils.Trim(Police)));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.ExecSQL();
				}
				// Moves the ADOQall cursor on; the loop ends once Eof is reached.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Next();
			}
		}

		/// <summary>
		/// Nested Meta type: each constructed Meta stores the runtime type handle of TBarverkauf in
		/// the inherited FInstanceTypeHandle, and Instance is one shared Meta created when the type
		/// is first used.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TBarverkauf).TypeHandle;
			}
		}
	}
}

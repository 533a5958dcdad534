/*
 * Seeds a fresh database and drives the program's statistics screen the way a user would.
 * StatistikDaten adds customers, one tour operator with bookings, till statement lines and a
 * second, plain user, and every test in StatistikTests shares that data. A test logs in, and then,
 * inside Auf, Waehlen opens the screen and picks a category and a report. Ausfuellen fills
 * whichever parameter panel is showing and returns its OK button, which Ereignis then fires.
 * Bericht reads back the report viewer's page, and Zeilen queries the resulting tables through a
 * connection of its own. Messages the program shows collect in Meldungen, which Waehlen clears so
 * that each test sees only its own.
 */
using System;
using System.IO;
using System.Linq;
using Borland.Vcl;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>A new database with customers, a tour operator with bookings, till statements and a second, plain user.</summary>
public class StatistikDaten : NeueDatenbank
{
	/// <summary>
	/// Runs once for the test class, after NeueDatenbank has built the empty database, so all tests
	/// read the same rows.
	/// </summary>
	public StatistikDaten()
	{
		// Customer 000002 is blocked ('X' in SPERREN), and the CSV export is expected to leave it
		// out. Operation 000002 has status 2, and the revenue test excludes it as an offer. The
		// three till lines lie on either side of 01.01.2024, so the balance on that date is 80,25
		// from 31.12.2023, not 999. User bea gets only the 'Benutzer' right.
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"GEB_DATUM\",\"USER_ID_FK\") values ('000001','3','2','Berger','Eva','07.04.1980','1')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"USER_ID_FK\",\"SPERREN\") values ('000002','2','1','Alt','Otto','1','X')",
			"insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"VERANST\",\"NAME1\",\"AGENTUR_NR\",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\") values ('V1','TUI','TUI Deutschland','4711','01.11','31.10')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"UMSATZ\") values ('000001','000001','15.06.2024','10.01.2024','1','X')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"UMSATZ\") values ('000002','000001','15.07.2024','20.02.2024','2','X')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"UMSATZ\") values ('000003','000001','15.06.2023','10.01.2023','1','X')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"VERANSTALTER_ID_FK\",\"PREIS\",\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\") values ('1','000001','V1',500,2,'')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"VERANSTALTER_ID_FK\",\"PREIS\",\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\") values ('2','000001','V1',300,3,'X')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"VERANSTALTER_ID_FK\",\"PREIS\",\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\") values ('3','000002','V1',999,1,'')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"VERANSTALTER_ID_FK\",\"PREIS\",\"ANZAHL_ZIMMER\",\"EPREIS_PAUSCHAL\") values ('4','000003','V1',650,1,'')",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"DATUM\",\"SALDO\") values (1,'1','15.12.2023',120.50)",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"DATUM\",\"SALDO\") values (2,'1','31.12.2023',80.25)",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"DATUM\",\"SALDO\") values (3,'1','05.01.2024',999)",
			"insert into \"MARKETING_KUNDE_AKTION_RELATION\" (\"BEZEICHNUNG\") values ('Sommer 2024')",
			"insert into \"VERWALTUNG_MITARBEITER\" (\"MITARBEITER_ID_PK\",\"FILIALE_ID_FK\",\"NAME1\",\"USER_NAME\",\"USER_PW\") values ('2','1','Brandt','bea','bea')",
			"insert into \"VERWALTUNG_MITARBEITER_RECHTE\" values ('2','Benutzer')");
	}
}

/// <summary>The statistics screen and its reports, run from the side menu.</summary>
public class StatistikTests : IClassFixture<StatistikDaten>
{
	/// <summary>
	/// Formatted like the program's own date fields, so it can stand in for "{heute}" in the
	/// expected report parameters.
	/// </summary>
	static readonly string Heute = DateTime.Today.ToString("dd.MM.yyyy");

	/// <summary>Opens the statistics screen and picks the category and the report as a user clicks them.</summary>
	static void Waehlen(string kategorie, string eintrag)
	{
		// Opens the screen first, so that the category list is filled before an item is looked up
		// in it.
		Ereignis(F.IStatistik);
		// Setting ItemIndex does not run the list's click handler here, so the next line fires it,
		// just as a user's click would.
		F.LBStatistikHauptkategorien.ItemIndex = F.LBStatistikHauptkategorien.Items.IndexOf(kategorie);
		Ereignis(F.LBStatistikHauptkategorien);
		// IndexOf returns -1 for a report the chosen category does not offer; the assert names
		// that report instead of failing on a bad index.
		int i = F.LBStatistikAuswertungen.Items.IndexOf(eintrag);
		Assert.True(i >= 0, eintrag + " is not listed");
		F.LBStatistikAuswertungen.ItemIndex = i;
		Ereignis(F.LBStatistikAuswertungen);
		// Drops any report left from an earlier pick. A check for empty viewer text then shows
		// that this pick produced no report.
		Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = null;
		Meldungen.Clear();
	}

	/// <summary>
	/// The exit event is what checks and completes the entry, so every typed value goes through it.
	/// </summary>
	static void Tippen(TEdit feld, string text) { feld.Text = text; Ereignis(feld, "OnExit"); }

	/// <summary>Types the range into the date fields of the panel on show and the choice into its visible choice field; returns its OK button.</summary>
	static object Ausfuellen(string von, string bis, string auswahl)
	{
		// Panels are tested in a fixed order, and the first visible one is filled. A choice goes
		// into each of the employee combo and the date field that is visible, and into neither
		// when it is null.
		if (F.PStatistikParameterAbreiseliste_Ankunftsliste.Visible)
		{
			Tippen(F.EStatistikVon, von); Tippen(F.EStatistikBis, bis);
			if (auswahl != null && F.ComBStatistikMitarbeiter.Visible) F.ComBStatistikMitarbeiter.Text = auswahl;
			if (auswahl != null && F.EStatistikDatum.Visible) Tippen(F.EStatistikDatum, auswahl);
			return F.BTOK;
		}
		// Both the booking-date range and the travel-date range get the same dates. That is why
		// these reports list Von/Bis and DatumVom/DatumBis all as 2024.
		if (F.PStatistikVorgaengeBuchungsReisedatum.Visible)
		{
			Tippen(F.EStatistikVB_Von, von); Tippen(F.EStatistikVB_Bis, bis); Tippen(F.EStatistikVR_Von, von); Tippen(F.EStatistikVR_Bis, bis);
			return F.BtStatistikVBR;
		}
		// The customer number is typed first and goes through its own exit check; "1" becomes
		// 000001.
		if (F.PParameterMitKunden.Visible)
		{
			Tippen(F.EStatistikKundeNr, auswahl); Tippen(F.EDatumVon2, von); Tippen(F.EDatumBis2, bis);
			return F.BtOK2;
		}
		// With a null choice the booking-type combo keeps its current text; the Buchungsdatum row
		// of the theory expects that to be Filiale.
		if (F.PStatistikParameterBuchungsarten.Visible)
		{
			Tippen(F.EDatumVon4, von); Tippen(F.EDatumBis4, bis);
			if (auswahl != null) F.CBStatistikBuchungsart.Text = auswahl;
			return F.Button1;
		}
		// The short code is checked on exit and looked up, so "TUI" turns into the id V1 that the
		// report receives.
		if (F.PStatistikParameterVeranstalter.Visible)
		{
			Tippen(F.EVeranstalterVon, von); Tippen(F.EVeranstalterBis, bis); Tippen(F.EStatistikVeranstalter1, auswahl);
			return F.BtOKVeranstalter;
		}
		// Any other report must show the account-sheet panel; if it doesn't, the test fails here
		// instead of filling the wrong fields.
		Assert.True(F.PParameterStatistikKontenblatt.Visible);
		F.CBBank.Text = auswahl; Tippen(F.EDatumVon3, von); Tippen(F.EDatumBis3, bis);
		return F.BtOK3;
	}

	/// <summary>The viewer's page: the report's layout on the first line, then "name = value" per parameter.</summary>
	static string[] Bericht()
	{
		var form = Reportformular.Units.Reportformular.Form1;
		Assert.True(form.Visible);
		// Lines are split on CRLF, so an empty trailing parameter such as "All = " still keeps its
		// own entry.
		return form.ImpCrystalReportViewer1.CrystalReportViewer.Text.Split(new[] { "\r\n" }, StringSplitOptions.None);
	}

	[Fact]
	public void StatistikseiteZeigtBerichteJeKategorieUndRolle()
	{
		Anmelden();
		Auf(() => Ereignis(F.IStatistik));
		Assert.True(Auf(() => F.PStatistikAuswertungen.Visible));
		// An administrator starts on the Vorgänge category, with its 14 reports and the
		// departure-list parameters.
		Assert.Equal("Vorgänge", Auf(() => F.LBStatistikHauptkategorien.Items[F.LBStatistikHauptkategorien.ItemIndex]));
		Assert.Equal(14, Auf(() => F.LBStatistikAuswertungen.Count));
		Assert.Equal("Parameter Abreiseliste", Auf(() => F.GBStatistikParameterAuswertungen.Caption));

		// Switching to Umsätze swaps in its 19 reports. IATA Liste reuses the departure-list panel
		// but hides the single date field.
		Auf(() => Waehlen("Umsätze", "IATA Liste"));
		Assert.Equal(19, Auf(() => F.LBStatistikAuswertungen.Count));
		Assert.Equal("Parameter IATA Liste", Auf(() => F.GBStatistikParameterAuswertungen.Caption));
		Assert.True(Auf(() => F.PStatistikParameterAbreiseliste_Ankunftsliste.Visible && !F.EStatistikDatum.Visible));
		// The fee reports hide the booking type choice; the trip type report after them offers it again.
		Auf(() => Waehlen("Umsätze", "Umsatz Serviceentgelt nach Reisedatum"));
		Assert.False(Auf(() => F.CBStatistikBuchungsart.Visible));
		Auf(() => Waehlen("Umsätze", "Umsatz Reisetyp nach Reisedatum"));
		Assert.True(Auf(() => F.PStatistikParameterBuchungsarten.Visible && F.LStatistikBuchungsart.Visible && F.CBStatistikBuchungsart.Visible));

		Auf(() => Waehlen("Kassen", "Erfassungsprotokoll Kassen"));
		// Items.Text ends each item with CRLF, so the bank list holds only the till "Kasse".
		Assert.Equal("Kasse\r\n", Auf(() => F.CBBank.Items.Text));
		Assert.True(Auf(() => F.PParameterStatistikKontenblatt.Visible && !F.PStatistikParameterAbreiseliste_Ankunftsliste.Visible));

		// Revenue is for the administrator only: for a plain user the category leaves the list as it was.
		Anmelden("bea", "bea");
		// Index 1 is picked directly, because a plain user may not find Umsätze by name.
		Auf(() => { Ereignis(F.IStatistik); F.LBStatistikHauptkategorien.ItemIndex = 1; Ereignis(F.LBStatistikHauptkategorien); });
		Assert.Equal(14, Auf(() => F.LBStatistikAuswertungen.Count));
		Assert.Equal("Abreiseliste", Auf(() => F.LBStatistikAuswertungen.Items[0]));
		// Logs in again with the default account.
		Anmelden();
	}

	/// <summary>
	/// Each row gives category, report, the choice to enter (null leaves the field as it is), the
	/// layout file, and the expected parameter lines joined with "|". A customer choice of "1"
	/// arrives as 000001 in both customer parameters. User bea maps to her id 2, and the branch
	/// Zentrale to id 1. The marketing action comes through in upper case. The birthday range is
	/// also split into day and month, so 01.01 to 31.12 gives 1/1 and 31/12. The till balance is
	/// the one of the last line before the range starts.
	/// </summary>
	[Theory]
	[InlineData("Vorgänge", "Abreiseliste", null, "Abreiseliste.rpt", "Von = 01.01.2024|Bis = 31.12.2024")]
	[InlineData("Vorgänge", "Ankunftsliste", null, "Ankunftsliste.rpt", "Von = 01.01.2024|Bis = 31.12.2024")]
	[InlineData("Vorgänge", "Vorgänge nach Reisedatum", null, "VorgaengeNachReisedatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024")]
	[InlineData("Vorgänge", "Vorgänge nach Buchungsdatum und Reisedatum", null, "VorgaengeNachBuchungsdatumUndReisedatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|DatumVom = 01.01.2024|DatumBis = 31.12.2024")]
	[InlineData("Vorgänge", "Vorgänge für Kunden", "1", "VorgaengeNachBuchungsdatumKundenbezogen.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Kd_ID = 000001|KD_NR = 000001")]
	[InlineData("Vorgänge", "Vorgänge Buchungsarten nach Reisedatum", "Telefon", "VorgaengeBuchungsartenNachReisedatum_V.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Buchungsart = Telefon")]
	[InlineData("Vorgänge", "Vorgänge Buchungsarten nach Buchungsdatum", null, "VorgaengeBuchungsartenNachBuchungsdatum_V.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Buchungsart = Filiale")]
	[InlineData("Vorgänge", "Vorgänge Status nach Reisedatum", "Storno", "VorgaengeStatusNachReisedatum_V.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Status = Storno|All = ")]
	[InlineData("Vorgänge", "Vorgänge Status nach Buchungsdatum", "Buchung", "VorgaengeStatusNachBuchungsdatum_V.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Status = Buchung|All = ")]
	[InlineData("Vorgänge", "Vorgänge Veranstalter nach Reisedatum", "TUI", "VorgaengeVeranstalterReisedatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Ver_ID = V1|Art = Reisedatum")]
	[InlineData("Vorgänge", "Vorgänge Veranstalter nach Buchungsdatum", "TUI", "VorgaengeVeranstalter.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Ver_ID = V1|Art = Buchungsdatum")]
	[InlineData("Vorgänge", "Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter", null, "AnzahlVorgaengeNachBuchungsdatumMitarbeiter.rpt", "Von = 01.01.2024|Bis = 31.12.2024")]
	[InlineData("Vorgänge", "Anzahl Vorgänge nach Reisedatum pro Mitarbeiter", null, "AnzahlVorgaengeNachReisedatumMitarbeiter.rpt", "Von = 01.01.2024|Bis = 31.12.2024")]
	[InlineData("Vorgänge", "Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum", null, "ZahlungenNachBuchungsdatumUndReisedatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|DatumVom = 01.01.2024|DatumBis = 31.12.2024")]
	[InlineData("Umsätze", "Buchungen nach Reisedatum", null, "BuchungenNachReisedatum.rpt", "DatumVon = 01.01.2024|DatumBis = 31.12.2024")]
	[InlineData("Umsätze", "Buchungen nach Buchungsdatum", null, "BuchungenNachBuchungsdatum3.rpt", "DatumVon = 01.01.2024|DatumBis = 31.12.2024")]
	[InlineData("Umsätze", "IATA Liste", null, "IATAListe.rpt", "Von = 01.01.2024|Bis = 31.12.2024")]
	[InlineData("Umsätze", "Umsatz nach Buchungsdatum nach Monat", null, "UmsatzNachBuchungsdatumMonat.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = ")]
	[InlineData("Umsätze", "Umsatz nach Reisedatum nach Monat", null, "UmsatzNachReisedatumMonat.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = ")]
	[InlineData("Umsätze", "Umsatz Mitarbeiter nach Buchungsdatum", null, "UmsatzMitarbeiterNachBuchungsdatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = ")]
	[InlineData("Umsätze", "Umsatz Mitarbeiter nach Reisedatum", null, "UmsatzMitarbeiterNachReisedatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = ")]
	[InlineData("Umsätze", "Umsatz Filiale Mitarbeiter nach Buchungsdatum", null, "UmsatzFilialeMitarbeiterNachBuchungsdatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = ")]
	[InlineData("Umsätze", "Umsatz Filiale Mitarbeiter nach Reisedatum", null, "UmsatzFilialeMitarbeiterNachReisedatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = ")]
	[InlineData("Umsätze", "Umsatz Filiale Mitarbeiter nach Reisedatum Gebucht Bis", "30.06.2024", "UmsatzFilialeMitarbeiterNachReisedatumGebuchtAm.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Datum = 30.06.2024")]
	[InlineData("Umsätze", "Umsatz Veranstalter nach Reisedatum", null, "VergleichsUmsaetzeNachVeranstalter.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Art = Reisedatum|Datum = {heute}")]
	[InlineData("Umsätze", "Umsatz Veranstalter nach Reisedatum Gebucht Bis", "30.06.2024", "VergleichsUmsaetzeNachVeranstalter.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Art = GebuchtBis|Datum = 30.06.2024")]
	[InlineData("Umsätze", "Umsatz Veranstalter nach Buchungsdatum", null, "VergleichsUmsaetzeNachVeranstalter.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Art = Buchungsdatum|Datum = {heute}")]
	[InlineData("Umsätze", "Umsatz Reisetyp nach Reisedatum", null, "UmsatzReisetypReisedatum_V.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Reisetyp = ")]
	[InlineData("Umsätze", "Umsatz Reisetyp nach Buchungsdatum", null, "UmsatzReisetypBuchungsdatum_V.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Reisetyp = ")]
	[InlineData("Umsätze", "Umsatz Reisetyp nach Reisedatum inkl. Inkasso", null, "UmsatzReisetypReisedatumInkasso.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Reisetyp = ")]
	[InlineData("Umsätze", "Umsatz Reisetyp nach Buchungsdatum inkl. Inkasso", null, "UmsatzReisetypBuchungsdatumInkasso.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Reisetyp = ")]
	[InlineData("Umsätze", "Umsatz Serviceentgelt nach Reisedatum", null, "UmsatzServiceentgeltReiseBuchungsdatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|BRDatum = RDatum")]
	[InlineData("Umsätze", "Umsatz Serviceentgelt nach Buchungsdatum", null, "UmsatzServiceentgeltReiseBuchungsdatum.rpt", "Von = 01.01.2024|Bis = 31.12.2024|BRDatum = BDatum")]
	[InlineData("Kunden", "Budgetierung", null, "Budgetierung.rpt", "KundeSeitVon = 01.01.2024|KundeSeitBis = 31.12.2024")]
	[InlineData("Kunden", "Budgetierung nach Eingabedatum", null, "BudgetierungEingabedatum.rpt", "KundeSeitVon = 01.01.2024|KundeSeitBis = 31.12.2024")]
	[InlineData("Kunden", "Budgetierung nach Eingabedatum nach Mitarbeiter", "bea", "BudgetierungEingabedatumMitarbeiter.rpt", "KundeSeitVon = 01.01.2024|KundeSeitBis = 31.12.2024|Mitarbeiter = 2")]
	[InlineData("Kunden", "Geburtstagsliste", null, "Geburtstagsliste.rpt", "GebVon = 01.01.2024|GebBis = 31.12.2024|Tag1 = 1|Monat1 = 1|Tag2 = 31|Monat2 = 12")]
	[InlineData("Kunden", "Geburtstagsliste AP", null, "GeburtstagslisteAP.rpt", "GebVon = 01.01.2024|GebBis = 31.12.2024|Tag1 = 1|Monat1 = 1|Tag2 = 31|Monat2 = 12")]
	[InlineData("Kunden", "Geburtstagsliste AP nach Kunde", null, "GeburtstagslisteAP_KD.rpt", "GebVon = 01.01.2024|GebBis = 31.12.2024|Tag1 = 1|Monat1 = 1|Tag2 = 31|Monat2 = 12")]
	[InlineData("Kunden", "Kundendaten nach Filiale", "Zentrale", "KundendatenNachFiliale.rpt", "Filiale = Zentrale|Filiale_ID = 1")]
	[InlineData("Kunden", "Kundendaten nach Marketingaktion", "Sommer 2024", "KundendatenNachMarketingaktion.rpt", "Aktion = SOMMER 2024")]
	[InlineData("Kunden", "Kundendaten", "1", "Kundendaten.rpt", "Von = 01.01.2024|Bis = 31.12.2024|Kd_ID = 000001|KD_NR = 000001")]
	[InlineData("Kassen", "Erfassungsprotokoll Kassen", "Kasse", "BankSaldo.rpt", "Bankname = Kasse|DatumVon = 01.01.2024|DatumBis = 31.12.2024|Saldo = 80,25")]
	public void BerichtZeigtSeineParameter(string kategorie, string eintrag, string auswahl, string bericht, string parameter)
	{
		Anmelden();
		// The date field is cleared first. Rows that pass no date then show "Datum = " instead of
		// a value left over from an earlier row.
		Auf(() => { Waehlen(kategorie, eintrag); F.EStatistikDatum.Text = ""; Ereignis(Ausfuellen("01.01.2024", "31.12.2024", auswahl)); });
		Assert.Empty(Meldungen);
		string[] seite = Auf(() => Bericht());
		// Only the layout file name is compared; the text after the parenthesis may vary.
		Assert.StartsWith("Bericht: " + bericht + " (", seite[0]);
		// The parameter lines follow the layout line, and "{heute}" becomes today's date.
		Assert.Equal(parameter.Replace("{heute}", Heute), string.Join("|", seite.Skip(1)));
	}

	[Fact]
	public void DatumWirdBeimVerlassenGeprueftUndErgaenzt()
	{
		Anmelden();
		// 31 February fails the check on exit: one message appears and the field is emptied.
		Auf(() => { Waehlen("Vorgänge", "Abreiseliste"); Tippen(F.EStatistikVon, "31.02.2024"); });
		Assert.Equal(new[] { "Hier darf nur ein gültiges Datum eingegeben werden! z.B. 11.11.2005" }, Meldungen);
		Assert.Equal("", Auf(() => F.EStatistikVon.Text));

		// Missing leading zeros are added and the two-digit year 24 becomes 2024.
		Auf(() => Tippen(F.EStatistikVon, "1.2.24"));
		Assert.Equal("01.02.2024", Auf(() => F.EStatistikVon.Text));
		string jahr = DateTime.Today.Year.ToString();
		// A day and month without a year take the current year; two-digit years 07 become 2007.
		foreach (var (eingabe, datum) in new[] { ("12.5.2007", "12.05.2007"), ("12.5.07", "12.05.2007"), ("1.05", "01.05." + jahr), ("1.05.07", "01.05.2007"), ("1.5.2007", "01.05.2007") })
			Assert.Equal(datum, Auf(() => { Tippen(F.EStatistikVon, eingabe); return F.EStatistikVon.Text; }));

		// While typing, a one-digit month is a month and a four-digit year stays as it is.
		Auf(() => { F.EStatistikVon.Text = "1.5"; Taste(F.EStatistikVon, 53); });
		// 53 and 55 are the character codes of '5' and '7'. The keystroke handler leaves both
		// texts untouched and raises no month warning.
		Assert.Equal("1.5", Auf(() => F.EStatistikVon.Text));
		Auf(() => { F.EStatistikVon.Text = "1.5.2007"; Taste(F.EStatistikVon, 55); });
		Assert.Equal("1.5.2007", Auf(() => F.EStatistikVon.Text));
		Assert.DoesNotContain("Monat überprüfen!", Meldungen);
	}

	[Fact]
	public void KundennummerWirdAufgefuelltUndGeprueft()
	{
		Anmelden();
		// There is no customer 7, so the field is emptied after the message.
		Auf(() => { Waehlen("Vorgänge", "Vorgänge für Kunden"); Tippen(F.EStatistikKundeNr, "7"); });
		Assert.Equal(new[] { "Kunde nicht vorhanden!" }, Meldungen);
		Assert.Equal("", Auf(() => F.EStatistikKundeNr.Text));

		// Surrounding blanks are dropped and the number is padded with zeros to six digits.
		Auf(() => Tippen(F.EStatistikKundeNr, " 1 "));
		Assert.Equal("000001", Auf(() => F.EStatistikKundeNr.Text));
	}

	[Fact]
	public void VeranstalterAusDerListeGewaehltOderAlsKuerzelGeprueft()
	{
		Anmelden();
		// The operator button swaps the statistics panel for the operator list.
		Auf(() => { Waehlen("Vorgänge", "Vorgänge Veranstalter nach Reisedatum"); Ereignis(F.IStatistikVeranstalter); });
		Assert.True(Auf(() => F.PVeranstalter.Visible && !F.PStatistikAuswertungen.Visible));
		// A double-click takes the grid's current row, here the only operator V1, and fills short
		// code, name and id on the way back.
		Auf(() => Ereignis(F.DBGridListeVeranstalter, "OnDblClick"));
		Assert.True(Auf(() => F.PStatistikAuswertungen.Visible && !F.PVeranstalter.Visible));
		Assert.Equal(new[] { "TUI", "TUI Deutschland", "V1" }, Auf(() => new[] { F.EStatistikVeranstalter1.Text, F.EStatistikVeranstalter2.Text, F.EStatistikVeranstalter_ID.Text }));

		// An unknown short code clears all three operator fields, not just the one typed into.
		Auf(() => Tippen(F.EStatistikVeranstalter1, "XYZ"));
		Assert.Equal(new[] { "Veranstalter Nicht vorhanden!" }, Meldungen);
		Assert.Equal(new[] { "", "", "" }, Auf(() => new[] { F.EStatistikVeranstalter1.Text, F.EStatistikVeranstalter2.Text, F.EStatistikVeranstalter_ID.Text }));
	}

	/// <summary>
	/// A report that needs an employee, branch or marketing action refuses an empty or unknown
	/// choice. Exactly one message appears and the viewer stays blank.
	/// </summary>
	[Theory]
	[InlineData("Budgetierung nach Eingabedatum nach Mitarbeiter", "", "Mitarbeiter darf nicht Leer sein!")]
	[InlineData("Budgetierung nach Eingabedatum nach Mitarbeiter", "niemand", "Mitarbeiter nicht vorhanden!")]
	[InlineData("Kundendaten nach Filiale", "", "Filiale darf nicht Leer sein!")]
	[InlineData("Kundendaten nach Marketingaktion", "", "Aktion darf nicht Leer sein!")]
	public void OhneGueltigeAuswahlKeinBericht(string eintrag, string auswahl, string meldung)
	{
		Anmelden();
		Auf(() => { Waehlen("Kunden", eintrag); Ereignis(Ausfuellen("01.01.2024", "31.12.2024", auswahl)); });
		Assert.Equal(new[] { meldung }, Meldungen);
		Assert.Equal("", Auf(() => Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Text));
	}

	[Fact]
	public void MitarbeiterAlleUndListeDerMitarbeiter()
	{
		Anmelden();
		Auf(() => Waehlen("Kunden", "Budgetierung nach Eingabedatum nach Mitarbeiter"));
		// The first entry is "Alle", and the login names of the employees follow it.
		Assert.Equal("Alle\r\nadmin\r\nbea\r\n", Auf(() => F.ComBStatistikMitarbeiter.Items.Text));
		Assert.Equal("Mitarbeiter:", Auf(() => F.LStatistikMitarbeiter.Caption));
		// "Alle" reaches the report as it is, not as an employee id, and it is the last parameter
		// line.
		Auf(() => Ereignis(Ausfuellen("01.01.2024", "31.12.2024", "Alle")));
		Assert.Equal("Mitarbeiter = Alle", Auf(() => Bericht()).Last());
	}

	[Fact]
	public void VeranstalterUmsatzFuelltDieAuswertungstabelle()
	{
		Anmelden();
		// A stale row for operator ALT is put in first. Only the V1 row remains afterwards, so the
		// report refills the table instead of adding to it.
		Sql("insert into \"AUSWERTUNG_VERANSTALTER_UMSATZ\" (\"VERANSTALTER_ID_FK\") values ('ALT')");
		Auf(() => { Waehlen("Umsätze", "Umsatz Veranstalter nach Buchungsdatum"); Ereignis(Ausfuellen("01.01.2024", "31.12.2024", null)); });
		Assert.StartsWith("Bericht: VergleichsUmsaetzeNachVeranstalter.rpt", Auf(() => Bericht())[0]);
		// Booked 2024: 500 x 2 rooms + 300 flat; the offer (Angebot) is left out; 2023 gives 650, so 200 %.
		Assert.Equal(new[] { "V1|TUI Deutschland|1300|650|200" }, Zeilen(
			"select \"VERANSTALTER_ID_FK\",\"VERANSTALTER_NAME\",\"UMSATZ_GEW_ZEITRAUM\",\"UMSATZ_GEW_ZEITRAUM_VORJAHR\",\"DIFFERENZ_GEW_ZEITRAUM_PRO\" from \"AUSWERTUNG_VERANSTALTER_UMSATZ\""));
	}

	[Fact]
	public void KundendatenNachFilialeAlsCsvDatei()
	{
		Anmelden();
		// Removes an older file first, so the lines read back below are the ones this run wrote.
		File.Delete("/tmp/Kundendaten.csv");
		// Output type 1 writes a file instead of showing the viewer. The same combo and label then
		// serve as the branch choice.
		Auf(() => { Waehlen("Kunden", "Kundendaten nach Filiale"); F.RGStatistikAusgabeart.ItemIndex = 1; });
		Assert.Equal("Filiale:", Auf(() => F.LStatistikMitarbeiter.Caption));
		Assert.Equal("Zentrale\r\n", Auf(() => F.ComBStatistikMitarbeiter.Items.Text));
		// The finally block switches back to viewer output even when the export throws. Later
		// reports in the class then land in the viewer again.
		try
		{
			// Empty dates are passed, because this export depends only on the branch.
			Auf(() => Ereignis(Ausfuellen("", "", "Zentrale")));
		}
		finally { Auf(() => F.RGStatistikAusgabeart.ItemIndex = 0); }
		// The save dialog shows up in Meldungen with its suggested file name, and the confirmation
		// with the full path follows it. Anrede 3 and Titel 2 come out as Frau and Dr.
		Assert.Equal(new[] { "TSaveDialog: Kundendaten.csv", "Datei wurde in /tmp/Kundendaten.csv erstellt!" }, Meldungen);
		// The blocked customer is left out.
		Assert.Equal(new[] { "KdNr;Anrede;Titel;Name;Vorname;Firma;Strasse;PLZ;Ort;Geburtsdatum;Geburtsort;Telefon_Privat;Telefon_Firma;Fax;Mobil;E-Mail;Internet;Filiale",
			"000001;Frau;Dr.;Berger;Eva;;;;;07.04.1980;;;;;;;;Zentrale" }, File.ReadAllLines("/tmp/Kundendaten.csv"));
	}

	/// <summary>Rows of a query on the test's own connection, columns joined with "|".</summary>
	static string[] Zeilen(string abfrage)
	{
		// Only the connection string is read from the program's data module; the query then runs
		// on a separate connection outside Auf.
		string verbindung = Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		var zeilen = new System.Collections.Generic.List<string>();
		// Values are formatted in German style and trimmed, so padded text columns compare without
		// trailing blanks. A database null comes out as an empty string.
		using (var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(verbindung))
		{
			conn.Open();
			using (var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(abfrage, conn))
			using (var r = cmd.ExecuteReader())
				while (r.Read())
					zeilen.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i), System.Globalization.CultureInfo.GetCultureInfo("de-DE")).Trim())));
		}
		return zeilen.ToArray();
	}
}

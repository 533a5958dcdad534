using System;
using System.Globalization;
using System.IO;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>A new database with bookings, open collections and bank statement lines for the accounting reports.</summary>
public class AuswertungsDaten : NeueDatenbank
{
	public AuswertungsDaten()
	{
		// IClassFixture builds this fixture once for AuswertungTests, so every test sees these
		// rows. Dates are dd.MM.yyyy strings and amounts use a decimal point.
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"NAME1\",\"NAME2\") values ('000001','Müller','Anna')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"NAME1\",\"NAME2\") values ('000002','Schmidt','Karl')",
			"insert into \"KUNDEN_REISETYP\" values ('1','Bade')",
			"insert into \"KUNDEN_REISETYP\" values ('2','Kultur')",
			// 000010 open, 000011 open but another travel type, 000012 collected (statement line on 8500), 000013 after the range.
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\") values ('000010','000001','1','15.03.2024')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\") values ('000011','000002','2','20.04.2024')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\") values ('000012','000001','1','10.05.2024')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\") values ('000013','000001','1','10.02.2025')",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"INKASSO\") values ('000010',12.5)",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"INKASSO\") values ('000011',30)",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"INKASSO\") values ('000012',40)",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"INKASSO\") values ('000013',50)",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"TEXT\",\"BELEG_NR\",\"MWST_PRO\",\"MWST_EUR\",\"BETRAG_NETTO\") values (1,'1','000012','000001','8500','31.12.2023','Einnahme',40,40,0,250,'Inkasso Müller','B1',0,0,40)",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"TEXT\",\"BELEG_NR\",\"MWST_PRO\",\"MWST_EUR\",\"BETRAG_NETTO\") values (2,'1','000010','000001','1410','10.03.2024','Einnahme',100,100,0,350,'Zahlung Müller','B2',0,0,100)");
	}
}

/// <summary>The accounting reports and exports, from the reports screen (IAuswertung).</summary>
public class AuswertungTests : IClassFixture<AuswertungsDaten>
{
	static Borland.Wrapper.CrystalDecisions.Windows.Forms.TImpCrystalReportViewer Viewer => Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1;

	/// <summary>Opens the reports screen, picks category and report as a click does, lets the user type, presses the button; returns what the viewer shows.</summary>
	static string Bericht(string kategorie, string bericht, Action eingabe, Func<object> knopf)
	{
		// The whole sequence is handed to Auf as one delegate, and the string it returns is
		// Bericht's result.
		return Auf(() =>
		{
			Ereignis(F.IAuswertung);
			// The item is found by its caption; a caption not in the list gives -1, so nothing is
			// selected.
			F.LBBuchhaltungAuswertungKategorie.ItemIndex = F.LBBuchhaltungAuswertungKategorie.Items.IndexOf(kategorie);
			// The click event is raised after each selection, as a user's click would. The
			// category comes first because the report list is searched only after its handler has
			// run.
			Ereignis(F.LBBuchhaltungAuswertungKategorie);
			F.LBBuchhaltungAuswertungListen.ItemIndex = F.LBBuchhaltungAuswertungListen.Items.IndexOf(bericht);
			Ereignis(F.LBBuchhaltungAuswertungListen);
			// Both are reset so the assertions see only this run. Setting ReportSource to null
			// makes Render empty the text, so a refused report yields "".
			Meldungen.Clear();
			Viewer.ReportSource = null;
			// The input runs after the report is chosen and sees the fields as that choice left
			// them; OffenePostenListen tests the customer field's Visible.
			eingabe();
			// knopf is evaluated here, inside the delegate, and its result is the control whose
			// event is raised.
			Ereignis(knopf());
			// The text is "Bericht: <rpt> (<class>)", then one "name = values" line per parameter,
			// joined by \r\n. Tests that match two lines at once also check the parameter order.
			return Viewer.CrystalReportViewer.Text;
		});
	}

	static void Zeitraum(Borland.Vcl.TEdit von, Borland.Vcl.TEdit bis, string v = "01.01.2024", string b = "31.12.2024") { von.Text = v; bis.Text = b; }

	/// <summary>
	/// xUnit creates a new instance for each test, so the login runs before every one.
	/// </summary>
	public AuswertungTests() { Anmelden(); }

	[Fact]
	public void OPDirektinkassoFuelltNurOffeneInkassiImZeitraum()
	{
		string text = Bericht("OP Listen", "OP Direktinkasso", () => Zeitraum(F.EAuswertungBHVon, F.EAuswertungBHBis), () => F.BtBuchhaltungAuswertungOK);
		Assert.Contains("Bericht: InkassoOP.rpt", text);
		Assert.Contains("Von = 01.01.2024", text);
		// 000011 (open, other type) and 000010 stay; 000012 is collected, 000013 is after the range.
		Assert.Equal("2", Wert("select count(*) from \"AUSWERTUNG_OP_INKASSO\""));
		// The 12.5 inserted for 000010 reads back with two decimals as 12.50.
		Assert.Equal("12.50", Wert("select cast(\"INKASSO\" as varchar(20)) from \"AUSWERTUNG_OP_INKASSO\" where \"VORGANG_ID_FK\"='000010'"));
		// The name comes from KUNDE through the booking's customer 000001.
		Assert.Equal("Müller", Wert("select \"KD_NAME1\" from \"AUSWERTUNG_OP_INKASSO\" where \"VORGANG_ID_FK\"='000010'"));
	}

	[Fact]
	public void OPListenNachReisetyp()
	{
		// The travel type typed by name is looked up; only its open collections fill the table.
		string text = Bericht("OP Listen", "OP Direktinkasso nach Reisetyp", () =>
		{
			Zeitraum(F.EABOPRVon, F.EABOPRBis);
			// Exit is raised by hand because typing alone does not leave the field; the name is
			// looked up on exit.
			F.EABOPR.Text = "Bade"; Ereignis(F.EABOPR, "OnExit");
		}, () => F.BTABOPR);
		Assert.Contains("Bericht: InkassoOPR.rpt", text);
		Assert.Contains("ReisetypN = Bade", text);
		// list() joins the ids of all remaining rows. Only 000010 is left: 000011 has type 2
		// (Kultur) and 000012 is collected.
		Assert.Equal("000010", Wert("select list(\"VORGANG_ID_FK\") from \"AUSWERTUNG_OP_INKASSO\""));

		// Customer number padded on exit, sorted by customer or by travel date.
		text = Bericht("OP Listen", "Offene Posten Kunde\\Veranstalter nach Reisetyp", () =>
		{
			Zeitraum(F.EABOPRVon, F.EABOPRBis);
			F.EABOPR.Text = "Bade"; Ereignis(F.EABOPR, "OnExit");
			// The 1 typed here turns into 000001 on exit.
			F.EABKUOPR.Text = "1"; Ereignis(F.EABKUOPR, "OnExit");
			// With this box ticked, the report is asked for with Anzeige = X.
			F.CBABVA.Checked = true;
		}, () => F.BTABOPR);
		Assert.Contains("Bericht: OffenePostenAllR.rpt", text);
		Assert.Contains("KundeNr = 000001", text);
		Assert.Contains("Anzeige = X", text);
		// This report gets the travel type as its id (1 for Bade), while the previous one got the
		// name.
		Assert.Contains("Reisetyp = 1", text);
		// Sorting index 1 picks the _Vom variant of the .rpt.
		text = Bericht("OP Listen", "Offene Posten Kunde\\Veranstalter nach Reisetyp", () => { Zeitraum(F.EABOPRVon, F.EABOPRBis); F.RGSortierung1.ItemIndex = 1; }, () => F.BTABOPR);
		Assert.Contains("Bericht: OffenePostenAllR_Vom.rpt", text);

		// An unknown customer is refused and cleared.
		Auf(() => { F.EABKUOPR.Text = "99"; Ereignis(F.EABKUOPR, "OnExit"); });
		// Meldungen was last cleared by the Bericht call above, so this single entry also shows
		// that run raised nothing.
		Assert.Equal(new[] { "Kunde nicht vorhanden!" }, Meldungen);
		Assert.Equal("", Auf(() => F.EABKUOPR.Text));
	}

	/// <summary>
	/// Each row gives a report, a sort index, the expected .rpt and the Auswertung parameter. At
	/// index 1 the customer, organiser and combined lists switch to their _Vom file.
	/// </summary>
	[Theory]
	[InlineData("OP Barverkauf", 0, "OPBarverkauf.rpt", "BarverkaufOP")]
	[InlineData("Offene Posten Kunden", 0, "OffenePostenKD.rpt", "KundenOP")]
	[InlineData("Offene Posten Kunden", 1, "OffenePostenKD_Vom.rpt", "KundenOP")]
	[InlineData("Offene Posten Veranstalter", 0, "OffenePostenVeranstalter.rpt", "VeranstalterOP")]
	[InlineData("Offene Posten Veranstalter", 1, "OffenePostenVeranstalter_Vom.rpt", "VeranstalterOP")]
	[InlineData("Offene Posten Kunde\\Veranstalter", 0, "OffenePostenAll.rpt", "KundenVeranstalterOP")]
	[InlineData("Offene Posten Kunde\\Veranstalter", 1, "OffenePostenAll_Vom.rpt", "KundenVeranstalterOP")]
	public void OffenePostenListen(string bericht, int sortierung, string rpt, string auswertung)
	{
		string text = Bericht("OP Listen", bericht, () =>
		{
			Zeitraum(F.EAuswertungBHVon, F.EAuswertungBHBis);
			F.RGSortierung2.ItemIndex = sortierung;
			// Ticking this box gives every report here Anzeige = X.
			F.CBAuswertungBHAbg.Checked = true;
			// The customer is typed only when the field is visible, so one input works for every
			// row.
			if (F.EAuswertungBHKundeNr.Visible) { F.EAuswertungBHKundeNr.Text = "2"; Ereignis(F.EAuswertungBHKundeNr, "OnExit"); }
		}, () => F.BtBuchhaltungAuswertungOK);
		Assert.Contains("Bericht: " + rpt, text);
		Assert.Contains("Auswertung = " + auswertung, text);
		Assert.Contains("Anzeige = X", text);
		// OP Barverkauf hides the customer field; the others take the padded number.
		if (bericht != "OP Barverkauf") Assert.Contains("KundeNr = 000002", text);
	}

	[Fact]
	public void OffenePostenUnbekannterKunde()
	{
		// The refusal comes from the exit handler. The button is still pressed, but only the
		// message and the cleared field are checked.
		Bericht("OP Listen", "Offene Posten Kunden", () => { F.EAuswertungBHKundeNr.Text = "77"; Ereignis(F.EAuswertungBHKundeNr, "OnExit"); }, () => F.BtBuchhaltungAuswertungOK);
		Assert.Equal(new[] { "Kunde nicht vorhanden!" }, Meldungen);
		Assert.Equal("", Auf(() => F.EAuswertungBHKundeNr.Text));
	}

	[Fact]
	public void ErfassungsprotokollMitAnfangssaldo()
	{
		string text = Bericht("Buchhaltung", "Erfassungsprotokoll", () =>
		{
			Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2);
			// The bank is chosen in the combo box by its name.
			F.ComBParamBuchhaltungAuswahl.ItemIndex = F.ComBParamBuchhaltungAuswahl.Items.IndexOf("Kasse");
		}, () => F.Button13);
		Assert.Contains("Bericht: BankSaldo.rpt", text);
		Assert.Contains("Bankname = Kasse", text);
		// The balance of the last statement before the range, as of the day before.
		Assert.Contains("Saldo = 250", text);
		Assert.Contains("Vordatum = 31.12.2023", text);
	}

	[Theory]
	[InlineData("SummenSalden bis 2006", "KontenblattSummeSalden3.rpt")]
	[InlineData("Monatsauswertung bis 2006", "Monatsauswertung5.rpt")]
	[InlineData("Monatsauswertung ab 2007", "MonatsauswertungAb2007_2.rpt")]
	[InlineData("Umsatzsteuerberechnung bis 2006", "Umsatzsteuererklaerung1.rpt")]
	[InlineData("Umsatzsteuerberechnung ab 2007", "Umsatzsteuererklaerung19.rpt")]
	public void BuchhaltungsberichteZeigenZeitraumUndDruckdatum(string bericht, string rpt)
	{
		// The print date is typed as text and comes back unchanged as Druckdatum.
		string text = Bericht("Buchhaltung", bericht, () => { Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2); F.EAuswertungBHDruckdatum.Text = "02.01.2025"; }, () => F.Button13);
		Assert.Contains("Bericht: " + rpt, text);
		Assert.Contains("DatumBis = 31.12.2024", text);
		Assert.Contains("Druckdatum = 02.01.2025", text);
	}

	[Fact]
	public void KontenrahmenNachAuswahl()
	{
		// Selection index 0 gives the overview and index 1 the list sorted by account number.
		Assert.Contains("Bericht: UebersichtKontenrahmen.rpt", Bericht("Buchhaltung", "Kontenrahmen", () => F.ComBParamBuchhaltungAuswahl.ItemIndex = 0, () => F.Button13));
		Assert.Contains("Bericht: KontenrahmenNachKontonummer.rpt", Bericht("Buchhaltung", "Kontenrahmen", () => F.ComBParamBuchhaltungAuswahl.ItemIndex = 1, () => F.Button13));
	}

	[Fact]
	public void KontenblattUndBuchungssaetze()
	{
		// Both reports reuse this input, so only the chosen report differs between them.
		Action konten = () =>
		{
			Zeitraum(F.EAuswertungBHVon3, F.EAuswertungBHBis3);
			// On exit the account's name is looked up into the matching _2 field, checked below.
			F.EAuswertungBHKonto1_1.Text = "1000"; Ereignis(F.EAuswertungBHKonto1_1, "OnExit");
			F.EAuswertungBHKonto2_1.Text = "8500"; Ereignis(F.EAuswertungBHKonto2_1, "OnExit");
		};
		string text = Bericht("Buchhaltung", "Kontenblatt", konten, () => F.Button5);
		Assert.Contains("Bericht: Kontenblatt.rpt", text);
		Assert.Contains("Konto = 1000\r\nKonto2 = 8500", text);
		Assert.Equal("Kasse/Inkassoprovision", Auf(() => F.EAuswertungBHKonto1_2.Text + "/" + F.EAuswertungBHKonto2_2.Text));
		// The bookings report takes the two accounts the other way round.
		text = Bericht("Buchhaltung", "Buchungssätze nach Kontonummern", konten, () => F.Button5);
		Assert.Contains("Bericht: SummenSaldenliste.rpt", text);
		Assert.Contains("Konto = 8500\r\nKonto2 = 1000", text);
	}

	[Fact]
	public void SummenSaldenAb2007FuelltHilfstabelle()
	{
		string text = Bericht("Buchhaltung", "SummenSalden ab 2007", () => Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2), () => F.Button13);
		Assert.Contains("Bericht: SummenSaldenlisteAb2007.rpt", text);
		Assert.Contains("Vordatum = 31.12.2023", text);
		Assert.Equal("Kasse|250.00|100.00|350.00", Wert("select \"KONTONAME\"||'|'||\"VORSALDO\"||'|'||\"EINNAHME\"||'|'||\"SALDO_AM\" from \"AUSWERTUNG_SUMMEN_SALDEN\" where \"FINANZKONTO\"='X'"));
		Assert.Equal("1410", Wert("select list(\"KONTENRAHMEN_ID_FK\") from \"AUSWERTUNG_SUMMEN_SALDEN\" where \"FINANZKONTO\"<>'X'"));

		// A bank whose only line in the period is a tax posting sums to NULL; it is listed with 0.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTENRAHMEN_ID_FK\") values ('90','Giro',0,'1200')",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME\",\"AUSGABE\",\"SALDO\") values (90,'90','1776','10.03.2024',19,0,19)");
		// The finally removes bank 90 and its line again, so the other tests find the seed
		// unchanged.
		try
		{
			Bericht("Buchhaltung", "SummenSalden ab 2007", () => Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2), () => F.Button13);
			// Giro's only line in the period is posted to 1776, so its sums are NULL and are
			// written as 0.00.
			Assert.Equal("0.00|0.00|0.00", Wert("select \"EINNAHME\"||'|'||\"AUSGABE\"||'|'||\"DIFFERENZ\" from \"AUSWERTUNG_SUMMEN_SALDEN\" where \"KONTONAME\"='Giro'"));
		}
		finally
		{
			Sql("delete from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=90", "delete from \"BANK\" where \"BANK_ID_PK\"='90'");
		}
	}

	/// <summary>
	/// Each case is a range the program refuses, with its message: one that reaches into the next
	/// year, one whose start is after its end, and one not fitting the 01.01. to 31.12. business
	/// year.
	/// </summary>
	[Theory]
	[InlineData("01.01.2024", "01.01.2025", "Es dar nur innerhalb des Geschäftsjahres ausgewertet werden!")]
	[InlineData("31.05.2024", "01.05.2024", "DatumVon darf nicht größer als DatumBis sein!")]
	[InlineData("01.10.2024", "31.03.2025", "Geschätsjahr Prüfen! Beginnt am: 01.01. und endet am: 31.12.")]
	public void SummenSaldenNurImGeschaeftsjahr(string von, string bis, string meldung)
	{
		// Output kind 0 gives the report and 1 the CSV file, as SummenSaldenAlsCsv shows; both
		// must refuse in the same way.
		foreach (int ausgabe in new[] { 0, 1 })
		{
			string text = Bericht("Buchhaltung", "SummenSalden ab 2007", () =>
			{
				Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2, von, bis);
				F.RGBuchhaltungAuswertungAusgabeart.ItemIndex = ausgabe;
			}, () => F.Button13);
			// The output kind is set back to 0 so that later tests start with report output.
			Auf(() => F.RGBuchhaltungAuswertungAusgabeart.ItemIndex = 0);
			Assert.Equal(new[] { meldung }, Meldungen);
			// "" means no report was shown, since Bericht set ReportSource to null first.
			Assert.Equal("", text);
		}
	}

	[Fact]
	public void SummenSaldenOhneGeschaeftsjahr()
	{
		// The finally restores '01.01', the business-year start the other tests expect.
		Sql("update \"VERWALTUNG_PARAMETER\" set \"GESCHAEFTSJAHR_VON\"=''");
		try
		{
			Bericht("Buchhaltung", "SummenSalden ab 2007", () => Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2), () => F.Button13);
			Assert.Equal(new[] { "Sie müssen das Geschäftsjahr in Parametern erst angeben!" }, Meldungen);
		}
		finally { Sql("update \"VERWALTUNG_PARAMETER\" set \"GESCHAEFTSJAHR_VON\"='01.01'"); }
	}

	[Fact]
	public void SummenSaldenAlsCsv()
	{
		// Deleting the file first means the read below can only see this run's output.
		File.Delete("/tmp/SummenSalden.csv");
		Bericht("Buchhaltung", "SummenSalden ab 2007", () =>
		{
			Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2);
			F.RGBuchhaltungAuswertungAusgabeart.ItemIndex = 1;
		}, () => F.Button13);
		Auf(() => F.RGBuchhaltungAuswertungAusgabeart.ItemIndex = 0);
		// The save dialog starts in the branch's template folder (/tmp) with SummenSalden.csv.
		Assert.Equal(new[] { "TSaveDialog: SummenSalden.csv" }, Meldungen);
		string[] zeilen = File.ReadAllLines("/tmp/SummenSalden.csv");
		// TrimStart drops a byte-order mark if the writer emitted one.
		Assert.Equal("[Finanzkonten]", zeilen[0].TrimStart('\uFEFF'));
		// The figures follow the seed: 250 before the range, 100 in on 10.03.2024, nothing out,
		// and 350 after.
		Assert.StartsWith("1000;Kasse;250;100;0;100;350;10.03.2024", zeilen[2]);
		// Only rows 0, 2 and 3 are checked; row 1 is skipped.
		Assert.Equal("[Buchungskonten]", zeilen[3]);
	}

	[Fact]
	public void GdpduSchreibtDateienAufDieFreigabe()
	{
		// The program reads BBOffice.ini and writes to \\<Server1>\bb-reiseoffice\...; the test
		// resolves both names in the same way the program does (with or without MONO_IOMAP).
		string ini = Directory.GetCurrentDirectory() + "\\BBOffice.ini";
		// This is the share path as the program builds it, with Server1 = tmp taken from the ini
		// written below.
		string ordner = "\\\\tmp\\bb-reiseoffice\\TRANSFER\\GDPDU\\";
		Directory.CreateDirectory("/tmp/bb-reiseoffice/TRANSFER/GDPDU");
		// The finally deletes the ini so it cannot affect later tests.
		File.WriteAllText(ini, "[Programm]\nServer1=tmp\n");
		try
		{
			Bericht("Buchhaltung", "GDPDU", () => Zeitraum(F.EAuswertungBHVon2, F.EAuswertungBHBis2), () => F.Button13);
			Assert.Equal(new[] { "Auswertungsdateien in: \\\\tmp\\bb-reiseoffice\\TRANSFER\\GDPDU erstellt!" }, Meldungen);
			Assert.Contains("Zahlung Müller", File.ReadAllText(ordner + "Journal.txt"));
			Assert.DoesNotContain("Inkasso Müller", File.ReadAllText(ordner + "Journal.txt"));
			Assert.Contains("Kasse", File.ReadAllText(ordner + "SummenSalden.txt"));
			Assert.Contains("Inkassoprovision", File.ReadAllText(ordner + "Kontenplan.txt"));
			Assert.Contains("Zentrale", File.ReadAllText(ordner + "Mandanten.txt"));
		}
		finally { File.Delete(ini); }
	}

	/// <summary>
	/// Both settlement rows use one .rpt and differ only in their Auswertung parameter.
	/// </summary>
	[Theory]
	[InlineData("Inkasso", "Inkasso3.rpt", "Auswertung = Inkasso")]
	[InlineData("Zahlungsausgleich Kunden/Veranstalter Buchungsdatum", "VorgaengeKundenVeranstalterzahlung.rpt", "Auswertung = Buchungsdatum")]
	[InlineData("Zahlungsausgleich Kunden/Veranstalter Reisedatum", "VorgaengeKundenVeranstalterzahlung.rpt", "Auswertung = Reisedatum")]
	public void ZahlungslistenNachZeitraum(string bericht, string rpt, string auswertung)
	{
		string text = Bericht("Zahlungen", bericht, () => Zeitraum(F.EAuswertungBHVon4, F.EAuswertungBHBis4), () => F.Button9);
		Assert.Contains("Bericht: " + rpt, text);
		// Matching both lines together also checks that Von comes directly before Bis.
		Assert.Contains("Von = 01.01.2024\r\nBis = 31.12.2024", text);
		Assert.Contains(auswertung, text);
	}

	[Fact]
	public void ZahlungenVorgangUndKundenzahlungen()
	{
		string text = Bericht("Zahlungen", "ZahlungenVorgang", () =>
		{
			Zeitraum(F.EAuswertungBHVon4, F.EAuswertungBHBis4);
			F.EAuswertungBHVorgangNr.Text = "10"; Ereignis(F.EAuswertungBHVorgangNr, "OnExit");
		}, () => F.Button9);
		Assert.Contains("Bericht: ZahlungenVorgang_3.rpt", text);
		Assert.Contains("VorgangNr = 000010", text);

		text = Bericht("Zahlungen", "Kundenzahlungen", () =>
		{
			Zeitraum(F.EAuswertungBHVon4, F.EAuswertungBHBis4);
			F.EAuswertungBHKundenNr.Text = "1"; Ereignis(F.EAuswertungBHKundenNr, "OnExit");
			// On exit the account's name is looked up into EAuswertungBHKontoName, checked below.
			F.EAuswertungBHKontoNr.Text = "1410"; Ereignis(F.EAuswertungBHKontoNr, "OnExit");
		}, () => F.Button9);
		Assert.Contains("Bericht: Kundenzahlungen2.rpt", text);
		Assert.Contains("KundeNr = 000001", text);
		Assert.Contains("Konto = 1410", text);
		Assert.Equal("Zahlungen Kunden", Auf(() => F.EAuswertungBHKontoName.Text));

		// A booking without statement line and an unknown customer are refused and cleared.
		Auf(() =>
		{
			// Booking 000011 has no statement line in the seed, so it is refused on exit.
			F.EAuswertungBHVorgangNr.Text = "11"; Ereignis(F.EAuswertungBHVorgangNr, "OnExit");
			F.EAuswertungBHKundenNr.Text = "55"; Ereignis(F.EAuswertungBHKundenNr, "OnExit");
		});
		// The messages appear in the order the two exit events were raised.
		Assert.Equal(new[] { "Vorgang nicht im Auszug vorhanden!", "Kunde nicht Auszug vorhanden!" }, Meldungen);
		Assert.Equal("", Auf(() => F.EAuswertungBHVorgangNr.Text + F.EAuswertungBHKundenNr.Text));
	}
}

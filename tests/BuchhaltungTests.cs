/*
 * Tests the accounting screens by raising form events and then checking both the form state and
 * the stored rows, all against the one NeueDatenbank fixture that every test of the class shares.
 * Each test seeds the rows it needs with SQL, opens accounting, fills fields and raises events
 * such as INeu, ISpeichern or OnExit. It then reads rows back with queries that join many columns
 * with '|', so one string comparison covers them all. Because the database is shared, tests use
 * bank IDs and names of their own, and several set the receipt and internal number ranges back to
 * '000001' and '0' when they finish.
 */
using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Accounting, from the side menu on.</summary>
public class BuchhaltungTests : IClassFixture<NeueDatenbank>
{

	/// <summary>Logs in with a licence that passes the checks and opens accounting.</summary>
	static void BuchhaltungOeffnen()
	{
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			// Clearing here drops anything collected before accounting opens, so the later
			// Assert.Empty and exact comparisons of Meldungen only see what the test's own steps
			// reported.
			Meldungen.Clear();
			Ereignis(F.IBuchhaltung);
		});
	}

	/// <summary>The values of one column over all rows of the grid.</summary>
	static System.Collections.Generic.List<string> Spalte(Borland.Vcl.TDBGrid grid, int spalte)
	{
		// Walks the grid's own dataset from First until Eof, which moves its current record, so
		// the row selected before the call may not stay selected.
		var werte = new System.Collections.Generic.List<string>();
		var daten = grid.DataSource.DataSet;
		// get_Fields takes the grid column's position rather than a field name: column 2 holds the
		// bank name in DBGridBuchhaltungBank, and column 0 holds the line id in DBGridBankAuszug.
		for (daten.First(); !daten.Eof; daten.Next()) werte.Add(grid.get_Fields(spalte).Text);
		return werte;
	}

	[Fact]
	public void AuszugszeileMitVorsteuerBuchen()
	{
		// The booking below needs account 4930 with 19 % so that its input tax can be split off;
		// ART 'Ausgaben' makes the line an expense.
		Sql("insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"ART\",\"KONTOART_ID_FK\",\"AUSWERTUNG_GUV_ID_FK\") values ('4930','Bürobedarf',19,'Ausgaben','3','2')");
		BuchhaltungOeffnen();
		Assert.True(Auf(() => F.PBuchhaltungBuchhaltung.Visible));
		Auf(() => Zeile(F.DBGridBuchhaltungBank, 2, "Kasse"));

		Auf(() =>
		{
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Ereignis(F.INeu);
		});
		// A bank with no lines yet starts its statement numbers at "0001".
		Assert.Equal("0001", Auf(() => F.EAuszugAuszugNR.Text));
		Auf(() =>
		{
			F.EAuszug.Text = "15.03.2024";
			F.EAuszugZahlung.Text = "119,00";
			F.EAuszugKonto1_1.Text = "4930";
			Ereignis(F.EAuszugKonto1_1, "OnExit");
			F.EAuszugText.Text = "Papier";
			Ereignis(F.ISpeichern);
		});
		Assert.Empty(Meldungen);
		// Worked figures: 119.00 gross at 19 % gives net 119 / 1.19 = 100.00 and tax 19.00. As an
		// expense it appears in AUSGABE and sets the running SALDO from 0 to -119.00. The line
		// takes receipt number 000001 and internal number 1.
		Assert.Equal("Ausgaben|119.00|119.00|19.00|100.00|-119.00|0001|000001|1",
			Wert("select \"EINNAHME_AUSGABE\"||'|'||\"BETRAG\"||'|'||\"AUSGABE\"||'|'||\"MWST_EUR\"||'|'||\"BETRAG_NETTO\"||'|'||\"SALDO\"||'|'||\"AUSZUG_NR\"||'|'||\"BELEG_NR\"||'|'||\"INTERN_NR\" from \"BANK_AUSZUG\" where \"TEXT\"='Papier'"));
		// The bank's own balance follows the line's SALDO, so Kasse (id 1) ends at -119.
		Assert.Equal("-119", Wert("select \"SALDO\" from \"BANK\" where \"BANK_ID_PK\"='1'"));
		// The internal counter moved from its start value 0 to 1, the number the line carries. The
		// receipt counter reads 000001, the same number that was written on the line.
		Assert.Equal("000001|1", Wert("select \"BELEG_NR_KREIS\"||'|'||\"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\""));
		// Back on the list, with the fields locked.
		Assert.Same(Auf(() => F.TSBuchhaltungAuszuege), Auf(() => F.PCBuchhaltung.ActivePage));
		Assert.False(Auf(() => F.EAuszugZahlung.Enabled));
		Assert.Equal(1, Auf(() => F.DBGridBankAuszug.DataSource.DataSet.RecordCount));

		// An account whose rate is a bare number outside 16, 7, 0 and 19 gets the same label.
		Sql("insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"ART\",\"KONTOART_ID_FK\",\"AUSWERTUNG_GUV_ID_FK\") values ('4945','Bücher',5,'Ausgaben','3','2')");
		Assert.Equal("VSt. 5%|5|VSt.", Auf(() =>
		{
			Ereignis(F.INeu);
			F.EAuszugKonto1_1.Text = "4945";
			Ereignis(F.EAuszugKonto1_1, "OnExit");
			string steuer = F.ComBSteuer.Text + "|" + F.ESteuerPro.Text + "|" + F.ESteuerart.Text;
			// The three fields are read before IAbbrechen is raised, and the new line for 4945 is
			// never saved.
			Ereignis(F.IAbbrechen);
			return steuer;
		}));
	}

	[Fact]
	public void AuszugszeileMitProvisionZumGewaehltenSteuersatz()
	{
		// Account 8510 carries 19 % on purpose, so the assertion below shows that the commission's
		// own rate wins over the account's rate.
		Sql("insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"ART\",\"KONTOART_ID_FK\",\"AUSWERTUNG_GUV_ID_FK\") values ('8510','Provisionserlöse',19,'Einnahmen','3','1')",
			"insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('31','AAB Provisionsbank',0,'2','')",
			"update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000500'");
		BuchhaltungOeffnen();
		Auf(() => Zeile(F.DBGridBuchhaltungBank, 2, "AAB Provisionsbank"));
		Auf(() => { F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege; Ereignis(F.INeu); });
		Auf(() =>
		{
			F.EAuszug.Text = "16.03.2024";
			F.ComBAuszugArt.Text = "Einnahmen";
			F.EAuszugZahlung.Text = "1000,00";
			Ereignis(F.EAuszugZahlung, "OnExit");
			F.EAuszugKonto1_1.Text = "1410";
			Ereignis(F.EAuszugKonto1_1, "OnExit");
			F.EAuszugProvKontoNR.Text = "8510";
			Ereignis(F.EAuszugProvKontoNR, "OnExit");
			F.EAuszugProv.Text = "10";
			Ereignis(F.EAuszugProv, "OnExit");
			// The commission's rate is chosen in its own combo box, and OnSelect is raised so the
			// form picks the choice up.
			F.ComBSteuerProv.Text = "USt. 7%";
			Ereignis(F.ComBSteuerProv, "OnSelect");
			F.EAuszugText.Text = "Provision sieben";
			Ereignis(F.ISpeichern);
		});
		// The commission line carries the rate chosen for it, not the account's 19 %.
		Assert.Equal("7.00|6.54", Wert("select \"MWST_PRO\"||'|'||\"MWST_EUR\" from \"BANK_AUSZUG\" where \"TEXT\"='Provision sieben' and \"KONTENRAHMEN_ID_FK\"='8510'"));
		// Other tests of this class start from the number ranges of the start rows, their receipt number unused.
		Sql("update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000001', \"INTERN_NR_KREIS\"='0'");
	}

	[Fact]
	public void BenutzerSiehtNurSeineKassenUndAlleKontenMuessenAngegebenSein()
	{
		// User 'kasse' has the plain 'Benutzer' right and one MITARBEITER_BANK_RELATION row to
		// bank 20, so the bank grid for that user shows exactly that one bank.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('20','Girokonto',0,'2','')",
			"insert into \"VERWALTUNG_MITARBEITER\" (\"MITARBEITER_ID_PK\",\"FILIALE_ID_FK\",\"NAME1\",\"USER_NAME\",\"USER_PW\",\"KASSEN_FREIGEBEN\",\"MITARBEITER_ANZEIGEN\") values ('20','1','Kassierer','kasse','kasse','X','')",
			"insert into \"VERWALTUNG_MITARBEITER_RECHTE\" values ('20','Benutzer')",
			"insert into \"MITARBEITER_BANK_RELATION\" (\"MITARBEITER_ID_FK\",\"BANK_ID_FK\") values ('20','20')");
		Anmelden("kasse", "kasse");
		Auf(() => Ereignis(F.IBuchhaltung));
		Assert.Equal(1, Auf(() => F.DBGridBuchhaltungBank.DataSource.DataSet.RecordCount));
		Assert.Equal("Girokonto", Auf(() => F.DBGridBuchhaltungBank.get_Fields(2).Text));

		// Logs in again with the default login before the parameter check, so the refusal below
		// does not depend on the restricted user.
		Anmelden();
		// Blanking VST_16 leaves one parameter account empty, which is enough for accounting to
		// refuse to open.
		Sql("update \"VERWALTUNG_PARAMETER\" set \"VST_16\"=''");
		Auf(() => Ereignis(F.Info1));
		// The message box is answered with OK, and its text is kept for the StartsWith check
		// further down.
		string text = MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.IBuchhaltung));
		// The value is restored before any assertion, so a failing assert cannot leave the shared
		// database without VST_16 for the other tests.
		Sql("update \"VERWALTUNG_PARAMETER\" set \"VST_16\"='1575'");
		Assert.StartsWith("Es sind noch nicht alle Konten unter Verwaltung Parameter angegeben!", text);
		// After the refusal the accounting panel stays hidden.
		Assert.False(Auf(() => F.PBuchhaltungBuchhaltung.Visible));
	}

	[Fact]
	public void BankAnlegen()
	{
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Ereignis(F.INeu);
			F.EBankBankname.Text = "Sparkasse";
			F.EBankKonto_Nr.Text = "4711";
			F.ComBBank_Kontoart.Text = "Bank";
			// OnSelect has to be raised after the text is set; the saved row shows Kontoart "Bank"
			// stored as id 2.
			Ereignis(F.ComBBank_Kontoart, "OnSelect");
			F.CBBankAuszug.Checked = true;
			Ereignis(F.ISpeichern);
		});
		// A new bank starts with balance 0.00, and the checked statement box is stored as 'X' in
		// AUSZUG.
		Assert.Equal("4711|2|X|0.00", Wert("select \"KONTO_NR\"||'|'||\"KONTOART_ID_FK\"||'|'||\"AUSZUG\"||'|'||\"SALDO\" from \"BANK\" where \"BANKNAME\"='Sparkasse'"));
		Assert.False(Auf(() => F.EBankBankname.Enabled));
		Assert.Contains("Sparkasse", Auf(() => Spalte(F.DBGridBuchhaltungBank, 2)));
	}

	[Fact]
	public void BankBearbeitenUndAbbrechen()
	{
		// Bank 55 carries ledger account 1210, KASSE 'X' and balance 25. Account 1810 is added so
		// the chart picker has a row to pick.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"KONTO_NR\",\"SALDO\",\"KASSE\",\"KONTOART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"BANK_ANZEIGEN\") values ('55','AAE Altbank','555',25,'X','2','1210','')",
			"insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"ART\",\"KONTOART_ID_FK\",\"AUSWERTUNG_GUV_ID_FK\") values ('1810','Neue Bank',0,'Einnahmen','1','3')");
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAE Altbank");
			Ereignis(F.IBearbeiten);
			// Edit fills the form from the selected row, so the fields the test does not touch
			// keep their stored values.
			Assert.Equal("555", F.EBankKonto_Nr.Text);
			F.EBankBankname.Text = "AAE Neubank";
			Ereignis(F.ISpeichern);
		});
		// Same row, the fields not typed in kept, the ledger account not in the list kept too.
		string bank = "select \"BANKNAME\"||'|'||\"KONTO_NR\"||'|'||\"KASSE\"||'|'||\"KONTOART_ID_FK\"||'|'||\"KONTENRAHMEN_ID_FK\"||'|'||\"SALDO\" from \"BANK\" where \"BANKNAME\" like 'AAE%'";
		Assert.Equal("AAE Neubank|555|X|2|1210|25.00", Wert(bank));
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAE Neubank");
			Ereignis(F.IBearbeiten);
			// IBank_KontoNr opens the chart of accounts, and a double-click on the row for 1810
			// takes that number over.
			Ereignis(F.IBank_KontoNr);
			Zeile(F.DBGridKontenrahmen, 2, "1810");
			Ereignis(F.DBGridKontenrahmen, "OnDblClick");
		});
		// The chart picker hands back the account number and returns to the bank.
		Assert.Equal("1810", Auf(() => F.EBank_KontenrahmenNr.Text));
		Assert.True(Auf(() => F.EBankBankname.Enabled && F.PBuchhaltungBuchhaltung.Visible));
		Auf(() =>
		{
			F.EBankBankname.Text = "AAE Verworfen";
			Ereignis(F.IAbbrechen);
		});
		// Cancel throws away both the changed name and the picked account 1810: the row still
		// reads exactly as it did after the first save.
		Assert.Equal("AAE Neubank|555|X|2|1210|25.00", Wert(bank));
		Assert.False(Auf(() => F.EBankBankname.Enabled));
		// The banks' page of the basic settings (TSBankShow) lists it too.
		Auf(() => { Ereignis(F.IVerwaltung); F.PCKundeVerwaltung.ActivePage = F.TSBank; });
		Assert.Contains("AAE Neubank", Auf(() => Spalte(F.DBGridVerwaltungBank, 2)));
	}

	[Fact]
	public void NurDieLetzteAuszugszeileLoeschen()
	{
		// Bank 30 has two lines, with running SALDO 100 and then 150; the bank's own balance of
		// 150 matches the later line.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('30','AAA Testbank',150,'2','')",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"TEXT\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BELEG_NR\",\"INTERN_NR\") values (901,'30','','8500','01.02.2024','Einnahmen',100,100,0,100,'Erste','0001','1','000007','7')",
			"insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"TEXT\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BELEG_NR\",\"INTERN_NR\") values (902,'30','','8500','02.02.2024','Einnahmen',50,50,0,150,'Zweite','0001','1','000008','8')");
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAA Testbank");
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
		});
		Assert.Equal(2, Auf(() => F.DBGridBankAuszug.DataSource.DataSet.RecordCount));
		Auf(() => Zeile(F.DBGridBankAuszug, 0, "901"));
		// The confirmation is answered Yes, so the refusal comes from the check for the last line
		// and not from the question.
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Contains("Auszug kann nicht gelöscht werden! Nicht der letzte Auszug!", Meldungen);
		Assert.Equal("2", Wert("select count(*) from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='30'"));

		Auf(() => Zeile(F.DBGridBankAuszug, 0, "902"));
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Equal("901", Wert("select list(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='30'"));
		Assert.Equal("100", Wert("select \"SALDO\" from \"BANK\" where \"BANK_ID_PK\"='30'"));
		Assert.Equal(1, Auf(() => F.DBGridBankAuszug.DataSource.DataSet.RecordCount));
		// The delete set the number ranges back; other tests of this class start from the start rows.
		Sql("update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000001', \"INTERN_NR_KREIS\"='0'");
	}

	[Fact]
	public void KontoAnlegenUndGesperrtNichtUebernehmen()
	{
		Anmelden();
		Auf(() =>
		{
			F.G_Berechtigung = "JA";
			Ereignis(F.IKontenrahmen);
			Ereignis(F.INeu);
			F.EKontenrahmenKontoNR.Text = "4940";
			F.EKontenrahmenBezeichnung.Text = "Zeitschriften";
			F.CBKontenrahmenArt.Text = "Ausgaben";
			// The tax text is stored as its rate: "VSt. 7%" becomes MWST_PRO 7.00.
			F.ComBKontenrahmenSteuer.Text = "VSt. 7%";
			F.ComBKontorahmenKategorie.Text = "Sachkonten";
			Ereignis(F.ComBKontorahmenKategorie, "OnSelect");
			F.ComBKontorahmenKontoart.Text = "Erlöse";
			Ereignis(F.ComBKontorahmenKontoart, "OnSelect");
			F.ComBAuswertung.Text = "Aufwand";
			Ereignis(F.ComBAuswertung, "OnSelect");
			F.CBKontoSperren.Checked = true;
			Ereignis(F.ISpeichern);
		});
		// Each combo box text is stored as an id: Kontoart "Erlöse" as 3 and Auswertung "Aufwand"
		// as 2. The checked lock box becomes GESPERRT 'X'.
		Assert.Equal("Zeitschriften|7.00|Ausgaben|3|2|X", Wert("select \"NAME\"||'|'||\"MWST_PRO\"||'|'||\"ART\"||'|'||\"KONTOART_ID_FK\"||'|'||\"AUSWERTUNG_GUV_ID_FK\"||'|'||\"GESPERRT\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"='4940'"));
		Assert.False(Auf(() => F.EKontenrahmenBezeichnung.Enabled));
	}

	/// <summary>Lines of a bank of their own, so the other tests' lines stay apart.</summary>
	static void AuszugszeilenAnlegen(string bank, string name, int erste)
	{
		// Both bank and name go straight into the SQL text, so neither may contain a single quote.
		// Callers pass line ids at erste, erste + 1 and erste + 2 that no other test uses.
		string zeile = "insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"TEXT\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BELEG_NR\",\"INTERN_NR\") values ";
		// The three lines run SALDO 100, 150 and 225 (100 + 50 + 75). Only the first line has a
		// booking (000010) and account 1410; the other two use 8500.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('" + bank + "','" + name + "',0,'2','')",
			zeile + "(" + erste + ",'" + bank + "','000010','1410','01.02.2024','Einnahmen',100,100,0,100,'Anzahlung','0001','1','','')",
			zeile + "(" + (erste + 1) + ",'" + bank + "','','8500','02.02.2024','Einnahmen',50,50,0,150,'Provision','0001','1','','')",
			zeile + "(" + (erste + 2) + ",'" + bank + "','','8500','03.02.2024','Einnahmen',75,75,0,225,'Provision','0001','1','','')");
	}

	[Fact]
	public void AuszugszeilenSuchen()
	{
		AuszugszeilenAnlegen("50", "AAB Suchbank", 950);
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAB Suchbank");
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
		});
		Assert.Equal(3, Auf(() => F.DBGridBankAuszug.DataSource.DataSet.RecordCount));
		// Newest line first.
		Assert.Equal("952", Auf(() => F.DBGridBankAuszug.get_Fields(0).Text));
		// Sets the search column and the text, presses Enter (key code 13) in the search field,
		// and returns how many lines the grid then shows.
		Func<string, string, int> suchen = (spalte, text) => Auf(() =>
		{
			F.ComBSuche.Text = spalte;
			F.ESuchen.Text = text;
			Taste(F.ESuchen, 13);
			return F.DBGridBankAuszug.DataSource.DataSet.RecordCount;
		});
		// "85" matches the two lines on account 8500 and not the one on 1410.
		Assert.Equal(2, suchen("KONTO-NR", "85"));
		Assert.Equal(1, suchen("VORGANG-NR", "000010"));
		Assert.Equal(1, suchen("BETRAG", "75"));
		Assert.Equal(1, suchen("DATUM", "02.02.2024"));
		Assert.Equal("951", Auf(() => F.DBGridBankAuszug.get_Fields(0).Text));
		// A date that does not parse leaves the list as it was.
		Assert.Equal(1, suchen("DATUM", "morgen"));
		// An empty search text brings all three lines back.
		Assert.Equal(3, suchen("BETRAG", ""));
	}

	[Fact]
	public void AuszugszeileBearbeitenNurImGeschaeftsjahr()
	{
		AuszugszeilenAnlegen("60", "AAC Bearbeitbank", 960);
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAC Bearbeitbank");
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Zeile(F.DBGridBankAuszug, 0, "961");
		});
		// The business year has ended: editing is refused and the list stays.
		Auf(() => F.GJahr = DateTime.Today);
		Assert.StartsWith("Ihre Lizenz ist abgelaufen!", MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.IBearbeiten)));
		Assert.Same(Auf(() => F.TSBuchhaltungAuszuege), Auf(() => F.PCBuchhaltung.ActivePage));

		Auf(() =>
		{
			// With GJahr a year ahead, the same Edit is allowed and switches to the page for a
			// single line.
			F.GJahr = DateTime.Today.AddYears(1);
			Ereignis(F.IBearbeiten);
		});
		Assert.Same(Auf(() => F.TSBuchhaltungAuszug), Auf(() => F.PCBuchhaltung.ActivePage));
		Assert.Equal("961", Auf(() => F.EAuszug_ID.Text));
		Assert.True(Auf(() => F.EAuszugText.Enabled));
		Auf(() =>
		{
			F.EAuszugText.Text = "Provision März";
			F.EAuszugBlatt.Text = "2";
			Ereignis(F.ISpeichern);
		});
		// Text and sheet change; amount and balance stay, since later lines carry the balance.
		Assert.Equal("Provision März|2|50.00|150.00", Wert("select \"TEXT\"||'|'||\"AUSZUG_BLATT\"||'|'||\"BETRAG\"||'|'||\"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=961"));
		// After saving, the line's fields are locked again.
		Assert.False(Auf(() => F.EAuszugText.Enabled));

		// Cancel writes nothing.
		Auf(() =>
		{
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Zeile(F.DBGridBankAuszug, 0, "961");
			Ereignis(F.IBearbeiten);
			F.EAuszugText.Text = "verworfen";
			Ereignis(F.IAbbrechen);
		});
		Assert.Equal("Provision März", Wert("select \"TEXT\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=961"));
		Assert.False(Auf(() => F.EAuszugText.Enabled));
	}

	[Fact]
	public void UmsatzsteuerKontenAlterBuchungenUmstellen()
	{
		string zeile = "insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"BANK_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"BETRAG\",\"TEXT\") values ";
		Sql(zeile + "(971,'70','1775','31.12.2006',16,'USt alt')",
			zeile + "(972,'70','1575','15.06.2006',16,'VSt alt')",
			zeile + "(973,'70','1775','01.01.2007',19,'USt neu')");
		Anmelden();
		// Meldungen is cleared after IParameter, so the list holds only what the button reports.
		Auf(() => { Ereignis(F.IParameter); Meldungen.Clear(); Ereignis(F.BTUpdateVstUst); });
		Assert.Equal(new[] { "Fertig!" }, Meldungen);
		// Before 2007 the 16% accounts become the parameters' full-rate accounts (UST_VOLL, ABZIEH_VORST_VOLL).
		Assert.Equal("1776,1576,1775", Wert("select list(\"KONTENRAHMEN_ID_FK\") from (select \"KONTENRAHMEN_ID_FK\" from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='70' order by \"AUSZUG_ID_PK\")"));

		Sql("update \"VERWALTUNG_PARAMETER\" set \"VST_16\"=''", "update \"BANK_AUSZUG\" set \"KONTENRAHMEN_ID_FK\"='1775' where \"AUSZUG_ID_PK\"=971");
		Auf(() => { Meldungen.Clear(); Ereignis(F.BTUpdateVstUst); });
		// VST_16 is restored before the assertions, for the same reason as in the user test above.
		Sql("update \"VERWALTUNG_PARAMETER\" set \"VST_16\"='1575'");
		Assert.Equal(new[] { "Es müssen erst alle Konten ausgefüllt sien!" }, Meldungen);
		Assert.Equal("1775", Wert("select \"KONTENRAHMEN_ID_FK\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=971"));
	}

	[Fact]
	public void KontoartAnlegenUndUmbenennen()
	{
		Anmelden();
		Auf(() =>
		{
			F.G_Berechtigung = "JA";
			Ereignis(F.IVerwaltung);
			F.PCKundeVerwaltung.ActivePage = F.TSKategorie;
			Zeile(F.DBGridKategorie, 1, "Finanzkonten");
			Ereignis(F.INeu);
			F.EKontoart.Text = "kreditkarte";
			// OnExit capitalises the entry: "kreditkarte" is stored as "Kreditkarte".
			Ereignis(F.EKontoart, "OnExit");
			Ereignis(F.ISpeichern);
		});
		// The new type gets id 7 and category 2, the id of Finanzkonten, the row selected before
		// New.
		Assert.Equal("7|2", Wert("select \"KONTOART_ID_PK\"||'|'||\"KATEGORIE_ID_FK\" from \"BANK_KONTOART\" where \"KONTOART_NAME\"='Kreditkarte'"));
		Assert.True(Auf(() => F.EKontoart.ReadOnly));
		// The list of the category shows it; picking it and editing renames it.
		Auf(() =>
		{
			Zeile(F.DBGridKontoart, 1, "Kreditkarte");
			Ereignis(F.IBearbeiten);
			F.EKontoart.Text = "Kreditkarten";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Kreditkarten|2", Wert("select \"KONTOART_NAME\"||'|'||\"KATEGORIE_ID_FK\" from \"BANK_KONTOART\" where \"KONTOART_ID_PK\"='7'"));
		// The rename changed row 7 in place; the table still holds seven rows.
		Assert.Equal("7", Wert("select count(*) from \"BANK_KONTOART\""));
		// Save without New or Edit writes nothing.
		Auf(() => { F.EKontoart.Text = "Anders"; Ereignis(F.ISpeichern); });
		Assert.Equal("0", Wert("select count(*) from \"BANK_KONTOART\" where \"KONTOART_NAME\"='Anders'"));
	}

	[Fact]
	public void AuszugszeileFuerVorgangMitServiceentgelt()
	{
		// Booking 000020 is open and has one unbooked service fee of 20 with VAT 3.19 (20 × 19 /
		// 119 = 3.19). Booking 000021 is closed.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('80','AAD Vorgangbank',0,'2','')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\") values ('000020','2','1','Reisender','Rudi')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"DATUM\",\"VORGANG_ABGESCHLOSSEN\") values ('000020','000020','01.03.2024','')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VORGANG_ABGESCHLOSSEN\") values ('000021','000020','X')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"PREIS1\",\"ZAHLUNGSART_ID_FK\") values ('920','000020',200,'2')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" (\"LEISTUNG_SERVICEENTGELT_ID_PK\",\"NAME\",\"BETRAG\",\"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\") values ('920','Beratung',20,'VOLL','0')",
			"insert into \"VORGANG_SERVICE_RELATION\" (\"VORGANG_SERVICE_RELATION_ID_PK\",\"LEISTUNG_ID_FK\",\"SERVICEENTGELT_ID_FK\",\"ENTGELT\",\"ANZAHL\",\"SERVICEENTGELT_MWST\",\"VERBUCHT\") values ('920','920','920',20,1,3.19,'')");
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAD Vorgangbank");
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Ereignis(F.INeu);
			F.EAuszug.Text = "15.03.2024";
			F.EAuszugVorgang.Text = "99";
			Ereignis(F.EAuszugVorgang, "OnExit");
			// After "99" is not found, "21" is tried and refused as closed. Both messages are
			// checked in that order, and the field ends up empty.
			F.EAuszugVorgang.Text = "21";
			Ereignis(F.EAuszugVorgang, "OnExit");
		});
		Assert.Equal(new[] { "Vorgang nicht vorhanden!", "Vorgang kann nicht gebucht werden! Der Vorgang ist abgeschlossen!" }, Meldungen);
		Assert.Equal("", Auf(() => F.EAuszugVorgang.Text));

		Auf(() => { Meldungen.Clear(); F.EAuszugVorgang.Text = "20"; });
		// Answering Yes posts the fee, and "20" is filled out to the six-digit number 000020.
		string frage = MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.EAuszugVorgang, "OnExit"));
		Assert.StartsWith("Serviceentgelt für diesen Vorgang jetzt verbuchen?", frage);
		Assert.Contains("Beratung", frage);
		Assert.Equal(new[] { "Serviceentgelte wurden verbucht!" }, Meldungen);
		Assert.Equal("000020", Auf(() => F.EAuszugVorgang.Text));
		Assert.Equal("200,00", Auf(() => F.EAuszugReisepreis.Text));
		Assert.Equal("Reisender", Auf(() => F.DBEAuszugName.Text));
		Assert.Equal("X", Wert("select \"VERBUCHT\" from \"VORGANG_SERVICE_RELATION\" where \"VORGANG_SERVICE_RELATION_ID_PK\"='920'"));
		// The fee of 20.00 is written twice for the booking: once as an expense on 1610 and once
		// as income on 8440.
		Assert.Equal("1610:20.00:Ausgaben,8440:20.00:Einnahmen", Wert("select list(\"KONTENRAHMEN_ID_FK\"||':'||\"BETRAG\"||':'||\"EINNAHME_AUSGABE\") from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='000020'"));
		// The posting moved the number ranges on; other tests of this class start from the start rows.
		Sql("delete from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='000020'", "update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000001', \"INTERN_NR_KREIS\"='0'");
	}

	[Fact]
	public void AuszugszeileVorgangAusListeWaehlen()
	{
		// Booking 000030 has a price of 300 and a payments row with all sums at zero. Booking
		// 000031 is closed, so the list picker has one case to refuse and one to take.
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('81','AAF Pickerbank',0,'2','')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\") values ('000030','2','1','Picker','Paul')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"DATUM\",\"VORGANG_ABGESCHLOSSEN\") values ('000030','000030','01.03.2024','')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VORGANG_ABGESCHLOSSEN\") values ('000031','000030','X')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"PREIS1\",\"ZAHLUNGSART_ID_FK\") values ('930','000030',300,'2')",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"PREIS\",\"ANZAHLUNG\",\"ZAHLUNG\",\"RESTZAHLUNG\",\"INKASSO\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\") values ('000030',0,0,0,0,0,0,0,0,0)");
		BuchhaltungOeffnen();
		Auf(() =>
		{
			Zeile(F.DBGridBuchhaltungBank, 2, "AAF Pickerbank");
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Ereignis(F.INeu);
			F.EAuszug.Text = "15.03.2024";
			// Enter on a closed booking refuses it and goes back to the line, also in a search result.
			Ereignis(F.IAuszugVorgangNR);
			// The picker's own search is used, so the refusal is checked on a search result and
			// not only on the full list.
			F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "31"; Taste(F.ESuchen, 13);
			Zeile(F.DBGridVorgaenge_Liste, 1, "000031");
			Taste(F.DBGridVorgaenge_Liste, 13);
		});
		Assert.Equal(new[] { "Vergang kann nicht gebucht werden! Vorgang ist abgeschlossen!" }, Meldungen);
		Assert.True(Auf(() => F.PBuchhaltungBuchhaltung.Visible));
		// A double-click takes the booking over with its figures, as typing its number does.
		Auf(() => { Meldungen.Clear(); Ereignis(F.IAuszugVorgangNR); Zeile(F.DBGridVorgaenge_Liste, 1, "000030"); Ereignis(F.DBGridVorgaenge_Liste, "OnDblClick"); });
		Assert.Empty(Meldungen);
		Assert.True(Auf(() => F.PBuchhaltungBuchhaltung.Visible && !F.PVorgangsverwaltung2.Visible));
		Assert.Equal("000030|300,00|Picker", Auf(() => F.EAuszugVorgang.Text + "|" + F.EAuszugReisepreis.Text + "|" + F.DBEAuszugName.Text));
		// The picked booking is paid in full, 300.00 to account 1410, and saved as an income line
		// of bank 81.
		Auf(() => { F.EAuszugZahlung.Text = "300,00"; F.EAuszugKonto1_1.Text = "1410"; Ereignis(F.EAuszugKonto1_1, "OnExit"); Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("Einnahmen|300.00|81", Wert("select \"EINNAHME_AUSGABE\"||'|'||\"BETRAG\"||'|'||\"BANK_ID_FK\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='000030'"));
		// Removes the booking's lines and resets both number ranges to the start values the other
		// tests expect.
		Sql("delete from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='000030'", "update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000001', \"INTERN_NR_KREIS\"='0'");
	}
}

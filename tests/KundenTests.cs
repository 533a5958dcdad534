/*
 * Drives the customer management of the back office through its own form, the way a user would.
 * Each step runs on the program's thread through Auf, and bound events are fired through Ereignis.
 * Results are checked in three places: the messages recorded in Meldungen, the controls, and
 * values read from the database on a separate connection through Wert. All tests share one running
 * program and one database. Most tests insert and open a customer under a number of their own, so
 * rows left by other tests do not match their queries.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Customers, their contacts, notes and further data.</summary>
public class KundenTests : IClassFixture<NeueDatenbank>
{
	/// <summary>Logs in, grants the licence for this test only and opens the customer list.</summary>
	static void KundenOeffnen()
	{
		// Anmelden comes first and Lizenz second. Lizenz sets G_Berechtigung, LZDatum and GJahr a
		// year ahead, so New and Edit pass the licence checks. Without it, INeu would end in the
		// expiry box seen in KundeNeuNurMitLizenzUndStartnummer.
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			// Cleared on the program's thread just before the list opens, so a test's
			// Assert.Empty(Meldungen) only sees messages raised from here on.
			Meldungen.Clear();
			Ereignis(F.IKundenverwaltung);
		});
	}

	[Fact]
	public void KundeNeuAnlegenUndBearbeiten()
	{
		KundenOeffnen();
		// Reached through the booking list, whose view flags the side menu clears.
		string vorgaenge = Wert("select count(*) from VORGANG");
		Auf(() =>
		{
			Ereignis(F.IVorgangsverwaltung);
			Ereignis(F.IKundenverwaltung);
			Ereignis(F.INeu);
			F.ComBKundeAnrede.Text = "Frau";
			F.EKundeName1.Text = "Berger";
			F.EKundeVorname.Text = "Clara";
			F.EKundeStrasse.Text = "Hauptstr. 1";
			F.EKundePlz.Text = "10115";
			F.ComBKundeOrt.Text = "Berlin";
			F.EKundeGebDatum.Text = "03.04.1970";
			F.EKundeEmail.Text = "clara@example.org";
			Ereignis(F.ISpeichern);
		});
		// No recorded message means that none of the save checks objected to the entered values.
		Assert.Empty(Meldungen);
		Assert.Equal(vorgaenge, Wert("select count(*) from VORGANG"));
		string nummer = Auf(() => F.EKundeNummer.Text);
		Assert.Equal("000001", nummer);
		// Lpad rebuilds the stored date as dd.mm.yyyy, so it compares with the text entered.
		// "Frau" is stored as ANREDE 3, and LAND and MARKETING hold 1 and X although the test
		// never set them.
		Assert.Equal("Berger|Clara|3|1|03.04.1970|X", Wert("select NAME1||'|'||NAME2||'|'||ANREDE||'|'||LAND||'|'||lpad(extract(day from GEB_DATUM),2,'0')||'.'||lpad(extract(month from GEB_DATUM),2,'0')||'.'||extract(year from GEB_DATUM)||'|'||MARKETING from KUNDE where KD_ID_PK='000001'"));
		// After saving, the fields are locked again.
		Assert.False(Auf(() => F.EKundeName1.Enabled));
		// Grid column 4 shows NAME1 of the current row.
		Assert.Equal("Berger", Auf(() => F.DBGrid1.get_Fields(4).Text));

		// A second customer gets the next number; editing changes the row in place.
		Auf(() => { Ereignis(F.INeu); F.EKundeName1.Text = "Kurz"; Ereignis(F.ISpeichern); });
		Assert.Equal("000002", Auf(() => F.EKundeNummer.Text));
		Assert.Equal("000002", Wert("select KD_SCHLUESSEL from VERWALTUNG_PARAMETER"));
		Auf(() => { Ereignis(F.IBearbeiten); F.EKundeFirma.Text = "Kurz GmbH"; F.CBKundeGesperrt.Checked = true; Ereignis(F.ISpeichern); });
		// The checked CBKundeGesperrt is stored as X in SPERREN.
		Assert.Equal("Kurz GmbH|X", Wert("select NAME3||'|'||SPERREN from KUNDE where KD_ID_PK='000002'"));
		// A count of 2 shows that Bearbeiten plus Speichern updated row 000002 rather than adding
		// a third.
		Assert.Equal("2", Wert("select count(*) from KUNDE where NAME1 in ('Berger','Kurz')"));

		// Cancel locks the fields and saves nothing.
		Auf(() => { Ereignis(F.IBearbeiten); F.EKundeFirma.Text = "Anders"; Ereignis(F.IAbbrechen); });
		// Both the field and the KundeBearbeiten flag must be off; either one still true fails the
		// check.
		Assert.False(Auf(() => F.EKundeFirma.Enabled || F.KundeBearbeiten));
		Assert.Equal("Kurz GmbH", Wert("select NAME3 from KUNDE where KD_ID_PK='000002'"));
	}

	[Fact]
	public void KundeNeuNurMitLizenzUndStartnummer()
	{
		Anmelden();
		Auf(() => Ereignis(F.IKundenverwaltung));
		// Here the test does not call Lizenz. The expiry notice comes from a Windows Forms
		// MessageBox, which MitMessageBox answers with OK and whose text it returns.
		Assert.Equal("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.INeu)));
		// The refused INeu leaves the list showing.
		Assert.True(Auf(() => F.Kunde_Liste));

		// The start number is kept and then emptied. The finally block writes it back even if an
		// assertion fails, so later tests still get numbers.
		string startnummer = Wert("select KD_SCHLUESSEL from VERWALTUNG_PARAMETER");
		Sql("update VERWALTUNG_PARAMETER set KD_SCHLUESSEL=''");
		try
		{
			KundenOeffnen();
			Auf(() => Ereignis(F.INeu));
			// This check reports through the recorded dialog, not through a MessageBox, so it
			// lands in Meldungen.
			Assert.Equal(new[] { "Sie müssen erst in den Parametern eine Startkundennummer vergeben!" }, Meldungen);
			// Refused, so no edit mode is entered.
			Assert.False(Auf(() => F.KundeBearbeiten));
		}
		finally { Sql("update VERWALTUNG_PARAMETER set KD_SCHLUESSEL='" + startnummer + "'"); }
	}

	/// <summary>A customer of the test's own, and the list opened on it.</summary>
	static void KundeMitListe(string nummer, string name)
	{
		Sql("insert into KUNDE (KD_ID_PK,ANREDE,TITEL,NAME1,NAME2,LAND,STRASSE) values ('" + nummer + "','2','1','" + name + "','Max','1','Weg 2')");
		KundenOeffnen();
		Auf(() => Ereignis(F.IKundenverwaltung));
	}

	[Fact]
	public void HauptmenueNeuUndBearbeiten()
	{
		KundeMitListe("001701", "Menue");
		// With G_Berechtigung "NO", the main menu's Neu1 runs into the expiry notice even though
		// Lizenz set the dates.
		Auf(() => F.G_Berechtigung = "NO");
		Assert.StartsWith("Ihre Lizenz ist abgelaufen!", MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.Neu1)));
		Auf(() => { F.G_Berechtigung = "JA"; Ereignis(F.Neu1); });
		// An empty, enabled name field means a blank record in edit mode.
		Assert.Equal("|True", Auf(() => F.EKundeName1.Text + "|" + F.EKundeName1.Enabled));
		// Searching by NUMMER and firing OnKeyUp with key code 13 positions the list on 001701
		// before Bearbeiten2 opens it.
		Auf(() => { Ereignis(F.IAbbrechen); Ereignis(F.IKundenverwaltung); F.ComBSuche.Text = "NUMMER"; F.ESuchen.Text = "001701"; Taste(F.ESuchen, 13); Ereignis(F.Bearbeiten2); });
		Assert.Equal("Menue|True", Auf(() => F.EKundeName1.Text + "|" + F.EKundeName1.Enabled));
		Auf(() => Ereignis(F.IAbbrechen));
	}

	[Fact]
	public void AnsprechpartnerAnlegenUndAendern()
	{
		KundeMitListe("000701", "Roth");
		Auf(() =>
		{
			// INeu and ISpeichern act on the page shown, so choosing TSAnprechpartner first makes
			// them create a contact instead of a customer.
			F.PCKunden.ActivePage = F.TSAnprechpartner;
			Ereignis(F.INeu);
			F.ComBAnsprechpartnerAnrede.Text = "Herr";
			F.EAnsprechpartnerName.Text = "Roth";
			F.EAnsprechpartnerVorname.Text = "Jonas";
			F.EAnsprechpartnerGeb_Datum.Text = "01.02.2010";
			F.CBAdresse_Verwenden.Checked = true;
			Ereignis(F.ISpeichern);
		});
		// "Herr" is stored as ANREDE 2, and the checked CBAdresse_Verwenden as X.
		Assert.Equal("Jonas|2|X", Wert("select NAME2||'|'||ANREDE||'|'||ADRESSE_VERWENDEN from KUNDE_AP where KD_ID_FK='000701'"));
		Assert.Equal(1, Auf(() => F.DBGridAnsprechpartner.DataSource.DataSet.RecordCount));
		Assert.False(Auf(() => F.EAnsprechpartnerName.Enabled));
		Assert.Equal("Jonas", Auf(() => F.EAnsprechpartnerVorname.Text));

		Auf(() => { Ereignis(F.IBearbeiten); F.EAnsprechpartnerVorname.Text = "Jona"; Ereignis(F.ISpeichern); });
		// The count of 1 and the new first name show an update in place.
		Assert.Equal("1|Jona", Wert("select count(*)||'|'||max(NAME2) from KUNDE_AP where KD_ID_FK='000701'"));
		Assert.Empty(Meldungen);
	}

	[Fact]
	public void NotizAnlegenMitPflichtfeldern()
	{
		KundeMitListe("000601", "Notiz");
		Auf(() =>
		{
			F.PCKunden.ActivePage = F.TSKundeNotiz;
			Ereignis(F.INeu);
			F.REKD_Notiz.Text = "Wünscht Fensterplatz";
			Ereignis(F.ISpeichern);
		});
		// The missing subject is reported first, and nothing else is reported with it.
		Assert.Equal(new[] { "Keine Betreff angegeben!" }, Meldungen);
		Auf(() => { Meldungen.Clear(); F.EKD_Betreff.Text = "Flug"; F.ComBKundeNotizKategorie.Text = "Gibt es nicht"; Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Keine Kategorie angegeben!" }, Meldungen);
		Assert.Equal("0", Wert("select count(*) from KUNDE_NOTIZ_RELATION"));

		Auf(() => { Meldungen.Clear(); F.ComBKundeNotizKategorie.Text = "Allgemein"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		// "Allgemein" is stored as category 1, and the note carries user 1.
		Assert.Equal("Flug|Wünscht Fensterplatz|1|1", Wert("select BETREFF||'|'||NOTIZ||'|'||KATEGORIE_ID_FK||'|'||USER_ID_FK from KUNDE_NOTIZ_RELATION where KD_ID_FK='000601'"));
		Assert.Equal(1, Auf(() => F.DBGridKundeNotiz.DataSource.DataSet.RecordCount));
		// After saving, the subject field is read-only again.
		Assert.True(Auf(() => F.EKD_Betreff.ReadOnly));

		// Editing the note shown updates it in place.
		Auf(() => { Ereignis(F.IBearbeiten); F.EKD_Betreff.Text = "Flug ab BER"; Ereignis(F.ISpeichern); });
		Assert.Equal("1|Flug ab BER", Wert("select count(*)||'|'||max(BETREFF) from KUNDE_NOTIZ_RELATION where KD_ID_FK='000601'"));
	}

	/// <summary>The detail page of a customer of the test's own, opened by a double click in the list.</summary>
	static void KundeDetail(string nummer, string name)
	{
		KundeMitListe(nummer, name);
		// The search puts the customer in the grid's current row, and the double click opens that
		// row's detail page.
		Auf(() => { F.ComBSuche.Text = "NUMMER"; F.ESuchen.Text = nummer; Taste(F.ESuchen, 13); Ereignis(F.DBGrid1, "OnDblClick"); });
	}

	[Fact]
	public void KundeDesVorgangsOeffnenUndSpeichern()
	{
		// The booking's customer is inserted directly, while 001602 is opened in the list. That
		// way, the check that Image13 opens the booking's customer, not the list's current row,
		// means something.
		Sql("insert into KUNDE (KD_ID_PK,ANREDE,TITEL,NAME1,NAME2,LAND) values ('001601','2','1','Vogel','Anna','1')",
			"insert into VORGANG (VORGANG_ID_PK,KD_ID_FK,VORGANG_STATUS_ID_FK,VOM) values ('001601','001601','1','01.06.2027')");
		KundeMitListe("001602", "Andere");
		// Searching "1601" under VORGANGS-NR finds booking 001601.
		Auf(() => { Ereignis(F.IVorgangsverwaltung); F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "1601"; Taste(F.ESuchen, 13); });
		Auf(() => { F.PCVorgangsverwaltung.ActivePage = F.TSVorgang; Ereignis(F.Image13); });
		Assert.Equal("Vogel|Anna", Auf(() => F.EKundeName1.Text + "|" + F.EKundeVorname.Text));
		// Edit and Save with no changes must leave the stored names as they were.
		Auf(() => { Ereignis(F.IBearbeiten); Ereignis(F.ISpeichern); });
		Assert.Equal("Vogel|Anna", Wert("select NAME1||'|'||NAME2 from KUNDE where KD_ID_PK='001601'"));

		// The customer list of the side menu shows the customer double-clicked there.
		Auf(() => { Ereignis(F.IKundenverwaltung); F.ComBSuche.Text = "NUMMER"; F.ESuchen.Text = "001602"; Taste(F.ESuchen, 13); Ereignis(F.DBGrid1, "OnDblClick"); });
		// After the booking path, the list's double click still opens its own row.
		Assert.Equal("001602|Andere", Auf(() => F.EKundeNummer.Text + "|" + F.EKundeName1.Text));
	}

	[Fact]
	public void F5LaedtDieNeuestenKunden()
	{
		KundenOeffnen();
		// The row is inserted on the test's connection after the list has loaded. Key code 116 on
		// the grid reloads it, after which both the grid column and EKundeLName1 show it.
		Sql("insert into KUNDE (KD_ID_PK,ANREDE,TITEL,NAME1,LAND) values ('000201','1','1','Spaet','1')");
		Auf(() => Taste(F.DBGrid1, 116));
		Assert.Equal("Spaet", Auf(() => F.DBGrid1.get_Fields(4).Text));
		Assert.Equal("Spaet", Auf(() => F.EKundeLName1.Text));
	}

	[Fact]
	public void KundeDetailZeigtDenKundenDerZeile()
	{
		KundeDetail("000301", "Detail");
		// The double click switches to the detail tab.
		Assert.True(Auf(() => F.TSKunde.Showing));
		Assert.Equal("000301|Detail|Max|Herr|Deutschland", Auf(() => string.Join("|", F.EKundeNummer.Text, F.EKundeName1.Text, F.EKundeVorname.Text, F.ComBKundeAnrede.Text, F.ComBKundeLand.Text)));
		// The two view flags swap: detail on, list off.
		Assert.True(Auf(() => F.Kunde_Detail && !F.Kunde_Liste));
	}

	[Fact]
	public void ReisepassSpeichernUndLoeschen()
	{
		KundeDetail("000801", "Pass");
		Auf(() =>
		{
			Ereignis(F.IKundeReisepass);
			Ereignis(F.IKundeReisepassdatenNeu);
			F.EReisepassNummer.Text = "C01X00T47";
			F.EReisepass.Text = "31.12.2030";
			Ereignis(F.IKundeReisepassdatenSpeichern);
		});
		// The empty issuing place is stored as a single blank, and only the year of the validity
		// date is compared.
		Assert.Equal("C01X00T47| |2030", Wert("select REISEPASS_NR||'|'||AUSSTELLUNGSORT||'|'||extract(year from GUELTIG_BIS) from KUNDE_REISEPASSDATEN where KD_ID_FK='000801'"));
		Assert.Equal("C01X00T47", Auf(() => F.EReisepassNummer.Text));
		Auf(() => Ereignis(F.IKundeReisepassdatenLoeschen));
		Assert.Equal("0", Wert("select count(*) from KUNDE_REISEPASSDATEN where KD_ID_FK='000801'"));
	}

	[Fact]
	public void BankdatenMitPlatzhaltern()
	{
		KundeDetail("000901", "Bank");
		Auf(() =>
		{
			Ereignis(F.IKundeBankdaten);
			Ereignis(F.IKundeBankdatenNeu);
			F.EBank1.Text = "Sparkasse";
			F.EBankIBAN1.Text = "DE02120300000000202051";
			Ereignis(F.IKundeBankdatenSpeichern);
		});
		// Empty fields are stored as "0" and " ", never empty.
		Assert.Equal("Sparkasse|DE02120300000000202051|0|0| |", Wert("select BANKNAME||'|'||IBAN||'|'||KONTO_NR||'|'||BIC||'|'||INHABER||'|' from KUNDE_BANKDATEN where KD_ID_FK='000901'"));
		// Exactly one row in the grid shows that the insert is listed.
		Assert.Equal(1, Auf(() => F.DBGridKunden_Bankdaten.DataSource.DataSet.RecordCount));

		// A picked row fills each field from its own column; Bearbeiten + Speichern writes it back.
		Sql("insert into KUNDE_BANKDATEN (KD_BANKDATEN_ID_PK,KD_ID_FK,BANKNAME,KONTO_NR,BLZ,IBAN,BIC,INHABER) values ('95','000901','Postbank','123456','10010010','DE89370400440532013000','PBNKDEFF','Tom')");
		// IKundeBankdaten is fired again so the grid lists row 95 inserted on the side. Column 0
		// holds the key, and Zeile walks the data set from its first row until that column
		// matches.
		Auf(() => { Ereignis(F.IKundeBankdaten); Zeile(F.DBGridKunden_Bankdaten, 0, "95"); });
		Assert.Equal("Postbank|123456|10010010|DE89370400440532013000|PBNKDEFF|Tom", Auf(() => string.Join("|", F.EBank1.Text, F.EBankKonto1.Text, F.EBankBlz1.Text, F.EBankIBAN1.Text, F.EBankBIC1.Text, F.EBankInhaber.Text)));
		Auf(() => { Ereignis(F.IKundeBankdatenBearbeiten); F.EBankInhaber.Text = "Tom Kessler"; Ereignis(F.IKundeBankdatenSpeichern); });
		// Only INHABER changed; every other column comes back as inserted, so no field was taken
		// from a wrong column.
		Assert.Equal("Postbank|123456|10010010|DE89370400440532013000|PBNKDEFF|Tom Kessler", Wert("select BANKNAME||'|'||KONTO_NR||'|'||BLZ||'|'||IBAN||'|'||BIC||'|'||INHABER from KUNDE_BANKDATEN where KD_BANKDATEN_ID_PK='95'"));
	}

	[Fact]
	public void KreditkarteMitTyp()
	{
		KundeDetail("001001", "Karte");
		Auf(() =>
		{
			Ereignis(F.IKreditkarte);
			// The type box offers AMEX before a card is created.
			Assert.Contains("AMEX", F.ComBKundeKreditkarteTyp.Items.Text);
			Ereignis(F.IKreditkarteNeu);
			F.ComBKundeKreditkarteTyp.Text = "AMEX";
			F.EKundeKreditkarteNR.Text = "378282246310005";
			Ereignis(F.IKreditkartespeichern);
		});
		// AMEX is stored as type 3, and the grid resolves it back through the CODE field.
		Assert.Equal("3|378282246310005", Wert("select KREDITKARTENTYP||'|'||KREDITKARTEN_NR from KUNDE_KREDITKARTE where KD_ID_FK='001001'"));
		Assert.Equal("AMEX", Auf(() => F.DBGridKreditkarte.DataSource.DataSet.FieldByName("CODE").AsString));

		// A picked card fills each field from its own column; Bearbeiten + Speichern writes it back.
		Sql("insert into KUNDE_KREDITKARTE (KD_KREDITKARTE_ID_PK,KD_ID_FK,KREDITKARTENTYP,KREDITKARTEN_NR,GUELTIG_BIS,PRUEFSUMME,PIN,INHABER) values ('96','001001','1','4111111111111111','08/27','123','4321','Karl Karte')");
		Auf(() => { Ereignis(F.IKreditkarte); Zeile(F.DBGridKreditkarte, 2, "4111111111111111"); });
		Assert.Equal("VISA|08/27|123|4321|Karl Karte", Auf(() => string.Join("|", F.ComBKundeKreditkarteTyp.Text, F.EKundeKreditkarteGueltig.Text, F.EKundeKreditkartePruef.Text, F.EKundeKreditkartePin.Text, F.EKundeKreditkarteInhaber.Text)));
		Auf(() => { Ereignis(F.IKreditkarteBearbeiten); F.EKundeKreditkarteGueltig.Text = "09/29"; Ereignis(F.IKreditkartespeichern); });
		Assert.Equal("1|4111111111111111|09/29|123|4321|Karl Karte", Wert("select KREDITKARTENTYP||'|'||KREDITKARTEN_NR||'|'||GUELTIG_BIS||'|'||PRUEFSUMME||'|'||PIN||'|'||INHABER from KUNDE_KREDITKARTE where KD_KREDITKARTE_ID_PK='96'"));
		// Two cards remain, so editing card 96 added none.
		Assert.Equal(2, Auf(() => F.DBGridKreditkarte.DataSource.DataSet.RecordCount));
	}

	[Fact]
	public void FahrzeugInBenutzungWirdNichtGeloescht()
	{
		KundeDetail("001101", "Kfz");
		Auf(() =>
		{
			Ereignis(F.IKundeFahrzeug);
			Ereignis(F.IKundeFahrzeugNeu);
			F.EFahrzeugFahrzeugtyp.Text = "Wohnmobil";
			F.EFahrzeugKennzeichen.Text = "B-XY 12";
			F.EFahrzeugLaenge.Text = "7,5";
			F.EFahrzeugBreite.Text = "2,3";
			F.EFahrzeugHoehe.Text = "3,1";
			F.CBMietwagen.Checked = true;
			Ereignis(F.IKundeFahrzeugSpeichern);
		});
		string kfz = Wert("select KD_KFZ_ID_PK from KUNDE_KFZ where KD_ID_FK='001101'");
		Assert.Equal("Wohnmobil|X", Wert("select FAHRZEUGTYP||'|'||MIETWAGEN from KUNDE_KFZ where KD_ID_FK='001101'"));
		// The picked vehicle shows width and height in their own fields; Bearbeiten + Speichern keeps them.
		Auf(() => { Zeile(F.DBGridKFZ, 2, "B-XY 12"); Ereignis(F.IKundeFahrzeugBearbeiten); });
		Assert.Equal("7,5|2,3|3,1", Auf(() => F.EFahrzeugLaenge.Text + "|" + F.EFahrzeugBreite.Text + "|" + F.EFahrzeugHoehe.Text));
		Auf(() => Ereignis(F.IKundeFahrzeugSpeichern));
		Assert.Equal("7,5|2,3|3,1", Wert("select LAENGE||'|'||BREITE||'|'||HOEHE from KUNDE_KFZ where KD_ID_FK='001101'"));
		// Any VORGANG_BUS row pointing at the vehicle blocks its deletion.
		Sql("insert into VORGANG_BUS (VORGANG_BUS_ID_PK,VORGANG_ID_FK,KD_KFZ_ID_FK) values (1,'000001','" + kfz + "')");
		Auf(() => { Meldungen.Clear(); Ereignis(F.IKundeFahrzeugLoeschen); });
		Assert.Equal(new[] { "Fahrzeug kann nicht gelöscht werden! Wird verwendet!" }, Meldungen);
		// With the referring row gone, the same delete goes through.
		Sql("delete from VORGANG_BUS");
		Auf(() => Ereignis(F.IKundeFahrzeugLoeschen));
		Assert.Equal("0", Wert("select count(*) from KUNDE_KFZ where KD_ID_FK='001101'"));
	}

	[Fact]
	public void MerkmalAnlegenZuordnenUndEntfernen()
	{
		KundeDetail("001201", "Merkmal");
		Auf(() =>
		{
			Ereignis(F.IKundeKundentyp);
			F.Edit2.Text = "Golfer";
			Ereignis(F.BitBtnKundenKundentypAnlegen);
			F.Edit2.Text = "Gol";
			// The key-up handler runs on the partial text "Gol" before the assignment button is
			// pressed.
			Taste(F.Edit2, 76);
			Ereignis(F.BitBtnKundenKundentypHinzufuegen);
			Ereignis(F.BitBtnKundenKundentypHinzufuegen);
		});
		// The second click finds the pair and adds nothing.
		Assert.Equal("1|Golfer", Wert("select count(*)||'|'||max(M.KUNDEN_MERKMAL) from KUNDEMERKMALE_MERKMALE_RELATION R join KUNDEN_MERKMAL M on M.KUNDEN_MERKMAL_ID_PK=R.MERKMALE_ID_FK where R.KD_ID_FK='001201'"));
		// The relation grid lists the one assignment.
		Assert.Equal(1, Auf(() => F.DBGridKundentypRelation.DataSource.DataSet.RecordCount));
		Auf(() => Ereignis(F.BitBtnKundenKundentypLoeschen));
		Assert.Equal("0", Wert("select count(*) from KUNDEMERKMALE_MERKMALE_RELATION where KD_ID_FK='001201'"));
	}

	[Fact]
	public void ReisetypAnlegenUndZuordnen()
	{
		KundeDetail("001301", "Reisetyp");
		Auf(() =>
		{
			Ereignis(F.IKundeReisetyp);
			F.Edit3.Text = "Kreuzfahrt";
			// Add creates the travel type, and Hinzufuegen, after the key-up on the partial text,
			// assigns it to the customer.
			Ereignis(F.BitBtnKundenReisetypenAdd);
			F.Edit3.Text = "Kreuz";
			Taste(F.Edit3, 90);
			Ereignis(F.BitBtnKundenReisetypenHinzufuegen);
		});
		Assert.Equal("Kreuzfahrt", Wert("select T.NAME from KUNDEREISETYP_REISETYP_RELATION R join KUNDEN_REISETYP T on T.KUNDEN_REISETYP_ID_PK=R.REISETYP_ID_FK where R.KD_ID_FK='001301'"));
		Auf(() => Ereignis(F.BitBtnKundenReisetypenLoeschen));
		Assert.Equal("0", Wert("select count(*) from KUNDEREISETYP_REISETYP_RELATION where KD_ID_FK='001301'"));
	}

	[Fact]
	public void HistorieZeigtAuchArchivierteVorgaenge()
	{
		// One active booking and one archived one share destination 901 and customer 001401. A
		// history count of 2 therefore shows that both tables are read.
		Sql("insert into VORGANG_REISEZIEL (VORGANG_REISEZIEL_ID_PK,CODE,REISEZIEL) values ('901','PMI','Mallorca')",
			"insert into VORGANG (VORGANG_ID_PK,KD_ID_FK,REISEZIEL_ID_FK_ZIEL,VORGANG_STATUS_ID_FK,VOM) values ('001401','001401','901','1','01.06.2027')",
			"insert into VORGANG_ARCHIV (VORGANG_ID_PK,KD_ID_FK,REISEZIEL_ID_FK_ZIEL,VORGANG_STATUS_ID_FK,VOM,LF_NR) values ('001402','001401','901','5','01.06.2020',9001)");
		KundeDetail("001401", "Historie");
		Auf(() => Ereignis(F.IKundeHistorie));
		Assert.True(Auf(() => F.PKundeKundenhistorie.Visible));
		Assert.Equal(2, Auf(() => F.DBGridKundenhistorie.DataSource.DataSet.RecordCount));
		// The double click leaves the customer panel for the booking panel and shows booking
		// 001401.
		Auf(() => Ereignis(F.DBGridKundenhistorie, "OnDblClick"));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible && !F.PKunden.Visible));
		Assert.Equal("001401", Auf(() => F.EVorgangBuchungsNR.Text));

		// The list's booking panel shows the same bookings of the row's customer.
		Auf(() => { Ereignis(F.IKundenverwaltung); F.ComBSuche.Text = "NUMMER"; F.ESuchen.Text = "001401"; Taste(F.ESuchen, 13); Ereignis(F.IKundeVorgang); });
		Assert.True(Auf(() => F.PKundeVorgang.Visible));
		Assert.Equal(2, Auf(() => F.DBGKundeVorgang.DataSource.DataSet.RecordCount));
	}

	[Fact]
	public void EmailDesKundenOeffnetMailEntwurf()
	{
		// A stand-in xdg-open on PATH notes what ShellExecute would open.
		string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "kunden-xdg");
		string datei = System.IO.Path.Combine(dir, "geoeffnet");
		System.IO.Directory.CreateDirectory(dir);
		System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + datei + "\n");
		System.Diagnostics.Process.Start("chmod", "+x " + System.IO.Path.Combine(dir, "xdg-open")).WaitForExit();
		string pfad = Environment.GetEnvironmentVariable("PATH");
		// Putting dir first on PATH makes this xdg-open win. The finally block restores the old
		// PATH even when a check fails.
		Environment.SetEnvironmentVariable("PATH", dir + ":" + pfad);
		try
		{
			// Customer 001502 is opened on the detail page first, and the list is then searched
			// for 001501. This way, Image3 must take the address from the list's current row.
			Sql("insert into KUNDE (KD_ID_PK,ANREDE,TITEL,NAME1,LAND,EMAIL) values ('001501','1','1','Mail','1','mail@example.org')");
			KundeDetail("001502", "Ohne");
			Auf(() => { Ereignis(F.IKundenverwaltung); F.ComBSuche.Text = "NUMMER"; F.ESuchen.Text = "001501"; Taste(F.ESuchen, 13); });
			// The address opens as a mailto URI with an empty subject.
			Assert.Equal("mailto:mail@example.org?subject=", Geoeffnet(datei, () => Ereignis(F.Image3)));
			Auf(() => Ereignis(F.DBGrid1, "OnDblClick"));
			// The same URI must come from a double click on the detail page's e-mail field.
			Assert.Equal("mailto:mail@example.org?subject=", Geoeffnet(datei, () => Ereignis(F.EKundeEmail, "OnDblClick")));
		}
		finally { Environment.SetEnvironmentVariable("PATH", pfad); }
	}

	static string Geoeffnet(string datei, Action schritt)
	{
		// Deleting first keeps a file left by an earlier step from being read as this step's
		// result.
		System.IO.File.Delete(datei);
		Auf(schritt);
		// The shell creates the file before it writes the line, so the wait is for its content.
		for (int i = 0; i < 50 && !(System.IO.File.Exists(datei) && new System.IO.FileInfo(datei).Length > 0); i++) System.Threading.Thread.Sleep(100);
		// Trim drops the line break that echo appends.
		return System.IO.File.ReadAllText(datei).Trim();
	}
}

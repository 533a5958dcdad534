using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>A statement line pays a cash sale, typed or picked from the cash-sale list.</summary>
public class BuchhaltungBarverkaufTests : IClassFixture<NeueDatenbank>
{
	/// <summary>Logs in with a licence that passes, opens the bank's statement lines and starts a new line.</summary>
	static void NeueAuszugszeile(string bank)
	{
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Meldungen.Clear();
			Ereignis(F.IBuchhaltung);
			Zeile(F.DBGridBuchhaltungBank, 2, bank);
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Ereignis(F.INeu);
			F.EAuszug.Text = "15.03.2024";
		});
	}

	[Fact]
	public void BarverkaufPerDokumentennummerBezahlen()
	{
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('40','AAE Barbank',0,'2','')",
			"insert into \"VORGANG_BARVERKAUF\" (\"BARVERKAUF_ID_PK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"ANZAHLUNG\",\"RESTZAHLUNG\",\"DATUM\") values (40,'F6-1','Fähre Kiel',120,0,120,'01.03.2024')",
			"insert into \"VORGANG_BARVERKAUF\" (\"BARVERKAUF_ID_PK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"ANZAHLUNG\",\"DATUM\") values (39,'F6-0','Fähre Sylt',70,0,'01.03.2024')");
		NeueAuszugszeile("AAE Barbank");
		Auf(() =>
		{
			F.EAuszugDocumentNR.Text = "F6-X";
			Ereignis(F.EAuszugDocumentNR, "OnExit");
		});
		Assert.Equal(new[] { "Dokumentennummer nicht vorhanden!" }, Meldungen);
		Assert.Equal("", Auf(() => F.EAuszugDocumentNR.Text));
		// A sale without a remaining amount shows it as 0,00.
		Auf(() => { F.EAuszugDocumentNR.Text = "F6-0"; Ereignis(F.EAuszugDocumentNR, "OnExit"); });
		Assert.Equal("0,00|0,00|70,00", Auf(() => F.EAuszugZahlung.Text + "|" + F.EAuszugRestzahlung.Text + "|" + F.EAuszugReisepreis.Text));

		Auf(() =>
		{
			Meldungen.Clear();
			F.EAuszugDocumentNR.Text = "F6-1";
			Ereignis(F.EAuszugDocumentNR, "OnExit");
		});
		Assert.Equal("120,00|120,00|Einnahmen|Fähre Kiel|40", Auf(() => F.EAuszugZahlung.Text + "|" + F.EAuszugReisepreis.Text + "|" + F.ComBAuszugArt.Text + "|" + F.EAuszugText.Text + "|" + F.EAuszugDocument_ID.Text));
		Auf(() =>
		{
			F.EAuszugZahlung.Text = "100,00";
			F.EAuszugKonto1_1.Text = "1410";
			Ereignis(F.EAuszugKonto1_1, "OnExit");
			Ereignis(F.ISpeichern);
		});
		Assert.Empty(Meldungen);
		Assert.Equal("Einnahmen|100.00|40", Wert("select \"EINNAHME_AUSGABE\"||'|'||\"BETRAG\"||'|'||\"BANK_ID_FK\" from \"BANK_AUSZUG\" where \"POLICE\"='F6-1'"));
		// The sale's amounts follow the line: 100 paid, 20 left.
		Assert.Equal("100.00|20.00", Wert("select \"ANZAHLUNG\"||'|'||\"RESTZAHLUNG\" from \"VORGANG_BARVERKAUF\" where \"POLICE\"='F6-1'"));
		Sql("delete from \"BANK_AUSZUG\" where \"POLICE\"='F6-1'", "update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000001', \"INTERN_NR_KREIS\"='0'");
	}

	[Fact]
	public void BarverkaufAusListeWaehlen()
	{
		Sql("insert into \"BANK\" (\"BANK_ID_PK\",\"BANKNAME\",\"SALDO\",\"KONTOART_ID_FK\",\"BANK_ANZEIGEN\") values ('41','AAG Pickerkasse',0,'2','')",
			"insert into \"VORGANG_BARVERKAUF\" (\"BARVERKAUF_ID_PK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"ANZAHLUNG\",\"RESTZAHLUNG\",\"DATUM\") values (41,'F6-2','Bus Rom',80,30,50,'01.03.2024')");
		NeueAuszugszeile("AAG Pickerkasse");
		// Cancelling the pick goes back to accounting and, as the flags cascade, drops the unsaved line too.
		Auf(() => { Ereignis(F.IAuszugDocumentNR); Ereignis(F.IAbbrechen); });
		Assert.True(Auf(() => F.PBuchhaltungBuchhaltung.Visible && !F.PBarverkauf.Visible && !F.EAuszugZahlung.Enabled));
		Auf(() => { Ereignis(F.INeu); F.EAuszug.Text = "15.03.2024"; });
		// The picked sale comes back into the line with its amounts, as a typed number does.
		Auf(() => { Ereignis(F.IAuszugDocumentNR); Zeile(F.DBGridBarverkaufListe, 2, "F6-2"); Ereignis(F.DBGridBarverkaufListe, "OnDblClick"); });
		Assert.Empty(Meldungen);
		Assert.True(Auf(() => F.PBuchhaltungBuchhaltung.Visible && !F.PBarverkauf.Visible));
		Assert.Equal("F6-2|41|80,00|30,00|50,00|50,00|Einnahmen|Bus Rom", Auf(() => string.Join("|", F.EAuszugDocumentNR.Text, F.EAuszugDocument_ID.Text, F.EAuszugReisepreis.Text, F.EAuszugZahlungErhalten.Text, F.EAuszugRestzahlung.Text, F.EAuszugZahlung.Text, F.ComBAuszugArt.Text, F.EAuszugText.Text)));
		Auf(() => { F.EAuszugKonto1_1.Text = "1410"; Ereignis(F.EAuszugKonto1_1, "OnExit"); Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		// The sale's paid amount is the sum of its posted lines: the 50 of this one.
		Assert.Equal("50.00|30.00", Wert("select \"ANZAHLUNG\"||'|'||\"RESTZAHLUNG\" from \"VORGANG_BARVERKAUF\" where \"POLICE\"='F6-2'"));
		Sql("delete from \"BANK_AUSZUG\" where \"POLICE\"='F6-2'", "update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"='000001', \"INTERN_NR_KREIS\"='0'");
	}

	[Fact]
	public void BarverkaufServiceentgeltVerbuchenUndZurueckbuchen()
	{
		// Sale B6-1 with a fee of 15 (VAT 2,39); the till (also the transfer account) already holds 100.
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('6','Visum','8400')",
			"insert into \"VORGANG_BARVERKAUF\" (\"BARVERKAUF_ID_PK\",\"KD_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"ANZAHLUNG\",\"RESTZAHLUNG\",\"DATUM\") values (42,'','6','B6-1','Visum',115,0,115,'01.03.2024')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('7','Buchungsgebühr',15,'VOLL','100','')",
			"insert into \"BARVERKAUF_SERVICE_RELATION\" values (42,42,'7',15,2.39)",
			// the look-up of a sale's fees names the booking services too, so the database holds one
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\") values ('B6')",
			"insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"DATUM\",\"EINNAHME\",\"SALDO\",\"TEXT\") values ('1',current_date,100,100,'Bestand')",
			"update \"BANK\" set \"SALDO\"=100 where \"BANK_ID_PK\"='1'");
		NeueAuszugszeile("Kasse");
		// The statement line that names the sale offers to post its fees.
		Auf(() => F.EAuszugDocumentNR.Text = "B6-1");
		Assert.Equal("Serviceentgelt für diesen Barverkauf jetzt verbuchen?", MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.EAuszugDocumentNR, "OnExit")));
		Assert.NotEqual("0", Wert("select count(*) from \"BANK_AUSZUG\" where \"POLICE\"='B6-1' and \"TEXT\"='Serviceentgelt'"));
		Auf(() => Ereignis(F.IAbbrechen));
		string gebucht = Wert("select max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\"");
		string saldo = Wert("select \"SALDO\" from \"BANK\" where \"BANK_ID_PK\"='1'");

		// Removing the posted fee from the sale books it back on the transfer account.
		Auf(() =>
		{
			Ereignis(F.IBarVK);
			Ereignis(F.TSBarverkaeufe, "OnShow");
			F.ComBSuche.Text = "DOKUMENTENNUMMER";
			F.ESuchen.Text = "B6-";
			Taste(F.ESuchen, 13);
			Ereignis(F.DBGridBarverkaufListe, "OnDblClick");
		});
		Assert.Equal("B6-1|1", Auf(() => F.EBarDokNr.Text + "|" + F.LBBarServiceentgelt.Items.Count));
		Auf(() =>
		{
			Ereignis(F.IBearbeiten);
			F.LBBarServiceentgelt.ItemIndex = 0;
			Ereignis(F.BitBtnBarServiceentgeltEntfernen);
		});
		Assert.Equal("0", Wert("select count(*) from \"BARVERKAUF_SERVICE_RELATION\" where \"BARVERKAUF_ID_FK\"=42"));
		// Back on the till: the fee comes in again from the organiser account, goes out of the fee account with its VAT; the balance is where it was.
		Assert.Equal("1610:15.00:0.00:115.00;8410:0.00:15.00:100.00;1776:0.00:2.39:100.00", Wert("select list(\"KONTENRAHMEN_ID_FK\"||':'||\"EINNAHME\"||':'||\"AUSGABE\"||':'||\"SALDO\", ';') from (select * from \"BANK_AUSZUG\" where \"POLICE\"='B6-1' and \"BANK_ID_FK\"='1' and \"AUSZUG_ID_PK\">" + gebucht + " order by \"AUSZUG_ID_PK\")"));
		Assert.Equal(saldo, Wert("select \"SALDO\" from \"BANK\" where \"BANK_ID_PK\"='1'"));
		// The reversal's lines share the next document number, which the counters now hold.
		Assert.Equal(Wert("select max(\"BELEG_NR\") from \"BANK_AUSZUG\" where \"POLICE\"='B6-1'"), Wert("select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\""));
		Assert.Equal("1", Wert("select count(distinct \"BELEG_NR\") from \"BANK_AUSZUG\" where \"POLICE\"='B6-1' and \"AUSZUG_ID_PK\">" + gebucht));
	}
}

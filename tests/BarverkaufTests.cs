/*
 * Drives the main form of the back-office program through xUnit tests for cash sales, their
 * customer and service fees, the sale article list and posting a booking's fees. Each test seeds
 * rows with Sql, logs in, fires form events with Ereignis inside Auf, and then checks three
 * things: the collected Meldungen, the form fields, and single values read back with Wert.
 * MitMessageBox answers a message box with the given result and returns its text, which is why
 * several asserts compare against it. All tests in the class share one NeueDatenbank fixture, so
 * each test uses its own ids and document numbers to keep its rows apart.
 */
using System;
using System.Collections.Generic;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>Cash sales, their customer and service fees, the article list, fee postings.</summary>
public class BarverkaufTests : IClassFixture<NeueDatenbank>
{
	/// <summary>Logged in with a licence that lets "new" and "edit" through (set by the test only).</summary>
	static void AnmeldenMitLizenz()
	{
		Anmelden();
		Lizenz();
	}

	/// <summary>Opens the cash-sale list and starts a new sale on it.</summary>
	static void NeuerBarverkauf()
	{
		// Messages raised while the list opens are cleared before INeu, so the caller's
		// Assert.Empty only sees what starting a new sale produced.
		Auf(() => { Ereignis(F.IBarVK); Ereignis(F.TSBarverkaeufe, "OnShow"); Meldungen.Clear(); Ereignis(F.INeu); });
	}

	[Fact]
	public void BarverkaufMitKasseAnlegenUndBearbeiten()
	{
		// Article '1' is what ComBBarAuswahl finds by its text "Reiseversicherung", and its id is
		// stored as AUSWAHL_ID_FK, which the joined check below relies on.
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('1','Reiseversicherung','8400')");
		AnmeldenMitLizenz();
		NeuerBarverkauf();
		Assert.Empty(Meldungen);
		// The list size is taken before saving so the end of the test can expect exactly one more
		// row.
		int vorher = Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount);
		Assert.True(Auf(() => F.EBarDokNr.Enabled));
		// Each required field is refused separately. Here the document number is given but the
		// article is missing, and the next step reverses that.
		Auf(() => { F.EBarDokNr.Text = "D-100"; F.ComBBarZahlungsart.Text = "Bar"; Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Auswahl muss angegeben werden!" }, Meldungen);
		Auf(() =>
		{
			Meldungen.Clear();
			F.EBarDokNr.Text = "";
			F.ComBBarAuswahl.Text = "Reiseversicherung";
			F.EBarBetrag.Text = "200,00";
			F.ComBBarZahlungsart.Text = "Bar";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal(new[] { "Dokumentennummer muss angegeben werden!" }, Meldungen);
		Auf(() =>
		{
			Meldungen.Clear();
			F.EBarDokNr.Text = "D-100";
			F.EBarBezeichnung.Text = "Versicherung Müller";
			F.EBarKundeName.Text = "Müller";
			F.ComBBarKasse.Text = "Kasse";
			F.EBarKonto1_1.Text = "8400";
			F.EBarZahlung.Text = "119,00";
			F.ComBBarSteuer.Text = "USt. 19%";
			// Setting Text alone does not raise the select event, so it is fired by hand to take
			// the tax rate over before saving.
			Ereignis(F.ComBBarSteuer, "OnSelect");
			Ereignis(F.ISpeichern);
		});
		Assert.Empty(Meldungen);
		// The remaining amount is derived from price and payment: 200.00 − 119.00 = 81.00.
		Assert.Equal("Reiseversicherung|200.00|119.00|81.00|1|1", Wert("select a.\"BAR_AUSWAHL\" || '|' || b.\"PREIS\" || '|' || b.\"ANZAHLUNG\" || '|' || b.\"RESTZAHLUNG\" || '|' || b.\"MITARBEITER_ID_FK\" || '|' || b.\"ZAHLUNGSART_ID_FK\" from \"VORGANG_BARVERKAUF\" b join \"VORGANG_BARVERKAUF_AUSWAHL\" a on a.\"BAR_AUSWAHL_ID_PK\" = b.\"AUSWAHL_ID_FK\" where b.\"POLICE\" = 'D-100'"));
		// The payment (gross 119,00 at 19 %) is posted on the till's account and its VAT on the output-tax account.
		Assert.Equal("8400:119.00:100.00;1776:19.00:0.00", Wert("select list(\"KONTENRAHMEN_ID_FK\" || ':' || \"EINNAHME\" || ':' || \"BETRAG_NETTO\", ';') from (select * from \"BANK_AUSZUG\" where \"POLICE\" = 'D-100' order by \"AUSZUG_ID_PK\")"));
		// The balance of bank '1' is expected to equal this single payment of 119.00.
		Assert.Equal("119.00", Wert("select \"SALDO\" || '' from \"BANK\" where \"BANK_ID_PK\" = '1'"));
		// After a successful save the document number can no longer be typed into, until
		// IBearbeiten is used.
		Assert.False(Auf(() => F.EBarDokNr.Enabled));
		Assert.Equal(vorher + 1, Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount));

		// Edit: the same sale gets a new text; a document number already in use is refused.
		Sql("insert into \"VORGANG_BARVERKAUF\" (\"POLICE\",\"PREIS\",\"DATUM\") values ('D-200', 10, current_date)");
		Auf(() => { Ereignis(F.IBearbeiten); F.EBarBezeichnung.Text = "Versicherung Meier"; F.EBarDokNr.Text = "D-200"; Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Dokumentennummer schon vorhanden!" }, Meldungen);
		// "Bar" is not one of the two allowed words for the payment direction. That refusal comes
		// as a message box answered with OK, not as an entry in Meldungen.
		Auf(() => { Meldungen.Clear(); F.EBarDokNr.Text = "D-100"; F.CBBarverkaufZahlung.Text = "Bar"; });
		Assert.Equal("Hier dürfen Sie nur den Wortlaut Einnahmen oder Ausgaben eintragen!", MitMessageBox(System.Windows.Forms.DialogResult.OK, () => Ereignis(F.ISpeichern)));
		Auf(() => { F.CBBarverkaufZahlung.Text = "Einnahmen"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("Versicherung Meier", Wert("select \"BEZEICHNUNG\" from \"VORGANG_BARVERKAUF\" where \"POLICE\" = 'D-100'"));
	}

	[Fact]
	public void BarverkaeufeListenSuchenUndOeffnen()
	{
		// N-9 is inserted without PREIS, to check how a missing price is shown when the sale is
		// opened.
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('2','Fahrkarte','8400')",
			"insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"DATUM\",\"BEGINN\",\"KD_NAME1\") values ('','2','L-1','Bahn Berlin',59,'02.03.2024','10.03.2024','Schulz')",
			"insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"DATUM\",\"BEGINN\",\"KD_NAME1\") values ('','2','M-7','Bahn Hamburg',25,'04.03.2024','12.03.2024','Lange')",
			"insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"DATUM\",\"BEGINN\",\"KD_NAME1\") values ('','2','N-9','Bahn Kiel','05.03.2024','13.03.2024','Nagel')");
		Anmelden();
		Auf(() => { Ereignis(F.IBarVK); Ereignis(F.TSBarverkaeufe, "OnShow"); });
		// Only a lower bound is checked, because the shared database may hold sales from other
		// tests.
		Assert.True(Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount) >= 2);

		// Key code 13 is Enter, which runs the search for the chosen column.
		Auf(() => { F.ComBSuche.Text = "DOKUMENTENNUMMER"; F.ESuchen.Text = "L-"; Taste(F.ESuchen, 13); });
		Assert.Equal(1, Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount));

		// A double-click opens the sale found: the page reads the grid's columns by position.
		Auf(() => Ereignis(F.DBGridBarverkaufListe, "OnDblClick"));
		// The amount is shown with a decimal comma and two places (59 becomes 59,00), and the
		// dates keep the dd.mm.yyyy form.
		Assert.Equal("L-1|Fahrkarte|Bahn Berlin|59,00|02.03.2024|10.03.2024", Auf(() => string.Join("|", F.EBarDokNr.Text, F.ComBBarAuswahl.Text, F.EBarBezeichnung.Text, F.EBarBetrag.Text, F.EBarDatum.Text, F.EBarverkauf.Text)));
		Assert.False(Auf(() => F.EBarDokNr.Enabled));

		// By the customer name stored on the sale, as the column list offers it.
		Auf(() => { F.PCBarverkauf.ActivePage = F.TSBarverkaeufe; F.ComBSuche.Text = "KUNDENNAME Barv."; F.ESuchen.Text = "lan"; Taste(F.ESuchen, 13); });
		// "lan" finds "Lange", so the name search ignores case. Only M-7 is expected.
		Assert.Equal("1|M-7", Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount + "|" + F.DBGridBarverkaufListe.DataSource.DataSet.FieldByName("POLICE").Text));
		// A sale without a price opens with 0,00.
		Auf(() => { F.ComBSuche.Text = "DOKUMENTENNUMMER"; F.ESuchen.Text = "N-"; Taste(F.ESuchen, 13); Ereignis(F.DBGridBarverkaufListe, "OnDblClick"); });
		Assert.Equal("N-9|0,00", Auf(() => F.EBarDokNr.Text + "|" + F.EBarBetrag.Text));
	}

	[Fact]
	public void KundeZumBarverkaufWaehlen()
	{
		// Customer 000078 has SPERREN set to 'X', which the pick must refuse.
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('5','Visum','8400')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"STRASSE\",\"LAND\",\"PLZ\",\"ORT\") values ('000077','3','1','Krause','Eva','Hauptstr. 1','1','10115','Berlin')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\",\"SPERREN\") values ('000078','2','1','Zorn','Max','1','X')");
		AnmeldenMitLizenz();
		NeuerBarverkauf();
		Auf(() => Ereignis(F.IBarKunde));
		// Choosing a customer swaps the sale panel for the customer list.
		Assert.True(Auf(() => F.PKunden.Visible));

		// A blocked customer is refused; the sale keeps waiting for one.
		Auf(() => { F.ComBSuche.Text = "NAME, VORNAME"; F.ESuchen.Text = "Zorn"; Taste(F.ESuchen, 13); Ereignis(F.DBGrid1, "OnDblClick"); });
		Assert.Equal(new[] { "Kunde kann nicht zugeordnet werden! Kunde ist gesperrt!" }, Meldungen);
		Auf(() => { Meldungen.Clear(); F.ESuchen.Text = "Krause"; Taste(F.ESuchen, 13); Ereignis(F.DBGrid1, "OnDblClick"); });
		Assert.True(Auf(() => F.PBarverkauf.Visible));
		// BarKunde goes false once a customer is taken over, ending the pick mode.
		Assert.False(Auf(() => F.BarKunde));
		Assert.Equal("000077|Krause|Eva|Hauptstr. 1|10115|Berlin", Auf(() => string.Join("|", F.EBarKunde_ID.Text, F.EBarKundeName.Text, F.EBarKundeVorname.Text, F.EBarKundeStrasse.Text, F.EBarKundePLZ.Text, F.ComBBarKundeOrt.Text)));

		// Cancelling a second pick goes back to the sale, which keeps the customer and stays open.
		Auf(() => { Ereignis(F.IBarKunde); Ereignis(F.IAbbrechen); });
		// Cancelling returns with the document number still editable, so the new sale can still be
		// saved.
		Assert.True(Auf(() => F.PBarverkauf.Visible && F.EBarDokNr.Enabled));
		Auf(() => { F.EBarDokNr.Text = "K-1"; F.ComBBarAuswahl.Text = "Visum"; F.ComBBarZahlungsart.Text = "Bar"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		// The customer's id and both names are copied onto the sale row itself.
		Assert.Equal("000077|Krause|Eva", Wert("select \"KD_ID_FK\" || '|' || \"KD_NAME1\" || '|' || \"KD_NAME2\" from \"VORGANG_BARVERKAUF\" where \"POLICE\" = 'K-1'"));
	}

	[Fact]
	public void ServiceentgeltZumBarverkauf()
	{
		// Fee 7 has a fixed amount of 15. Fee 8 has 0, which makes the form ask for an amount.
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('4','Beratung','8400')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('7','Buchungsgebühr',15,'VOLL','100','')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('8','Sonderleistung',0,'VOLL','100','')");
		AnmeldenMitLizenz();
		NeuerBarverkauf();
		Auf(() => { F.EBarEinzelpreis.Text = "100,00"; Ereignis(F.BitBtnBarServiceentgeltHinzufuegen); });
		// The VAT contained in a gross 15,00 at 19 % is 15 − 15/1.19 = 2.395, shown as 2,39, and
		// the total is 100,00 + 15,00 = 115,00.
		Assert.Equal("Buchungsgebühr | 7 ° 15|15,00|2,39|115,00", Auf(() => string.Join("|", F.LBBarServiceentgelt.Items.get_Strings(0), F.EBarServiceentgelt.Text, F.EBarServiceentgeltMwSt.Text, F.EBarBetrag.Text)));

		// A fee without a fixed amount asks for it; cancelling adds nothing, an amount is taken over.
		Auf(() => { F.DBGridBarServiceentgelt.DataSource.DataSet.Next(); Ereignis(F.BitBtnBarServiceentgeltHinzufuegen); });
		// Still one entry, because the first attempt on fee 8 ended without an amount.
		Assert.Equal(1, Auf(() => F.LBBarServiceentgelt.Items.Count));
		var dialog = ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe;
		var alt = Borland.Vcl.Units.Dialogs.Responder;
		// The responder fills in 10,00 and presses the take-over button inside the dialog. The
		// previous responder is restored in finally, so later tests see the old behaviour.
		Borland.Vcl.Units.Dialogs.Responder = titel => { dialog.EEntgeltBetrag.Text = "10,00"; Ereignis(dialog.BTUebernehmen); return 1; };
		try { Auf(() => Ereignis(F.BitBtnBarServiceentgeltHinzufuegen)); }
		finally { Borland.Vcl.Units.Dialogs.Responder = alt; }
		// Fees 15,00 + 10,00 = 25,00, and the total 100,00 + 25,00 = 125,00.
		Assert.Equal("25,00|125,00", Auf(() => F.EBarServiceentgelt.Text + "|" + F.EBarBetrag.Text));

		Auf(() => { Meldungen.Clear(); F.EBarDokNr.Text = "S-1"; F.ComBBarAuswahl.Text = "Beratung"; F.ComBBarZahlungsart.Text = "Bar"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		// Fee 8 carries 10 − 10/1.19 = 1.596, stored as 1.60, next to fee 7 with 2.39.
		Assert.Equal("7:15.00:2.39;8:10.00:1.60", Wert("select list(r.\"SERVICEENTGELT_ID_FK\" || ':' || r.\"ENTGELT\" || ':' || r.\"SERVICEENTGELT_MWST\", ';') from (select * from \"BARVERKAUF_SERVICE_RELATION\" order by \"SERVICEENTGELT_ID_FK\") r join \"VORGANG_BARVERKAUF\" b on b.\"BARVERKAUF_ID_PK\" = r.\"BARVERKAUF_ID_FK\" where b.\"POLICE\" = 'S-1'"));

		// Once the sale's fees are posted to the till, removing one posts it back.
		Sql("insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"TEXT\",\"DATUM\",\"AUSGABE\",\"SALDO\") values ('1','S-1','Serviceentgelt',current_date,0,0)");
		// The posting count is read before the removal so that a change can be detected.
		string vorher = Wert("select count(*) from \"BANK_AUSZUG\" where \"POLICE\" = 'S-1'");
		// Removal needs edit mode, and item 0 is fee 7, the first one added.
		Auf(() => { Ereignis(F.IBearbeiten); F.LBBarServiceentgelt.ItemIndex = 0; Ereignis(F.BitBtnBarServiceentgeltEntfernen); });
		Assert.Equal("8", Wert("select list(r.\"SERVICEENTGELT_ID_FK\") from \"BARVERKAUF_SERVICE_RELATION\" r join \"VORGANG_BARVERKAUF\" b on b.\"BARVERKAUF_ID_PK\" = r.\"BARVERKAUF_ID_FK\" where b.\"POLICE\" = 'S-1'"));
		// Only a change in the count is checked, not how many postings were added.
		Assert.NotEqual(vorher, Wert("select count(*) from \"BANK_AUSZUG\" where \"POLICE\" = 'S-1'"));
	}

	[Fact]
	public void BarverkaufAuswahlKontoAendern()
	{
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('9','Gepäckversicherung','8400')");
		AnmeldenMitLizenz();
		Auf(() => { Ereignis(F.IVerwaltung); F.PCKundeVerwaltung.ActivePage = F.TSBarverkaufAuswahl; Ereignis(F.TSBarverkaufAuswahl, "OnShow"); });
		var liste = Auf(() => F.DBGridBarAuswahl.DataSource.DataSet);
		// Steps through at most 20 rows until the detail field shows article 9, so a missing row
		// cannot loop forever.
		Auf(() => { for (int n = 0; n < 20 && F.EVerwaltungBarAuswahlID.Text != "9"; n++) liste.Next(); });
		Assert.Equal("Gepäckversicherung|8400", Auf(() => F.EVerwaltungBarAuswahl.Text + "|" + F.EVerwaltungBarAuswahlKonto.Text));

		Auf(() => { Meldungen.Clear(); Ereignis(F.IBearbeiten); });
		// IBearbeiten makes the account editable, and saving makes it read-only again, as checked
		// at the end.
		Assert.False(Auf(() => F.EVerwaltungBarAuswahlKonto.ReadOnly));
		Auf(() => { F.EVerwaltungBarAuswahlKonto.Text = "8410"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("8410", Wert("select \"KONTENRAHMEN_ID_FK\" from \"VORGANG_BARVERKAUF_AUSWAHL\" where \"BAR_AUSWAHL_ID_PK\" = '9'"));
		Assert.True(Auf(() => F.EVerwaltungBarAuswahlKonto.ReadOnly));
	}

	[Fact]
	public void ServiceentgelteEinesVorgangsVerbuchen()
	{
		// The fee row stores 20 with VAT 3.19, which is 20 − 20/1.19 = 3.193 rounded.
		Sql("insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"DATUM\") values ('000501','','01.03.2024')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"PREIS\") values ('9501','000501',500)",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('51','Visaservice',20,'VOLL','100','')",
			"insert into \"VORGANG_SERVICE_RELATION\" values ('9601','9501','51',20,1,3.19,'')");
		AnmeldenMitLizenz();
		// "501" is typed, yet the postings are expected under booking '000501', so the short
		// number must reach the stored id.
		Auf(() => { Meldungen.Clear(); Ereignis(F.IBuchhaltung); F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege; Ereignis(F.INeu); F.EAuszug.Text = "15.03.2024"; F.EAuszugVorgang.Text = "501"; });
		// Leaving the booking number offers the booking's fees that are not yet posted; "no" posts nothing, "yes" posts them.
		MitMessageBox(System.Windows.Forms.DialogResult.No, () => Ereignis(F.EAuszugVorgang, "OnExit"));
		Assert.Equal(new[] { "Serviceentgelte werden nicht verbucht!" }, Meldungen);
		// Answering no must leave the booking without any posting.
		Assert.Equal("0", Wert("select count(*) from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\" = '000501'"));
		Meldungen.Clear();
		// The question lists each unposted fee name after a carriage return.
		Assert.Equal("Serviceentgelt für diesen Vorgang jetzt verbuchen?\rVisaservice", MitMessageBox(System.Windows.Forms.DialogResult.Yes, () => Ereignis(F.EAuszugVorgang, "OnExit")));
		Assert.Equal(new[] { "Serviceentgelte wurden verbucht!" }, Meldungen);
		// VERBUCHT becomes 'X', marking the fee as posted.
		Assert.Equal("X", Wert("select \"VERBUCHT\" from \"VORGANG_SERVICE_RELATION\" where \"VORGANG_SERVICE_RELATION_ID_PK\" = '9601'"));
		// Three postings in insert order: 20.00 out on 1610, 20.00 in on 8410, and the fee's 3.19
		// VAT in on 1776.
		Assert.Equal("1610:0.00:20.00;8410:20.00:0.00;1776:3.19:0.00", Wert("select list(\"KONTENRAHMEN_ID_FK\" || ':' || \"EINNAHME\" || ':' || \"AUSGABE\", ';') from (select * from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\" = '000501' order by \"AUSZUG_ID_PK\")"));
	}
}

using System;
using System.Collections.Generic;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>Jobs B1-B6: cash sales, their customer and service fees, the article list, fee postings.</summary>
public class BarverkaufTests : IClassFixture<NeueDatenbank>
{
	/// <summary>Logged in with a licence that lets "new" and "edit" through (set by the test only).</summary>
	static void AnmeldenMitLizenz()
	{
		Anmelden();
		Auf(() => { F.G_Berechtigung = "JA"; F.LZDatum = DateTime.Today.AddYears(1); F.GJahr = DateTime.Today.AddYears(1); });
	}

	/// <summary>First column of the first row, as text ("" for none or NULL).</summary>
	static string Wert(string sql)
	{
		string verbindung = Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		using (var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(verbindung))
		{
			conn.Open();
			using (var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn))
				return Convert.ToString(cmd.ExecuteScalar(), System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>Opens the cash-sale list and starts a new sale on it.</summary>
	static void NeuerBarverkauf()
	{
		Auf(() => { Ereignis(F.IBarVK); Ereignis(F.TSBarverkaeufe, "OnShow"); Meldungen.Clear(); Ereignis(F.INeu); });
	}

	[Fact]
	public void BarverkaufMitKasseAnlegenUndBearbeiten()
	{
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('1','Reiseversicherung','8400')");
		AnmeldenMitLizenz();
		NeuerBarverkauf();
		Assert.Empty(Meldungen);
		int vorher = Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount);
		Assert.True(Auf(() => F.EBarDokNr.Enabled));
		Auf(() =>
		{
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
			Ereignis(F.ComBBarSteuer, "OnSelect");
			Ereignis(F.ISpeichern);
		});
		Assert.Empty(Meldungen);
		Assert.Equal("Reiseversicherung|200.00|119.00|81.00|1|1", Wert("select a.\"BAR_AUSWAHL\" || '|' || b.\"PREIS\" || '|' || b.\"ANZAHLUNG\" || '|' || b.\"RESTZAHLUNG\" || '|' || b.\"MITARBEITER_ID_FK\" || '|' || b.\"ZAHLUNGSART_ID_FK\" from \"VORGANG_BARVERKAUF\" b join \"VORGANG_BARVERKAUF_AUSWAHL\" a on a.\"BAR_AUSWAHL_ID_PK\" = b.\"AUSWAHL_ID_FK\" where b.\"POLICE\" = 'D-100'"));
		// The payment (gross 119,00 at 19 %) is posted on the till's account and its VAT on the output-tax account.
		Assert.Equal("8400:119.00:100.00;1776:19.00:0.00", Wert("select list(\"KONTENRAHMEN_ID_FK\" || ':' || \"EINNAHME\" || ':' || \"BETRAG_NETTO\", ';') from (select * from \"BANK_AUSZUG\" where \"POLICE\" = 'D-100' order by \"AUSZUG_ID_PK\")"));
		Assert.Equal("119.00", Wert("select \"SALDO\" || '' from \"BANK\" where \"BANK_ID_PK\" = '1'"));
		Assert.False(Auf(() => F.EBarDokNr.Enabled));
		Assert.Equal(vorher + 1, Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount));

		// Edit: the same sale gets a new text; a document number already in use is refused.
		Sql("insert into \"VORGANG_BARVERKAUF\" (\"POLICE\",\"PREIS\",\"DATUM\") values ('D-200', 10, current_date)");
		Auf(() => { Ereignis(F.IBearbeiten); F.EBarBezeichnung.Text = "Versicherung Meier"; F.EBarDokNr.Text = "D-200"; Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Dokumentennummer schon vorhanden!" }, Meldungen);
		Auf(() => { Meldungen.Clear(); F.EBarDokNr.Text = "D-100"; F.CBBarverkaufZahlung.Text = "Bar"; });
		Assert.Equal("Hier dürfen Sie nur den Wortlaut Einnahmen oder Ausgaben eintragen!", MitMessageBox(System.Windows.Forms.DialogResult.OK, () => Ereignis(F.ISpeichern)));
		Auf(() => { F.CBBarverkaufZahlung.Text = "Einnahmen"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("Versicherung Meier", Wert("select \"BEZEICHNUNG\" from \"VORGANG_BARVERKAUF\" where \"POLICE\" = 'D-100'"));
	}

	[Fact]
	public void BarverkaeufeListenSuchenUndOeffnen()
	{
		Sql("insert into \"VORGANG_BARVERKAUF_AUSWAHL\" values ('2','Fahrkarte','8400')",
			"insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"DATUM\",\"BEGINN\",\"KD_NAME1\") values ('','2','L-1','Bahn Berlin',59,'02.03.2024','10.03.2024','Schulz')",
			"insert into \"VORGANG_BARVERKAUF\" (\"KD_ID_FK\",\"AUSWAHL_ID_FK\",\"POLICE\",\"BEZEICHNUNG\",\"PREIS\",\"DATUM\",\"BEGINN\",\"KD_NAME1\") values ('','2','M-7','Bahn Hamburg',25,'04.03.2024','12.03.2024','Lange')");
		Anmelden();
		Auf(() => { Ereignis(F.IBarVK); Ereignis(F.TSBarverkaeufe, "OnShow"); });
		Assert.True(Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount) >= 2);

		Auf(() => { F.ComBSuche.Text = "DOKUMENTENNUMMER"; F.ESuchen.Text = "L-"; Taste(F.ESuchen, 13); });
		Assert.Equal(1, Auf(() => F.DBGridBarverkaufListe.DataSource.DataSet.RecordCount));

		// A double-click opens the sale found: the page reads the grid's columns by position.
		Auf(() => Ereignis(F.DBGridBarverkaufListe, "OnDblClick"));
		Assert.Equal("L-1|Fahrkarte|Bahn Berlin|59,00|02.03.2024|10.03.2024", Auf(() => string.Join("|", F.EBarDokNr.Text, F.ComBBarAuswahl.Text, F.EBarBezeichnung.Text, F.EBarBetrag.Text, F.EBarDatum.Text, F.EBarverkauf.Text)));
		Assert.False(Auf(() => F.EBarDokNr.Enabled));
	}
}

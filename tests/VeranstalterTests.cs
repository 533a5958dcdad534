using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Jobs O1-O7 and L1-L5: tour operators and the master data that bookings use.</summary>
public class VeranstalterTests : IClassFixture<NeueDatenbank>
{
	/// <summary>Licence values that pass the checks of New and Edit, set by the test only.</summary>
	static void Lizenz()
	{
		Auf(() => { F.G_Berechtigung = "JA"; F.LZDatum = DateTime.Today.AddYears(1); F.GJahr = DateTime.Today.AddYears(1); });
	}

	static string Wert(string sql)
	{
		string verbindung = Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		using (var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(verbindung))
		{
			conn.Open();
			using (var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(sql, conn)) return Convert.ToString(cmd.ExecuteScalar())?.Trim();
		}
	}

	[Fact]
	public void VeranstalterNeuSpeichernUndBearbeiten()
	{
		Anmelden();
		Auf(() => Ereignis(F.IVeranstalter));
		// Without a licence New refuses.
		string box = MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.INeu));
		Assert.StartsWith("Ihre Lizenz ist abgelaufen!", box);

		Lizenz();
		Auf(() =>
		{
			Ereignis(F.INeu);
			F.EVeranstalterAgenturNR.Text = "A-77";
			F.EVeranstalterVeranstalter.Text = "SONNE";
			F.EVeranstalterName1.Text = "Sonnenreisen GmbH";
			F.EVeranstalterPLZ.Text = "10115";
			F.ComBVeranstalterOrt.Text = "Berlin";
			F.EVeranstalterTel1.Text = "030 1234";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Sonnenreisen GmbH", Wert("select \"NAME1\" from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'"));
		Assert.Equal("01.11", Wert("select \"GESCHAEFTSJAHR_VON\" from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'"));
		string id = Wert("select \"VERANSTALTER_ID_PK\" from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'");
		Assert.Equal(id, Auf(() => F.EVeranstalter_ID.Text));
		Assert.False(Auf(() => F.EVeranstalterName1.Enabled));

		// Back to the list, pick the row, edit it on the detail tab and save again: an update.
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
		});
		Assert.Equal("Sonnenreisen GmbH", Auf(() => F.EVeranstalterName1.Text));
		Auf(() =>
		{
			Ereignis(F.IBearbeiten);
			Assert.Same(F.TSVeranstalterDetail, F.PCVeranstalter.ActivePage);
			F.EVeranstalterName1.Text = "Sonne & Meer GmbH";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER\" where \"AGENTUR_NR\"='A-77'"));
		Assert.Equal("Sonne & Meer GmbH", Wert("select \"NAME1\" from \"VERANSTALTER\" where \"VERANSTALTER_ID_PK\"='" + id + "'"));
	}

	[Fact]
	public void VeranstalterSuchenUndBankdaten()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('900','Alpenreisen','B-1','ALP')",
			"insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('901','Meerblick','B-2','MEE')");
		Anmelden();
		Auf(() => { Ereignis(F.IVeranstalter); F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "alp"; Taste(F.ESuchen, 13); });
		Assert.Equal(1, Auf(() => F.DBGridListeVeranstalter.DataSource.DataSet.RecordCount));
		Assert.Equal("900", Auf(() => F.EVeranstalter_ID.Text));

		// O6: bank data of the operator shown.
		Auf(() =>
		{
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			Ereignis(F.IVeranstalterBankdaten);
			Ereignis(F.IVeranstalterBankNeu);
			F.EVeranstalterBankname.Text = "Alpenbank";
			F.EVeranstalterIBAN.Text = "DE001";
			Ereignis(F.IVeranstalterBankSpeichern);
		});
		Assert.Equal("Alpenbank", Wert("select \"BANKNAME\" from \"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"='900'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterBank.DataSource.DataSet.RecordCount));
	}

	[Fact]
	public void LeistungsartNeuSpeichern()
	{
		Anmelden();
		Lizenz();
		Auf(() => { Ereignis(F.ILeistungsart); Ereignis(F.INeu); Meldungen.Clear(); Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Leistungsart muß angegeben werden!" }, Meldungen);
		Auf(() => { F.ELeistungsart.Text = "Kreuzfahrt"; Ereignis(F.ISpeichern); });
		Assert.Equal("1", Wert("select count(*) from \"VORGANG_LEISTUNGSART\" where \"NAME\"='Kreuzfahrt'"));
		Assert.False(Auf(() => F.ELeistungsart.Enabled));
	}

	[Fact]
	public void ReisezielNeuSpeichernAbkuerzungEinmal()
	{
		Sql("insert into \"VORGANG_REISEZIEL\" (\"CODE\",\"REISEZIEL\") values ('PMI','Mallorca')");
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Ereignis(F.ILeistungsart);
			F.PCLeistungsartReiseziele.ActivePage = F.TSReiseziel;
			Ereignis(F.INeu);
			F.EReiseziel_Code.Text = "PMI";
			F.EReiseziel_Reiseziel.Text = "Palma";
			Meldungen.Clear();
			Ereignis(F.ISpeichern);
		});
		Assert.Equal(new[] { "Abkürzung schon vorhanden!" }, Meldungen);
		Auf(() => { F.EReiseziel_Code.Text = "IBZ"; F.EReiseziel_Reiseziel.Text = "Ibiza"; Ereignis(F.ISpeichern); });
		Assert.Equal("Ibiza", Wert("select \"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"CODE\"='IBZ'"));
	}

	[Fact]
	public void UnterkunftNeuSpeichern()
	{
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Ereignis(F.IUnterkuenfte);
			Ereignis(F.INeu);
			F.EUnterkunftName1.Text = "Hotel Sol";
			F.ComBUnterkunftOrt.Text = "Palma";
			F.ComBUnterkunftLand.Text = "D";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Palma", Wert("select \"ORT\" from \"VORGANG_UNTERKUNFT\" where \"NAME1\"='Hotel Sol'"));
		Assert.Equal(Wert("select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\"='D'"), Wert("select \"LAND\" from \"VORGANG_UNTERKUNFT\" where \"NAME1\"='Hotel Sol'"));
		Assert.False(Auf(() => F.EUnterkunftName1.Enabled));
	}

	[Fact]
	public void ServiceentgeltNeuSpeichern()
	{
		Anmelden();
		Lizenz();
		Auf(() => { Ereignis(F.IGebuehrenordnung); Ereignis(F.INeu); Meldungen.Clear(); Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Name muß angegeben werden!" }, Meldungen);
		Auf(() => { F.EServiceentgeltName.Text = "Beratung"; F.EServiceentgeltBetrag.Text = "12,50"; Ereignis(F.ISpeichern); });
		Assert.Equal("12.50", Wert("select cast(\"BETRAG\" as varchar(20)) from \"LEISTUNG_SERVICEENTGELT\" where \"NAME\"='Beratung'"));
	}

	[Fact]
	public void MerkmalNeuSpeichern()
	{
		Anmelden();
		Auf(() =>
		{
			Ereignis(F.IMerkmale);
			Ereignis(F.IKundenmerkmaleNeu);
			F.EKundenMerkmal.Text = "Golfer";
			Ereignis(F.IKundenmerkmaleSpeichern);
		});
		Assert.Equal("1", Wert("select count(*) from \"KUNDEN_MERKMAL\" where \"KUNDEN_MERKMAL\"='Golfer'"));
	}

	[Fact]
	public void AnsprechpartnerUndProvision()
	{
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"AGENTUR_NR\",\"VERANST\") values ('950','Nordland','C-1','NOR')");
		Anmelden();
		Lizenz();
		Auf(() =>
		{
			Ereignis(F.IVeranstalter);
			F.ComBSuche.Text = "NAME"; F.ESuchen.Text = "Nord"; Taste(F.ESuchen, 13);
			Ereignis(F.DBGridListeVeranstalter, "OnDblClick");
			F.PCVeranstalter.ActivePage = F.TSVeranstalterAnsprechpartner;
			Ereignis(F.INeu);
			F.ComBVeranstalterAP_Anrede.Text = "Frau";
			F.EVeranstalterAP_Name1.Text = "Berg";
			F.EVeranstalterAP_Name2.Text = "Eva";
			F.EVeranstalterAP_Abteilung.Text = "Vertrieb";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Vertrieb", Wert("select \"ABTEILUNG\" from \"VERANSTALTER_AP\" where \"VERANSTALTER_ID_FK\"='950' and \"ANREDE_ID_FK\"='3'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterAP.DataSource.DataSet.RecordCount));
		Assert.False(Auf(() => F.EVeranstalterAP_Name1.Enabled));
		// The operator itself was not written again.
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER\" where \"NAME1\"='Nordland'"));

		// O5: a step of the commission scale, typed in German decimals.
		Auf(() =>
		{
			F.PCVeranstalter.ActivePage = F.TSVeranstalterProvision;
			Ereignis(F.INeu);
			F.EVeranstalterProvisionUmsatz.Text = "10.000,00";
			F.EVeranstalterProvisionProvision.Text = "8,5";
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("10000.00|8.50", Wert("select cast(\"UMSATZ\" as varchar(20)) || '|' || cast(\"PROVISION\" as varchar(20)) from \"VERANSTALTER_PROVISION\" where \"VERANSTALTER_ID_FK\"='950'"));
		Assert.Equal(1, Auf(() => F.DBGridVeranstalterProvision.DataSource.DataSet.RecordCount));

		// Deleting a contact asks first; No keeps it.
		Auf(() => F.PCVeranstalter.ActivePage = F.TSVeranstalterAnsprechpartner);
		Assert.Equal("Veranstalter Ansprechpartner wirklich löschen?", MitMessageBox(WF.DialogResult.No, () => Ereignis(F.ILoeschen)));
		Assert.Equal("1", Wert("select count(*) from \"VERANSTALTER_AP\""));
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Equal("0", Wert("select count(*) from \"VERANSTALTER_AP\""));
	}
}

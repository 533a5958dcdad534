using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Jobs F1-F13: accounting, from the side menu on.</summary>
public class BuchhaltungTests : IClassFixture<NeueDatenbank>
{
	/// <summary>A value of the test's own connection, as text.</summary>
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

	/// <summary>Logs in with a licence that passes the checks and opens accounting.</summary>
	static void BuchhaltungOeffnen()
	{
		Anmelden();
		Auf(() =>
		{
			F.G_Berechtigung = "JA";
			F.LZDatum = DateTime.Today.AddYears(1);
			F.GJahr = DateTime.Today.AddYears(1);
			Meldungen.Clear();
			Ereignis(F.IBuchhaltung);
		});
	}

	[Fact]
	public void AuszugszeileMitVorsteuerBuchen()
	{
		Sql("insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"ART\",\"KONTOART_ID_FK\",\"AUSWERTUNG_GUV_ID_FK\") values ('4930','Bürobedarf',19,'Ausgaben','3','2')");
		BuchhaltungOeffnen();
		Assert.True(Auf(() => F.PBuchhaltungBuchhaltung.Visible));
		Assert.Equal("Kasse", Auf(() => F.DBGridBuchhaltungBank.get_Fields(2).Text));

		Auf(() =>
		{
			F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege;
			Ereignis(F.INeu);
		});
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
		Assert.Equal("Ausgaben|119.00|119.00|19.00|100.00|-119.00|0001|000001|1",
			Wert("select \"EINNAHME_AUSGABE\"||'|'||\"BETRAG\"||'|'||\"AUSGABE\"||'|'||\"MWST_EUR\"||'|'||\"BETRAG_NETTO\"||'|'||\"SALDO\"||'|'||\"AUSZUG_NR\"||'|'||\"BELEG_NR\"||'|'||\"INTERN_NR\" from \"BANK_AUSZUG\" where \"TEXT\"='Papier'"));
		Assert.Equal("-119", Wert("select \"SALDO\" from \"BANK\" where \"BANK_ID_PK\"='1'"));
		Assert.Equal("000001|1", Wert("select \"BELEG_NR_KREIS\"||'|'||\"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\""));
		// Back on the list, with the fields locked.
		Assert.Same(Auf(() => F.TSBuchhaltungAuszuege), Auf(() => F.PCBuchhaltung.ActivePage));
		Assert.False(Auf(() => F.EAuszugZahlung.Enabled));
		Assert.Equal(1, Auf(() => F.DBGridBankAuszug.DataSource.DataSet.RecordCount));
	}
}

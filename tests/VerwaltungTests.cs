using System;
using Borland.Vcl;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>Jobs D1-D5 (administration), M1-M3 (marketing), A5-A9 (tools) and X2 (sorting by column title).</summary>
public class VerwaltungTests : IClassFixture<NeueDatenbank>
{
	/// <summary>The first column of the first row a query gives, on the test's own connection ("" for none).</summary>
	static string Wert(string abfrage)
	{
		string verbindung = Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		using (var conn = new FirebirdSql.Data.FirebirdClient.FbConnection(verbindung))
		{
			conn.Open();
			using (var cmd = new FirebirdSql.Data.FirebirdClient.FbCommand(abfrage, conn))
				return Convert.ToString(cmd.ExecuteScalar())?.Trim() ?? "";
		}
	}

	/// <summary>Makes the row of the grid's data set current whose column holds the text, as a click on it would.</summary>
	static void Zeile(TDBGrid grid, int spalte, string text)
	{
		var daten = grid.DataSource.DataSet;
		for (daten.First(); !daten.Eof; daten.Next())
			if (grid.get_Fields(spalte).Text.Trim() == text) { grid.DataSource.OnDataChange?.Invoke(grid.DataSource, null); return; }
		throw new Exception(text + " not in " + grid.Name);
	}

	[Fact]
	public void AnredeUndTitelAnlegenUndLoeschen()
	{
		Anmelden();
		Auf(() => Ereignis(F.IVerwaltung));
		Assert.True(Auf(() => F.PKundeVerwaltung.Visible));
		Auf(() => { Ereignis(F.IAnredeNeu); F.EKundeVerwaltungAnrede.Text = "Familie"; Ereignis(F.IAnredeSpeichern); });
		Assert.Equal("1", Wert("select count(*) from \"KUNDEN_ANREDE\" where \"KUNDEN_ANREDE\"='Familie'"));
		Assert.True(Auf(() => F.EKundeVerwaltungAnrede.ReadOnly));

		Meldungen.Clear();
		Auf(() => { Ereignis(F.IAnredeNeu); F.EKundeVerwaltungAnrede.Text = "Herr"; Ereignis(F.IAnredeSpeichern); });
		Assert.Equal(new[] { "Anrede schon vorhanden!" }, Meldungen);

		// Titel: "Dr." is used by an employee, so it stays; a new one is renamed and deleted.
		Sql("update \"VERWALTUNG_MITARBEITER\" set \"TITEL_ID_FK\"='2'");
		Auf(() => { Ereignis(F.ITitelNeu); F.EKundeVerwaltungTitel.Text = "Mag."; Ereignis(F.ITitelSpeichern); });
		Auf(() => { Zeile(F.DBGridTitel, 1, "Mag."); Ereignis(F.ITitelBearbeiten); F.EKundeVerwaltungTitel.Text = "MBA"; Ereignis(F.ITitelSpeichern); });
		Assert.Equal("1", Wert("select count(*) from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"='MBA'"));
		Meldungen.Clear();
		Auf(() => { Zeile(F.DBGridTitel, 1, "Dr."); Ereignis(F.ITitelLoeschen); });
		Assert.Equal(new[] { "Titel kann nicht gelöscht werde! Wird verwendet!" }, Meldungen);
		Auf(() => { Zeile(F.DBGridTitel, 1, "MBA"); Ereignis(F.ITitelLoeschen); });
		Assert.Equal("0", Wert("select count(*) from \"KUNDEN_TITEL\" where \"KUNDEN_TITEL\"='MBA'"));
	}

	[Fact]
	public void LandUndOrtAnlegenUndLoeschen()
	{
		Anmelden();
		Auf(() => { Ereignis(F.IVerwaltung); F.PCKundeVerwaltung.ActivePage = F.TSLandOrt; });
		Assert.True(Auf(() => F.DBGridLand.DataSource.DataSet.RecordCount) >= 3);
		Auf(() => { Ereignis(F.IVerwaltungLandNeu); F.EVerwaltungBZG.Text = "Italien"; F.EVerwaltungLand.Text = "i"; Taste(F.EVerwaltungLand, 'I'); Ereignis(F.IVerwaltungLandSpeichern); });
		Assert.Equal("Italien", Wert("select \"LAND_BZG\" from \"VORGANG_LAND\" where \"LAND\"='I'"));
		Meldungen.Clear();
		Auf(() => { Ereignis(F.IVerwaltungLandNeu); F.EVerwaltungBZG.Text = "Italien"; F.EVerwaltungLand.Text = "I"; Ereignis(F.IVerwaltungLandSpeichern); });
		Assert.Equal(new[] { "Land schon vorhanden!" }, Meldungen);

		Sql("update \"VERWALTUNG_FILIALE\" set \"LAND\"='1'");
		Meldungen.Clear();
		Auf(() => { Zeile(F.DBGridLand, 2, "D"); Ereignis(F.IVerwaltungLandLoeschen); });
		Assert.Equal(new[] { "Land kann nicht gelöscht werde! Wird verwendet!" }, Meldungen);
		Auf(() => { Zeile(F.DBGridLand, 2, "I"); Ereignis(F.IVerwaltungLandLoeschen); });
		Assert.Equal("0", Wert("select count(*) from \"VORGANG_LAND\" where \"LAND\"='I'"));

		Auf(() => { Ereignis(F.IVerwaltungOrtNeu); F.EVerwaltungPlz.Text = "80331"; F.EVerwaltungOrt.Text = "München"; Ereignis(F.IVerwaltungOrtSpeichern); });
		Assert.Equal("München", Wert("select \"ORT\" from \"VERWALTUNG_PLZ\" where \"PLZ\"='80331'"));
		Meldungen.Clear();
		Auf(() => { Ereignis(F.IVerwaltungOrtNeu); F.EVerwaltungPlz.Text = "80331"; F.EVerwaltungOrt.Text = "München"; Ereignis(F.IVerwaltungOrtSpeichern); });
		Assert.Equal(new[] { "Ort schon vorhanden!" }, Meldungen);
		Auf(() => { Zeile(F.DBGridOrt, 1, "München"); Ereignis(F.IVerwaltungOrtLoeschen); });
		Assert.Equal("0", Wert("select count(*) from \"VERWALTUNG_PLZ\" where \"PLZ\"='80331'"));
	}
}

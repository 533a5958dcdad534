using System;
using FirebirdSql.Data.FirebirdClient;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Jobs K1-K14 and A10: customers, their contacts, notes and further data.</summary>
public class KundenTests : IClassFixture<NeueDatenbank>
{
	/// <summary>Logs in, grants the licence for this test only and opens the customer list.</summary>
	static void KundenOeffnen()
	{
		Anmelden();
		Auf(() =>
		{
			F.G_Berechtigung = "JA";
			F.LZDatum = DateTime.Today.AddYears(1);
			F.GJahr = DateTime.Today.AddYears(1);
			Meldungen.Clear();
			Ereignis(F.IKundenverwaltung);
		});
	}

	/// <summary>One value of the database, through a connection of the test's own.</summary>
	static string Wert(string sql)
	{
		string verbindung = Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOConn.ConnectionString);
		using (var conn = new FbConnection(verbindung))
		{
			conn.Open();
			using (var cmd = new FbCommand(sql, conn)) return Convert.ToString(cmd.ExecuteScalar())?.Trim();
		}
	}

	[Fact]
	public void KundeNeuAnlegenUndBearbeiten()
	{
		KundenOeffnen();
		Auf(() =>
		{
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
		Assert.Empty(Meldungen);
		string nummer = Auf(() => F.EKundeNummer.Text);
		Assert.Equal("000001", nummer);
		Assert.Equal("Berger|Clara|3|1|03.04.1970|X", Wert("select NAME1||'|'||NAME2||'|'||ANREDE||'|'||LAND||'|'||lpad(extract(day from GEB_DATUM),2,'0')||'.'||lpad(extract(month from GEB_DATUM),2,'0')||'.'||extract(year from GEB_DATUM)||'|'||MARKETING from KUNDE where KD_ID_PK='000001'"));
		Assert.False(Auf(() => F.EKundeName1.Enabled));
		Assert.Equal("Berger", Auf(() => F.DBGrid1.get_Fields(3).Text));

		// A second customer gets the next number; editing changes the row in place.
		Auf(() => { Ereignis(F.INeu); F.EKundeName1.Text = "Kurz"; Ereignis(F.ISpeichern); });
		Assert.Equal("000002", Auf(() => F.EKundeNummer.Text));
		Assert.Equal("000002", Wert("select KD_SCHLUESSEL from VERWALTUNG_PARAMETER"));
		Auf(() => { Ereignis(F.IBearbeiten); F.EKundeFirma.Text = "Kurz GmbH"; F.CBKundeGesperrt.Checked = true; Ereignis(F.ISpeichern); });
		Assert.Equal("Kurz GmbH|X", Wert("select NAME3||'|'||SPERREN from KUNDE where KD_ID_PK='000002'"));
		Assert.Equal("2", Wert("select count(*) from KUNDE where NAME1 in ('Berger','Kurz')"));
	}

	[Fact]
	public void KundeNeuNurMitLizenzUndStartnummer()
	{
		Anmelden();
		Auf(() => Ereignis(F.IKundenverwaltung));
		Assert.Equal("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.INeu)));
		Assert.True(Auf(() => F.Kunde_Liste));

		string startnummer = Wert("select KD_SCHLUESSEL from VERWALTUNG_PARAMETER");
		Sql("update VERWALTUNG_PARAMETER set KD_SCHLUESSEL=''");
		try
		{
			KundenOeffnen();
			Auf(() => Ereignis(F.INeu));
			Assert.Equal(new[] { "Sie müssen erst in den Parametern eine Startkundennummer vergeben!" }, Meldungen);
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
	public void AnsprechpartnerAnlegenUndAendern()
	{
		KundeMitListe("000701", "Roth");
		Auf(() =>
		{
			F.PCKunden.ActivePage = F.TSAnprechpartner;
			Ereignis(F.INeu);
			F.ComBAnsprechpartnerAnrede.Text = "Herr";
			F.EAnsprechpartnerName.Text = "Roth";
			F.EAnsprechpartnerVorname.Text = "Jonas";
			F.EAnsprechpartnerGeb_Datum.Text = "01.02.2010";
			F.CBAdresse_Verwenden.Checked = true;
			Ereignis(F.ISpeichern);
		});
		Assert.Equal("Jonas|2|X", Wert("select NAME2||'|'||ANREDE||'|'||ADRESSE_VERWENDEN from KUNDE_AP where KD_ID_FK='000701'"));
		Assert.Equal(1, Auf(() => F.DBGridAnsprechpartner.DataSource.DataSet.RecordCount));
		Assert.False(Auf(() => F.EAnsprechpartnerName.Enabled));
		Assert.Equal("Jonas", Auf(() => F.EAnsprechpartnerVorname.Text));

		Auf(() => { Ereignis(F.IBearbeiten); F.EAnsprechpartnerVorname.Text = "Jona"; Ereignis(F.ISpeichern); });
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
		Assert.Equal(new[] { "Keine Betreff angegeben!" }, Meldungen);
		Auf(() => { Meldungen.Clear(); F.EKD_Betreff.Text = "Flug"; F.ComBKundeNotizKategorie.Text = "Gibt es nicht"; Ereignis(F.ISpeichern); });
		Assert.Equal(new[] { "Keine Kategorie angegeben!" }, Meldungen);
		Assert.Equal("0", Wert("select count(*) from KUNDE_NOTIZ_RELATION"));

		Auf(() => { Meldungen.Clear(); F.ComBKundeNotizKategorie.Text = "Allgemein"; Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("Flug|Wünscht Fensterplatz|1|1", Wert("select BETREFF||'|'||NOTIZ||'|'||KATEGORIE_ID_FK||'|'||USER_ID_FK from KUNDE_NOTIZ_RELATION where KD_ID_FK='000601'"));
		Assert.Equal(1, Auf(() => F.DBGridKundeNotiz.DataSource.DataSet.RecordCount));
		Assert.True(Auf(() => F.EKD_Betreff.ReadOnly));
	}
}

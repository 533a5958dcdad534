using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>A service's accommodation, printing, and the booking's payment figures.</summary>
public class VorgangLeistungTests : IClassFixture<NeueDatenbank>
{
	static bool angelegt;

	/// <summary>A customer with booking 000070 and its payment row, an accommodation, once for the class.</summary>
	static void Testdaten()
	{
		if (angelegt) return;
		angelegt = true;
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('000200','2','1','Lehmann','Jana','1')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"BUCHUNGSART\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000070','000200','01.06.2030','14.06.2030','02.01.2030','1','Filiale','1','0',0,'X','')",
			"insert into \"VORGANG_LEISTUNGSART\" (\"LEISTUNGSART_ID_PK\",\"NAME\") values ('8','Pension')",
			"insert into \"VORGANG_UNTERKUNFT\" (\"UNTERKUNFT_ID_PK\",\"NAME1\",\"ORT\",\"LAND\",\"UNTERKUNFT_ANZEIGEN\") values ('31','Haus Seeblick','Binz','1','X')",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"PREIS\",\"ANZAHLUNG\",\"ZAHLUNG\",\"RESTZAHLUNG\",\"INKASSO\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\") values ('000070',0,0,0,0,0,0,0,0,0)");
	}

	/// <summary>Opens booking 000070 on its services tab and starts a new service of type Pension.</summary>
	static void NeueLeistung(string einzelpreis, string zahlungsart)
	{
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "70"; Taste(F.ESuchen, 13); });
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSLeistungen);
		Auf(() => Ereignis(F.INeu));
		Auf(() =>
		{
			F.ELeistungLeistungsart.Text = "Pension";
			F.ELeistungLeistungsart_ID.Text = "8";
			F.ELeistungEinzelpreis.Text = einzelpreis;
			F.ELeistungAnzahl.Text = "1";
			F.ComBLeistungZahlungsart.Text = zahlungsart;
		});
	}

	[Fact]
	public void LeistungUnterkunftAuswaehlenUndSpeichern()
	{
		Testdaten();
		Anmelden();
		Lizenz();
		NeueLeistung("300,00", "Bar");

		// Cancel in the picker returns to the service being edited, with no accommodation.
		Auf(() => Ereignis(F.ILeistungUnterkunft));
		Assert.True(Auf(() => F.PUnterkuenfte.Visible));
		Assert.False(Auf(() => F.PVorgangsverwaltung2.Visible));
		Auf(() => Ereignis(F.IAbbrechen));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible));
		Assert.True(Auf(() => F.ELeistungEinzelpreis.Enabled));
		Assert.Equal("", Auf(() => F.ELeistung_ID.Text));

		// What was typed before the picker opened is still there after the pick.
		Auf(() => F.ELeistungBuchungsNR.Text = "HS-4711");
		Auf(() => Ereignis(F.ILeistungUnterkunft));
		Assert.Equal("Haus Seeblick", Auf(() => F.DBGridUnterkunft.DataSource.DataSet.Fields.get_Fields(1).Text.Trim()));
		Auf(() => Ereignis(F.DBGridUnterkunft, "OnDblClick"));
		Assert.False(Auf(() => F.PUnterkuenfte.Visible));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible));
		Assert.Equal("31", Auf(() => F.ELeistung_ID.Text));
		Assert.Equal("Haus Seeblick", Auf(() => F.ComBLeistung.Text));
		Assert.Equal("300,00|Bar|HS-4711", Auf(() => F.ELeistungEinzelpreis.Text + "|" + F.ComBLeistungZahlungsart.Text + "|" + F.ELeistungBuchungsNR.Text));

		Auf(() => { Meldungen.Clear(); Ereignis(F.ISpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("31|8|HS-4711", Wert("select UNTERKUNFT_ID_FK||'|'||LEISTUNG_ID_FK||'|'||BUCHUNGS_NR from VORGANG_LEISTUNGEN where VORGANG_ID_FK='000070' and PREIS=300"));
	}

	[Fact]
	public void LeistungspreisBleibtBeimAnzeigen()
	{
		Testdaten();
		Sql("insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"VERANST\") values ('V7','Ostseereisen','OST')");
		Anmelden();
		Lizenz();
		NeueLeistung("320,00", "Bar");
		// as the operator picker leaves it; the service list shows services with an operator
		Auf(() => { F.ELeistungVeranstalter_ID.Text = "V7"; F.ELeistungAnzahl.Text = "3"; Ereignis(F.ISpeichern); });
		Assert.Equal("960", Wert("select PREIS1 from VORGANG_LEISTUNGEN where VORGANG_ID_FK='000070' and PREIS=320"));
		for (int i = 0; i < 2; i++)
			Auf(() => { F.PCVorgangsverwaltung.ActivePage = F.TSLeistungen; F.PCVorgangsverwaltung.ActivePage = F.TSLeistung; });
		// Showing a service writes its total back; without a VAT box ticked it stays the price times the count.
		Assert.Equal("0", Wert("select count(*) from VORGANG_LEISTUNGEN where VORGANG_ID_FK='000070' and PREIS1<>PREIS*ANZAHL_ZIMMER"));
		// A sort picked while a service is shown re-sorts the booking's service list.
		Sql("insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"LEISTUNG_ID_FK\",\"PREIS1\",\"PREIS\",\"ANZAHL_ZIMMER\") values ('000001','000070','8',5,5,1)");
		Auf(() => { F.ComBSuche.Text = "PREIS"; Ereignis(F.ComBSuche, "OnSelect"); });
		Assert.Equal("5", Auf(() => F.DBGridVorgangLeistungen.DataSource.DataSet.FieldByName("PREIS1").Text));
		Sql("delete from \"VORGANG_LEISTUNGEN\" where \"VORGANG_LEISTUNGEN_ID_PK\"='000001'");
	}

	/// <summary>The default printer is the PDF printer of db/setup.sh: cups-pdf writes the page to $HOME/PDF.</summary>
	[Fact]
	public void VorgangDrucken()
	{
		Testdaten();
		Anmelden();
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "70"; Taste(F.ESuchen, 13); });
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
		Assert.Equal("000200", Auf(() => F.EVorgangKundeNR.Text));
		string ordner = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
		DateTime vorher = DateTime.Now.AddSeconds(-1);
		Auf(() => { Meldungen.Clear(); Ereignis(F.IDrucken); });
		Assert.Empty(Meldungen);
		// The printer works on the job after Print returns.
		string pdf = null;
		for (int i = 0; i < 300 && pdf == null; i++, Thread.Sleep(100))
			pdf = Directory.Exists(ordner) ? Directory.GetFiles(ordner, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) > vorher) : null;
		Assert.NotNull(pdf);
	}

	[Fact]
	public void ZahlungenNachLeistungNeuBerechnet()
	{
		Testdaten();
		// 300 paid by the customer on the customer payment account (parameter ZAHLUNG_KUNDE_ID_FK 1410).
		Sql("insert into \"BANK_AUSZUG\" (\"AUSZUG_ID_PK\",\"VORGANG_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"EINNAHME\",\"AUSGABE\",\"TEXT\") values (901,'000070','1410',300,0,'Anzahlung')");
		Anmelden();
		Lizenz();
		NeueLeistung("500,00", "Bar");
		Auf(() => Ereignis(F.ISpeichern));
		// The price is the sum of the booking's services (the accommodation test may add one); the rest is price minus paid.
		Assert.Equal("300|0", Wert("select cast(ANZAHLUNG as integer)||'|'||cast(PREIS-ANZAHLUNG-RESTZAHLUNG as integer) from VORGANG_ZAHLUNGEN where VORGANG_ID_FK='000070'"));
		Assert.Equal(Wert("select cast(sum(PREIS1) as integer) from VORGANG_LEISTUNGEN where VORGANG_ID_FK='000070'"), Wert("select cast(PREIS as integer) from VORGANG_ZAHLUNGEN where VORGANG_ID_FK='000070'"));
	}
}

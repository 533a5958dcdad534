using System;
using Xunit;
using static Hilfen;
using static Programm;

/// <summary>Bus / transport legs of a booking, their tickets and the customer's vehicle.</summary>
public class VorgangBusTests : IClassFixture<NeueDatenbank>
{
	static bool angelegt;

	/// <summary>A customer with booking 000090 from Berlin to Wien, once for the class.</summary>
	static void Testdaten()
	{
		if (angelegt) return;
		angelegt = true;
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('000300','2','1','Fahrer','Fritz','1')",
			"insert into \"VORGANG_REISEZIEL\" (\"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\") values ('Z7','BER','Berlin')",
			"insert into \"VORGANG_REISEZIEL\" (\"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\") values ('Z8','VIE','Wien')",
			"insert into \"VORGANG_ABFAHRTORT\" (\"VORGANG_ABFAHRTORT_ID_PK\",\"ABFAHRTORT\") values ('A3','Busbahnhof')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"BUCHUNGSART\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000090','000300','03.07.2030','10.07.2030','02.01.2030','1','Filiale','1','0',0,'X','')",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"PREIS\",\"ANZAHLUNG\",\"ZAHLUNG\",\"RESTZAHLUNG\",\"INKASSO\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\") values ('000090',0,0,0,0,0,0,0,0,0)");
	}

	/// <summary>Opens booking 000090 from the booking list and shows its "Flug / Bus" tab.</summary>
	static void BusTabOeffnen()
	{
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "90"; Taste(F.ESuchen, 13); });
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSListeFlugdaten);
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSFlugdaten);
	}

	/// <summary>Picks the destination with the given code in the destination picker (double-click).</summary>
	static void ZielWaehlen(object bild, string code)
	{
		Auf(() => Ereignis(bild));
		Auf(() =>
		{
			var ziele = VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.ADODSReiseziel;
			ziele.First();
			while (!ziele.Eof && ziele.FieldByName("CODE").AsString.Trim() != code) ziele.Next();
			Ereignis(F.DBGridReiseziel, "OnDblClick");
		});
	}

	/// <summary>Moves the vehicle list to the customer's vehicle with this plate, as a click on its row.</summary>
	static void FahrzeugWaehlen(string kennzeichen)
	{
		Auf(() =>
		{
			var fahrzeuge = Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeFahrzeug;
			fahrzeuge.First();
			while (!fahrzeuge.Eof && fahrzeuge.FieldByName("KENNZEICHEN").AsString.Trim() != kennzeichen) fahrzeuge.Next();
		});
	}

	[Fact]
	public void BusfahrtMitTicketUndFahrzeug()
	{
		Testdaten();
		Anmelden();
		BusTabOeffnen();
		Auf(() => Ereignis(F.IBusNeu));
		Assert.Equal("03.07.2030", Auf(() => F.EBusDatum.Text));
		ZielWaehlen(F.IBusVon, "BER");
		ZielWaehlen(F.IBusNach, "VIE");
		Assert.Equal("BER|Wien", Auf(() => F.EBusVon1.Text + "|" + F.EBusNach2.Text));
		Auf(() => { F.EBusAb.Text = "08:30:00"; F.ComBBusAbfahrtsort.Text = "Busbahnhof"; F.EBusTransportmittel.Text = "Reisebus"; Meldungen.Clear(); Ereignis(F.IBusSpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("000090|Z7|Z8|08:30|A3|Reisebus|2030-07-03", Wert("select VORGANG_ID_FK||'|'||REISEZIEL_ID_FK_AB||'|'||REISEZIEL_ID_FK_ZIEL||'|'||AB||'|'||ABFAHRTORT_ID_FK||'|'||TRANSPORTMITTEL||'|'||TAG from VORGANG_BUS"));
		Assert.Equal(1, Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.RecordCount));

		Auf(() => { Ereignis(F.IBusTicketNeu); F.EBusTicketNR.Text = "B-4711"; Meldungen.Clear(); Ereignis(F.IBusTicketSpeichern); });
		Assert.Empty(Meldungen);
		Assert.Equal("B-4711", Wert("select TICKET_NR from VORGANG_BUS_TICKET"));

		// A new vehicle of the customer, changed in the vehicle panel and picked for the leg.
		Auf(() => { Ereignis(F.IBusBearbeiten); Ereignis(F.IBusFahrzeug); });
		Assert.True(Auf(() => F.PKundeFahrzeug.Visible));
		Auf(() => { Ereignis(F.IFahrzeugNeu); F.EKundeKennzeichen.Text = "B-XY 12"; F.EKundeFahrzeugtyp.Text = "Kombi"; F.EKundeLaenge.Text = "7"; F.EKundeBreite.Text = "2"; F.EKundeHoehe.Text = "3"; F.CBKundeMietwagen.Checked = true; Ereignis(F.IFahrzeugSpeichern); });
		FahrzeugWaehlen("B-XY 12");
		Assert.Equal("B-XY 12|Kombi|7|2|3", Auf(() => string.Join("|", F.EKundeKennzeichen.Text, F.EKundeFahrzeugtyp.Text, F.EKundeLaenge.Text, F.EKundeBreite.Text, F.EKundeHoehe.Text)));
		Auf(() => { Ereignis(F.IFahrzeugBearbeiten); F.EKundeFahrzeugtyp.Text = "Wohnmobil"; Ereignis(F.IFahrzeugSpeichern); });
		Assert.Equal("000300|Wohnmobil|7|2|3", Wert("select KD_ID_FK||'|'||FAHRZEUGTYP||'|'||LAENGE||'|'||BREITE||'|'||HOEHE from KUNDE_KFZ where KENNZEICHEN='B-XY 12'"));
		// The rental box follows the vehicle picked: ticked for the rental car, not for the next.
		Auf(() => { Ereignis(F.IFahrzeugNeu); F.EKundeKennzeichen.Text = "B-Z 9"; Ereignis(F.IFahrzeugSpeichern); });
		FahrzeugWaehlen("B-XY 12");
		Assert.True(Auf(() => F.CBKundeMietwagen.Checked));
		FahrzeugWaehlen("B-Z 9");
		Assert.False(Auf(() => F.CBKundeMietwagen.Checked));
		FahrzeugWaehlen("B-XY 12");
		Auf(() => Ereignis(F.DBGridKundeFahrzeug, "OnDblClick"));
		Assert.Equal("Wohnmobil|B-XY 12|7|2|3|True", Auf(() => string.Join("|", F.EBusFahrzeugtyp.Text, F.EBusKennzeichen.Text, F.EBusLaenge.Text, F.EBusBreite.Text, F.EBusHoehe.Text, F.PVorgangsverwaltung2.Visible)));
		Auf(() => Ereignis(F.IBusSpeichern));
		Assert.Equal("1|" + Wert("select KD_KFZ_ID_PK from KUNDE_KFZ where KENNZEICHEN='B-XY 12'"), Wert("select count(*)||'|'||max(KD_KFZ_ID_FK) from VORGANG_BUS"));

		// The leg is deleted once its ticket is gone.
		Auf(() => { Ereignis(F.IBusTicketLoeschen); Ereignis(F.IBusLoeschen); });
		Assert.Equal("0|0", Wert("select (select count(*) from VORGANG_BUS)||'|'||(select count(*) from VORGANG_BUS_TICKET) from rdb$database"));
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgaenge);
	}

	[Fact]
	public void PflichtangabenUndVerwendeteDaten()
	{
		Testdaten();
		Anmelden();
		BusTabOeffnen();
		// A leg needs Von and Nach; nothing is written without them.
		Auf(() => { Ereignis(F.IBusNeu); Meldungen.Clear(); Ereignis(F.IBusSpeichern); });
		Assert.Equal(new[] { "Von muß angegeben werden!" }, Meldungen);
		ZielWaehlen(F.IBusVon, "VIE");
		Auf(() => { Meldungen.Clear(); Ereignis(F.IBusSpeichern); });
		Assert.Equal(new[] { "Nach muß angegeben werden!" }, Meldungen);
		Assert.Equal("0", Wert("select count(*) from VORGANG_BUS where REISEZIEL_ID_FK_AB='Z8'"));

		// A ticket needs its number and a saved leg.
		Auf(() => { Ereignis(F.IBusTicketNeu); Meldungen.Clear(); Ereignis(F.IBusTicketSpeichern); F.EBusTicketNR.Text = "R-1"; Ereignis(F.IBusTicketSpeichern); });
		Assert.Equal(new[] { "Dokumentennummer muß angegeben werden!", "Bitte erst das Transportmittel abspeichern!" }, Meldungen);
		Assert.Equal("0", Wert("select count(*) from VORGANG_BUS_TICKET where TICKET_NR='R-1'"));
		ZielWaehlen(F.IBusNach, "BER");
		Auf(() => { Ereignis(F.IBusSpeichern); Ereignis(F.IBusTicketNeu); F.EBusTicketNR.Text = "R-1"; Ereignis(F.IBusTicketSpeichern); });
		Assert.Equal("1", Wert("select count(*) from VORGANG_BUS_TICKET where TICKET_NR='R-1'"));

		// A vehicle needs its plate; a vehicle a leg uses is not deleted.
		Auf(() => { Ereignis(F.IBusFahrzeug); Ereignis(F.IFahrzeugNeu); Meldungen.Clear(); Ereignis(F.IFahrzeugSpeichern); });
		Assert.Equal(new[] { "Fahrzeugtyp muß angegeben werden!" }, Meldungen);
		Auf(() => { F.EKundeKennzeichen.Text = "W-AB 3"; Ereignis(F.IFahrzeugSpeichern); });
		FahrzeugWaehlen("W-AB 3");
		Auf(() => { Ereignis(F.DBGridKundeFahrzeug, "OnDblClick"); Ereignis(F.IBusSpeichern); });
		Auf(() => Ereignis(F.IBusFahrzeug));
		FahrzeugWaehlen("W-AB 3");
		Auf(() => { Meldungen.Clear(); Ereignis(F.IFahrzeugLoeschen); });
		Assert.Equal(new[] { "Fahrzeug kann nicht gelöscht werden! Wird verwendet!" }, Meldungen);
		Assert.Equal("1", Wert("select count(*) from KUNDE_KFZ where KENNZEICHEN='W-AB 3'"));
		// Cancel leaves the vehicle panel without a choice.
		Auf(() => Ereignis(F.IAbbrechen));
		Assert.Equal("False|True", Auf(() => F.PKundeFahrzeug.Visible + "|" + F.PVorgangsverwaltung2.Visible));

		// A leg with a ticket is not deleted (the form is emptied all the same).
		Auf(() => { Meldungen.Clear(); Ereignis(F.IBusLoeschen); });
		Assert.Equal(new[] { "Datensatz kann nicht gelöscht werden! Wird verwendet" }, Meldungen);
		Assert.Equal("1", Wert("select count(*) from VORGANG_BUS where REISEZIEL_ID_FK_AB='Z8'"));

		// clean up: ticket and leg go, the booking list is the page shown next time
		Auf(() => Ereignis(F.IBusTicketLoeschen));
		Auf(() => { F.PCVorgangsverwaltung.ActivePage = F.TSListeFlugdaten; F.PCVorgangsverwaltung.ActivePage = F.TSFlugdaten; });
		Auf(() => Ereignis(F.IBusLoeschen));
		Assert.Equal("0", Wert("select count(*) from VORGANG_BUS"));
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgaenge);
	}
}

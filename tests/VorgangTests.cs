/*
 * UI-driven tests of booking management. Testdaten seeds fixed rows once for the class, and each
 * test logs in with Anmelden, adding Lizenz where it creates or changes records. The tests then
 * work the form F only through Auf lambdas, fire control events with Ereignis and check both the
 * screen and the database, read back through Wert. Meldungen collects the messages the program
 * shows and is cleared just before the step whose messages are checked. MitMessageBox gives a
 * confirmation dialog a chosen answer and returns its text.
 */
using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Bookings, their services, travellers and appointments.</summary>
public class VorgangTests : IClassFixture<NeueDatenbank>
{
	/// <summary>
	/// Static, so it outlives the per-test class instances and the fixed keys below are inserted
	/// only once.
	/// </summary>
	static bool angelegt;

	/// <summary>A customer with one booking and its payment row, once for the class.</summary>
	static void Testdaten()
	{
		// The flag is set before the inserts run, so if one insert throws, later tests skip
		// seeding instead of retrying it.
		if (angelegt) return;
		angelegt = true;
		// Customer 000100 has contact 5 (Eva), customer 000101 is blocked through SPERREN = 'X',
		// and booking 000050 of 000100 starts with a payment row of all zeros.
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('000100','2','1','Berger','Hans','1')",
			"insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\",\"SPERREN\") values ('000101','2','1','Gesperrt','Karl','1','X')",
			"insert into \"KUNDE_AP\" (\"KD_AP_ID_PK\",\"KD_ID_FK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('5','000100','3','1','Berger','Eva','1')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"BUCHUNGSART\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000050','000100','01.06.2030','14.06.2030','02.01.2030','1','Filiale','1','0',0,'X','')",
			"insert into \"VORGANG_LEISTUNGSART\" (\"LEISTUNGSART_ID_PK\",\"NAME\") values ('7','Hotel')",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"PREIS\",\"ANZAHLUNG\",\"ZAHLUNG\",\"RESTZAHLUNG\",\"INKASSO\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\") values ('000050',0,0,0,0,0,0,0,0,0)");
	}

	[Fact]
	public void VorgangNeuAnlegenUndSpeichern()
	{
		Testdaten();
		Anmelden();
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		// Before Lizenz, a new booking is refused with the licence message, answered here with OK.
		Assert.Equal("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", MitMessageBox(WF.DialogResult.OK, () => Ereignis(F.INeu)));

		Lizenz();
		Auf(() => Ereignis(F.INeu));
		Assert.Equal("Vorgang Neueingabe", Auf(() => F.LVorgangStatus.Text));
		// A second Neu while an entry is still open is refused rather than discarding the open
		// one.
		Auf(() => { Meldungen.Clear(); Ereignis(F.INeu); });
		Assert.Equal(new[] { "Sie müssen den Vorgang erst speichern oder abbrechen!" }, Meldungen);

		// The customer number is padded to six digits; unknown and blocked customers are refused.
		Auf(() => { Meldungen.Clear(); F.EVorgangKundeNR.Text = "999"; Ereignis(F.EVorgangKundeNR, "OnExit"); F.EVorgangKundeNR.Text = "101"; Ereignis(F.EVorgangKundeNR, "OnExit"); });
		// "999" and "101" each give one message, in the order they were entered.
		Assert.Equal(new[] { "Kunde nicht vorhanden!", "Kunde kann nicht zugeordnet werden! Kunde ist gesperrt!" }, Meldungen);
		// A refused customer number leaves the field empty.
		Assert.Equal("", Auf(() => F.EVorgangKundeNR.Text));
		Auf(() => { F.EVorgangKundeNR.Text = "100"; Ereignis(F.EVorgangKundeNR, "OnExit"); });
		// "100" is shown as "000100", and the first name is filled in from the KUNDE row.
		Assert.Equal("000100", Auf(() => F.EVorgangKundeNR.Text));
		Assert.Equal("Hans", Auf(() => F.EVorgangKD_Name2.Text));
		Auf(() =>
		{
			F.ComBVorgang_Status.Text = "Angebot";
			F.EVorgangVom.Text = "01.07.2031";
			F.EVorgangBis.Text = "15.07.2031";
			F.EVorgangDauer.Text = "14";
			F.EVorgangPersonen.Text = "2";
			// Typed with German grouping and decimal comma; the database row at the end of the
			// test holds 1200.50.
			F.EVorgangAnzahlung.Text = "1.200,50";
			F.REVorgangNotiz.Text = "Meerblick";
			Meldungen.Clear();
			Ereignis(F.ISpeichern);
		});
		Assert.Empty(Meldungen);
		// The new booking's number is shown as 000001, the same value the parameter row holds at
		// the end of the test.
		Assert.Equal("000001", Auf(() => F.EVorgangBuchungsNR.Text));
		// After saving, the fields are locked until Bearbeiten.
		Assert.False(Auf(() => F.EVorgangDauer.Enabled));
		Assert.Equal("Berger", Auf(() => F.EvorgangKD_Name1.Text));
		// Status "Angebot" is stored as id 2, the date as 2031-07-01, and the user id as 1 for the
		// logged-in user.
		Assert.Equal("000100|2|2031-07-01|14|1200.50|X|1", Wert("select KD_ID_FK||'|'||VORGANG_STATUS_ID_FK||'|'||VOM||'|'||DAUER||'|'||ANZAHLUNG||'|'||UMSATZ||'|'||USER_ID_FK from VORGANG where VORGANG_ID_PK='000001'"));
		// Saving a new booking also creates its payment row.
		Assert.Equal("0", Wert("select RESTZAHLUNG from VORGANG_ZAHLUNGEN where VORGANG_ID_FK='000001'"));
		// The parameter row keeps the last booking number handed out.
		Assert.Equal("000001", Wert("select VORGANG_ID_FK from VERWALTUNG_PARAMETER"));
	}

	[Fact]
	public void VorgangSuchenUndAnzeigen()
	{
		Testdaten();
		Anmelden();
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Assert.True(Auf(() => F.DBGridVorgaenge_Liste.DataSource.DataSet.RecordCount) >= 1);
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "50"; Taste(F.ESuchen, 13); });
		// The search for "50" narrows the list to the one seeded booking.
		Assert.Equal(1, Auf(() => F.DBGridVorgaenge_Liste.DataSource.DataSet.RecordCount));
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
		Assert.Equal("000050", Auf(() => F.EVorgangBuchungsNR.Text));
		Assert.Equal("Berger", Auf(() => F.EvorgangKD_Name1.Text));
		Assert.Equal("01.06.2030", Auf(() => F.EVorgangVom.Text));
		// Status id 1 from the seed is shown as "Buchung".
		Assert.Equal("Buchung", Auf(() => F.ComBVorgang_Status.Text));
		// A booking that is only being shown is read-only.
		Assert.False(Auf(() => F.EVorgangVom.Enabled));

		Auf(() => { Meldungen.Clear(); F.ESuchen.Text = "999"; Taste(F.ESuchen, 13); });
		// An unknown number gives only this message.
		Assert.Equal(new[] { "Vorgang nicht vorhanden!" }, Meldungen);
	}

	[Fact]
	public void TerminAnlegenBearbeitenUndVorgangOeffnen()
	{
		Testdaten();
		Anmelden();
		Lizenz();
		Auf(() => Ereignis(F.ITermine));
		Assert.True(Auf(() => F.PTermine.Visible));
		Auf(() => Ereignis(F.INeu));
		Assert.True(Auf(() => F.ETerminDatum.Enabled));
		Assert.Equal("Offen", Auf(() => F.ComBTerminStatus.Text));
		// A new appointment defaults to status Offen and to the logged-in user.
		Assert.Equal("admin", Auf(() => F.ComBTerminMitarbeiter.Text));
		Auf(() =>
		{
			// Today's date, so the appointment list opened again below shows this entry.
			F.ETerminDatum.Text = DateTime.Today.ToString("dd.MM.yyyy");
			F.ETerminOrt.Text = "Büro";
			F.ETerminVorgangsnummer.Text = "000050";
			F.RETerminNotiz.Text = "Unterlagen abholen";
			Ereignis(F.ISpeichern);
		});
		Assert.False(Auf(() => F.ETerminOrt.Enabled));
		// The user id stored is 1, the same user that appeared as "admin" above.
		Assert.Equal("Büro|Offen|000050|1", Wert("select ORT||'|'||STATUS||'|'||VORGANG_ID_FK||'|'||USER_ID_FK from TERMIN where NOTIZ='Unterlagen abholen'"));
		string id = Wert("select TERMIN_ID_PK from TERMIN where NOTIZ='Unterlagen abholen'");
		Assert.NotEqual("", id);

		// Heute zeigt die Liste den neuen Termin; Bearbeiten ändert ihn, statt einen zweiten anzulegen.
		Auf(() => Ereignis(F.ITermine));
		Assert.Equal(id, Auf(() => F.ETermin_ID.Text));
		Auf(() => { Ereignis(F.IBearbeiten); F.ComBTerminStatus.Text = "Erledigt"; Ereignis(F.ISpeichern); });
		// The count of 1 shows that saving after Bearbeiten updated the row instead of adding a
		// second one.
		Assert.Equal("1|Erledigt", Wert("select count(*)||'|'||max(STATUS) from TERMIN where NOTIZ='Unterlagen abholen'"));

		// Double-clicking an appointment opens its booking.
		Auf(() => Ereignis(F.DBGridTermine, "OnDblClick"));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible));
		Assert.Equal("000050", Auf(() => F.EVorgangBuchungsNR.Text));

		// Saved, the booking stays on screen and locked; Abbrechen goes back to the appointments.
		Auf(() => { Ereignis(F.IBearbeiten); F.EVorgangPersonen.Text = "3"; Ereignis(F.ISpeichern); });
		Assert.Equal("3", Wert("select PERSONEN from VORGANG where VORGANG_ID_PK='000050'"));
		// After saving, the booking is neither editable nor still in edit mode.
		Assert.False(Auf(() => F.EVorgangPersonen.Enabled || F.VorgangBearbeiten));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible));
		Auf(() => Ereignis(F.IAbbrechen));
		Assert.True(Auf(() => F.PTermine.Visible));
		// Neu raises no "save or cancel first" message, so nothing stayed open after the edit from
		// the appointments view.
		Auf(() => { Ereignis(F.IVorgangsverwaltung); Meldungen.Clear(); Ereignis(F.INeu); });
		Assert.Empty(Meldungen);
		Auf(() => Ereignis(F.IAbbrechen));
	}

	[Fact]
	public void VorgangslisteNachSpalteSortiert()
	{
		Testdaten();
		// A highest running number from 10 to 60 was compared as text and handed on as the limit.
		Sql("update VORGANG set LF_NR=20 where VORGANG_ID_PK='000050'");
		Anmelden();
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		string alle = Wert("select count(*) from VORGANG");
		foreach (string spalte in new[] { "NAME, VORNAME", "REISEDATUM" })
		{
			Auf(() => { F.ComBSuche.Text = spalte; Ereignis(F.ComBSuche, "OnSelect"); });
			// Each sort column still lists every booking in the table.
			Assert.Equal(alle, Auf(() => F.DBGridVorgaenge_Liste.DataSource.DataSet.RecordCount.ToString()));
		}
	}

	/// <summary>Opens booking 000050 from the list, as a user finds it by its number.</summary>
	static void VorgangOeffnen(string nr = "50")
	{
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		// Key 13 is Enter, which runs the search; "50" finds booking 000050.
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = nr; Taste(F.ESuchen, 13); });
		// Opening the detail tab fills the fields from the row the search found.
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
	}

	[Fact]
	public void LeistungAnlegenUndLoeschen()
	{
		Testdaten();
		Anmelden();
		Lizenz();
		VorgangOeffnen();
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSLeistungen);
		Auf(() => Ereignis(F.INeu));
		Assert.True(Auf(() => F.ELeistungEinzelpreis.Enabled));
		// A new service's start date defaults to the booking's VOM.
		Assert.Equal("01.06.2030", Auf(() => F.ELeistungVon.Text));
		Auf(() =>
		{
			// as the service-type picker leaves them
			F.ELeistungLeistungsart.Text = "Hotel";
			// The id is set by hand because saving uses it and the picker is not opened.
			F.ELeistungLeistungsart_ID.Text = "7";
			F.ELeistungEinzelpreis.Text = "450,00";
			F.ELeistungAnzahl.Text = "2";
			F.ComBLeistungZahlungsart.Text = "Bar";
			Meldungen.Clear();
			Ereignis(F.ISpeichern);
		});
		Assert.Empty(Meldungen);
		Assert.False(Auf(() => F.ELeistungEinzelpreis.Enabled));
		// PREIS1 is the unit price times the count, 450 × 2 = 900, and the payment type "Bar" is
		// stored as 1.
		Assert.Equal("000050|7|900.00|450.00|2|1", Wert("select VORGANG_ID_FK||'|'||LEISTUNG_ID_FK||'|'||PREIS1||'|'||PREIS||'|'||ANZAHL_ZIMMER||'|'||ZAHLUNGSART_ID_FK from VORGANG_LEISTUNGEN"));
		// The booking's payment price follows the sum of its services, here 900.
		Assert.Equal("900", Wert("select PREIS from VORGANG_ZAHLUNGEN where VORGANG_ID_FK='000050'"));
		string id = Wert("select VORGANG_LEISTUNGEN_ID_PK from VORGANG_LEISTUNGEN");
		// After saving, the form shows the new row's key.
		Assert.Equal(id, Auf(() => F.ELeistungLeistung_ID.Text));

		Assert.Equal("Leistung wirklich löschen?", MitMessageBox(WF.DialogResult.No, () => Ereignis(F.ILoeschen)));
		// Answering No keeps the service.
		Assert.Equal("1", Wert("select count(*) from VORGANG_LEISTUNGEN"));
		// A service that still has a traveller is refused and keeps its traveller.
		Sql("insert into \"LEISTUNG_REISENDE\" (\"LEISTUNG_REISENDE_ID_PK\",\"LEISTUNG_ID_FK\",\"VORGANG_ID_FK\",\"NAME1\") values ('1','" + id + "','000050','Berger')");
		Auf(() => Meldungen.Clear());
		// Even after Yes, deletion is refused while a traveller row points at the service.
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Equal(new[] { "Leistung kann nicht gelöscht werden!\rReisende sind noch zugeordnet!" }, Meldungen);
		Assert.Equal("1|1", Wert("select (select count(*) from VORGANG_LEISTUNGEN)||'|'||count(*) from LEISTUNG_REISENDE"));
		// Without the traveller, the next Yes deletes the service.
		Sql("delete from \"LEISTUNG_REISENDE\"");
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.ILoeschen));
		Assert.Equal("0", Wert("select count(*) from VORGANG_LEISTUNGEN"));
		// Deleting the only service brings the payment price back to 0.
		Assert.Equal("0", Wert("select PREIS from VORGANG_ZAHLUNGEN where VORGANG_ID_FK='000050'"));
	}

	[Fact]
	public void VorgangBearbeitenUndAbschliessen()
	{
		Testdaten();
		// A second booking, 000060, so that closing it leaves 000050 open for the other tests.
		Sql("insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000060','000100','01.08.2030','08.08.2030','03.01.2030','1','1','0',0,'X','')");
		Anmelden();
		Lizenz();
		VorgangOeffnen("60");
		Auf(() => Ereignis(F.IBearbeiten));
		Assert.Equal("Vorgang Bearbeiten", Auf(() => F.LVorgangStatus.Text));
		// Status "Storno" is stored as 5, and the ticked box stores 'X' in VORGANG_ABGESCHLOSSEN.
		Auf(() => { F.EVorgangDauer.Text = "7"; F.ComBVorgang_Status.Text = "Storno"; F.CBVorgangAbschliessen.Checked = true; Ereignis(F.ISpeichern); });
		Assert.Equal("7|5|X", Wert("select DAUER||'|'||VORGANG_STATUS_ID_FK||'|'||VORGANG_ABGESCHLOSSEN from VORGANG where VORGANG_ID_PK='000060'"));
		Assert.False(Auf(() => F.EVorgangDauer.Enabled));
		// The edit saved over 000060 instead of adding a copy.
		Assert.Equal("1", Wert("select count(*) from VORGANG where VORGANG_ID_PK='000060'"));

		// A closed booking stays locked; only an administrator may open it again.
		Auf(() => Ereignis(F.IBearbeiten));
		Assert.False(Auf(() => F.EVorgangDauer.Enabled));
		// In a closed booking only the closing box stays enabled.
		Assert.True(Auf(() => F.CBVorgangAbschliessen.Enabled));
		Auf(() => { F.CBVorgangAbschliessen.Checked = false; Ereignis(F.ISpeichern); });
		// Unticking it and saving clears the flag to an empty string.
		Assert.Equal("", Wert("select VORGANG_ABGESCHLOSSEN from VORGANG where VORGANG_ID_PK='000060'"));
	}

	[Fact]
	public void VorgangDuplizieren()
	{
		Testdaten();
		Anmelden();
		VorgangOeffnen();
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgaenge);
		string vorher = Wert("select count(*) from VORGANG");
		// Answering No leaves the booking count unchanged.
		Assert.Equal("Wollen Sie den Vorgang wirklich duplizieren?", MitMessageBox(WF.DialogResult.No, () => Ereignis(F.Duplizieren1)));
		Assert.Equal(vorher, Wert("select count(*) from VORGANG"));
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.Duplizieren1));
		// The copy's number is the last one handed out, read from the parameter row.
		string neu = Wert("select VORGANG_ID_FK from VERWALTUNG_PARAMETER");
		// The copy keeps the customer, the start date and the status.
		Assert.Equal("000100|2030-06-01|1", Wert("select KD_ID_FK||'|'||VOM||'|'||VORGANG_STATUS_ID_FK from VORGANG where VORGANG_ID_PK='" + neu + "'"));
		// The copy gets the customer as traveller "01".
		Assert.Equal("01|Berger", Wert("select NR_REISENDE||'|'||NAME1 from VORGANG_REISENDE where VORGANG_ID_FK='" + neu + "'"));
		// The copy gets its own payment row.
		Assert.Equal("1", Wert("select count(*) from VORGANG_ZAHLUNGEN where VORGANG_ID_FK='" + neu + "'"));
	}

	[Fact]
	public void VorgaengeArchivierenUndWiederherstellen()
	{
		Testdaten();
		// Both bookings fall in May 2020, but only 000070 is closed ('X').
		Sql("insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000070','000100','01.05.2020','08.05.2020','05.05.2020','1','1','0',0,'X','X')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000071','000100','01.05.2020','08.05.2020','06.05.2020','1','1','0',0,'X','')");
		Anmelden();
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSvorgangArchivieren);
		// Each date is followed by its OnExit event, as when a user leaves the field.
		Auf(() => { F.EArchivVon.Text = "01.05.2020"; Ereignis(F.EArchivVon, "OnExit"); F.EArchivBis.Text = "31.05.2020"; Ereignis(F.EArchivBis, "OnExit"); });
		// Only one booking of the range is offered for the archive, the closed 000070.
		Assert.Equal(1, Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.RecordCount));
		Auf(() => Ereignis(F.BtVorgangArchivieren));
		// only the closed booking of the range moves
		Assert.Equal("000070", Wert("select list(VORGANG_ID_PK) from VORGANG_ARCHIV"));
		// Each sum counts one id: 0 for the archived booking, 1 for the open one that stayed.
		Assert.Equal("0|1", Wert("select sum(iif(VORGANG_ID_PK='000070',1,0))||'|'||sum(iif(VORGANG_ID_PK='000071',1,0)) from VORGANG"));
		Assert.Equal(1, Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.RecordCount));
		// The archive's bookings are found by their travel date.
		Auf(() => { F.PCVorgangsverwaltung.ActivePage = F.TSVorgaenge; F.RGVorgangArchiv.ItemIndex = 1; F.ComBSuche.Text = "REISEDATUM"; F.ESuchen.Text = "03.05.2020"; Taste(F.ESuchen, 13); });
		Assert.Equal("1|000070", Auf(() => F.DBGridVorgaenge_Liste.DataSource.DataSet.RecordCount + "|" + F.DBGridVorgaenge_Liste.DataSource.DataSet.FieldByName("VORGANG_ID_PK").Text));
		// Switched back to the live bookings before restoring.
		Auf(() => F.RGVorgangArchiv.ItemIndex = 0);

		// Restoring moves 000070 out of the archive and back into VORGANG.
		Auf(() => Ereignis(F.BtVorgangWiederherstellen));
		Assert.Equal("0", Wert("select count(*) from VORGANG_ARCHIV"));
		Assert.Equal("1", Wert("select count(*) from VORGANG where VORGANG_ID_PK='000070'"));
	}

	[Fact]
	public void ReisendeDesVorgangsUndDerLeistung()
	{
		Testdaten();
		// A second contact, Paul, and service R1 with operator V1 on booking 000050.
		Sql("insert into \"KUNDE_AP\" (\"KD_AP_ID_PK\",\"KD_ID_FK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('6','000100','2','1','Berger','Paul','1')",
			"insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"VERANST\") values ('V1','Sonnenreisen','SON')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"LEISTUNG_ID_FK\",\"VERANSTALTER_ID_FK\",\"PREIS1\",\"PREIS\",\"PROVISION_PRO\",\"PROVISION_EUR\",\"MWST_EUR\",\"MWST_PRO\",\"ANZAHL_ZIMMER\") values ('R1','000050','7','V1',100,100,0,0,0,19,1)");
		Anmelden();
		VorgangOeffnen();
		// Showing the travellers puts the customer in as the first traveller.
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSReisende);
		// The customer appears as a single traveller, "Berger Hans".
		Assert.Equal("Berger Hans", Wert("select list(trim(NAME1)||' '||trim(NAME2)) from VORGANG_REISENDE where VORGANG_ID_FK='000050'"));
		// "Alle" adds every contact, whichever row of the contact grid is selected.
		Auf(() =>
		{
			var kontakte = F.DBGridVorgangAP.DataSource.DataSet;
			kontakte.First();
			// Moves to the last contact row before pressing Alle.
			for (int i = 1; i < kontakte.RecordCount; i++) kontakte.Next();
			Ereignis(F.BitBtnVorgangReisendeAlle);
		});
		// Three travellers: the customer plus contacts Eva and Paul.
		Assert.Equal("3", Wert("select count(*) from VORGANG_REISENDE where VORGANG_ID_FK='000050'"));
		Auf(() => Ereignis(F.BitBtnVorgangReisendeAlle));
		// A second Alle adds no duplicates.
		Assert.Equal("3", Wert("select count(*) from VORGANG_REISENDE where VORGANG_ID_FK='000050'"));

		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSLeistungen);
		// The caption names the booking, and the grid shows its one service, R1.
		Assert.Equal("Vorgang: 000050|1", Auf(() => F.LVorgang2.Caption + "|" + F.DBGridVorgangLeistungen.DataSource.DataSet.RecordCount));
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSLeistung);
		Assert.Equal("R1", Auf(() => F.ELeistungLeistung_ID.Text));
		Auf(() => Ereignis(F.BitBtnLeistungReiseteilnehmerAlle));
		// Alle assigns all three booking travellers to R1.
		Assert.Equal("3", Wert("select count(*) from LEISTUNG_REISENDE where LEISTUNG_ID_FK='R1'"));
		// A second run adds none of them again.
		Auf(() => Ereignis(F.BitBtnLeistungReiseteilnehmerAlle));
		Assert.Equal("3", Wert("select count(*) from LEISTUNG_REISENDE where LEISTUNG_ID_FK='R1'"));
		Auf(() => { Zeile(F.DBGridLeistungReisendeZugeordnet, 2, "Eva"); Ereignis(F.BitBtnLeistungReiseteilnehmerLoeschen); });
		// With Eva picked in the assigned grid, Löschen removes only her.
		Assert.Equal("2", Wert("select count(*) from LEISTUNG_REISENDE where LEISTUNG_ID_FK='R1'"));
		// One at a time: the picked traveller goes in with its own names and contact, the customer only once.
		Auf(() => { Zeile(F.DBGridLeistungReisende, 2, "Eva"); Ereignis(F.BitBtnLeistungReiseteilnehmerEinfuegen); });
		// Eva goes back in with her contact key 5 from the seed.
		Assert.Equal("5|Berger|Eva", Wert("select KD_AP_FK||'|'||NAME1||'|'||NAME2 from LEISTUNG_REISENDE where LEISTUNG_ID_FK='R1' and KD_AP_FK='5'"));
		Auf(() => { Zeile(F.DBGridLeistungReisende, 2, "Hans"); Ereignis(F.BitBtnLeistungReiseteilnehmerEinfuegen); });
		// Picking Hans, the customer, leaves the count at three, because he is already assigned.
		Assert.Equal(3, Auf(() => F.DBGridLeistungReisendeZugeordnet.DataSource.DataSet.RecordCount));
	}

	[Fact]
	public void ReisezielAbfahrtReisetypUndTerminDesVorgangs()
	{
		Testdaten();
		// Destination Z1 (PMI, Palma), travel type R7 and appointment T9, linked to booking
		// 000050.
		Sql("insert into \"VORGANG_REISEZIEL\" (\"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\") values ('Z1','PMI','Palma')",
			"insert into \"KUNDEN_REISETYP\" (\"KUNDEN_REISETYP_ID_PK\",\"NAME\") values ('R7','Badeurlaub')",
			"insert into \"TERMIN\" (\"TERMIN_ID_PK\",\"VORGANG_ID_FK\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\") values ('T9','000050','Büro','Offen','01.05.2030','Pässe','1')",
			"update \"VORGANG\" set \"TERMIN_ID_FK\"='T9' where \"VORGANG_ID_PK\"='000050'");
		Anmelden();
		Lizenz();
		VorgangOeffnen();
		Auf(() => Ereignis(F.IBearbeiten));
		// The Ab and Ziel buttons open the same destination grid, and a double-click takes its
		// current row.
		Auf(() => { Ereignis(F.IVorgangReiseziel_Ab); Ereignis(F.DBGridReiseziel, "OnDblClick"); });
		Auf(() => { Ereignis(F.IVorgang_Reiseziel_Ziel); Ereignis(F.DBGridReiseziel, "OnDblClick"); });
		Auf(() => Ereignis(F.IVorgangReisetyp));
		Assert.True(Auf(() => F.PMerkmaleReisetypen.Visible));
		Auf(() => Ereignis(F.DBGridReisetyp, "OnDblClick"));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible));
		// Ab1 holds the destination's code and Ab2 its name.
		Assert.Equal("PMI|Palma|Palma|Badeurlaub", Auf(() => F.EVorgang_Ab1.Text + "|" + F.EVorgang_Ab2.Text + "|" + F.EVorgang_Reiseziel2.Text + "|" + F.EVorgangReisetyp.Text));
		Auf(() => Ereignis(F.ISpeichern));
		// Saving stores both destination ids and the travel type, and keeps the appointment T9.
		Assert.Equal("Z1|Z1|R7|T9", Wert("select REISEZIEL_ID_FK_AB||'|'||REISEZIEL_ID_FK_ZIEL||'|'||REISETYP_ID_FK||'|'||TERMIN_ID_FK from VORGANG where VORGANG_ID_PK='000050'"));

		// The booking's appointment button lists only its own appointment; Abbrechen returns to the booking.
		Auf(() => Ereignis(F.IVorgangTermin));
		Assert.True(Auf(() => F.PTermine.Visible));
		// The appointment list holds only T9, the booking's own appointment.
		Assert.Equal(1, Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.RecordCount));
		Auf(() => Ereignis(F.IAbbrechen));
		Assert.True(Auf(() => F.PVorgangsverwaltung2.Visible));
	}
}

/*
 * Drives the booking screen through the form F to test service fees on a service, the reversal of
 * a posted fee on the till, and flight and ticket entry. Each test runs Testdaten, logs in with
 * Anmelden, then acts through Auf and Ereignis and checks results with Wert queries and the
 * Meldungen list. The static flag makes the shared inserts run only once per class, so tests that
 * run later see rows that earlier tests left behind, such as fees added to S1.
 * GebuchtesServiceentgeltEntfernenBuchtZurueck adds its own booking 000081, so its checks do not
 * depend on S1's state.
 */
using System;
using Xunit;
using static Hilfen;
using static Programm;
using WF = System.Windows.Forms;

/// <summary>Service fees on a service, flights and tickets of a booking.</summary>
public class VorgangFlugTests : IClassFixture<NeueDatenbank>
{
	/// <summary>
	/// Shared by all tests of the class; it is set before Sql runs, so a failing insert is not
	/// retried by a later test.
	/// </summary>
	static bool angelegt;

	/// <summary>A customer with booking 000080 and one service S1, once for the class.</summary>
	static void Testdaten()
	{
		if (angelegt) return;
		angelegt = true;
		Sql("insert into \"KUNDE\" (\"KD_ID_PK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\",\"LAND\") values ('000200','2','1','Flieger','Otto','1')",
			"insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_STATUS_ID_FK\",\"BUCHUNGSART\",\"USER_ID_FK\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\") values ('000080','000200','01.06.2030','14.06.2030','02.01.2030','1','Filiale','1','0',0,'X','')",
			"insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"PREIS\",\"ANZAHLUNG\",\"ZAHLUNG\",\"RESTZAHLUNG\",\"INKASSO\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\") values ('000080',0,0,0,0,0,0,0,0,0)",
			"insert into \"VORGANG_LEISTUNGSART\" (\"LEISTUNGSART_ID_PK\",\"NAME\") values ('8','Flug')",
			"insert into \"VERANSTALTER\" (\"VERANSTALTER_ID_PK\",\"NAME1\",\"VERANST\") values ('V2','Luftreisen','LUF')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"LEISTUNG_ID_FK\",\"VERANSTALTER_ID_FK\",\"PREIS1\",\"PREIS\",\"PROVISION_PRO\",\"PROVISION_EUR\",\"MWST_EUR\",\"MWST_PRO\",\"ANZAHL_ZIMMER\") values ('S1','000080','8','V2',100,100,0,0,0,19,1)",
			"insert into \"VORGANG_REISEZIEL\" (\"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\") values ('Z5','MUC','München')",
			"insert into \"VORGANG_FLUG_KLASSE\" (\"VORGANG_FLUG_KLASSE_ID_PK\",\"CODE\") values ('K2','Y')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('7','Buchungsgebühr',15,'VOLL','100','')",
			"insert into \"LEISTUNG_SERVICEENTGELT\" values ('8','Sonderleistung',0,'VOLL','100','')");
	}

	/// <summary>
	/// Searches booking number 80 with Enter (key code 13) and shows its booking tab; callers
	/// switch on to the flight or service tabs from there.
	/// </summary>
	static void VorgangOeffnen()
	{
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "80"; Taste(F.ESuchen, 13); });
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
	}

	[Fact]
	public void ServiceentgeltZurLeistung()
	{
		Testdaten();
		Anmelden();
		Lizenz();
		VorgangOeffnen();
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSLeistung);
		// S1 is the only service of booking 000080, so it is the one shown when the tab opens.
		Assert.Equal("S1", Auf(() => F.ELeistungLeistung_ID.Text));
		Auf(() => Ereignis(F.IBearbeiten));
		Auf(() => { Meldungen.Clear(); Ereignis(F.BitBtnLeistungServiceentgeltHinzufuegen); });
		Assert.Empty(Meldungen);
		Assert.Equal("Buchungsgebühr | 7 ° 15|15,00", Auf(() => F.LBLeistungServiceentgelt.Items.get_Strings(0) + "|" + F.ELeistungGebuehr.Text));
		// 2.39 matches the VAT contained in a gross 15 at the 19 percent rate on S1: 15 − 15/1.19
		// ≈ 2.395, shown as 2.39.
		Assert.Equal("7|15.00|2.39", Wert("select SERVICEENTGELT_ID_FK||'|'||ENTGELT||'|'||SERVICEENTGELT_MWST from VORGANG_SERVICE_RELATION where LEISTUNG_ID_FK='S1'"));

		// A fee without a fixed amount asks for it: a wrong amount is refused, cancelling adds nothing.
		var dialog = ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe;
		// The original responder is kept so the finally block can restore it; otherwise later
		// tests would still get the stubbed dialog answers.
		var alt = Borland.Vcl.Units.Dialogs.Responder;
		// Moves the fee grid from fee 7 to the next row, fee 8, which has no fixed amount and so
		// opens the amount dialog.
		Auf(() => F.DBGridLeistungServiceentgelt.DataSource.DataSet.Next());
		try
		{
			Meldungen.Clear();
			// Titles starting with "Hier" belong to the error box and go to the saved responder,
			// which records them in Meldungen. Every other dialog gets "zehn", which is refused on
			// accept, then Button1 is pressed and 2 is returned. The list keeps its one entry.
			Borland.Vcl.Units.Dialogs.Responder = titel => { if (titel.StartsWith("Hier")) return alt(titel); dialog.EEntgeltBetrag.Text = "zehn"; Ereignis(dialog.BTUebernehmen); Ereignis(dialog.Button1); return 2; };
			Auf(() => Ereignis(F.BitBtnLeistungServiceentgeltHinzufuegen));
			Assert.Equal(new[] { "Hier darf nur ein gültiger Betrag eingegeben werden! z.B. 12,99" }, Meldungen);
			Assert.Equal(1, Auf(() => F.LBLeistungServiceentgelt.Items.Count));
			// The second attempt enters a valid 10,00 and returns 1, which adds fee 8 with that
			// amount.
			Borland.Vcl.Units.Dialogs.Responder = titel => { dialog.EEntgeltBetrag.Text = "10,00"; Ereignis(dialog.BTUebernehmen); return 1; };
			Auf(() => Ereignis(F.BitBtnLeistungServiceentgeltHinzufuegen));
		}
		finally { Borland.Vcl.Units.Dialogs.Responder = alt; }
		// 15 from fee 7 plus 10 from fee 8 gives 25,00.
		Assert.Equal("25,00", Auf(() => F.ELeistungGebuehr.Text));
		Assert.Equal("7:15.00;8:10.00", Wert("select list(SERVICEENTGELT_ID_FK||':'||ENTGELT, ';') from (select * from VORGANG_SERVICE_RELATION where LEISTUNG_ID_FK='S1' order by SERVICEENTGELT_ID_FK)"));

		// Removing the first fee deletes its link.
		Auf(() => { F.LBLeistungServiceentgelt.ItemIndex = 0; Ereignis(F.BitBtnLeistungServiceentgeltEntfernen); });
		Assert.Equal("8", Wert("select list(SERVICEENTGELT_ID_FK) from VORGANG_SERVICE_RELATION where LEISTUNG_ID_FK='S1'"));
		Assert.Equal(1, Auf(() => F.LBLeistungServiceentgelt.Items.Count));
	}

	[Fact]
	public void GebuchtesServiceentgeltEntfernenBuchtZurueck()
	{
		Testdaten();
		// Booking 000081 with service S2 and its fee of 15 (VAT 2,39), not posted yet; the till already holds 100.
		Sql("insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"VOM\",\"BIS\",\"DATUM\",\"VORGANG_ABGESCHLOSSEN\") values ('000081','000200','01.06.2030','14.06.2030','02.01.2030','')",
			"insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_LEISTUNGEN_ID_PK\",\"VORGANG_ID_FK\",\"LEISTUNG_ID_FK\",\"PREIS1\",\"PREIS\",\"MWST_PRO\",\"ANZAHL_ZIMMER\") values ('S2','000081','8',100,100,19,1)",
			"insert into \"VORGANG_SERVICE_RELATION\" values ('R81','S2','7',15,1,2.39,'')",
			"insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"DATUM\",\"EINNAHME\",\"SALDO\",\"TEXT\") values ('1',current_date,100,100,'Bestand')",
			"update \"BANK\" set \"SALDO\"=100 where \"BANK_ID_PK\"='1'");
		Anmelden();
		Lizenz();
		// A statement line of the till that pays the booking posts its fee.
		Auf(() => { Ereignis(F.IBuchhaltung); F.PCBuchhaltung.ActivePage = F.TSBuchhaltungAuszuege; Ereignis(F.INeu); F.EAuszug.Text = "15.03.2030"; F.EAuszugVorgang.Text = "81"; });
		// Leaving the booking number field asks a question; answering Yes posts the booking's fee,
		// so R81 becomes VERBUCHT 'X'.
		MitMessageBox(WF.DialogResult.Yes, () => Ereignis(F.EAuszugVorgang, "OnExit"));
		Assert.Equal("X", Wert("select VERBUCHT from VORGANG_SERVICE_RELATION where VORGANG_SERVICE_RELATION_ID_PK='R81'"));
		Auf(() => Ereignis(F.IAbbrechen));
		// Rows are later filtered by AUSZUG_ID_PK above this value, so only the rows written by
		// the reversal are counted.
		string gebucht = Wert("select max(AUSZUG_ID_PK) from BANK_AUSZUG");

		// Removing the posted fee from the service books it back on the transfer account (the till).
		Auf(() => Ereignis(F.IVorgangsverwaltung));
		Auf(() => { F.ComBSuche.Text = "VORGANGS-NR"; F.ESuchen.Text = "81"; Taste(F.ESuchen, 13); });
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSVorgang);
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSLeistung);
		Assert.Equal("S2", Auf(() => F.ELeistungLeistung_ID.Text));
		Auf(() => { Ereignis(F.IBearbeiten); Meldungen.Clear(); F.LBLeistungServiceentgelt.ItemIndex = 0; Ereignis(F.BitBtnLeistungServiceentgeltEntfernen); });
		Assert.Empty(Meldungen);
		Assert.Equal("0", Wert("select count(*) from VORGANG_SERVICE_RELATION where LEISTUNG_ID_FK='S2'"));
		// The income row of 15 raises the till from 100 to 115, the expense of 15 brings it back
		// to 100, and the VAT row of 2.39 still shows 100. All three rows carry document number
		// 000002.
		Assert.Equal("1610:Einnahmen:15.00:115.00:000002;8410:Ausgaben:15.00:100.00:000002;1776:Ausgaben:2.39:100.00:000002", Wert("select list(KONTENRAHMEN_ID_FK||':'||EINNAHME_AUSGABE||':'||(EINNAHME+AUSGABE)||':'||SALDO||':'||BELEG_NR, ';') from (select * from BANK_AUSZUG where VORGANG_ID_FK='000081' and BANK_ID_FK='1' and AUSZUG_ID_PK>" + gebucht + " order by AUSZUG_ID_PK)"));
		// The bank's stored balance ends where it started, at 100.
		Assert.Equal("100", Wert("select SALDO from BANK where BANK_ID_PK='1'"));
		// The reversal took the next document number (the posting had 000001) and moved the counters on.
		Assert.Equal("000002|6", Wert("select BELEG_NR_KREIS||'|'||INTERN_NR_KREIS from VERWALTUNG_PARAMETER"));
	}

	[Fact]
	public void FlugUndTicketsDesVorgangs()
	{
		Testdaten();
		Anmelden();
		VorgangOeffnen();
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSListeFlugdaten);
		Auf(() => F.PCVorgangsverwaltung.ActivePage = F.TSFlugdaten);
		Auf(() => Ereignis(F.IFlugdatenNeu));
		// A new flight takes the booking's start date, 01.06.2030, as its default.
		Assert.Equal("01.06.2030", Auf(() => F.EFlugdaten.Text));
		Auf(() => { Meldungen.Clear(); Ereignis(F.IFlugdatenSpeichern); });
		Assert.Equal(new[] { "Von muß angegeben werden!" }, Meldungen);
		// The double-click takes the destination grid's current row; Z5 is the only destination,
		// so both Von and Nach end up as Z5.
		Auf(() => { Ereignis(F.IFlugdatenVon); Ereignis(F.DBGridReiseziel, "OnDblClick"); });
		Auf(() => { Meldungen.Clear(); Ereignis(F.IFlugdatenSpeichern); });
		Assert.Equal(new[] { "Nach muß angegeben werden!" }, Meldungen);
		Auf(() => { Ereignis(F.IFlugdatenNach); Ereignis(F.DBGridReiseziel, "OnDblClick"); });
		Auf(() => { F.EFlugdatenFlug.Text = "LH 100"; F.EFlugdatenAb.Text = "10:15:00"; F.ComBFlugdatenKlasse.Text = "Y"; F.CBFlugdatenHin.Checked = true; Meldungen.Clear(); Ereignis(F.IFlugdatenSpeichern); });
		Assert.Empty(Meldungen);
		// Class text Y is stored as its key K2, 10:15:00 as 10:15, and the ticked Hin box as X.
		Assert.Equal("000080|LH 100|Z5|Z5|10:15|K2|X", Wert("select VORGANG_ID_FK||'|'||FLUG_NR||'|'||REISEZIEL_ID_FK_AB||'|'||REISEZIEL_ID_FK_ZIEL||'|'||AB||'|'||KLASSE||'|'||HIN from VORGANG_FLUG"));
		Assert.Equal(1, Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.RecordCount));
		// A second save updates the same flight.
		Auf(() => { Ereignis(F.IFlugdatenBearbeiten); F.EFlugdatenFlug.Text = "LH 200"; Ereignis(F.IFlugdatenSpeichern); });
		// A count of 1 shows that the second save updated the row instead of inserting another.
		Assert.Equal("1|LH 200", Wert("select count(*)||'|'||max(FLUG_NR) from VORGANG_FLUG"));

		Auf(() => { Ereignis(F.IFlugdatenTicketNeu); Meldungen.Clear(); Ereignis(F.IFlugdatenTicketSpeichern); });
		Assert.Equal(new[] { "Ticket-Nr. muß angegeben werden!" }, Meldungen);
		// The ticked Filekey box is stored as X.
		Auf(() => { F.EFlugdatenTicketNr.Text = "220-123"; F.CBFlugdatenFilekey.Checked = true; Ereignis(F.IFlugdatenTicketSpeichern); });
		Assert.Equal("220-123|X", Wert("select TICKET_NR||'|'||FILEKEY from VORGANG_FLUG_TICKET"));
		Assert.Equal(1, Auf(() => Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.RecordCount));

		// A flight with tickets is not deleted.
		Auf(() => { Meldungen.Clear(); Ereignis(F.IFlugdatenLoeschen); });
		// Joining the messages and testing for containment lets other messages appear without
		// failing the check.
		Assert.Contains("Datensatz kann nicht gelöscht werden! Wird verwendet", string.Join("|", Meldungen));
		// The flight row is still there after the refused delete.
		Assert.Equal("1", Wert("select count(*) from VORGANG_FLUG"));
	}
}

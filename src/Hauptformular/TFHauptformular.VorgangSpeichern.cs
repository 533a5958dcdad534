using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	/// <summary>
	/// The Save image's branches of the booking area: the booking itself, one of its services and an
	/// appointment. Each writes the columns that INeuClick and IBearbeitenClick opened for input,
	/// from the same fields that VorgangAnzeigen, TSLeistungShow and DSTermineDataChange fill, and
	/// then leaves the screen as IAbbrechenClick does.
	/// </summary>
	public partial class TFHauptformular
	{
		// Amounts are typed in German form ("1.234,56"); an empty field counts as 0.
		private static double VorgangBetrag(string Text)
		{
			string betrag = SysUtils.Trim(Text);
			if (betrag == "")
				return 0;
			return SysUtils.StrToFloat(betrag.Replace(".", ""));
		}

		// A date field that was emptied is stored as no date.
		private static object VorgangDatum(string Text)
		{
			string datum = SysUtils.Trim(Text);
			if (datum == "")
				return null;
			return datum;
		}

		// The first column of a look-up by name, "" when the name is not in the table.
		private static string VorgangNachschlagen(string Sql, string Name)
		{
			TADOQuery abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			abfrage.Active = false;
			abfrage.SQL.Clear();
			abfrage.SQL.Add(Sql);
			abfrage.Parameters.ParamByName("NAME").Value = SysUtils.Trim(Name);
			abfrage.Active = true;
			string wert = "";
			if (abfrage.RecordCount != 0)
				wert = SysUtils.Trim(abfrage.Fields[0].Text);
			abfrage.Active = false;
			return wert;
		}

		/// <summary>
		/// Saves the booking on the booking tab. A booking without a number is new: it takes the next
		/// number from the counter in VERWALTUNG_PARAMETER, as Vorgang_Dupl does, and gets its payment
		/// row with every amount at 0. A booking with a number is updated.
		/// </summary>
		private void VorgangSpeichern(object Sender)
		{
			TADOQuery abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string vorgangId = SysUtils.Trim(EVorgangBuchungsNR.Text);
			bool neu = vorgangId == "";
			string status = VorgangNachschlagen("Select \"VORGANG_STATUS_ID_PK\" from \"VORGANG_STATUS\" where \"STATUS_NAME\"=:NAME", ComBVorgang_Status.Text);
			// VorgangAnzeigen shows no status for "0".
			if (status == "")
				status = "0";
			string mitarbeiter = VorgangNachschlagen("Select \"MITARBEITER_ID_PK\" from \"VERWALTUNG_MITARBEITER\" where \"USER_NAME\"=:NAME", ComBVorgangMitarbeiter.Text);
			if (mitarbeiter == "")
				mitarbeiter = User;
			if (neu)
			{
				abfrage.Active = false;
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Select \"VORGANG_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
				abfrage.Active = true;
				string letzteId = SysUtils.Trim(abfrage.Fields[0].Text);
				abfrage.Active = false;
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Select \"VORGANG_ID_PK\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
				abfrage.Parameters.ParamByName("VORGANG_ID").Value = letzteId;
				abfrage.Active = true;
				// The stored number is taken as it is while no booking has it yet (the first one);
				// otherwise IdBerechnen counts on from it.
				string vergeben = abfrage.RecordCount == 0 ? "0" : "1";
				abfrage.Active = false;
				vorgangId = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref letzteId, ref vergeben);
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"VORGANG_ID_FK\"=:VORGANG_ID where \"PARAMETER_ID_PK\"='1'");
				abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
				abfrage.ExecSQL();
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\",\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"NOTIZ\",");
				abfrage.SQL.Add("\"RECHNUNGS_NR\",\"UMSATZ\",\"USER_ID_FK\",\"ANZAHLUNG\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ANGEBOT_NR\",\"STORNO_NR\",\"ARCHIV\",\"ANGELEGT_ZEIT\")");
				abfrage.SQL.Add("VALUES (:VORGANG_ID,:KD_ID,:REISETYP_ID,:VOM,:BIS,:DAUER,:PERSONEN,:ZIEL_AB,:ZIEL,:UNTERLAGE_EINGANG,:UNTERLAGE_AUSGANG,:STATUS_ID,:TERMIN_ID,:BUCHUNGSART,:DATUM,:NOTIZ,");
				abfrage.SQL.Add("'0',:UMSATZ,:USER_ID,:ANZAHLUNG,:ABGESCHLOSSEN,'','','','',:ZEIT)");
				abfrage.Parameters.ParamByName("ZEIT").Value = SysUtils.TimeToStr(SysUtils.Now());
			}
			else
			{
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Update \"VORGANG\" Set \"KD_ID_FK\"=:KD_ID,\"REISETYP_ID_FK\"=:REISETYP_ID,\"VOM\"=:VOM,\"BIS\"=:BIS,\"DAUER\"=:DAUER,\"PERSONEN\"=:PERSONEN,\"REISEZIEL_ID_FK_AB\"=:ZIEL_AB,\"REISEZIEL_ID_FK_ZIEL\"=:ZIEL,");
				abfrage.SQL.Add("\"UNTERLAGE_EINGANG\"=:UNTERLAGE_EINGANG,\"UNTERLAGE_AUSGANG\"=:UNTERLAGE_AUSGANG,\"VORGANG_STATUS_ID_FK\"=:STATUS_ID,\"TERMIN_ID_FK\"=:TERMIN_ID,\"BUCHUNGSART\"=:BUCHUNGSART,\"DATUM\"=:DATUM,\"NOTIZ\"=:NOTIZ,");
				abfrage.SQL.Add("\"UMSATZ\"=:UMSATZ,\"USER_ID_FK\"=:USER_ID,\"ANZAHLUNG\"=:ANZAHLUNG,\"VORGANG_ABGESCHLOSSEN\"=:ABGESCHLOSSEN where \"VORGANG_ID_PK\"=:VORGANG_ID");
			}
			abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
			abfrage.Parameters.ParamByName("KD_ID").Value = SysUtils.Trim(EVorgangKundeNR.Text);
			abfrage.Parameters.ParamByName("REISETYP_ID").Value = SysUtils.Trim(EVorgang_Reisetyp_ID.Text);
			abfrage.Parameters.ParamByName("VOM").Value = VorgangDatum(EVorgangVom.Text);
			abfrage.Parameters.ParamByName("BIS").Value = VorgangDatum(EVorgangBis.Text);
			abfrage.Parameters.ParamByName("DAUER").Value = SysUtils.Trim(EVorgangDauer.Text);
			abfrage.Parameters.ParamByName("PERSONEN").Value = SysUtils.Trim(EVorgangPersonen.Text);
			abfrage.Parameters.ParamByName("ZIEL_AB").Value = SysUtils.Trim(EVorgang_Ab_ID.Text);
			abfrage.Parameters.ParamByName("ZIEL").Value = SysUtils.Trim(EVorgang_Reiseziel_ID.Text);
			abfrage.Parameters.ParamByName("UNTERLAGE_EINGANG").Value = SysUtils.Trim(EUnterlage_Eingang.Text);
			abfrage.Parameters.ParamByName("UNTERLAGE_AUSGANG").Value = SysUtils.Trim(EUnterlageAusgang.Text);
			abfrage.Parameters.ParamByName("STATUS_ID").Value = status;
			abfrage.Parameters.ParamByName("TERMIN_ID").Value = SysUtils.Trim(EVorgangTermin.Text);
			abfrage.Parameters.ParamByName("BUCHUNGSART").Value = SysUtils.Trim(ComBVorgangBuchungsart.Text);
			abfrage.Parameters.ParamByName("DATUM").Value = VorgangDatum(EVorgangDatum.Text);
			abfrage.Parameters.ParamByName("NOTIZ").Value = REVorgangNotiz.Text;
			abfrage.Parameters.ParamByName("UMSATZ").Value = CBVorgangUmsatz.Checked ? "X" : "";
			abfrage.Parameters.ParamByName("USER_ID").Value = mitarbeiter;
			abfrage.Parameters.ParamByName("ANZAHLUNG").Value = VorgangBetrag(EVorgangAnzahlung.Text);
			abfrage.Parameters.ParamByName("ABGESCHLOSSEN").Value = CBVorgangAbschliessen.Checked ? "X" : "";
			abfrage.ExecSQL();
			if (neu)
			{
				// The booking screen and the lists read the amounts from this row.
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"ZAHLUNG\",\"ANZAHLUNG\",\"PREIS\",\"INKASSO\",\"RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\")");
				abfrage.SQL.Add("VALUES (:VORGANG_ID,0,0,0,0,0,0,0,0,0)");
				abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
				abfrage.ExecSQL();
				EVorgangBuchungsNR.Text = vorgangId;
			}
			// Locks the fields as a cancel does, then shows the booking as it is now stored. A booking
			// opened from an appointment or a customer stays on screen; a later cancel returns there.
			bool vonTermin = TerminVorgangAnzeigen, vonKunde = KundeVorgangAnzeigen, vonKundenliste = KundeVorgangAnzeigen2;
			TerminVorgangAnzeigen = KundeVorgangAnzeigen = KundeVorgangAnzeigen2 = false;
			VorgangAbbrechen = false;
			IAbbrechenClick(Sender);
			TerminVorgangAnzeigen = vonTermin;
			KundeVorgangAnzeigen = vonKunde;
			KundeVorgangAnzeigen2 = vonKundenliste;
			string modus = "nicht Suchen";
			VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref vorgangId, ref modus);
		}

		/// <summary>
		/// Saves the service on the service tab. A service without an id is new and belongs to the
		/// booking in ELeistungVorgang_ID; its id is read back so that travellers and service fees can
		/// be added to it at once.
		/// </summary>
		private void LeistungSpeichern(object Sender)
		{
			TADOQuery abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string leistungId = SysUtils.Trim(ELeistungLeistung_ID.Text);
			string vorgangId = SysUtils.Trim(ELeistungVorgang_ID.Text);
			bool neu = leistungId == "";
			string zahlungsart = VorgangNachschlagen("Select \"ZAHLUNGSART_ID_PK\" from \"ZAHLUNGSART\" where \"ABKZ\"=:NAME", ComBLeistungZahlungsart.Text);
			// TSLeistungShow reads a number as an accommodation id and anything else as the name typed
			// into ComBLeistung.
			string unterkunft = SysUtils.Trim(ELeistung_ID.Text);
			if (unterkunft == "")
				unterkunft = SysUtils.Trim(ComBLeistung.Text);
			abfrage.Active = false;
			abfrage.SQL.Clear();
			if (neu)
			{
				abfrage.SQL.Add("Insert into \"VORGANG_LEISTUNGEN\" (\"VORGANG_ID_FK\",\"VERANSTALTER_ID_FK\",\"UNTERKUNFT_ID_FK\",\"LEISTUNG_ID_FK\",\"ZIMMER_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"NR\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\",\"PREIS\",");
				abfrage.SQL.Add("\"PROVISION_PRO\",\"PROVISION_EUR\",\"MWST\",\"MWST_EUR\",\"MWST_POV\",\"MWST_PRO\",\"ANZAHL_ZIMMER\",\"NOTIZ\",\"EPREIS_PAUSCHAL\",\"SE_PAUSCHAL\",\"ERSTELLT_AM\",\"GEAENDERT_AM\")");
				abfrage.SQL.Add("VALUES (:VORGANG_ID,:VERANSTALTER_ID,:UNTERKUNFT_ID,:LEISTUNG_ID,:ZIMMER,:ZAHLUNGSART_ID,:NR,:BUCHUNGS_NR,:VON,:BIS,:PREIS1,:PREIS,");
				abfrage.SQL.Add(":PROVISION_PRO,:PROVISION_EUR,:MWST,:MWST_EUR,:MWST_POV,:MWST_PRO,:ANZAHL,:NOTIZ,:EPREIS_PAUSCHAL,:SE_PAUSCHAL,:HEUTE,:HEUTE)");
				abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
			}
			else
			{
				abfrage.SQL.Add("Update \"VORGANG_LEISTUNGEN\" Set \"VERANSTALTER_ID_FK\"=:VERANSTALTER_ID,\"UNTERKUNFT_ID_FK\"=:UNTERKUNFT_ID,\"LEISTUNG_ID_FK\"=:LEISTUNG_ID,\"ZIMMER_ID_FK\"=:ZIMMER,\"ZAHLUNGSART_ID_FK\"=:ZAHLUNGSART_ID,\"NR\"=:NR,\"BUCHUNGS_NR\"=:BUCHUNGS_NR,");
				abfrage.SQL.Add("\"VON\"=:VON,\"BIS\"=:BIS,\"PREIS1\"=:PREIS1,\"PREIS\"=:PREIS,\"PROVISION_PRO\"=:PROVISION_PRO,\"PROVISION_EUR\"=:PROVISION_EUR,\"MWST\"=:MWST,\"MWST_EUR\"=:MWST_EUR,\"MWST_POV\"=:MWST_POV,\"MWST_PRO\"=:MWST_PRO,");
				abfrage.SQL.Add("\"ANZAHL_ZIMMER\"=:ANZAHL,\"NOTIZ\"=:NOTIZ,\"EPREIS_PAUSCHAL\"=:EPREIS_PAUSCHAL,\"SE_PAUSCHAL\"=:SE_PAUSCHAL,\"GEAENDERT_AM\"=:HEUTE where \"VORGANG_LEISTUNGEN_ID_PK\"=:LEISTUNG_PK");
				abfrage.Parameters.ParamByName("LEISTUNG_PK").Value = leistungId;
			}
			// Without a count TSLeistungShow shows 1, and the total is the unit price times the
			// count unless the unit price is a flat price.
			string anzahl = SysUtils.Trim(ELeistungAnzahl.Text);
			if (anzahl == "")
				anzahl = "1";
			double gesamtpreis = VorgangBetrag(ELeistungGesamtpreis.Text);
			if (gesamtpreis == 0)
				gesamtpreis = CBEPreisPauschal.Checked ? VorgangBetrag(ELeistungEinzelpreis.Text) : VorgangBetrag(ELeistungEinzelpreis.Text) * VorgangBetrag(anzahl);
			abfrage.Parameters.ParamByName("VERANSTALTER_ID").Value = SysUtils.Trim(ELeistungVeranstalter_ID.Text);
			abfrage.Parameters.ParamByName("UNTERKUNFT_ID").Value = unterkunft;
			abfrage.Parameters.ParamByName("LEISTUNG_ID").Value = SysUtils.Trim(ELeistungLeistungsart_ID.Text);
			abfrage.Parameters.ParamByName("ZIMMER").Value = SysUtils.Trim(ComBLeistungZimmer.Text);
			abfrage.Parameters.ParamByName("ZAHLUNGSART_ID").Value = zahlungsart;
			abfrage.Parameters.ParamByName("NR").Value = SysUtils.Trim(ELeistungNummer.Text);
			abfrage.Parameters.ParamByName("BUCHUNGS_NR").Value = SysUtils.Trim(ELeistungBuchungsNR.Text);
			abfrage.Parameters.ParamByName("VON").Value = VorgangDatum(ELeistungVon.Text);
			abfrage.Parameters.ParamByName("BIS").Value = VorgangDatum(ELeistungBis.Text);
			abfrage.Parameters.ParamByName("PREIS1").Value = gesamtpreis;
			abfrage.Parameters.ParamByName("PREIS").Value = VorgangBetrag(ELeistungEinzelpreis.Text);
			abfrage.Parameters.ParamByName("PROVISION_PRO").Value = VorgangBetrag(ELeistungProvisionProzent.Text);
			abfrage.Parameters.ParamByName("PROVISION_EUR").Value = VorgangBetrag(ELeistungProvisionEuro.Text);
			abfrage.Parameters.ParamByName("MWST").Value = CBLeistungPlusMwSt.Checked ? "X" : "";
			abfrage.Parameters.ParamByName("MWST_EUR").Value = CBLeistungPlusMwSt.Checked ? VorgangBetrag(ELeistungPlusMwSt2.Text) : VorgangBetrag(ELeistungInklusiveMwSt2.Text);
			abfrage.Parameters.ParamByName("MWST_POV").Value = CBMitOhneMwSt.Checked ? "X" : "";
			abfrage.Parameters.ParamByName("MWST_PRO").Value = CBLeistungPlusMwSt.Checked ? VorgangBetrag(ELeistungPlusMwSt1.Text) : VorgangBetrag(ELeistungInklusiveMwSt1.Text);
			abfrage.Parameters.ParamByName("ANZAHL").Value = SysUtils.StrToInt(anzahl);
			abfrage.Parameters.ParamByName("NOTIZ").Value = RELeistungNotiz.Text;
			abfrage.Parameters.ParamByName("EPREIS_PAUSCHAL").Value = CBEPreisPauschal.Checked ? "X" : "";
			abfrage.Parameters.ParamByName("SE_PAUSCHAL").Value = CBLeistungPauschal.Checked ? "X" : "";
			abfrage.Parameters.ParamByName("HEUTE").Value = SysUtils.DateToStr(SysUtils.Now());
			abfrage.ExecSQL();
			if (neu)
			{
				abfrage.SQL.Clear();
				abfrage.SQL.Add("Select \"VORGANG_LEISTUNGEN_ID_PK\",\"LF_NR\" from \"VORGANG_LEISTUNGEN\" where \"LF_NR\"=(Select Max(\"LF_NR\") from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VORGANG_ID)");
				abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
				abfrage.Active = true;
				ELeistungLeistung_ID.Text = SysUtils.Trim(abfrage.Fields[0].Text);
				ELeistungLeistungLF_NR.Text = SysUtils.Trim(abfrage.Fields[1].Text);
				abfrage.Active = false;
			}
			ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { gesamtpreis }));
			// The booking's amounts follow its services, as after a deletion.
			string benutzer = User;
			VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangBetraegeAktualisieren(ref benutzer, ref vorgangId);
			IAbbrechenClick(Sender);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
		}

		/// <summary>
		/// Saves the appointment on the appointments tab: new without an id, else updated; the list
		/// is read again.
		/// </summary>
		private void TerminSpeichern(object Sender)
		{
			TADOQuery abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			string terminId = SysUtils.Trim(ETermin_ID.Text);
			string mitarbeiter = VorgangNachschlagen("Select \"MITARBEITER_ID_PK\" from \"VERWALTUNG_MITARBEITER\" where \"USER_NAME\"=:NAME", ComBTerminMitarbeiter.Text);
			if (mitarbeiter == "")
				mitarbeiter = User;
			abfrage.Active = false;
			abfrage.SQL.Clear();
			if (terminId == "")
			{
				abfrage.SQL.Add("Insert into \"TERMIN\" (\"VORGANG_ID_FK\",\"DAUER\",\"ORT\",\"STATUS\",\"DATUM\",\"NOTIZ\",\"USER_ID_FK\") VALUES (:VORGANG_ID,:DAUER,:ORT,:STATUS,:DATUM,:NOTIZ,:USER_ID)");
			}
			else
			{
				abfrage.SQL.Add("Update \"TERMIN\" Set \"VORGANG_ID_FK\"=:VORGANG_ID,\"DAUER\"=:DAUER,\"ORT\"=:ORT,\"STATUS\"=:STATUS,\"DATUM\"=:DATUM,\"NOTIZ\"=:NOTIZ,\"USER_ID_FK\"=:USER_ID where \"TERMIN_ID_PK\"=:TERMIN_ID");
				abfrage.Parameters.ParamByName("TERMIN_ID").Value = terminId;
			}
			abfrage.Parameters.ParamByName("VORGANG_ID").Value = SysUtils.Trim(ETerminVorgangsnummer.Text);
			abfrage.Parameters.ParamByName("DAUER").Value = SysUtils.Trim(ComBTerminDauer.Text);
			abfrage.Parameters.ParamByName("ORT").Value = SysUtils.Trim(ETerminOrt.Text);
			abfrage.Parameters.ParamByName("STATUS").Value = SysUtils.Trim(ComBTerminStatus.Text);
			abfrage.Parameters.ParamByName("DATUM").Value = VorgangDatum(ETerminDatum.Text);
			abfrage.Parameters.ParamByName("NOTIZ").Value = RETerminNotiz.Text;
			abfrage.Parameters.ParamByName("USER_ID").Value = mitarbeiter;
			abfrage.ExecSQL();
			IAbbrechenClick(Sender);
			Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOSTermine.Active = true;
		}
	}
}

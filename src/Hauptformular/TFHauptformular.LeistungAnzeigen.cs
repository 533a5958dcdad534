/*
 * Fills the service tab of the main form for one booking. It first works out the booking ID from
 * whichever screen the form's flags mark as active, then looks up the customer, the booking date
 * and the VAT rate valid on that date. It reloads the service list, the travellers, the payment
 * types, the room types and the service-fee catalogue. When the booking has services, the current
 * grid row is loaded in detail, its fees are totalled and its price is written back rounded to two
 * decimals; otherwise the controls are reset to empty defaults. The ad-hoc lookups share
 * ADOQAllgemain in DataModule1, so each one closes it, replaces its SQL and parameters and reopens
 * it.
 */
namespace Hauptformular {

using Borland.Delphi;
using Borland.Vcl;

public partial class TFHauptformular: TForm {
  
  /// <summary>
  /// Does its work only when a non-empty booking ID is found. Its result is the state of the tab's
  /// controls and of DataModule1's datasets, plus one UPDATE of PREIS1 when a service is shown.
  /// </summary>
  public void TSLeistungShow(object Sender)
  {
    // Every "== wahr" test below equals testing the flag itself, and every "!= wahr" equals its
    // negation.
    bool wahr = true;
    TADOQuery abfrage;
    TStrings sqlZeilen;
    // Amounts and counts are held as strings and parsed with StrToFloat whenever arithmetic is
    // needed, so parsing and formatting follow the locale's decimal separator; StrToFloat("0,00")
    // below parses only where that separator is a comma.
    string unterkunftPruefung, lfNr, leistungID, sqlSelect, sqlFrom, sqlWhere, anzahlLeistungen, anzahlServiceentgelte, entgelt, summeEntgelt, vorgangID;
    // The branches are tried in order and the first match wins. Most pairs of a screen flag with
    // one of the ...Anzeigen flags take the ID from EVorgangBuchungsNR, and a screen flag alone
    // takes it from that screen's label. With none of the tested combinations true, the ID is
    // field 1 of the current row of DBGridVorgaenge_Liste. For example, Vorgang true picks the
    // edit box whatever the other flags hold.
    if (Vorgang == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Vorgang_Liste == wahr && TerminVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (VorgangReisende == wahr && TerminVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Vorgang_Liste == wahr && KundeVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Vorgang_Liste == wahr && KundeVorgangAnzeigen2 == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Leistung_Liste == wahr && KundeVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Leistung_Liste == wahr && KundeVorgangAnzeigen2 == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Leistung_Liste == wahr && TerminVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Leistung_Liste == wahr && KundeVorgangAnzeigen != wahr && TerminVorgangAnzeigen != wahr && KundeVorgangAnzeigen2 != wahr) {
        // Takes the ID from a caption in the same form as the one set for LVorgang3 below. For
        // "Vorgang: 1234", Substring(8) gives " 1234" and Trim leaves "1234". A caption shorter
        // than eight characters makes Substring throw ArgumentOutOfRangeException.
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(LVorgang2.Caption);
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(vorgangID.Substring(8));
    }

    else if (VorgangReisende == wahr && KundeVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (VorgangReisende == wahr && KundeVorgangAnzeigen2 == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (VorgangReisende == wahr && TerminVorgangAnzeigen != wahr && KundeVorgangAnzeigen2 != wahr && KundeVorgangAnzeigen != wahr) {
        // Same caption parsing as for LVorgang2, here from LVorgang.
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(LVorgang.Caption);
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(vorgangID.Substring(8));
    }

    else if (Abfahrt_Detail == wahr && TerminVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Abfahrt_Detail == wahr && KundeVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Abfahrt_Detail == wahr && KundeVorgangAnzeigen2 == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Abfahrt_Detail == wahr && TerminVorgangAnzeigen != wahr && KundeVorgangAnzeigen2 != wahr && KundeVorgangAnzeigen != wahr) {
        // Same caption parsing, from LVorgang5.
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(LVorgang5.Caption);
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(vorgangID.Substring(8));
    }

    else if (Abfahrt_Liste == wahr && TerminVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Abfahrt_Liste == wahr && KundeVorgangAnzeigen == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Abfahrt_Liste == wahr && KundeVorgangAnzeigen2 == wahr)
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);

    else if (Abfahrt_Liste == wahr && TerminVorgangAnzeigen != wahr && KundeVorgangAnzeigen2 != wahr && KundeVorgangAnzeigen != wahr) {
        // Same caption parsing, from LVorgang4.
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(LVorgang4.Caption);
        vorgangID = Borland.Vcl.Units.SysUtils.Trim(vorgangID.Substring(8));
    }

    else
      vorgangID = Borland.Vcl.Units.SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
    
    // An empty ID (blank edit box, label remainder or grid cell) skips everything, so the tab, the
    // datasets and all flags stay as they were.
    if (!string.IsNullOrEmpty(vorgangID)) {
        LVorgang3.Caption = "Vorgang: " + vorgangID;
        // ADOQAllgemain is shared by every lookup in this method. It is closed before its SQL is
        // replaced and reopened afterwards, and its Fields hold only the result of the statement
        // run last.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\"," + "\"NAME2\",\"NAME3\" from \"KUNDE\",\"VORGANG\" where " + "(\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG\".\"VORGANG" + "_ID_PK\"=:VorgangID" + ")");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = vorgangID;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // A booking not found in VORGANG is looked up again in VORGANG_ARCHIV with the same
        // parameter, so archived bookings still show their customer.
        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0) {
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select " + "\"NAME1\",\"NAME2\",\"NAME3\" from \"KUNDE\",\"VORGANG_ARCHIV\" where " + "(\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG_ARCHIV\"." + "\"VORGANG_ID_PK\"=:VorgangID" + ")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = vorgangID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        }

        // When NAME1 and NAME2 are both blank the customer is shown by NAME3 alone; otherwise as
        // "NAME1, NAME2". For example, "A" and "B" give "Kunde: A, B", and with only NAME2 blank
        // the caption still carries the comma, as in "Kunde: A, ".
        if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) && string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text)))
          LVorgangKunde3.Caption = "Kunde: " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
        else
          LVorgangKunde3.Caption = "Kunde: " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) + ", " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
        // Clears the screen flags that the ID chain above tests and sets Vorgang_Leistung, so a
        // later call no longer matches the Vorgang branch. Leistung_Liste and the
        // TerminVorgangAnzeigen and KundeVorgangAnzeigen flags are not touched here;
        // Leistung_Liste is still read by the list query below.
        Filiale = false;
        Kunde_Detail = false;
        Kunde_AP = false;
        Kunde_Notiz = false;
        Unterkunft = false;
        Termin = false;
        Vorgang = false;
        Veranstalter_AP = false;
        Veranstalter = false;
        Veranstalter_Detail = false;
        Bank = false;
        Auszug_Detail = false;
        Parameter = false;
        Kunde_Liste = false;
        Vorgang_Liste = false;
        Vorgang_Leistung = true;
        VorgangReisende = false;
        Veranstalter_Liste = false;
        Veranstalter_Prov = false;
        LeistungsartDetail = false;
        ReisezielDetail = false;
        UntekunftListe = false;
        Mitarbeiter_Liste = false;
        Kontenrahmen = false;
        AuszugListe = false;
        startpanel = false;
        Barverkauf = false;
        Serviceentgelt = false;
        Mitarbeiter_Detail = false;
        Barverkauf_Liste = false;
        KontorahmenKategorie = false;
        VorgangAnzeigen = false;
        VorgangAbbrechen = false;
        ParamUStVoll = false;
        ParamUStHalb = false;
        ParamEntgelt100 = false;
        ParamEntgelt25 = false;
        ParamEntgelt5 = false;
        ParamEntgeltSteuerfrei = false;
        ParamUmbuchungskonto = false;
        // Reached through the FHauptformular instance in the Hauptformular.Units namespace rather
        // than through this object.
        Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
        ELeistungVorgang_ID.Text = "";
        // ELeistungVorgang_ID carries the booking ID that the rest of the tab works with.
        ELeistungVorgang_ID.Text = Borland.Vcl.Units.SysUtils.Trim(vorgangID);
        Abfahrt_Liste = false;
        Abfahrt_Detail = false;
        LeistungVeranstalter2 = false;
        Vorgang_Leistung2 = false;
        // The four check boxes start unchecked; the detail branch checks them again only from
        // values in the stored record.
        CBLeistungInklusiveMwSt.Checked = false;
        CBLeistungPlusMwSt.Checked = false;
        CBEPreisPauschal.Checked = false;
        CBLeistungPauschal.Checked = false;
        // Closes the travellers of the previously shown service; the dataset is reopened only when
        // a service is loaded.
        Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
        // Unless LeistungBearbeiten is set, the tab is shown read-only, with inputs disabled and
        // add/remove buttons hidden. When it is set, their Enabled and Visible states are left as
        // they are.
        if (LeistungBearbeiten != wahr) {
            ELeistungVon.Enabled = false;
            ELeistungBis.Enabled = false;
            ComBLeistung.Enabled = false;
            ILeistungUnterkunft.Enabled = false;
            ELeistungBuchungsNR.Enabled = false;
            ELeistungAnzahl.Enabled = false;
            ComBLeistungZimmer.Enabled = false;
            ELeistungVeranstalter1.Enabled = false;
            ELeistungVeranstalter2.Enabled = false;
            ILeistungVeranstalter.Enabled = false;
            ELeistungEinzelpreis.Enabled = false;
            ComBLeistungZahlungsart.Enabled = false;
            CBLeistungInklusiveMwSt.Enabled = false;
            CBLeistungPlusMwSt.Enabled = false;
            ELeistungProvisionProzent.Enabled = false;
            ELeistungProvisionEuro.Enabled = false;
            ELeistungZubucherName.Enabled = false;
            RELeistungNotiz.Enabled = false;
            CBMitOhneMwSt.Enabled = false;
            ELeistungLeistungsart.Enabled = false;
            ILeistungLeistungsart.Enabled = false;
            LBLeistungServiceentgelt.Enabled = false;
            BitBtnLeistungServiceentgeltEntfernen.Visible = false;
            BitBtnLeistungServiceentgeltHinzufuegen.Visible = false;
            CBEPreisPauschal.Enabled = false;
            CBLeistungPauschal.Enabled = false;
            BitBtnLeistungReiseteilnehmerEinfuegen.Visible = false;
            BitBtnLeistungReiseteilnehmerLoeschen.Visible = false;
        }

        // Default fee total and fee VAT; both stay when the shown service has no fees or no
        // service is shown.
        ELeistungGebuehr.Text = "0,00";
        EServiceMwSt.Text = "0";
        // With Leistung_Liste set, the list dataset is used as already opened. Otherwise it is
        // requeried for this booking, newest first by descending VORGANG_LEISTUNGEN_ID_PK, and the
        // flag is cleared. The first two columns, LF_NR and then the ID, are what is read from the
        // grid by position further down.
        if (Leistung_Liste != wahr) {
            sqlSelect = "Select \"VORGANG_LEISTUNGEN\".\"LF_NR\", \"VORGANG_LEISTUNGEN_ID_PK\",\"" + "VORGANG_LEISTUNGSART\".\"NAME\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\"";
            // sqlSelect, sqlFrom and sqlWhere are concatenated without separating spaces. The
            // closing quote of an identifier ends each token, as in "PREIS1"from, so the quoting
            // must be kept when these strings are edited.
            sqlFrom = "from \"VORGANG_LEISTUNGEN\",\"VORGANG_LEISTUNGSART\"Where " + "(\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\"" + ".\"LEISTUNG_ID_FK\")";
            sqlWhere = "and (\"VORGANG_ID_FK\"=:VorgangID" + ") order by \"VORGANG_LEISTUNGEN_ID_PK\" DESC";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.CommandText = sqlSelect + sqlFrom + sqlWhere;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Parameters.ParamByName("VorgangID").Value = Borland.Vcl.Units.SysUtils.Trim(vorgangID);
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active = true;
            // Binds DSVorgangLeistungen to the list dataset so controls on that data source show
            // this booking's services.
            Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungen.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung;
            Leistung_Liste = false;
        }

        ComBLeistung.Clear();
        // anzahlLeistungen is the service count as text, or "0" when the list dataset is closed.
        // It decides between loading the current service and resetting the tab for a new entry.
        if (Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.Active == wahr) {
            if (Leistung_Liste == wahr)
              anzahlLeistungen = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.RecordCount);
            else
              anzahlLeistungen = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangLeistung.RecordCount);
        }

        else
          anzahlLeistungen = "0";
        // Reloads the travellers of the booking from VORGANG_REISENDE; unlike the customer and
        // date lookups, there is no retry against an archive table.
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.CommandText = "Select \"VORGANG_REISENDE_ID_PK\",\"KD_ID_FK\",\"KD_AP_FK\",\"NAME1\"," + "\"NAME2\",\"ZUBUCHER\" from \"VORGANG_REISENDE\" where \"VORGANG_ID_FK\"=:VorgangID";
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Parameters.ParamByName("VorgangID").Value = vorgangID;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = true;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // The booking date VOM comes from VORGANG, or from VORGANG_ARCHIV when the booking has
        // been archived; this date selects the VAT rates below.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VOM\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VorgangID");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = vorgangID;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0) {
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VOM\" from \"VORGANG_ARCHIV\" where \"VORGANG_ID_PK\"=:VorgangID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = vorgangID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        }

        string gesamtpreis, entgeltMwSt, summeMwSt;
        string entgeltText, mwstText;
        string vorgangDatum = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Picks the highest MWST_ID_PK among rate rows dated on or before the booking date, then
        // reads that row's rates. With rows 1 and 2 dated before the booking and row 3 after, the
        // result is 2. The date is passed as the trimmed field text.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= :Datum");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Datum").Value = vorgangDatum;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        string mwstID = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select" + "\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = :MwStID");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MwStID").Value = mwstID;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // Both VAT boxes get MWST_VOLL (field 0) with two decimals. Format pads to width 8 and
        // Trim strips the padding, so 19 becomes "19,00" with a comma separator. A rate stored on
        // the service itself can replace this further down.
        ELeistungInklusiveMwSt1.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
          Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) }));
        ELeistungPlusMwSt1.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
          Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) }));
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Only payment types flagged VORGANG = 'X' are offered in the combo; its Text is set later
        // from the stored record.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" fr" + "om \"ZAHLUNGSART\" where \"VORGANG\"='X'");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        ComBLeistungZahlungsart.Items.Clear();
        while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof) {
            ComBLeistungZahlungsart.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName(
              "ABKZ").AsString));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
        }

        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Fills the room combo with every LEISTUNG_ZIMMER value, in the order the query returns
        // them.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_ZIMMER\" from \"LEISTUNG_ZIMMER\"");
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        ComBLeistungZimmer.Items.Clear();
        while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof) {
            ComBLeistungZimmer.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName(
              "LEISTUNG_ZIMMER").AsString));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
        }

        // Opens the service-fee catalogue sorted by NAME; it does not depend on the booking.
        Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungServiceentgelt.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungServiceentgelt.CommandText = "Select \"LEISTUNG_SERVICEENTGELT_ID_PK\",\"NAME\",\"BETRA" + 
          "G\",\"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" order by \"NAME\"";
        Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungServiceentgelt.Active = true;
        if (anzahlLeistungen != "0") {
            Leistung_Liste = false;
            // Fields 0 and 1 of the grid's current row are read as LF_NR and the service ID,
            // following the list query's column order. LF_NR keys the detail query; the ID keys
            // the travellers, the fees and the final UPDATE.
            lfNr = DBGridVorgangLeistungen.get_Fields(0).Text;
            leistungID = DBGridVorgangLeistungen.get_Fields(1).Text;
            ELeistungLeistung_ID.Text = Borland.Vcl.Units.SysUtils.Trim(leistungID);
            ELeistungLeistungLF_NR.Text = Borland.Vcl.Units.SysUtils.Trim(lfNr);
            // Travellers assigned to this particular service, selected by its ID.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.CommandText = "Select \"LEISTUNG_REISENDE_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\"," + 
              "\"KD_AP_FK\" from \"LEISTUNG_REISENDE\" where \"LEISTUNG_ID_FK\"=:LeistungID";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Parameters.ParamByName("LeistungID").Value = leistungID;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = true;
            // The detail row is selected by LF_NR alone, and sqlFrom continues the column list
            // before FROM. The positions read below are 1 VERANSTALTER_ID_FK, 2 UNTERKUNFT_ID_FK,
            // 3 LEISTUNG_ID_FK, 4 ZIMMER_ID_FK, 5 ZAHLUNGSART_ID_FK, 6 NR, 7 BUCHUNGS_NR, 8/9
            // VON/BIS, 10 PREIS1, 11 PREIS, 12/13 PROVISION_PRO/EUR, 14 MWST, 15 MWST_EUR, 16
            // MWST_POV, 17 MWST_PRO, 18 ANZAHL_ZIMMER, 19 NOTIZ, 22 EPREIS_PAUSCHAL and 23
            // SE_PAUSCHAL. Adding or moving a column shifts them.
            sqlSelect = "Select \"VORGANG_ID_FK\",\"VERANSTALTER_ID_FK\",\"UNTERKUNFT_ID_FK\",\"LEISTUNG_ID_FK\",\"ZIMMER_ID_FK" + 
              "\",\"ZAHLUNGSART_ID_FK\",\"NR\",\"BUCHUNGS_NR\",\"VON\",\"BIS\",\"PREIS1\",\"PREIS\"," + 
              "";
            sqlFrom = "\"PROVISION_PRO\",\"PROVISION_EUR\",\"MWST\",\"MWST_EUR\",\"MWST_POV\",\"MWST_PRO\",\"ANZAHL_ZIMMER\",\"VORGANG_LEISTUN" + 
              "GEN\".\"NOTIZ\",\"LF_NR\",\"VORGANG_LEISTUNGEN_ID_PK\",\"EPREIS_PAUSCHAL\",\"SE_PAUSCHAL\" from \"VORGANG_LEISTUNGEN\"," + 
              "\"VORGANG_LEISTUNGSART\"";
            sqlWhere = "Where (\"VORGANG_LEISTUNGSART\".\"LEISTUNGSART_ID_PK\" = \"VORGANG_LEISTUNGEN\".\"LEISTUNG_ID" + 
              "_FK\") and (\"LF_NR\"=:LfNr" + ")";
            Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.CommandText = sqlSelect + sqlFrom + sqlWhere;
            Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Parameters.ParamByName("LfNr").Value = lfNr;
            Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Active = true;
            Datenmodul.Units.Datenmodul.DataModule1.DSVorgangLeistungDetail.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail;
            // A stored MWST_PRO other than blank or "0" replaces the date-based rate in both VAT
            // boxes.
            if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[17].Text) != "0" && !string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[17].Text))) {
                ELeistungInklusiveMwSt1.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.
                  Fields[17].Text)) }));
                ELeistungPlusMwSt1.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.
                  Fields[17].Text)) }));
            }

            // The room count falls back to "1" when it is blank or "0". This value later
            // multiplies the fee VAT.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[18].Text)) && Borland.Vcl.
              Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[18].Text) != "0")
              ELeistungAnzahl.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[18].Text);
            else
              ELeistungAnzahl.Text = "1";
            // The room field is shown as the raw ZIMMER_ID_FK text, without a lookup.
            ComBLeistungZimmer.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[4].Text);
            RELeistungNotiz.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[19].Text);
            // Any non-blank EPREIS_PAUSCHAL or SE_PAUSCHAL checks the matching box; a blank leaves
            // it unchecked from the reset above. CBLeistungPauschal later decides whether the fee
            // VAT is multiplied by the room count.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[22].Text)))
              CBEPreisPauschal.Checked = true;
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[23].Text)))
              CBLeistungPauschal.Checked = true;
            ELeistungBuchungsNR.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[7].Text);

            // PREIS1 is shown with two decimals, or "0,00" when blank; this displayed text is what
            // gets written back at the end.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[10].Text))) {
                ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.
                  Fields[10].Text)) }));
            }
            else
              ELeistungGesamtpreis.Text = "0,00";
            RELeistungNotiz.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[19].Text);
            // Commission percent and euro are filled only when the percent is non-blank; otherwise
            // both boxes keep whatever text they already held.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[12].Text))) {
                ELeistungProvisionProzent.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.
                  Fields[12].Text)) }));
                ELeistungProvisionEuro.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.
                  Fields[13].Text)) }));
            }

            // MWST_POV equal to "X" checks CBMitOhneMwSt; any other value unchecks it.
            if (Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[16].Text) == "X")
              CBMitOhneMwSt.Checked = true;
            else
              CBMitOhneMwSt.Checked = false;
            // Fees attached to this service through VORGANG_SERVICE_RELATION, joined to the
            // catalogue for their names. The fields are name, fee ID, ENTGELT and
            // SERVICEENTGELT_MWST.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_SERVICEENTGELT\".\"NAME\", \"SERVICEEN" + "TGELT_ID_FK\", \"ENTGELT\",\"SERVICEENTGELT_MWST\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("from \"VORGANG_SERVICE_RELATION\",\"LEISTUNG_SERVICEENT" + "GELT\" Where (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LE" + "ISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and (\"LEISTUNG_ID" + "_FK\"=:LeistungID" + ")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungID").Value = Borland.Vcl.Units.SysUtils.Trim(leistungID);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            anzahlServiceentgelte = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
            summeEntgelt = "0";
            summeMwSt = "0";
            LBLeistungServiceentgelt.Clear();
            // Each fee is listed as "name | fee ID ° amount", and its amount and VAT are added to
            // running totals. Each addend and the running total are rounded to two decimals
            // through Format before adding, so fees of 12,50 and 7,25 take the total from 0 to
            // 12,5 and then to 19,75.
            if (anzahlServiceentgelte != "0") {
                while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof) {
                    LBLeistungServiceentgelt.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) 
                      + " | " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text) + 
                      " ° " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text));
                    entgeltText = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
                    mwstText = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text);
                    // A blank amount or VAT becomes "0" so StrToFloat does not fail. A fee with a
                    // blank amount adds 0 to both totals, even when its VAT is set.
                    if (string.IsNullOrEmpty(entgeltText))
                      entgeltText = "0";
                    if (string.IsNullOrEmpty(mwstText))
                      mwstText = "0";
                    if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
                      Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text))) {
                        entgelt = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.
                          StrToFloat(Borland.Vcl.Units.SysUtils.Trim(entgeltText)) }));
                        entgeltMwSt = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.
                          StrToFloat(Borland.Vcl.Units.SysUtils.Trim(mwstText)) }));
                    }

                    else {
                        entgelt = "0";
                        entgeltMwSt = "0";
                    }

                    summeEntgelt = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.
                      StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.
                      StrToFloat(summeEntgelt) }))) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.
                      Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(entgelt) }))));
                    summeMwSt = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.
                      StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.
                      StrToFloat(summeMwSt) }))) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.
                      Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(entgeltMwSt) }))));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }

                // The fee total is shown as summed. The fee VAT is multiplied by the room count
                // unless CBLeistungPauschal is checked: a VAT total of 3,80 with a count of 2
                // gives 7,60, or stays 3,80 when the box is checked.
                ELeistungGebuehr.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.
                  SysUtils.StrToFloat(summeEntgelt) }));
                if (CBLeistungPauschal.Checked == wahr)
                  EServiceMwSt.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.
                    SysUtils.StrToFloat(summeMwSt) }));
                else
                  EServiceMwSt.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.
                    SysUtils.StrToFloat(summeMwSt) * Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungAnzahl.Text) }));
            }

            // NR is shown untrimmed, unlike the other fields.
            ELeistungNummer.Text = Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[6].Text;
            // A VERANSTALTER_ID_FK that is blank or "0" clears the three operator boxes. Otherwise
            // VERANST goes into the first box, NAME1 into the second and the ID into
            // ELeistungVeranstalter_ID.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[1].Text)) && Borland.Vcl.
              Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[1].Text) != "0") {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\", \"VERANST\" from \"VERANSTALTER\" where \"VERANSTALTER_" + 
                  "ID_PK\"=:VeranstalterID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VeranstalterID").Value = Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[1].Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                ELeistungVeranstalter1.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text;
                ELeistungVeranstalter2.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
                ELeistungVeranstalter_ID.Text = Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[1].Text;
            }

            else {
                ELeistungVeranstalter1.Text = "";
                ELeistungVeranstalter2.Text = "";
                ELeistungVeranstalter_ID.Text = "";
            }

            // UNTERKUNFT_ID_FK may hold a numeric ID or free text, and prefixing "1" before
            // StrToInt tells them apart: "42" becomes "142" and parses, while "-5" becomes "1-5"
            // and fails like text does. Free text goes straight into ComBLeistung, and reopening
            // ADOQAllgemain, with whatever SQL it last held, makes the Active test below false. A
            // numeric value leaves the query closed, which triggers the name lookup.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[2].Text)) && Borland.Vcl.
              Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[2].Text) != "0") {
                ELeistung_ID.Text = "";
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                unterkunftPruefung = "1" + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[2].Text);

                try {
                    Borland.Vcl.Units.SysUtils.StrToInt(unterkunftPruefung);
                }

                catch (Borland.Delphi.EConvertError ) {
                    ComBLeistung.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[2].Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                }
            }

            else {
                ComBLeistung.Text = "";
                ELeistung_ID.Text = "";
            }

            // Runs only for a numeric accommodation ID. In the blank or "0" case the query is
            // still open from an earlier lookup, and in the text case it was just reopened. The
            // name goes into ComBLeistung and the ID into ELeistung_ID.
            if (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\" from \"VORGANG_UNTERKUNFT\" where \"UNTERKUNFT_ID_PK\"=:UnterkunftID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("UnterkunftID").Value = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[2].Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                ComBLeistung.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                ELeistung_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[2].Text);
            }

            // Resolves the service type ID to its name and keeps the ID in a separate field. A
            // type of 0 or blank clears both.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[3].Text)) && Borland.Vcl.
              Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[3].Text) != "0") {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\" from \"VORGANG_LEISTUNGSART\" where \"LEISTUNGSART_ID_PK\"=:LeistungsartID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LeistungsartID").Value = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[3].Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                ELeistungLeistungsart.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                ELeistungLeistungsart_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[3].Text);
            }

            else {
                ELeistungLeistungsart.Text = "";
                ELeistungLeistungsart_ID.Text = "";
            }

            // The payment type ID is resolved to its ABKZ for the combo text; a blank or "0"
            // clears the combo text.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[5].Text)) && Borland.Vcl.
              Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[5].Text) != "0") {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" wh" + "ere \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ZahlungsartID").Value = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[5].Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                ComBLeistungZahlungsart.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            }

            else
              ComBLeistungZahlungsart.Text = "";
            // PREIS is formatted with width 10 and two decimals, then trimmed; a blank shows the
            // formatted zero.
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[11].Text))) {
                ELeistungEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[11].Text) }));
            }

            else
              ELeistungEinzelpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.
                SysUtils.StrToFloat("0,00") }));
            ELeistungVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[8].Text);
            ELeistungBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[9].Text);
            // MWST equal to "X" marks a price plus VAT, and MWST_EUR goes to ELeistungPlusMwSt2.
            // Otherwise a non-zero MWST_EUR marks a price including VAT and goes to
            // ELeistungInklusiveMwSt2; with neither, both boxes are unchecked. Each branch writes
            // only one of the two amount boxes, so the other keeps its previous text.
            if (Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[14].Text) == "X") {
                CBLeistungPlusMwSt.Checked = true;
                CBLeistungInklusiveMwSt.Checked = false;
                if (Borland.Vcl.Units.SysUtils.
                  Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[15].Text) != "0" && !string.IsNullOrEmpty(
                  Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[
                  15].Text)))
                    ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { 
                      Borland.Vcl.Units.SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[15].Text) }));

                else
                  ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.
                    SysUtils.StrToFloat("0,00") }));
            }

            else if (Borland.Vcl.Units.SysUtils.
              Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[15].Text) != "0" && !string.IsNullOrEmpty(Borland.Vcl.
              Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[15].Text))) {
                ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { 
                  Borland.Vcl.Units.SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADODVorgangLeistungDetail.Fields[15].Text) }));
                CBLeistungInklusiveMwSt.Checked = true;
                CBLeistungPlusMwSt.Checked = false;
            }

            else {
                ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.
                  SysUtils.StrToFloat("0,00") }));
                CBLeistungInklusiveMwSt.Checked = false;
                CBLeistungPlusMwSt.Checked = false;
            }

            // Writes the displayed price back to PREIS1 of this service. The text is reparsed,
            // formatted to two decimals and its comma replaced by a dot, so a PREIS1 of 123,456 is
            // shown as 123,46 and stored as "123.46", and a blank PREIS1 is stored as "0.00".
            gesamtpreis = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.
              StrToFloat(Borland.Vcl.Units.SysUtils.Trim(ELeistungGesamtpreis.Text)) }));
            // abfrage and sqlZeilen refer to ADOQAllgemain and its SQL list, not to copies.
            // ExecSQL runs the UPDATE without opening a result set.
            abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            sqlZeilen = abfrage.SQL;
            sqlZeilen.Clear();
            sqlZeilen.Add("Update \"VORGANG_LEISTUNGEN\" Set \"PREIS1\"=:Preis" + " where " + "\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID");
            abfrage.Parameters.ParamByName("Preis").Value = gesamtpreis.Replace(',', '.');
            abfrage.Parameters.ParamByName("LeistungID").Value = leistungID;
            abfrage.ExecSQL();
        }

        else {
            // No services for this booking: the tab is enabled so one can be entered, and every
            // field is reset below.
            TSLeistung.Enabled = true;
            // The same read-only lock as above, except that this list also hides
            // BitBtnLeistungReiseteilnehmerAlle. It does not touch the flat-rate boxes or the
            // traveller insert and delete buttons.
            if (LeistungBearbeiten != wahr) {
                ELeistungVon.Enabled = false;
                ELeistungBis.Enabled = false;
                ComBLeistung.Enabled = false;
                ILeistungUnterkunft.Enabled = false;
                ELeistungBuchungsNR.Enabled = false;
                ELeistungAnzahl.Enabled = false;
                ComBLeistungZimmer.Enabled = false;
                ELeistungVeranstalter1.Enabled = false;
                ELeistungVeranstalter2.Enabled = false;
                ILeistungVeranstalter.Enabled = false;
                ELeistungEinzelpreis.Enabled = false;
                ComBLeistungZahlungsart.Enabled = false;
                CBLeistungInklusiveMwSt.Enabled = false;
                CBLeistungPlusMwSt.Enabled = false;
                ELeistungProvisionProzent.Enabled = false;
                ELeistungProvisionEuro.Enabled = false;
                ELeistungZubucherName.Enabled = false;
                RELeistungNotiz.Enabled = false;
                CBMitOhneMwSt.Enabled = false;
                ELeistungLeistungsart.Enabled = false;
                ILeistungLeistungsart.Enabled = false;
                LBLeistungServiceentgelt.Enabled = false;
                BitBtnLeistungServiceentgeltEntfernen.Visible = false;
                BitBtnLeistungServiceentgeltHinzufuegen.Visible = false;
                BitBtnLeistungReiseteilnehmerAlle.Visible = false;
            }

            // A new entry defaults to today for both dates, in the form DateToStr produces.
            ELeistungVon.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
            ELeistungBis.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
            ComBLeistungZimmer.Text = "";
            ELeistungVeranstalter1.Text = "";
            ELeistungVeranstalter2.Text = "";
            ELeistungVeranstalter_ID.Text = "";
            ComBLeistungZahlungsart.Text = "";
            ComBLeistung.Text = "";
            ELeistung_ID.Text = "";
            ELeistungProvisionProzent.Text = "";
            ELeistungProvisionEuro.Text = "";
            ELeistungZubucherName.Text = "";
            RELeistungNotiz.Text = "";
            CBLeistungInklusiveMwSt.Checked = false;
            CBLeistungPlusMwSt.Checked = false;
            ELeistungInklusiveMwSt2.Text = "";
            ELeistungPlusMwSt2.Text = "";
            CBMitOhneMwSt.Checked = false;
            ELeistungLeistungsart.Text = "";
            ELeistungLeistungsart_ID.Text = "";
            ELeistungEinzelpreis.Text = "";
            ELeistungGesamtpreis.Text = "";
            ELeistungAnzahl.Text = "";
            ELeistungNummer.Text = "";
            ELeistungBuchungsNR.Text = "";
            // The fee total goes back to "0,00" and the fee list is emptied, matching the defaults
            // used when a service has no fees.
            ELeistungGebuehr.Text = "0,00";
            LBLeistungServiceentgelt.Clear();
            // Leistung_Liste is cleared here as well, so the next call requeries the service list.
            Leistung_Liste = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSLeistungReisendeZugeordnet.Active = false;
        }
      }
  }

}
}

/*
 * Handles the bus and flight parts of the main form: choosing a bus origin, starting, editing,
 * saving and deleting bus legs, and deleting flight legs and flight tickets. All database work
 * goes through DataModule1. Its general query ADOQAllgemain gets new statement text for every
 * step, so each result must be read before the next statement replaces it. The data sets
 * ADODSBusdaten, ADODSBusTicket and ADODSFlugTicket are reopened to refresh lists. Bus editing
 * runs in a cycle: Neu or Bearbeiten enables the inputs, and a successful Speichern inserts or
 * updates and locks them again. The EBusLF_NR field decides between insert and update, and the
 * insert fills it back in.
 */
namespace Hauptformular {
    using System;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    
    
    public partial class TFHauptformular : Borland.Vcl.TForm {
        
        /// <summary>
        /// Sets up the main form's search combo with two criteria, preselects "NAME" and empties
        /// the search text. It then switches the four search-mode flags so that only
        /// ReisezielSuchen is on, and passes the key "BusVon" to VerwaltungReisezielAuswahl. Every
        /// write goes to the global FHauptformular instance, not through this.
        /// </summary>
        public void IBusVonClick(System.Object Sender) {
            
            // Clearing first keeps repeated clicks from adding the two criteria again.
            global::Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
            global::Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
            global::Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
            global::Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
            global::Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
            // All four flags are set together, so among them exactly one mode, ReisezielSuchen, is
            // active afterwards.
            global::Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
            global::Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
            global::Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
            global::Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
            // A ref argument must be an assignable variable, so the literal key is placed in a
            // local first.
            string auswahl = "BusVon";
            global::VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref auswahl);
        }
        
        /// <summary>
        /// Deletes the bus leg whose key is in EBus_ID, but only when no VORGANG_BUS_TICKET row
        /// points to it. If tickets exist, a message is shown and the row stays. In both outcomes,
        /// as long as the key is non-empty, the bus inputs are emptied, the date is reset to today
        /// and the editing controls are disabled.
        /// </summary>
        public void IBusLoeschenClick(System.Object Sender) {
            
            TADOQuery abfrage;
            TStrings zeilen;
            // The text is trimmed, so a field holding only spaces counts as empty in the check
            // below.
            string busId = Borland.Vcl.Units.SysUtils.Trim(EBus_ID.Text);
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_BUS_TICKET_ID_PK\",\"TICKET" +
                    "_NR\" From \"VORGANG_BUS_TICKET\" where \"VORGANG_BUS_ID_FK\"=:BUS_ID");
            // The ticket query runs before the empty-key test, so it also executes when EBus_ID is
            // empty; its result is simply not used then.
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BUS_ID").Value = busId;
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
            if (!string.IsNullOrEmpty(busId)) {
                // RecordCount is turned into text and compared with "0", so any positive count
                // blocks the delete. For example, two tickets give "2" and the message appears.
                if ((Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).RecordCount) != "0")) {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Datensatz kann nicht gelöscht werden! Wird verwendet");
                }
                else {
                    // The delete reuses the same shared query object. Its SQL is replaced, so the
                    // ticket result above is gone after this point.
                    abfrage = global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    zeilen = abfrage.SQL;
                    zeilen.Clear();
                    zeilen.Add("Delete from \"VORGANG_BUS\" Where \"VORGANG_BUS_ID_PK\"=:BUS_ID");
                    // The key is assigned again for the new statement text rather than relying on
                    // the value given to the select.
                    abfrage.Parameters.ParamByName("BUS_ID").Value = busId;
                    // ExecSQL is used because a delete returns no rows to open.
                    abfrage.ExecSQL();
                }
                // This reset runs whether or not the delete happened. After a refused delete the
                // fields are therefore blank too, although the row still exists.
                EBusNach1.Text = "";
                EBusNach2.Text = "";
                EBusVon1.Text = "";
                EBusVon2.Text = "";
                EBusNach_ID.Text = "";
                EBusVon_ID.Text = "";
                EBusAn.Text = "";
                EBusAb.Text = "";
                // The date does not stay empty; it gets today's date as text in the local short
                // date format.
                EBusDatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
                ComBBusAbfahrtsort.Text = "";
                ComBBusAb.Text = "";
                ComBBusAn.Text = "";
                EBusFahrzeug_ID.Text = "";
                EBusFahrzeugtyp.Text = "";
                EBusKennzeichen.Text = "";
                EBusLaenge.Text = "";
                EBusBreite.Text = "";
                EBusHoehe.Text = "";
                EBus_ID.Text = "";
                // Disabling the inputs returns the section to the locked state from which
                // IBusBearbeitenClick or IBusNeuClick unlock it.
                EBusNach1.Enabled = false;
                EBusNach2.Enabled = false;
                EBusVon1.Enabled = false;
                EBusVon2.Enabled = false;
                EBusAn.Enabled = false;
                EBusAb.Enabled = false;
                EBusDatum.Enabled = false;
                IBusVon.Enabled = false;
                IBusNach.Enabled = false;
                IBusFahrzeug.Enabled = false;
                ComBBusAb.Enabled = false;
                ComBBusAn.Enabled = false;
                ComBBusAbfahrtsort.Enabled = false;
            }
        }
        
        /// <summary>
        /// Checks the bus form, then stores it. When EBusLF_NR is empty it inserts a new
        /// VORGANG_BUS row; otherwise it updates the row with that LF_NR. Afterwards it reloads
        /// ADODSBusdaten for the current Vorgang and locks the inputs. Von and Nach keys are
        /// required. The vehicle, the time references and the transport field fall back to a single
        /// space, and both times are cut to five characters.
        /// </summary>
        public void IBusSpeichernClick(System.Object Sender) {
            
            TStrings einfuegenZeilen;
            TStrings aendernZeilen;
            string bedingung;
            string verknuepfung;
            string auswahl;
            TADOQuery einfuegenAbfrage;
            TADOQuery aendernAbfrage;
            string neueBusId;
            string letzteBusId;
            string lfNr;
            string transportmittel;
            // All inputs are read and trimmed once up front; later steps use these locals, not the
            // controls.
            string nachId = Borland.Vcl.Units.SysUtils.Trim(EBusNach_ID.Text);
            string vonId = Borland.Vcl.Units.SysUtils.Trim(EBusVon_ID.Text);
            string an = Borland.Vcl.Units.SysUtils.Trim(EBusAn.Text);
            string ab = Borland.Vcl.Units.SysUtils.Trim(EBusAb.Text);
            string datum = Borland.Vcl.Units.SysUtils.Trim(EBusDatum.Text);
            string abfahrtsort = Borland.Vcl.Units.SysUtils.Trim(ComBBusAbfahrtsort.Text);
            string abBezug = Borland.Vcl.Units.SysUtils.Trim(ComBBusAb.Text);
            string anBezug = Borland.Vcl.Units.SysUtils.Trim(ComBBusAn.Text);
            string fahrzeugId = Borland.Vcl.Units.SysUtils.Trim(EBusFahrzeug_ID.Text);
            string busId = Borland.Vcl.Units.SysUtils.Trim(EBus_ID.Text);
            string vorgangId = Borland.Vcl.Units.SysUtils.Trim(EBusVorgang_ID.Text);
            string kundeId = Borland.Vcl.Units.SysUtils.Trim(EBusKD_ID.Text);
            lfNr = Borland.Vcl.Units.SysUtils.Trim(EBusLF_NR.Text);
            transportmittel = Borland.Vcl.Units.SysUtils.Trim(EBusTransportmittel.Text);
            // A missing vehicle becomes one space rather than an empty string, so KD_KFZ_ID always
            // receives a non-empty value.
            if (string.IsNullOrEmpty(fahrzeugId)) {
                fahrzeugId = " ";
            }
            // Von is checked before Nach. When both are missing, only the Von message appears and
            // focus goes to EBusVon1. Nothing is written in either failure case.
            if (string.IsNullOrEmpty(vonId)) {
                Borland.Vcl.Units.Dialogs.ShowMessage("Von muß angegeben werden!");
                EBusVon1.SetFocus();
            }
            else {
                if (string.IsNullOrEmpty(nachId)) {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Nach muß angegeben werden!");
                    EBusNach1.SetFocus();
                }
                else {
                    // The same one-space fallback as for the vehicle, applied only once both
                    // required keys are present.
                    if (string.IsNullOrEmpty(anBezug)) {
                        anBezug = " ";
                    }
                    if (string.IsNullOrEmpty(abBezug)) {
                        abBezug = " ";
                    }
                    if (string.IsNullOrEmpty(transportmittel)) {
                        transportmittel = " ";
                    }
                    // Keeps at most the first five characters: "14:30:00" becomes "14:30", "9:05"
                    // stays "9:05", and an empty time stays empty.
                    if (!string.IsNullOrEmpty(an)) {
                        an = an.Substring(0, Math.Min(5, an.Length));
                    }
                    if (!string.IsNullOrEmpty(ab)) {
                        ab = ab.Substring(0, Math.Min(5, ab.Length));
                    }
                    ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                    global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Looks up the departure place shown in the combo by its text in
                    // VORGANG_ABFAHRTORT to get its key.
                    global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABFAHRTORT_ID_PK\" from \"VORGANG_ABFAHRTORT\" where \"ABF" +
                            "AHRTORT\"=:ABFAHRTORT");
                    global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ABFAHRTORT").Value = Borland.Vcl.Units.SysUtils.Trim(abfahrtsort);
                    ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                    // From here on, abfahrtsort holds the key from the first result field, not the
                    // place name. Both insert and update store it in ABFAHRTORT_ID_FK. It must be
                    // read now, because the shared query is overwritten next.
                    abfahrtsort = ((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(((int)(0))).Text;
                    // An empty LF_NR means the leg has not been stored yet, so a new row is
                    // created; a filled one leads to the update branch.
                    if (string.IsNullOrEmpty(lfNr)) {
                        ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                        global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // The alias gives the aggregate column the key's name; only field 0 is
                        // read.
                        global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select max(\"VORGANG_BUS_ID_PK\") VORGANG_BUS_ID_PK from \"VORGANG_BUS\"");
                        ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                        // A NULL maximum, as MAX gives over an empty table, reads as empty text.
                        // In that case the fixed start key "010000" is used instead of a derived
                        // one.
                        if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(((int)(0))))).Text))) {
                            letzteBusId = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(((int)(0))))).Text);
                            string schritt = "1";
                            // IdBerechnen derives the next key from the highest existing key and
                            // the step "1". Both are passed by ref, hence the locals.
                            neueBusId = global::ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref letzteBusId, ref schritt);
                        }
                        else {
                            neueBusId = "010000";
                        }
                        // The insert reuses ADOQAllgemain; the max result is no longer needed
                        // because neueBusId already holds the new key.
                        einfuegenAbfrage = global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                        einfuegenZeilen = einfuegenAbfrage.SQL;
                        einfuegenZeilen.Clear();
                        // LF_NR is not in the column list, so this insert does not set it; its
                        // value is read back by key below.
                        einfuegenZeilen.Add("Insert into \"VORGANG_BUS\" (\"VORGANG_ID_FK\",\"KD_KFZ_ID_FK\",\"TAG\",\"REISEZIEL_ID_FK_AB" +
                                "\",\"REISEZIEL_ID_FK_ZIEL\",\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"ABFAHRTORT_ID_FK\",\"VORGANG_BUS_ID_PK\",\"TRANSPO" +
                                "RTMITTEL\")");
                        einfuegenZeilen.Add("VALUES (:VORGANG_ID,:KD_KFZ_ID,:TAG,:REISEZIEL_AB,:REISEZIEL_ZIEL,:AB,:ABBZG");
                        einfuegenZeilen.Add(",:AN,:ANBZG,:ABFAHRTORT,:BUS_ID,:TRANSPORTMITTEL)");
                        // VORGANG_ID_FK is written only here. The update branch never changes
                        // which Vorgang a leg belongs to.
                        einfuegenAbfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
                        einfuegenAbfrage.Parameters.ParamByName("KD_KFZ_ID").Value = fahrzeugId;
                        // TAG receives the trimmed text of EBusDatum as it stands, with no
                        // conversion in this code.
                        einfuegenAbfrage.Parameters.ParamByName("TAG").Value = datum;
                        einfuegenAbfrage.Parameters.ParamByName("REISEZIEL_AB").Value = vonId;
                        einfuegenAbfrage.Parameters.ParamByName("REISEZIEL_ZIEL").Value = nachId;
                        einfuegenAbfrage.Parameters.ParamByName("AB").Value = ab;
                        einfuegenAbfrage.Parameters.ParamByName("ABBZG").Value = abBezug;
                        einfuegenAbfrage.Parameters.ParamByName("AN").Value = an;
                        einfuegenAbfrage.Parameters.ParamByName("ANBZG").Value = anBezug;
                        einfuegenAbfrage.Parameters.ParamByName("ABFAHRTORT").Value = abfahrtsort;
                        einfuegenAbfrage.Parameters.ParamByName("BUS_ID").Value = neueBusId;
                        einfuegenAbfrage.Parameters.ParamByName("TRANSPORTMITTEL").Value = transportmittel;
                        einfuegenAbfrage.ExecSQL();
                        // Showing the new key lets IBusLoeschenClick find this row later, since
                        // that method deletes by VORGANG_BUS_ID_PK.
                        EBus_ID.Text = neueBusId;
                        ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                        global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        // Reads back the LF_NR that the database holds for the row just inserted.
                        global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LF_NR\" from \"VORGANG_BUS\" where \"VORGANG_BUS_ID_PK\"=:BUS_ID");
                        global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BUS_ID").Value = neueBusId;
                        ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                        // Filling EBusLF_NR sends the next save of this form to the update branch,
                        // so saving twice does not insert a second row.
                        EBusLF_NR.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0))).Text);
                    }
                    else {
                        aendernAbfrage = global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                        aendernZeilen = aendernAbfrage.SQL;
                        aendernZeilen.Clear();
                        // The update matches on LF_NR, not on VORGANG_BUS_ID_PK. It leaves the
                        // row's key and VORGANG_ID_FK as they are.
                        aendernZeilen.Add("Update \"VORGANG_BUS\" Set \"KD_KFZ_ID_FK\"=:KD_KFZ_ID,\"TAG\"=:TAG,\"REISEZIEL_ID_FK_AB\"=:REISEZIEL_AB" +
                                ",\"REISEZIEL_ID_FK_ZIEL\"=:REISEZIEL_ZIEL,\"AB\"=:AB,\"ABBZG\"=:ABBZG,");
                        aendernZeilen.Add("\"AN\"=:AN,\"ANBZG\"=:ANBZG,\"ABFAHRTORT_ID_FK\"=:ABFAHRTORT,\"TRANSPORTMITTEL\"=:TRANSPORTMITTEL" +
                                " where \"LF_NR\"=:LF_NR");
                        aendernAbfrage.Parameters.ParamByName("KD_KFZ_ID").Value = fahrzeugId;
                        aendernAbfrage.Parameters.ParamByName("TAG").Value = datum;
                        aendernAbfrage.Parameters.ParamByName("REISEZIEL_AB").Value = vonId;
                        aendernAbfrage.Parameters.ParamByName("REISEZIEL_ZIEL").Value = nachId;
                        aendernAbfrage.Parameters.ParamByName("AB").Value = ab;
                        aendernAbfrage.Parameters.ParamByName("ABBZG").Value = abBezug;
                        aendernAbfrage.Parameters.ParamByName("AN").Value = an;
                        aendernAbfrage.Parameters.ParamByName("ANBZG").Value = anBezug;
                        aendernAbfrage.Parameters.ParamByName("ABFAHRTORT").Value = abfahrtsort;
                        aendernAbfrage.Parameters.ParamByName("TRANSPORTMITTEL").Value = transportmittel;
                        // If this LF_NR matches no row, ExecSQL changes nothing and no message is
                        // shown.
                        aendernAbfrage.Parameters.ParamByName("LF_NR").Value = lfNr;
                        aendernAbfrage.ExecSQL();
                    }
                    // The list selects the bus legs with the joined destination name, matched
                    // through REISEZIEL_ID_FK_ZIEL. A left join keeps legs whose destination key
                    // finds no match.
                    auswahl = "Select \"VORGANG_BUS_ID_PK\",\"KD_KFZ_ID_FK\",\"VORGANG_REISEZIEL\".\"REISEZIE" +
                        "L\",\"TAG\",\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"VORGANG_BUS\".\"LF_NR\" from \"VORGANG_BUS\"";
                    verknuepfung = "Left Join \"VORGANG_REISEZIEL\"on \"VORGANG_BUS\".\"REISEZIEL_ID_FK_ZIEL\" = \"" +
                        "VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_PK\"";
                    // Rows are limited to the current Vorgang and sorted by day, then by AB, which
                    // is stored as text of at most five characters.
                    bedingung = "where \"VORGANG_ID_FK\" = :VORGANG_ID " + "order by \"TAG\",\"AB\"";
                    ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten)).Active = false;
                    // The three parts are joined without added spaces; the quotes around
                    // identifiers currently keep the tokens apart. An edit that ends a part with a
                    // bare word needs a separating space.
                    global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.CommandText = auswahl + verknuepfung + bedingung;
                    // The value is assigned after CommandText, because the parameter belongs to
                    // the command text just set.
                    global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
                    ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten)).Active = true;
                    // After a successful save the inputs become read-only and BusdatenBearbeiten
                    // is cleared, which undoes IBusBearbeitenClick. On a validation failure none
                    // of this runs, so the form stays editable.
                    EBusNach1.Enabled = false;
                    EBusNach2.Enabled = false;
                    EBusVon1.Enabled = false;
                    EBusVon2.Enabled = false;
                    EBusAn.Enabled = false;
                    EBusAb.Enabled = false;
                    EBusDatum.Enabled = false;
                    IBusVon.Enabled = false;
                    IBusNach.Enabled = false;
                    IBusFahrzeug.Enabled = false;
                    ComBBusAb.Enabled = false;
                    ComBBusAn.Enabled = false;
                    ComBBusAbfahrtsort.Enabled = false;
                    EBusTransportmittel.Enabled = false;
                    BusdatenBearbeiten = false;
                }
            }
        }
        
        /// <summary>
        /// Unlocks the same bus inputs that a successful save locks, puts the cursor in the date
        /// field with its text selected, and sets BusdatenBearbeiten. Nothing is reloaded; editing
        /// starts from whatever the fields currently hold.
        /// </summary>
        public void IBusBearbeitenClick(System.Object Sender) {
            EBusNach1.Enabled = true;
            EBusNach2.Enabled = true;
            EBusVon1.Enabled = true;
            EBusVon2.Enabled = true;
            EBusAn.Enabled = true;
            EBusAb.Enabled = true;
            EBusDatum.Enabled = true;
            IBusVon.Enabled = true;
            IBusNach.Enabled = true;
            IBusFahrzeug.Enabled = true;
            ComBBusAb.Enabled = true;
            ComBBusAn.Enabled = true;
            ComBBusAbfahrtsort.Enabled = true;
            EBusTransportmittel.Enabled = true;
            // SetFocus needs an enabled control, so it has to follow the Enabled assignments
            // above.
            EBusDatum.SetFocus();
            EBusDatum.SelectAll();
            BusdatenBearbeiten = true;
        }
        
        /// <summary>
        /// Empties the bus form for a new leg and pre-fills date and route from the current
        /// Vorgang. If no legs are listed yet, the leg gets the Vorgang start date and its
        /// origin-to-destination route. Otherwise it gets the end date and the reverse route.
        /// EBusLF_NR is emptied, so the next save inserts; BusdatenBearbeiten is left unchanged.
        /// </summary>
        public void IBusNeuClick(System.Object Sender) {
            // Used only in the comparison with ADODSBusdaten.Active below, where it stands for
            // true.
            bool aktiv = true;
            EBusNach1.Text = "";
            EBusNach2.Text = "";
            EBusVon1.Text = "";
            EBusVon2.Text = "";
            EBusNach_ID.Text = "";
            EBusVon_ID.Text = "";
            EBusAn.Text = "";
            EBusAb.Text = "";
            EBusDatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
            ComBBusAbfahrtsort.Text = "";
            // Both time references start as "Ortszeiten" instead of blank.
            ComBBusAb.Text = "Ortszeiten";
            ComBBusAn.Text = "Ortszeiten";
            EBusFahrzeug_ID.Text = "";
            EBusFahrzeugtyp.Text = "";
            EBusKennzeichen.Text = "";
            EBusLaenge.Text = "";
            EBusBreite.Text = "";
            EBusHoehe.Text = "";
            EBus_ID.Text = "";
            // Clearing LF_NR is what sends the next IBusSpeichernClick to the insert branch.
            EBusLF_NR.Text = "";
            EBusTicketNR.Text = "";
            EBusTransportmittel.Text = "";
            EBusNach1.Enabled = true;
            EBusNach2.Enabled = true;
            EBusVon1.Enabled = true;
            EBusVon2.Enabled = true;
            EBusAn.Enabled = true;
            EBusAb.Enabled = true;
            EBusDatum.Enabled = true;
            IBusVon.Enabled = true;
            IBusNach.Enabled = true;
            IBusFahrzeug.Enabled = true;
            ComBBusAb.Enabled = true;
            ComBBusAn.Enabled = true;
            ComBBusAbfahrtsort.Enabled = true;
            EBusTransportmittel.Enabled = true;
            // Focus is set here, and again at the end, after the date text has been replaced.
            EBusDatum.SetFocus();
            EBusDatum.SelectAll();
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket)).Active = false;
            // The ticket list is reopened with a fixed filter on '0' rather than a stored bus key,
            // so it no longer shows the tickets of the leg displayed before.
            global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.CommandText = "Select \"VORGANG_BUS_TICKET_ID_PK\",\"TICKET_NR\" From \"VORGANG_BUS_TICKET\" where \"VORG" +
                "ANG_BUS_ID_FK\"=\'0\'";
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket)).Active = true;
            string vorgangId = Borland.Vcl.Units.SysUtils.Trim(LVorgang5.Caption);
            // Drops the first eight characters of the trimmed caption and trims again; a
            // 13-character caption leaves its last five. A caption shorter than eight characters
            // makes Substring throw ArgumentOutOfRangeException, and exactly eight gives an empty
            // key.
            vorgangId = Borland.Vcl.Units.SysUtils.Trim(vorgangId.Substring(8));
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // One Vorgang row supplies the date range and the origin and destination keys. Fields
            // are read by position 0 to 3 below, so the column order here must stay as it is.
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VOM\",\"BIS\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\" From \"VORG" +
                    "ANG\"  where \"VORGANG_ID_PK\"= :VORGANG_ID");
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
            string vom = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0))).Text);
            string bis = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1))).Text);
            string reisezielAbId = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2))).Text);
            string reisezielZielId = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(3))).Text);
            string anzahl;
            // Existing legs are counted only when the bus list data set is open; a closed one
            // counts as zero.
            if ((((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten)).Active == aktiv)) {
                anzahl = Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten)).RecordCount);
            }
            else {
                anzahl = "0";
            }
            // With legs already present, the new leg takes the end date BIS and runs backwards.
            // Von gets the Vorgang destination and Nach its origin.
            if ((anzahl != "0")) {
                EBusDatum.Text = Borland.Vcl.Units.SysUtils.Trim(bis);
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Field 0, the key, goes into the _ID box, field 1 (CODE) into the first text box
                // and field 2 (REISEZIEL) into the second.
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIE" +
                        "L\"  where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
                // The destination key of the Vorgang fills the Von fields in this branch.
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = reisezielZielId;
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                EBusVon1.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1))).Text);
                EBusVon2.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2))).Text);
                EBusVon_ID.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0))).Text);
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIE" +
                        "L\"  where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
                // The origin key of the Vorgang fills the Nach fields in this branch.
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = reisezielAbId;
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                EBusNach1.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1))).Text);
                EBusNach2.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2))).Text);
                EBusNach_ID.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0))).Text);
            }
            else {
                // Without listed legs the leg runs forward: date VOM, Nach from the Vorgang
                // destination, Von from its origin.
                EBusDatum.Text = Borland.Vcl.Units.SysUtils.Trim(vom);
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIE" +
                        "L\"  where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = reisezielZielId;
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                EBusNach1.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1))).Text);
                EBusNach2.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2))).Text);
                EBusNach_ID.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0))).Text);
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIE" +
                        "L\"  where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
                global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = reisezielAbId;
                ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                EBusVon1.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1))).Text);
                EBusVon2.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2))).Text);
                EBusVon_ID.Text = Borland.Vcl.Units.SysUtils.Trim(((Borland.Vcl.TField)(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0))).Text);
            }
            // This runs after the date text was replaced, so the selection covers the date filled
            // in from VOM or BIS.
            EBusDatum.SetFocus();
            EBusDatum.SelectAll();
        }
        
        /// <summary>
        /// Deletes the flight leg whose LF_NR is in EFlugdatenLF_NR, unless VORGANG_FLUG_TICKET
        /// rows reference its EFlugdaten_ID. The inputs are emptied and disabled only after an
        /// actual delete, unlike the bus delete, which also empties them when it refuses.
        /// </summary>
        public void IFlugdatenLoeschenClick(System.Object Sender) {
            
            TADOQuery abfrage;
            TStrings zeilen;
            string lfNr = Borland.Vcl.Units.SysUtils.Trim(EFlugdatenLF_NR.Text);
            string flugId = Borland.Vcl.Units.SysUtils.Trim(EFlugdaten_ID.Text);
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = false;
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_FLUG_TICKET_ID_PK\",\"TICKET_NR\",\"FILEKEY\" From \"VORGANG_" +
                    "FLUG_TICKET\" where \"VORGANG_FLUG_ID_FK\"=:FLUG_ID");
            // The ticket check runs before the empty test and uses the flight key, while the guard
            // and the delete use LF_NR. Both fields need to belong to the same leg for the check
            // to apply to the deleted row.
            global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("FLUG_ID").Value = flugId;
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
            if (!string.IsNullOrEmpty(lfNr)) {
                // The same rule as for buses: any non-zero ticket count blocks the delete and
                // keeps the form as it is.
                if ((Borland.Vcl.Units.SysUtils.IntToStr(((Borland.Vcl.TDataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).RecordCount) != "0")) {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Datensatz kann nicht gelöscht werden! Wird verwendet");
                }
                else {
                    abfrage = global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    zeilen = abfrage.SQL;
                    zeilen.Clear();
                    // The row is matched by LF_NR, not by the flight key used in the ticket check.
                    zeilen.Add("Delete from \"VORGANG_FLUG\" Where \"LF_NR\"=:LF_NR");
                    abfrage.Parameters.ParamByName("LF_NR").Value = lfNr;
                    abfrage.ExecSQL();
                    EFlugdaten_ID.Text = "";
                    EFlugdatenNach1.Text = "";
                    EFlugdatenNach2.Text = "";
                    EFlugdatenVon1.Text = "";
                    EFlugdatenVon2.Text = "";
                    // Both direction check boxes are unticked, as well as disabled below.
                    CBFlugdatenRueck.Checked = false;
                    CBFlugdatenHin.Checked = false;
                    EFlugdatenAn.Text = "";
                    EFlugdatenAb.Text = "";
                    // The date field is reset to today's date in the local short date format, not
                    // emptied.
                    EFlugdaten.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
                    EFlugdatenFlug.Text = "";
                    ComBFlugdatenKlasse.Text = "";
                    ComBFlugdatenAb.Text = "";
                    ComBFlugdatenAn.Text = "";
                    EFlugdatenLF_NR.Text = "";
                    EFlugdatenNach1.Enabled = false;
                    EFlugdatenNach2.Enabled = false;
                    EFlugdatenVon1.Enabled = false;
                    EFlugdatenVon2.Enabled = false;
                    CBFlugdatenRueck.Enabled = false;
                    CBFlugdatenHin.Enabled = false;
                    EFlugdatenAn.Enabled = false;
                    EFlugdatenAb.Enabled = false;
                    EFlugdaten.Enabled = false;
                    EFlugdatenFlug.Enabled = false;
                    IFlugdatenVon.Enabled = false;
                    IFlugdatenNach.Enabled = false;
                    ComBFlugdatenAb.Enabled = false;
                    ComBFlugdatenAn.Enabled = false;
                    ComBFlugdatenKlasse.Enabled = false;
                }
            }
        }
        
        /// <summary>
        /// Deletes one flight ticket by its key when EFlugdatenTicket_ID is non-empty. Then it
        /// empties and locks the ticket inputs and reopens ADODSFlugTicket for the current flight,
        /// so the list no longer shows the deleted ticket. The reset and the reload also run when
        /// no ticket key was given.
        /// </summary>
        public void IFlugdatenTicketLoeschenClick(System.Object Sender) {
            
            TADOQuery abfrage;
            TStrings zeilen;
            string ticketId = Borland.Vcl.Units.SysUtils.Trim(EFlugdatenTicket_ID.Text);
            string flugId = Borland.Vcl.Units.SysUtils.Trim(EFlugdaten_ID.Text);
            // An empty ticket key skips only the delete; the steps after it still run.
            if (!string.IsNullOrEmpty(ticketId)) {
                abfrage = global::Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                zeilen = abfrage.SQL;
                zeilen.Clear();
                zeilen.Add("Delete from \"VORGANG_FLUG_TICKET\" Where \"VORGANG_FLUG_TICKET_ID_PK\"=:TICKET_ID");
                abfrage.Parameters.ParamByName("TICKET_ID").Value = ticketId;
                abfrage.ExecSQL();
            }
            EFlugdatenTicketNr.Text = "";
            CBFlugdatenFilekey.Checked = false;
            EFlugdatenTicketNr.Enabled = false;
            CBFlugdatenFilekey.Enabled = false;
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket)).Active = false;
            // The reload filters on the flight key read at the start, so the list shows the
            // tickets of the flight currently in the form.
            global::Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.CommandText = "Select \"VORGANG_FLUG_TICKET_ID_PK\",\"TICKET_NR\",\"FILEKEY\" From \"VORGANG_FLUG" +
                    "_TICKET\" where \"VORGANG_FLUG_ID_FK\"=:FLUG_ID";
            // The value is assigned after CommandText, because the parameter belongs to the
            // command text just set.
            global::Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Parameters.ParamByName("FLUG_ID").Value = flugId;
            ((Borland.Vcl.TCustomADODataSet)(global::Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket)).Active = true;
        }
    }
}

/*
 * Refreshes the Vorgaenge page of the main form each time it is shown. It clears the form-wide
 * mode flags and then checks the source flags in a fixed order. If a Vorgang number is given, from
 * an edit box or from a label caption, it loads that one record through the Rueck stored procedure
 * and falls back to the archive procedure when that returns no rows. Otherwise it opens the full
 * list procedure with an ANZAHL value derived from the highest LF_NR. Each branch points the
 * shared data source DSProc_VORGAN_LISTE at the dataset it opened, and the search controls are
 * reset at the end unless an early return skipped that.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Office.Interop.Word;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.VclRtl;
using Borland.VclDbRtl;
using Borland.Delphi;

namespace Hauptformular
{
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Show handler for the Vorgaenge tab. It runs the five source checks in order (Vorgang,
        /// VorgangReisende, Leistung_Liste, Abfahrt_Liste, Abfahrt_Detail), so only the first flag
        /// that is set decides which list is loaded. The empty-number returns leave the method
        /// before the reset block at the end, but the mode flags have already been cleared by then.
        /// </summary>
        public void TSVorgaengeShow(object Sender) {
            // Comparisons such as Vorgang == ja are plain truth tests on the flags.
            bool ja = true;
            // Turns off every other page and search mode so that later handlers reading these
            // shared flags see only the Vorgang list and its search as active.
            Filiale = false;
            Kunde_Detail = false;
            Kunde_AP = false;
            Kunde_Notiz = false;
            Unterkunft = false;
            Termin = false;
            Veranstalter_AP = false;
            Veranstalter = false;
            Veranstalter_Detail = false;
            Bank = false;
            Auszug_Detail = false;
            Parameter = false;
            Kunde_Liste = false;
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
            Vorgang_Leistung = false;
            ParamUStVoll = false;
            ParamUStHalb = false;
            ParamEntgelt100 = false;
            ParamEntgelt25 = false;
            ParamEntgelt5 = false;
            ParamEntgeltSteuerfrei = false;
            ParamUmbuchungskonto = false;
            // This is the only search flag switched on; the other Suchen flags are cleared so a
            // search dispatcher elsewhere on the form acts on the Vorgang list.
            VorgangSuchen = true;
            Kundensuche = false;
            KundeAPSuche = false;
            Leistung_Suchen = false;
            VeranstalterSuchen = false;
            VeranstalterAPSuchen = false;
            LeistungsartSuchen = false;
            ReisezielSuchen = false;
            UnterkunftSuchen = false;
            FilialeSuchen = false;
            TerminSuchen = false;
            BarverkaufSuchen = false;
            BankSuchen = false;
            KontenrahmenSuchen = false;
            AuszugSuchen = false;
            VorgangReisendeSuchen = false;
            VorgangSuchenDetail = false;
            UnterkunftVerwaltungSuchen = false;
            // Makes the archive radio group visible on this page and selects its first entry each
            // time the tab is shown.
            Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = true;
            Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.ItemIndex = 0;
            // Sets VorgangAnzeigen only when arriving from the Termin side; otherwise its earlier
            // value is kept.
            if (VonTermin == ja) {
                VorgangAnzeigen = true;
            }
            int anzahl;
            string maxNr, vorgangNr, paramName;
            // Vorgang mode takes the number typed into EVorgangBuchungsNR; an empty field means
            // the whole list is shown instead of a single record.
            if (Vorgang == ja) {
                vorgangNr = SysUtils.Trim(EVorgangBuchungsNR.Text);
                // In edit mode an empty number ends the method at once, so the grid, the Vorgang
                // flag and the search fields keep their current state.
                if (VorgangBearbeiten == ja) {
                    if (string.IsNullOrEmpty(vorgangNr)) {
                        return;
                    }
                }
                // Without a number, the list size is derived from the highest LF_NR in VORGANG.
                if (string.IsNullOrEmpty(vorgangNr)) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // ADOQAllgemain is a shared general-purpose query, so it is closed and its SQL
                    // replaced before each use.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG\".\"LF_NR\") \"LF_NR\" from \"VORGANG\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    maxNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                    // An empty VORGANG table gives an empty maximum; it is treated as 0 so the
                    // StrToInt calls below receive integer text.
                    if (string.IsNullOrEmpty(maxNr)) {
                        maxNr = "0";
                    }
                    // The data source is bound to the list procedure before the decision about
                    // reopening it, so the grid shows this dataset even when it is not reopened
                    // below.
                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE;
                    // With more than 60 entries, ANZAHL becomes the maximum minus 30; for example
                    // LF_NR 100 gives ANZAHL "70", while any maximum of 60 or less gives "0".
                    if (SysUtils.StrToInt(maxNr) > 60) {
                        maxNr = SysUtils.IntToStr(SysUtils.StrToInt(maxNr) - 30);
                        // If search text is present, the procedure is not reopened and keeps its
                        // previous result. This check runs before ESuchen is cleared at the end of
                        // the method.
                        if (string.IsNullOrEmpty(SysUtils.Trim(ESuchen.Text))) {
                            paramName = "ANZAHL";
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
                            // The procedure is closed first because opening an already active
                            // dataset does nothing; closing, setting the parameter and reopening
                            // makes it run again with the new ANZAHL.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(paramName).Value = maxNr;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
                        }
                    } else {
                        // In this path ANZAHL is passed as the string "0", while the final else
                        // branch passes the integer 0 for the same parameter.
                        maxNr = "0";
                        paramName = "ANZAHL";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(paramName).Value = maxNr;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
                    }
                } else {
                    // A typed number loads just that Vorgang via the VORGANG_ID parameter of the
                    // Rueck procedure.
                    paramName = "VORGANG_ID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Parameters.ParamByName(paramName).Value = vorgangNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Prepared = true;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = true;
                    // The grid is bound to the live result first and switched to the archive
                    // dataset only if that result is empty.
                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
                    // No row in the live procedure means the number is looked up with the same
                    // VORGANG_ID in the archive procedure.
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.RecordCount == 0) {
                        paramName = "VORGANG_ID";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Parameters.ParamByName(paramName).Value = vorgangNr;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Prepared = true;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = true;
                        Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV;
                    }
                    // Clearing Vorgang here stops a later show of the tab from reloading this
                    // single record; the reset block at the end clears it again.
                    Vorgang = false;
                    DBGridVorgaenge_Liste.SetFocus();
                }
            } else if (VorgangReisende == ja) {
                // For the travellers view the number comes from the LVorgang caption rather than
                // from an edit box.
                vorgangNr = SysUtils.Trim(LVorgang.Caption);
                // Takes the text after the first colon; for example "Vorgang: 1234" gives "1234".
                // Without a colon, IndexOf returns -1, so Substring(0) keeps the whole caption.
                vorgangNr = SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
                // A caption with nothing after the colon leaves no number, and the method returns
                // before the reset block.
                if (string.IsNullOrEmpty(vorgangNr)) {
                    return;
                }
                paramName = "VORGANG_ID";
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Parameters.ParamByName(paramName).Value = vorgangNr;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Prepared = true;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = true;
                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
                // Same archive fallback as in the Vorgang branch: an empty live result is replaced
                // by the archive lookup for the same number.
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.RecordCount == 0) {
                    paramName = "VORGANG_ID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Parameters.ParamByName(paramName).Value = vorgangNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Prepared = true;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = true;
                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV;
                }
                Vorgang = false;
                DBGridVorgaenge_Liste.SetFocus();
            } else if (Leistung_Liste == ja) {
                // Leistung_Liste mode reads the number from LVorgang2 and then follows the same
                // load-and-fallback steps as the travellers view.
                vorgangNr = SysUtils.Trim(LVorgang2.Caption);
                vorgangNr = SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
                if (string.IsNullOrEmpty(vorgangNr)) {
                    return;
                }
                paramName = "VORGANG_ID";
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Parameters.ParamByName(paramName).Value = vorgangNr;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Prepared = true;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = true;
                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.RecordCount == 0) {
                    paramName = "VORGANG_ID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Parameters.ParamByName(paramName).Value = vorgangNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Prepared = true;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = true;
                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV;
                }
                Vorgang = false;
                DBGridVorgaenge_Liste.SetFocus();
            } else if (Abfahrt_Liste == ja) {
                // Abfahrt_Liste mode reads the number from LVorgang4; the parsing and archive
                // fallback match the branches above.
                vorgangNr = SysUtils.Trim(LVorgang4.Caption);
                vorgangNr = SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
                if (string.IsNullOrEmpty(vorgangNr)) {
                    return;
                }
                paramName = "VORGANG_ID";
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Parameters.ParamByName(paramName).Value = vorgangNr;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Prepared = true;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = true;
                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.RecordCount == 0) {
                    paramName = "VORGANG_ID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Parameters.ParamByName(paramName).Value = vorgangNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Prepared = true;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = true;
                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV;
                }
                Vorgang = false;
                DBGridVorgaenge_Liste.SetFocus();
            } else if (Abfahrt_Detail == ja) {
                // Abfahrt_Detail mode reads the number from LVorgang5; the parsing and archive
                // fallback match the branches above.
                vorgangNr = SysUtils.Trim(LVorgang5.Caption);
                vorgangNr = SysUtils.Trim(vorgangNr.Substring(vorgangNr.IndexOf(':') + 1));
                if (string.IsNullOrEmpty(vorgangNr)) {
                    return;
                }
                paramName = "VORGANG_ID";
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Parameters.ParamByName(paramName).Value = vorgangNr;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Prepared = true;
                Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.Active = true;
                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck.RecordCount == 0) {
                    paramName = "VORGANG_ID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Parameters.ParamByName(paramName).Value = vorgangNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Prepared = true;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV.Active = true;
                    Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV;
                }
                Vorgang = false;
                DBGridVorgaenge_Liste.SetFocus();
            } else {
                // With no source flag set, the full list is loaded using the same Max(LF_NR) rule
                // as the Vorgang branch without a number.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"VORGANG\".\"LF_NR\") \"LF_NR\" from \"VORGANG\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                maxNr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                if (string.IsNullOrEmpty(maxNr)) {
                    maxNr = "0";
                }
                Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE;
                // With more than 60 entries, ANZAHL is the maximum minus 30; for example 61 gives
                // 31. The string is converted back to an int so the parameter gets an integer
                // value.
                if (SysUtils.StrToInt(maxNr) > 60) {
                    maxNr = SysUtils.IntToStr(SysUtils.StrToInt(maxNr) - 30);
                    anzahl = SysUtils.StrToInt(maxNr);
                    // As in the Vorgang branch, existing search text leaves the list procedure
                    // unopened, although the data source has already been pointed at it.
                    if (string.IsNullOrEmpty(SysUtils.Trim(ESuchen.Text))) {
                        paramName = "ANZAHL";
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(paramName).Value = anzahl;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
                    }
                } else {
                    // For 60 or fewer entries ANZAHL is 0, and the procedure is always reopened
                    // here regardless of search text.
                    anzahl = 0;
                    paramName = "ANZAHL";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Parameters.ParamByName(paramName).Value = anzahl;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Prepared = true;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_VORGANG_LISTE.Active = true;
                }
            }
            // Reached only when no early return happened. It marks the list as the active view and
            // clears the source flag so the next show starts from the default list unless a caller
            // sets a flag again.
            Vorgang = false;
            Vorgang_Liste = true;
            // Clears the number field so that a later Vorgang-mode show without a new entry loads
            // the full list rather than this record again.
            EVorgangBuchungsNR.Text = "";
            EVorgangKundeNR.Text = "";
            // Rebuilds the search-criteria list from scratch so that repeated shows do not add
            // duplicate entries. The search dispatcher is expected to match against these exact
            // texts.
            ComBSuche.Items.Clear();
            ComBSuche.Items.Add("NAME, VORNAME");
            ComBSuche.Items.Add("VORGANGS-NR");
            ComBSuche.Items.Add("RECHNUNGSNUMMER");
            ComBSuche.Items.Add("REISEDATUM");
            ComBSuche.Items.Add("BUCHUNGSDATUM");
            ComBSuche.Items.Add("REISETEILNEHMER");
            ComBSuche.Items.Add("VERANSTALTER");
            ComBSuche.Items.Add("VERANSTALTER NUMMER");
            ComBSuche.Items.Add("BETRAG");
            ComBSuche.Items.Add("BUCHUNGS-NR Veranstalter");
            ComBSuche.Items.Add("TICKET-NR");
            ComBSuche.Items.Add("FILEKEY");
            ComBSuche.Items.Add("FIRMA");
            ComBSuche.Items.Add("STATUS");
            // Preselects the name search as the default criterion.
            ComBSuche.Text = "NAME, VORNAME";
            // Clearing the search text here means the next show takes the reopen path of the
            // ANZAHL rule.
            ESuchen.Text = "";
            // Empties the five booking amount fields so no figures from a previously shown booking
            // remain on the page.
            EBuchungReisepreis.Clear();
            EBuchungDavonInkasso.Clear();
            EBuchungZahlungReisebuero.Clear();
            EBuchungZahlungErhalten.Clear();
            EBuchungRestzahlung.Clear();
        }
    }
}

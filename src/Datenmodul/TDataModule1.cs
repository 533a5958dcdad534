/*
 * Holds the ADO connection, data sets, queries, stored procedures and data sources behind the main
 * form, and answers each data source's change event by copying the current row into that form's
 * edit boxes, combo boxes and check boxes. Most handlers read grid cells by column position on
 * FHauptformular, and several then look up related rows by id through the one shared query
 * ADOQAllgemain, which each lookup closes, loads with new SQL and reopens. Because of that
 * sharing, a handler must read every value it still needs from the query before it starts the next
 * lookup. Ids placed into SQL text go through QuoteSQL and are wrapped in single quotes; one
 * handler binds a parameter instead.
 */
using System;
using System.ComponentModel;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Hauptformular.Units;

namespace Datenmodul {

    /// <summary>
    /// Data module whose public component fields are the connection, data sets, queries, stored
    /// procedures, persistent fields and data sources, and whose public methods have the DataChange
    /// signature (Sender, Field). The attribute ties the class to the unit name Datenmodul.
    /// </summary>
    [TUnitNameAttribute("Datenmodul")]
    public class TDataModule1 : TDataModule {
        public TADOConnection ADOConn;
        /// <summary>
        /// General-purpose query shared by the handlers below for one-off lookups. Every use
        /// replaces its SQL and reopens it, so whatever rows it held for an earlier handler, or for
        /// an earlier step of the same handler, are gone once the next lookup starts.
        /// </summary>
        public TADOQuery ADOQAllgemain;
        /// <summary>
        /// Each TADODataSet below is mostly paired with a TDataSource of a similar name, and the
        /// handlers further down are named after those data sources. A few data sets, such as the
        /// ones with Reisende or Auszug in the name, have no data source declared beside them.
        /// </summary>
        public TADODataSet ADODSKundenMerkmale;
        public TDataSource DSKundenMerkmale;
        public TDataSource DSAllgemein;
        public TADODataSet ADOSTermine;
        public TDataSource DSTermine;
        public TADODataSet ADODSVogang_VorgangZahlungen;
        public TDataSource DSVorgang_VorgangZahlungen;
        public TADODataSet ADODSVorgangZahlungsart_ID;
        public TDataSource DSVorgangZahlungsart_ID;
        public TADODataSet ADODSVorgangReisendeAP;
        public TADODataSet ADODSVorgangReisende;
        public TDataSource DSVorgangReisendeAP;
        public TDataSource DSVorgangReisende;
        public TADODataSet ADODSVorgangReisendeAuswaehlen;
        public TADOQuery ADOQall;
        public TADODataSet ADODSVeranstalter;
        public TDataSource DSVeranstalter;
        public TADODataSet ADODSVeranstalterBank;
        public TDataSource DSVeranstalterBank;
        public TADODataSet ADODSVaranstalterAP;
        public TDataSource DSVeranstalterAP;
        public TADODataSet ADODSVeranstalterProvision;
        public TDataSource DSVeranstalterProvision;
        public TADODataSet ADODSBank;
        public TDataSource DSBank;
        public TADODataSet ADODSBankAuszug;
        public TDataSource DSBankAuszug;
        public TADODataSet ADODSFlugdaten;
        public TADODataSet ADODSBusdaten;
        public TDataSource DSFlugdaten;
        public TDataSource DSBusdaten;
        public TADODataSet ADODSServiceentgelt;
        public TDataSource DSServiceentgelt;
        public TADODataSet ADODSVorgangLeistung;
        public TDataSource DSVorgangLeistungen;
        public TDataSource DSVorgangLeistungDetail;
        public TADODataSet ADODSLeer;
        public TADODataSet ADODVorgangLeistungDetail;
        public TADODataSet ADODSLeistungServiceentgelt;
        public TDataSource DSLeistungServiceentgelt;
        public TADODataSet ADODSKontenrahmen;
        public TDataSource DSKontenrahmen;
        public TADODataSet ADODSVorgangBank;
        public TDataSource DSVorgangBank;
        public TADODataSet ADODSAuszugDetail;
        public TADODataSet ADODSBarverkauf;
        public TDataSource DSBarverkauf;
        public TADODataSet ADODSBarKasse;
        public TDataSource DSBarKasse;
        public TADODataSet ADODSFlugTicket;
        public TDataSource DSFlugTicket;
        public TADODataSet ADODSKundeFahrzeug;
        public TDataSource DSKundeFahrzeug;
        public TADODataSet ADODSBusTicket;
        public TDataSource DSBusTicket;
        public TADODataSet ADODSMitarbeiter;
        public TDataSource DSMitarbeiter;
        public TADODataSet ADODSFiliale;
        public TDataSource DSFiliale;
        public TADODataSet ADODSKundeKreditkarte;
        public TDataSource DSKundeKreditkarte;
        public TADODataSet ADODSVeranstalterReisetyp;
        public TDataSource DVeranstalterReisetyp;
        public TADODataSet ADODSLeistungReisendeZugeordnet;
        public TDataSource DSLeistungReisendeZugeordnet;
        public TADODataSet ADODSKundeVorgang;
        public TDataSource DSKundeVorgang;
        public TADODataSet ADODSKategorie;
        public TADODataSet ADODSKontoart;
        public TDataSource DSKategorie;
        public TDataSource DSKontoart;
        public TADODataSet ADODSKontenklassen;
        public TDataSource DSKontenklassen;
        public TADOQuery ADOQAuszug;
        public TADOQuery ADOQuery1;
        public TADODataSet ADODSUnterkunftVerwaltung;
        public TDataSource DSUnterkunftVerwaltung;
        public TADODataSet ADODSMitarbeiterBankVerf;
        public TDataSource DSMitarbeiterBankVerf;
        public TADODataSet ADODSMitarbeiterBankZuge;
        public TDataSource DSMitarbeiterBankZuge;
        public TADODataSet ADODSVorgangArchivOri;
        public TDataSource DSVorgangArchivOri;
        public TADODataSet ADODSVorgangArchivArchiv;
        public TDataSource DSVorgangArchivArchiv;
        public TADODataSet ADODSBarAuswahl;
        public TDataSource DSBarAuswahl;
        public TADODataSet ADODSVerwaltungBank;
        public TDataSource DSVerwaltungBank;
        public TADODataSet ADODSVerwaltungKontenrahmen;
        public TDataSource DSVerwaltungKontenrahmen;
        /// <summary>
        /// Stored procedures for the process list, its searches and its sort orders. This class
        /// only declares them; none of its methods calls or configures any of them.
        /// </summary>
        public TADOStoredProc ADOStoredProc_VORGANG_LISTE;
        public TDataSource DSProc_VORGAN_LISTE;
        public TADOStoredProc ADOStoredProc_Vorgang_Liste_Rueck;
        public TADOStoredProc ADOStoredProc_VORGANG_LISTE_RUECK_ARCHIV;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_KUNDE1;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_KUNDE1_A;
        /// <summary>
        /// Persistent fields of the VORGANG_SUCHE_KUNDE1 result, typed per column: LF_NR as
        /// integer, VOM and DATUM as dates, and everything else, PREIS and RESTZAHLUNG included, as
        /// strings, so those amounts reach the grid as text rather than as numbers.
        /// </summary>
        public TIntegerField ADOStoredProc_VORGANG_SUCHE_KUNDE1LF_NR;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1VORGANG_ID_PK;
        public TDateField ADOStoredProc_VORGANG_SUCHE_KUNDE1VOM;
        public TDateField ADOStoredProc_VORGANG_SUCHE_KUNDE1DATUM;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1NAME1;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1NAME2;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1KD_ID_FK;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1PREIS;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1RESTZAHLUNG;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1VORGANG_ABG;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1NAME3;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1ARCHIV;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_KUNDE2;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_KUNDE2_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_FIRMA;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_FIRMA_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_VORGANG_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_VORGANG_NR_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_RECHNUNG_NR_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_REISEDATUM;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_REISEDATUM_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_BUCHUNGSDATUM_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_REISENDE1;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_REISENDE1_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_REISENDE2;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_REISENDE2_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_VERANSTALTER;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_VERANSTALTER_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_BUCHUNGS_NR_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_PREIS;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_PREIS_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_TICKET_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_TICKET_NR_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_FILEKEY;
        public TADOStoredProc ADOStoredProc_VORGANG_SUCHE_FILEKEY_A;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_KUNDE;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_BUCHUNGS_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_FILEKEY;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_PREIS;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_RECHNUNGS_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_REISEDATUM;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_REISENDE;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_TICKET_NR;
        public TADOStoredProc ADOStoredProc_VORGANG_SORT_VERANSTALTER;
        public TADODataSet ADODSKundeNotiz;
        public TDataSource DSKundeNotiz;
        public TStringField ADOStoredProc_VORGANG_SUCHE_KUNDE1STATUS_NAME;
        /// <summary>
        /// Persistent fields of the VORGANG_LISTE result with the same typing as the search fields
        /// above, plus a REST column; LF_NR is an integer, VOM and DATUM are dates, the amounts are
        /// strings.
        /// </summary>
        public TIntegerField ADOStoredProc_VORGANG_LISTELF_NR;
        public TStringField ADOStoredProc_VORGANG_LISTEVORGANG_ID_PK;
        public TDateField ADOStoredProc_VORGANG_LISTEVOM;
        public TDateField ADOStoredProc_VORGANG_LISTEDATUM;
        public TStringField ADOStoredProc_VORGANG_LISTESTATUS_NAME;
        public TStringField ADOStoredProc_VORGANG_LISTENAME1;
        public TStringField ADOStoredProc_VORGANG_LISTENAME2;
        public TStringField ADOStoredProc_VORGANG_LISTEKD_ID_FK;
        public TStringField ADOStoredProc_VORGANG_LISTEPREIS;
        public TStringField ADOStoredProc_VORGANG_LISTEREST;
        public TStringField ADOStoredProc_VORGANG_LISTERESTZAHLUNG;
        public TStringField ADOStoredProc_VORGANG_LISTEVORGANG_ABG;
        public TStringField ADOStoredProc_VORGANG_LISTENAME3;
        public TStringField ADOStoredProc_VORGANG_LISTEARCHIV;
        /// <summary>
        /// Persistent fields of the bank statement set. EINNAHME, AUSGABE and SALDO are BCD fields,
        /// so the amounts keep exact decimal digits instead of binary floating point; AUSZUG_ID_PK
        /// is an integer and DATUM a date, while the rest are strings.
        /// </summary>
        public TDateField ADODSBankAuszugDATUM;
        public TIntegerField ADODSBankAuszugAUSZUG_ID_PK;
        public TStringField ADODSBankAuszugAUSZUG_NR;
        public TStringField ADODSBankAuszugAUSZUG_BLATT;
        public TStringField ADODSBankAuszugVORGANG_ID_FK;
        public TStringField ADODSBankAuszugTEXT;
        public TStringField ADODSBankAuszugKONTO_NR;
        public TStringField ADODSBankAuszugNAME;
        public TBCDField ADODSBankAuszugEINNAHME;
        public TBCDField ADODSBankAuszugAUSGABE;
        public TBCDField ADODSBankAuszugSALDO;
        public TStringField ADODSBankAuszugUSER_NAME;
        public TStringField ADODSBankAuszugBELEG_NR;
        public TADOQuery ADOQSEntgelt_Rueck;
        public TADOStoredProc ADOStoredProc_Vorgang_Suche_Status;
        public TADOStoredProc ADOStoredProc_Vorgang_Suche_Status_A;

        /// <summary>
        /// Passes the owner on to TDataModule; as a VCL component the module is then freed together
        /// with that owner.
        /// </summary>
        public TDataModule1(Component AOwner) : base(AOwner) {
        }
        
        /// <summary>
        /// Fills the note tab of the customer: clears the four note boxes, loads the note whose
        /// LF_NR is in grid column 0 of DBGridKundeNotiz, and then turns the note's user id into
        /// the employee's user name for the creator box.
        /// </summary>
        public void DSKundeNotizDataChange(object Sender, TField Field) {
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Datum.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Geaendert.Text = "";
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.Text = "";
            // ADOQAllgemain is reached here through the global DataModule1, which is the same
            // component as this instance's field only when that global refers to this instance.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The select list fixes the field indexes read below: 0 DATUM, 1 NOTIZ, 2 GEAENDERT, 3
            // USER_ID_FK, 4 LF_NR. Example: an LF_NR of 42 in grid column 0, trimmed and
            // quote-escaped, gives the condition "LF_NR"='42'.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"DATUM\",\"NOTIZ\",\"GEAENDERT\",\"USER_ID_FK\",\"LF_NR\"" +
                " from \"KUNDE_NOTIZ_RELATION\" where \"LF_NR\"=\'" 
                        + (QuoteSQL(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeNotiz.get_Fields(0).Text)) + "\'")));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Subject and category come straight from grid columns 2 and 1, not from the query;
            // date, change date, text and id come from the query.
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Betreff.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeNotiz.get_Fields(2).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Datum.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_Geaendert.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.REKD_Notiz.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EKD_Notiz_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeNotizKategorie.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeNotiz.get_Fields(1).Text);
            // The user id has to be taken now, before ADOQAllgemain is loaded with the employee
            // lookup, because that lookup replaces the note row the query still holds.
            string UserID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
            // A note without a user id leaves the creator box empty, and so does an id for which
            // VERWALTUNG_MITARBEITER returns no row.
            if ((System.String.Compare(UserID, "") != 0)) {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_" +
                    "PK\"=\'" 
                            + (QuoteSQL(UserID) + "\'")));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text
                        );
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = "";
                }
            }
            else {
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKD_Notiz_Erstellt_Von.Text = "";
            }
        }
        
        public void DSVerwaltungKontenrahmenDataChange(object Sender, TField Field) {
        }
        
        /// <summary>
        /// Copies id, name and account of the current DBGridBarAuswahl row from columns 0, 1 and 2
        /// into the three edit boxes, each trimmed; no query is run and there is no empty-list
        /// check.
        /// </summary>
        public void DSBarAuswahlDataChange(object Sender, TField Field) {
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBarAuswahlID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridBarAuswahl.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBarAuswahl.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridBarAuswahl.get_Fields(1).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVerwaltungBarAuswahlKonto.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridBarAuswahl.get_Fields(2).Text);
        }
        
        /// <summary>
        /// Reads DBGridVerwaltungLeistung, not a grid named after this data source: the id comes
        /// from column 0, and column 2 drives the CBUnterkunftAnzeigen check box.
        /// </summary>
        public void DSUnterkunftVerwaltungDataChange(object Sender, TField Field) {
            Hauptformular.Units.Hauptformular.FHauptformular.EUnterkunftVerwaltung_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridVerwaltungLeistung.get_Fields(0).Text);
            string Enabled_1 = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridVerwaltungLeistung.get_Fields(2).Text);
            // Only a trimmed value of exactly "X" ticks the box; any other value, an empty cell
            // included, unticks it.
            if ((System.String.Compare(Enabled_1, "X") == 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.CBUnterkunftAnzeigen.Checked = true;
            }
            else {
                Hauptformular.Units.Hauptformular.FHauptformular.CBUnterkunftAnzeigen.Checked = false;
            }
        }
        
        /// <summary>
        /// Guards on grid column 0 of DBGridKontoart. An empty id clears LBKonto and both edit
        /// boxes; otherwise the Kontoart is shown and LBKonto is filled with the names of the banks
        /// that use it, or, when no bank uses it, with the names of the BANK_KONTENRAHMEN entries
        /// for it.
        /// </summary>
        public void DSKontoartDataChange(object Sender, TField Field) {
            if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontoart.get_Fields(0).Text), "") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKontoart.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontoart.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKontoart_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontoart.get_Fields(0).Text);
                // The label gets the same name as the edit box, from grid column 1.
                Hauptformular.Units.Hauptformular.FHauptformular.LKontoart.Caption = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontoart.get_Fields(1).Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // First lookup: every BANK row whose KONTOART_ID_FK equals the id in grid column
                // 0.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"BANKNAME\" from \"BANK\" where \"KONTOART_ID_FK\"=\'" 
                                + (QuoteSQL(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontoart.get_Fields(0).Text)) + "\'")));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // Fallback on zero banks: the same id is looked up in BANK_KONTENRAHMEN. Example:
                // an id used by two banks lists those two BANKNAME values; an id used by no bank
                // but by three frame entries lists the three NAME values instead.
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTOART_ID_FK\"=\'" 
                                    + (QuoteSQL(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontoart.get_Fields(0).Text)) + "\'")));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Each branch empties LBKonto before adding, so the list never mixes entries
                    // of two Kontoarten or keeps those of the previous row.
                    Hauptformular.Units.Hauptformular.FHauptformular.LBKonto.Items.Clear();
                    if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)) {
                        // The query was just opened and so sits on its first row; the loop reads
                        // NAME by field name and moves on until Eof.
                        while ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)) {
                            Hauptformular.Units.Hauptformular.FHauptformular.LBKonto.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("NAME").AsString
                                ));
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                        }
                    }
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.LBKonto.Items.Clear();
                    // Here the BANK query is still open from the first lookup and positioned on
                    // its first row, so the loop reads BANKNAME from it directly without another
                    // query.
                    while ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)) {
                        Hauptformular.Units.Hauptformular.FHauptformular.LBKonto.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString
                            ));
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                }
            }
            else {
                // In the empty-id branch the LKontoart caption keeps its previous text; only the
                // list and the two edit boxes are cleared.
                Hauptformular.Units.Hauptformular.FHauptformular.LBKonto.Items.Clear();
                Hauptformular.Units.Hauptformular.FHauptformular.EKontoart.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontoart_ID.Text = "";
            }
        }
        
        /// <summary>
        /// Reloads ADODSKontoart with the Kontoarten of the category whose id is in grid column 0
        /// of DBGridKategorie, and shows the category name from column 1 in LKategorie. Example:
        /// category id 3 gives the condition "KATEGORIE_ID_FK"='3'.
        /// </summary>
        public void DSKategorieDataChange(object Sender, TField Field) {
            string KategorieID = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKategorie.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.LKategorie.Caption = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKategorie.get_Fields(1).Text
                );
            // The data set is closed before its CommandText changes and reopened afterwards, so it
            // fetches the rows for the new category.
            ADODSKontoart.Active = false;
            ADODSKontoart.CommandText = ("Select \"KONTOART_ID_PK\", \"KONTOART_NAME\" from \"BANK_KONTOART\" where \"KATEGORIE_ID" +
                "_FK\"=\'" 
                        + (QuoteSQL(KategorieID) + "\'"));
            ADODSKontoart.Active = true;
        }
        
        /// <summary>
        /// Copies the current card row when ADODSKundeKreditkarte has rows; an empty set leaves
        /// every box as it was. Columns map as 0 to EKundeKreditkarte_ID, 1 to
        /// ComBKundeKreditkarteTyp, 2 to EKundeKreditkarteNR, 3 to EKundeKreditkarteGueltig, 4 to
        /// EKundeKreditkartePruef, 5 to EKundeKreditkartePin and 6 to EKundeKreditkarteInhaber.
        /// </summary>
        public void DSKundeKreditkarteDataChange(object Sender, TField Field) {
            // Count holds the record count as text, so comparing it with "0" is the same test as
            // RecordCount != 0; for example 3 rows give "3" and the copy runs.
            string Count = SysUtils.IntToStr(ADODSKundeKreditkarte.RecordCount);
            if ((System.String.Compare(Count, "0") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKreditkarte_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKreditkarteNR.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKreditkartePruef.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(4).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKreditkarteGueltig.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(3).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKreditkartePin.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(5).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKundeKreditkarteTyp.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKreditkarteInhaber.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKreditkarte.get_Fields(6).Text);
            }
        }
        
        /// <summary>
        /// Shows the picked fee, so that Bearbeiten and Speichern work on it. The columns come in
        /// the order Serviceentgelt_MaskeAnzeigen selects them: ID, NAME, BETRAG, MWST_SATZ,
        /// PRO_BERUECKSICHTIGEN. An empty list leaves the fields as they were.
        /// </summary>
        public void DSServiceentgeltDataChange(object Sender, TField Field) {
            // Same text form of the row-count test as in the credit-card handler: a count of 0
            // becomes "0" and skips the copy.
            string Count = SysUtils.IntToStr(ADODSServiceentgelt.RecordCount);
            if ((System.String.Compare(Count, "0") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgelt_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridServiceentgelt.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltName.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridServiceentgelt.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EServiceentgeltBetrag.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridServiceentgelt.get_Fields(2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBServiceentgeltMwSt.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridServiceentgelt.get_Fields(3).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBZuBeruecksichtigen.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridServiceentgelt.get_Fields(4).Text);
            }
        }
        
        /// <summary>
        /// Loads the branch whose LF_NR is in grid column 0 of DBGridFiliale from
        /// VERWALTUNG_FILIALE into the branch tab, then turns its LAND id into the LAND_BZG text
        /// through VORGANG_LAND. With no rows every box is blanked, and the country and the two
        /// GESCHAEFTSJAHR boxes get the fixed defaults "D", "01.01" and "31.12".
        /// </summary>
        public void DSFilialeDataChange(object Sender, TField Field) {
            string Count = SysUtils.IntToStr(ADODSFiliale.RecordCount);
            string LandID;
            if ((System.String.Compare(Count, "0") != 0)) {
                ADOQAllgemain.Active = false;
                ADOQAllgemain.SQL.Clear();
                // Field indexes read below follow this select list: 0 LF_NR, 1 FILIALE_ID_PK, 2
                // NAME1, 3 NAME2, 4 STRASSE, 5 ORT, 6 PLZ, 7 LAND, 8 TEL_1, 9 TEL_2, 10 FAX, 11
                // MOBIL, 12 EMAIL, 13 INTERNET, 14 UST_ID, 15 STEUER_NR, 16 PFAD_VORLAGEN, 17
                // GESCHAEFTSJAHR_VON, 18 GESCHAEFTSJAHR_BIS. Adding a column anywhere but at the
                // end shifts every index after it.
                ADOQAllgemain.SQL.Add(("Select \"LF_NR\", \"FILIALE_ID_PK\",\"NAME1\", \"NAME2\",\"STRASSE\",\"ORT\",\"PLZ\",\"LAND\",\"TEL_" +
                    "1\",\"TEL_2\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",\"UST_ID\",\"STEUER_NR\",\"" +
                    "PFAD_VORLAGEN\",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\" from \"VERWALTUNG_FILIAL" +
                    "E\" where \"LF_NR\"=\'" 
                                + (QuoteSQL(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridFiliale.get_Fields(0).Text)) + "\'")));
                ADOQAllgemain.Active = true;
                // LF_NR and id are copied from grid columns 0 and 1, not from the query;
                // everything else comes from the query row.
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeLF_NR.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridFiliale.get_Fields(0).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EFiliale_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridFiliale.get_Fields(1).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeName1.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeName2.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(3).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeStrasse.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(4).Text);
                // The LAND id is kept in LandID because the country lookup below replaces the
                // query's rows before the country box is set.
                LandID = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(7).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialePLZ.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(6).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBFilialeOtr.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(5).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeTel1.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(8).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeTel2.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(9).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeFax.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(10).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeMobil.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(11).Text);
                // Internet takes index 13 and e-mail index 12, matching the select list order,
                // where EMAIL comes before INTERNET.
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeInternet.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(13).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeEmail.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(12).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeUstNR.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(14).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeSteuerNR.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(15).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EDocVorlage.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(16).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(17).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(18).Text
                    );
                // Without a LAND id no lookup runs and the country combo keeps whatever it showed
                // for the previous branch.
                if ((System.String.Compare(SysUtils.Trim(LandID), "") != 0)) {
                    // Goes through the global DataModule1 to the query, which matches the field
                    // used above only when that global refers to this instance.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"LAND_BZG\" from \"VORGANG_LAND\" where \"LAND_ID_PK\"=\'" 
                                    + (QuoteSQL(SysUtils.Trim(LandID)) + "\'")));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBFilialeLand.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                }
            }
            else {
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeLF_NR.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFiliale_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeName1.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeName2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeStrasse.Text = "";
                LandID = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialePLZ.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBFilialeOtr.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeTel1.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeTel2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeFax.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeMobil.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeInternet.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeEmail.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeUstNR.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeSteuerNR.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBFilialeLand.Text = "D";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeGeJahrVon.Text = "01.01";
                Hauptformular.Units.Hauptformular.FHauptformular.EFilialeGesJahrBis.Text = "31.12";
            }
        }
        
        /// <summary>
        /// Copies ticket number from column 1 and id from column 0 of DBGridBusDocumente when
        /// ADODSBusTicket has rows; an empty set leaves both boxes unchanged.
        /// </summary>
        public void DSBusTicketDataChange(object Sender, TField Field) {
            string Count = SysUtils.IntToStr(ADODSBusTicket.RecordCount);
            if ((System.String.Compare(Count, "0") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EBusTicketNR.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridBusDocumente.get_Fields(1).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EBusTicket_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridBusDocumente.get_Fields(0).Text
                    );
            }
        }
        
        /// <summary>
        /// Copies the vehicle row when ADODSKundeFahrzeug has rows, otherwise leaves the boxes
        /// alone. The box order differs from the column order: 0 to EKundeFahrzeug_ID, 1 to
        /// EKundeFahrzeugtyp, 2 to EKundeKennzeichen, 3 to EKundeLaenge, 4 to EKundeHoehe, 5 to
        /// EKundeBreite.
        /// </summary>
        public void DSKundeFahrzeugDataChange(object Sender, TField Field) {
            string Count = SysUtils.IntToStr(ADODSKundeFahrzeug.RecordCount);
            if ((System.String.Compare(Count, "0") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeFahrzeug_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(0).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeKennzeichen.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(2).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeFahrzeugtyp.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(1).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeHoehe.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(4).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeBreite.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(5).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKundeLaenge.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(3).Text
                    );
                // The rental-car box is ticked on an "X" in column 6 and unticked on any other
                // value.
                if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(6).Text
                    ), "X") == 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBKundeMietwagen.Checked = true;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBKundeMietwagen.Checked = false;
                }
            }
        }
        
        /// <summary>
        /// Copies the flight ticket. A non-empty column 2 ticks the filekey box; an empty one
        /// unticks it.
        /// </summary>
        public void DSFlugTicketDataChange(object Sender, TField Field) {
            // Runs only when ADODSFlugTicket has rows; an empty set leaves ticket number, id and
            // the filekey box as they were.
            string Count = SysUtils.IntToStr(ADODSFlugTicket.RecordCount);
            if ((System.String.Compare(Count, "0") != 0)) {
                // The ticket number comes from DBGridFlugTiket column 1 and the id, set last, from
                // column 0.
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenTicketNr.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridFlugTiket.get_Fields(1).Text
                    );
                if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridFlugTiket.get_Fields(2).Text
                    ), "") != 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBFlugdatenFilekey.Checked = true;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBFlugdatenFilekey.Checked = false;
                }
                Hauptformular.Units.Hauptformular.FHauptformular.EFlugdatenTicket_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridFlugTiket.get_Fields(0).Text
                    );
            }
        }
        
        /// <summary>
        /// Fills the account-frame tab from the current DBGridKontenrahmen row plus three lookups:
        /// the BARVERKAUF_ANZEIGEN flag, the category owning the Kontoart in column 8, and the
        /// Kontoart names of that category for the combo list. Grid columns read: 0 id, 1
        /// Bezeichnung, 2 KontoNR, 3 Steuer value, 4 Art, 5 SKR, 6 Notiz, 7 Kontoart name, 8
        /// Kontoart id, 9 Auswertung, 10 Auswertung id, 11 and 12 two "X" flags.
        /// </summary>
        public void DSKontenrahmenDataChange(object Sender, TField Field) {
            string Count = SysUtils.IntToStr(ADODSKontenrahmen.RecordCount);
            if ((System.String.Compare(Count, "0") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmen_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(0).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenBezeichnung.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenKontoNR.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenSKR.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    5).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.CBKontenrahmenArt.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    4).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenNotiz.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    6).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBAuswertung.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    9).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EAuswertung_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                    10).Text);
                // Column 4 picks the prefix: exactly "Einnahmen" gives "USt. ", any other value,
                // an empty one included, gives "VSt. ".
                if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(4).Text), "Einnahmen") == 0)) {
                    // Only the four listed values get the prefix and a percent sign. Example: "19"
                    // with Einnahmen shows "USt. 19%", "7" with another Art shows "VSt. 7%", while
                    // "5" or "19,00" fails the exact comparison and is shown unchanged.
                    if (((((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "16") == 0) 
                                || (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "7") == 0)) 
                                || (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "0") == 0)) 
                                || (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "19") == 0))) {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKontenrahmenSteuer.Text = (("USt. " 
                                        + (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text) + "%")));
                    }
                    else {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKontenrahmenSteuer.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text
                            );
                    }
                }
                else {
                    if (((((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "16") == 0) 
                                || (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "7") == 0)) 
                                || (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "0") == 0)) 
                                || (System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text), "19") == 0))) {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKontenrahmenSteuer.Text = (("VSt. " 
                                        + (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text) + "%")));
                    }
                    else {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKontenrahmenSteuer.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(3).Text
                            );
                    }
                }
                // Looks up BARVERKAUF_ANZEIGEN for the id in grid column 0; any non-blank value
                // ticks CBBarverkaufAnzeigen, and what that value is does not matter.
                ADOQAllgemain.Active = false;
                ADOQAllgemain.SQL.Clear();
                ADOQAllgemain.SQL.Add(("Select \"BARVERKAUF_ANZEIGEN\" from \"BANK_KONTENRAHMEN\" where \"BANK_KONTENRAHMEN_ID_PK\"=" +
                    "\'" 
                                + (QuoteSQL(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(0).Text)) + "\'")));
                ADOQAllgemain.Active = true;
                if ((System.String.Compare(SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text), "") != 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufAnzeigen.Checked = true;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBBarverkaufAnzeigen.Checked = false;
                }
                // Columns 11 and 12 follow the "X" rule: exactly "X" after trimming ticks the box,
                // anything else unticks it.
                if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(11).Text), "X") == 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBKontoSperren.Checked = true;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBKontoSperren.Checked = false;
                }
                if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(12).Text), "X") == 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBKontoart_0_Konto.Checked = true;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.CBKontoart_0_Konto.Checked = false;
                }
                ADOQAllgemain.Active = false;
                ADOQAllgemain.SQL.Clear();
                // Joins BANK_KATEGORIE with BANK_KONTOART to find the category that owns the
                // Kontoart id in grid column 8; field 0 is KATEGORIE_NAME and field 1
                // KATEGORIE_ID_PK.
                ADOQAllgemain.SQL.Add(("Select \"KATEGORIE_NAME\",\"KATEGORIE_ID_PK\" from \"BANK_KATEGORIE\",\"BANK_KONTOAR" +
                    "T\" where (\"BANK_KATEGORIE\".\"KATEGORIE_ID_PK\"=\"BANK_KONTOART\".\"KATEGORIE_ID_FK\") " +
                    "and (\"BANK_KONTOART\".\"KONTOART_ID_PK\"=\'" 
                                + (QuoteSQL(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(8).Text)) + "\'" +
                    ")")));
                ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKategorie.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKontorahmenKategorie_ID.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(1).Text
                    );
                // The category id is saved before the next lookup replaces the query's row, since
                // it feeds that lookup's condition.
                string KategorieID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text
                    );
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"KONTOART_NAME\" from \"BANK_KONTOART\" where \"KATEGORIE_ID_FK\"=\'" 
                                + (QuoteSQL(KategorieID) + "\'")));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // Both branches clear the Kontoart text, id and item list; with rows the list is
                // refilled with every KONTOART_NAME of the category, in the order the query
                // returns them.
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.EKontorahmenKontoart_ID.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Items.Clear();
                    while ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)) {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KONTOART_NAME").AsString));
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.EKontorahmenKontoart_ID.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Items.Clear();
                }
            }
            else {
                // Empty set: blanks the boxes, sets EKontenrahmenMWST to "0,00" and unticks
                // CBKontoSperren; CBBarverkaufAnzeigen and CBKontoart_0_Konto keep their state,
                // and ComBKontenrahmenSteuer and EKontorahmenKategorie_ID are not touched.
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmen_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenBezeichnung.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenKontoNR.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenMWST.Text = "0,00";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenSKR.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.CBKontenrahmenArt.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontenrahmenNotiz.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EKontorahmenKontoart_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBAuswertung.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EAuswertung_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKategorie.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.CBKontoSperren.Checked = false;
            }
            // Runs after both branches, so the Kontoart text and id always end up as grid columns
            // 7 and 8, replacing the blanks set above; the item list built above stays as it is.
            Hauptformular.Units.Hauptformular.FHauptformular.ComBKontorahmenKontoart.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                7).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EKontorahmenKontoart_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKontenrahmen.get_Fields(
                8).Text);
        }
        
        /// <summary>
        /// Loads the tour operator of the current list row (id in grid column 1) into the detail
        /// tab, which double click and IBearbeitenClick open. While the operator is being edited
        /// the fields are left alone, so a reload behind them does not overwrite what was typed.
        /// </summary>
        public void DSVeranstalterDataChange(object Sender, TField Field) {
            Hauptformular.TFHauptformular F = Hauptformular.Units.Hauptformular.FHauptformular;
            if (F.VeranstalterBearbeiten || ADODSVeranstalter.RecordCount == 0) {
                return;
            }
            ADOQAllgemain.Active = false;
            ADOQAllgemain.SQL.Clear();
            // The left join keeps operators without a matching VORGANG_LAND row; for them
            // LAND_BZG, field 7, is empty. Field indexes 0 to 11 read below follow this select
            // list.
            ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ID_PK\",\"LF_NR\",\"AGENTUR_NR\",\"VERANST\",\"NAME1\",\"PLZ\",\"ORT\",\"VORGANG_LAND\".\"LAND_BZG\",\"TEL_1\",\"FAX\",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\"");
            ADOQAllgemain.SQL.Add("from \"VERANSTALTER\" left join \"VORGANG_LAND\" on (\"VERANSTALTER\".\"LAND\"=\"VORGANG_LAND\".\"LAND_ID_PK\") where \"VERANSTALTER_ID_PK\"=:ID");
            // The id from grid column 1 is bound to the parameter :ID instead of being spliced
            // into the SQL text, so it needs no QuoteSQL.
            ADOQAllgemain.Parameters.ParamByName("ID").Value = SysUtils.Trim(F.DBGridListeVeranstalter.get_Fields(1).Text);
            ADOQAllgemain.Active = true;
            F.EVeranstalter_ID.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text);
            F.EVeranstalterLF_NR.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(1).Text);
            F.EVeranstalterAgenturNR.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(2).Text);
            F.EVeranstalterVeranstalter.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(3).Text);
            F.EVeranstalterName1.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(4).Text);
            F.EVeranstalterPLZ.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(5).Text);
            F.ComBVeranstalterOrt.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(6).Text);
            F.ComBVeranstalterLand.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(7).Text);
            F.EVeranstalterTel1.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(8).Text);
            F.EVeranstalterFax.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(9).Text);
            F.EVeranstalterGesJahrVon.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(10).Text);
            F.EVeranstalterGesJahrBis.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(11).Text);
            // Closes the query once all twelve fields are read; the next lookup loads its own SQL
            // and reopens it.
            ADOQAllgemain.Active = false;
        }
        
        /// <summary>
        /// Copies the current step of the commission grid into its edits, so that Edit and Delete
        /// (IBearbeitenClick, ILoeschenClick) act on the row the user picked by its id. While a
        /// step is being edited the edits are left alone.
        /// </summary>
        public void DSVeranstalterProvisionDataChange(object Sender, TField Field) {
            Hauptformular.TFHauptformular F = Hauptformular.Units.Hauptformular.FHauptformular;
            if (F.VernastalterProvBearbeiten || ADODSVeranstalterProvision.RecordCount == 0) {
                return;
            }
            // Reads by column name from the data set itself rather than by grid position, so
            // moving or hiding grid columns does not change what ends up in the edits.
            F.EVeranstalterProvision_ID.Text = SysUtils.Trim(ADODSVeranstalterProvision.FieldByName("VERANSTALTER_PROVISION_ID_PK").Text);
            F.EVeranstalterProvisionUmsatz.Text = SysUtils.Trim(ADODSVeranstalterProvision.FieldByName("UMSATZ").Text);
            F.EVeranstalterProvisionProvision.Text = SysUtils.Trim(ADODSVeranstalterProvision.FieldByName("PROVISION").Text);
        }

        /// <summary>
        /// Copies the current row of the operator's bank grid into the bank edits, so that the
        /// bank Edit and Delete images act on it. The two queries that fill the grid list the
        /// columns in different orders, hence by name.
        /// </summary>
        public void DSVeranstalterBankDataChange(object Sender, TField Field) {
            Hauptformular.TFHauptformular F = Hauptformular.Units.Hauptformular.FHauptformular;
            // An empty list returns early and leaves the bank edits showing the last values they
            // held.
            if (ADODSVeranstalterBank.RecordCount == 0) {
                return;
            }
            F.EVeranstalterBank_ID.Text = SysUtils.Trim(ADODSVeranstalterBank.FieldByName("VERANSTALTER_BANKDATEN_ID_PK").Text);
            F.EVeranstalterBankname.Text = SysUtils.Trim(ADODSVeranstalterBank.FieldByName("BANKNAME").Text);
            F.EVeranstalterKonto_NR.Text = SysUtils.Trim(ADODSVeranstalterBank.FieldByName("KONTO_NR").Text);
            F.EVeranstalterBLZ.Text = SysUtils.Trim(ADODSVeranstalterBank.FieldByName("BLZ").Text);
            F.EVeranstalterBIC.Text = SysUtils.Trim(ADODSVeranstalterBank.FieldByName("BIC").Text);
            F.EVeranstalterIBAN.Text = SysUtils.Trim(ADODSVeranstalterBank.FieldByName("IBAN").Text);
        }

        /// <summary>
        /// Loads the contact person whose id is in column 0 of DBGridVeranstalterAP from
        /// VERANSTALTER_AP, then resolves the LAND, ANREDE and TITEL ids into display text with one
        /// lookup each. With no contacts every box is blanked and the country box is set to "D".
        /// </summary>
        public void DSVeranstalterAPDataChange(object Sender, TField Field) {
            int Count;
            string APID;
            string Anrede;
            string Titel;
            string Land;
            string VeranstalterID = Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalter_ID.Text;
            if ((System.String.Compare(VeranstalterID, "") == 0)) {
                VeranstalterID = Hauptformular.Units.Hauptformular.FHauptformular.DBGridListeVeranstalter.get_Fields(1).Text;
                string VeranstalterAbgID = Hauptformular.Units.Hauptformular.FHauptformular.DBGridListeVeranstalter.get_Fields(0).Text;
            }
            Count = ADODSVaranstalterAP.RecordCount;
            if ((Count != 0)) {
                // APID is taken from the grid untrimmed and is only quote-escaped before it goes
                // into the condition.
                APID = Hauptformular.Units.Hauptformular.FHauptformular.DBGridVeranstalterAP.get_Fields(0).Text
                    ;
                ADOQAllgemain.Active = false;
                ADOQAllgemain.SQL.Clear();
                // Field indexes read below follow this list: 0 id, 1 operator id, 2 ANREDE_ID_FK,
                // 3 TITEL_ID_FK, 4 NAME1, 5 NAME2, 6 STRASSE, 7 PLZ, 8 ORT, 9 LAND, 10 TEL_PRIVAT,
                // 11 TEL_FIRMA, 12 FAX, 13 MOBIL, 14 EMAIL, 15 INTERNET, 16 ABTEILUNG, 17 NOTIZ.
                ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_AP_ID_PK\",\"VERANSTALTER_ID_FK\",\"ANREDE_ID_FK\",\"TITE" +
                    "L_ID_FK\",\"NAME1\",\"NAME2\",\"STRASSE\",\"PLZ\",\"ORT\",\"LAND\",\"TEL_PRIVAT\",\"TEL_F" +
                    "IRMA\",\"FAX\",\"MOBIL\",\"EMAIL\",\"INTERNET\",");
                ADOQAllgemain.SQL.Add(("\"ABTEILUNG\",\"NOTIZ\"from\"VERANSTALTER_AP\"where\"VERANSTALTER_AP_ID_PK\"=\'" 
                                + (QuoteSQL(APID) + "\'")));
                ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_ID.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Abteilung.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(16).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Name1.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(4).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Name2.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(5).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Strasse.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(6).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Ort.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(8).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_PLZ.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(7).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Tel1.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(10).Text);
                // EVeranstalterAP_Tel1 gets TEL_PRIVAT (10) and EVeranstalterAP_Tel2 gets
                // TEL_FIRMA (11).
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Tel2.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(11).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Fax.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(12).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Mobil.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(13).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Email.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(14).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Internet.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(15).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.REVeranstalterAP_Notiz.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(17).Text);
                // The three ids are copied out here because each lookup below reloads
                // ADOQAllgemain, and the contact's row is gone after the first of them.
                Anrede = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(2).Text);
                Titel = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(3).Text);
                Land = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(9).Text);
                // An empty LAND id runs no lookup and leaves ComBVeranstalterAP_Land showing its
                // previous text.
                if ((System.String.Compare(SysUtils.Trim(Land), "") != 0)) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"LAND_BZG\" from \"VORGANG_LAND\" where \"LAND_ID_PK\"=\'" 
                                    + (QuoteSQL(SysUtils.Trim(Land)) + "\'")));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Land.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                }
                // Both an empty ANREDE id and "0" skip the lookup and blank the salutation box.
                if (((System.String.Compare(SysUtils.Trim(Anrede), "") != 0)
                            && (System.String.Compare(SysUtils.Trim(Anrede), "0") != 0))) {
                    ADOQAllgemain.Active = false;
                    ADOQAllgemain.SQL.Clear();
                    ADOQAllgemain.SQL.Add(("Select\"KUNDEN_ANREDE\"from\"KUNDEN_ANREDE\"where\"KUNDEN_ANREDE_ID_PK\"=\'" 
                                    + (QuoteSQL(Anrede) + "\'")));
                    ADOQAllgemain.Active = true;
                    Anrede = ADOQAllgemain.Fields.get_Fields(0).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Anrede.Text = ADOQAllgemain.Fields.get_Fields(0).Text;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Anrede.Text = "";
                }
                // Only an empty TITEL id skips the lookup; unlike ANREDE, "0" is looked up like
                // any other id.
                if ((System.String.Compare(SysUtils.Trim(Titel), "") != 0)) {
                    ADOQAllgemain.Active = false;
                    ADOQAllgemain.SQL.Clear();
                    ADOQAllgemain.SQL.Add(("Select\"KUNDEN_TITEL\"from\"KUNDEN_TITEL\"where\"KUNDEN_TITEL_ID_PK\"=\'" 
                                    + (QuoteSQL(Titel) + "\'")));
                    ADOQAllgemain.Active = true;
                    Titel = ADOQAllgemain.Fields.get_Fields(0).Text;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Titel.Text = Titel;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Titel.Text = "";
                }
            }
            else {
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Abteilung.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Name1.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Name2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Strasse.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Ort.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_PLZ.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Tel1.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Tel2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Fax.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Mobil.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Email.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVeranstalterAP_Internet.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.REVeranstalterAP_Notiz.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Titel.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Anrede.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVeranstalterAP_Land.Text = "D";
            }
        }
        
        /// <summary>
        /// Loads the appointment whose LF_NR is in grid column 0 of DBGridTermine from TERMIN, then
        /// the employee name for its USER_ID_FK and, when it has a VORGANG_ID_FK, the customer's
        /// name and salutation. Grid column 2 decides whether TERMIN is joined with VORGANG to
        /// reach the customer id. With no rows every appointment box is blanked.
        /// </summary>
        public void DSTermineDataChange(object Sender, TField Field) {
            // VorgangsID holds the TERMIN LF_NR from grid column 0, which is what both queries
            // filter on.
            string VorgangsID = Hauptformular.Units.Hauptformular.FHauptformular.DBGridTermine.get_Fields(0).Text
                ;
            string UserID;
            string QueryDataSet;
            string WhereDataSet;
            string KundenID = "";
            if ((ADOSTermine.RecordCount != 0)) {
                // The two select lists share indexes 0 to 7; the joined one adds VORGANG.KD_ID_FK
                // at 8 and moves USER_ID_FK to 9, which is why UserID is read from a different
                // index in each branch.
                if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridTermine.get_Fields(2).Text), "") != 0)) {
                    QueryDataSet = ("Select \"TERMIN\".\"LF_NR\",\"TERMIN\".\"TERMIN_ID_PK\",\"TERMIN\".\"VORGANG_ID_FK" +
                        "\",\"TERMIN\".\"DAUER\",\"TERMIN\".\"ORT\",\"TERMIN\".\"STATUS\",\"TERMIN\".\"DATUM\",\"TERMIN\".\"N" +
                        "OTIZ\",\"VORGANG\".\"KD_ID_FK\",\"TERMIN\".\"USER_ID_FK\"");
                    WhereDataSet = ("from \"TERMIN\",\"VORGANG\" where (\"TERMIN\".\"VORGANG_ID_FK\"=\"VORGANG\".\"VORGA" +
                        "NG_ID_PK\") and (\"TERMIN\".\"LF_NR\" = \'" 
                                + (QuoteSQL(VorgangsID) + "\'" + ")"));
                    ADOQAllgemain.Active = false;
                    ADOQAllgemain.SQL.Clear();
                    ADOQAllgemain.SQL.Add((QueryDataSet + WhereDataSet));
                    ADOQAllgemain.Active = true;
                    // KundenID is set only in this branch; in the other one it keeps its initial
                    // value.
                    KundenID = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(8).Text);
                    UserID = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(9).Text);
                }
                else {
                    QueryDataSet = ("Select \"TERMIN\".\"LF_NR\",\"TERMIN\".\"TERMIN_ID_PK\",\"TERMIN\".\"VORGANG_ID_FK" +
                        "\",\"TERMIN\".\"DAUER\",\"TERMIN\".\"ORT\",\"TERMIN\".\"STATUS\",\"TERMIN\".\"DATUM\",\"TERMIN\".\"N" +
                        "OTIZ\",\"TERMIN\".\"USER_ID_FK\"");
                    WhereDataSet = ("from \"TERMIN\" where (\"TERMIN\".\"LF_NR\" = \'" 
                                + (QuoteSQL(VorgangsID) + "\'" + ")"));
                    ADOQAllgemain.Active = false;
                    ADOQAllgemain.SQL.Clear();
                    ADOQAllgemain.SQL.Add((QueryDataSet + WhereDataSet));
                    ADOQAllgemain.Active = true;
                    UserID = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(8).Text);
                    // Without a process in grid column 2 the customer boxes are blanked right
                    // away.
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminVorgangsnummer.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminAnrede.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminName.Text = "";
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminVorname.Text = "";
                }
                // Index 2 is VORGANG_ID_FK in both branches; Status (5), Dauer (3) and that id are
                // saved as strings here because the employee lookup below reuses the query.
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminDatum.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(6).Text);
                string Status = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(5).Text);
                string Dauer = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(3).Text);
                string Vorgangsnummer = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminOrt.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(4).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ETermin_ID.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminLF_NR.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.RETerminNotiz.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(7).Text);
                // The user name lookup runs only for a non-blank USER_ID_FK; otherwise the
                // employee box is blanked.
                if ((System.String.Compare(UserID, "") != 0)) {
                    ADOQAllgemain.Active = false;
                    ADOQAllgemain.SQL.Clear();
                    ADOQAllgemain.SQL.Add(("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_" +
                        "PK\"=\'" 
                                    + (QuoteSQL(UserID) + "\'")));
                    ADOQAllgemain.Active = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminMitarbeiter.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text
                            );
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminMitarbeiter.Text = "";
                }
                // Both branches leave the combo showing the saved Status text, empty or not; the
                // same holds for Dauer below.
                if ((System.String.Compare(Status, "") != 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminStatus.Text = Status;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminStatus.Text = "";
                }
                if ((System.String.Compare(Dauer, "") != 0)) {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminDauer.Text = Dauer;
                }
                else {
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminDauer.Text = "";
                }
                // With a VORGANG_ID_FK the customer is found by KundenID. The inner join with
                // KUNDEN_ANREDE means a customer whose ANREDE matches no salutation row returns no
                // row.
                if ((System.String.Compare(Vorgangsnummer, "") != 0)) {
                    ADOQAllgemain.Active = false;
                    ADOQAllgemain.SQL.Clear();
                    ADOQAllgemain.SQL.Add(("Select \"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDEN_ANREDE\".\"KUNDEN_ANR" +
                        "EDE\" from \"KUNDE\", \"KUNDEN_ANREDE\" where (\"KUNDE\".\"ANREDE\" = \"KUNDEN_ANREDE\"." +
                        "\"KUNDEN_ANREDE_ID_PK\") and \"KUNDE\".\"KD_ID_PK\"=\'" 
                                    + (QuoteSQL(KundenID) + "\'")));
                    ADOQAllgemain.Active = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminName.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(0).Text);
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminVorname.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(1).Text);
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminAnrede.Text = SysUtils.Trim(ADOQAllgemain.Fields.get_Fields(2).Text);
                    // The process number shown is the VORGANG_ID_FK taken from the appointment
                    // row, not a value from the customer lookup.
                    Hauptformular.Units.Hauptformular.FHauptformular.ETerminVorgangsnummer.Text = Vorgangsnummer;
                }
            }
            else {
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminVorgangsnummer.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminMitarbeiter.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminAnrede.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminName.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminVorname.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminStatus.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminDauer.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ETermin_ID.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminLF_NR.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ETerminOrt.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.RETerminNotiz.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.ComBTerminMitarbeiter.Text = "";
            }
        }
        
        /// <summary>
        /// Copies id and text of the current DBGridMerkmale row from columns 0 and 1 only when the
        /// id cell is non-blank; otherwise both boxes keep their values.
        /// </summary>
        public void DSKundenMerkmaleDataChange(object Sender, TField Field) {
            if ((System.String.Compare(SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridMerkmale.get_Fields(0).Text), "") != 0)) {
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal_ID.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridMerkmale.get_Fields(0).Text
                    );
                Hauptformular.Units.Hauptformular.FHauptformular.EKundenMerkmal.Text = SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridMerkmale.get_Fields(1).Text
                    );
            }
        }
        
        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling every single quote, for
        /// example it's becomes it''s, which the callers then wrap as 'it''s'. Null becomes the
        /// empty string. Nothing else is escaped, so the result only suits literals written in
        /// single quotes.
        /// </summary>
        private static string QuoteSQL(string Value) {
            if (Value == null) {
                return "";
            }
            return Value.Replace("\'", "\'\'");
        }

        /// <summary>
        /// Class metadata object for this module: the single static Instance is created with the
        /// type, and its constructor stores TDataModule1's type handle in the inherited
        /// FInstanceTypeHandle, so the metadata refers to this class rather than to TDataModule.
        /// </summary>
        public new class Meta : TDataModule.Meta
        {
            public static new Meta Instance = new Meta();

            public Meta()
            {
                FInstanceTypeHandle = typeof(TDataModule1).TypeHandle;
            }
        }
    }
}

/*
 * Switches the main form into edit mode for whichever area is active when the edit command is
 * clicked. Boolean area flags on the form (Kunde_Detail, Vorgang_Liste, Bank, Parameter and so on)
 * pick the sections that run. Several can run in one click, in the order written. Each section
 * sets its own ...Bearbeiten flag, enables its input controls and mostly moves focus to the first
 * field. Every database read goes through the one shared query ADOQAllgemain of DataModule1, which
 * is closed, given new SQL and reopened per step, so each result must be used before the next step
 * replaces it. A few areas are handed to other modules' edit methods, and a blank license, missing
 * start numbers or a closed Vorgang stop or narrow the switch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysInit;
using Borland.Vcl.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Windows;
using Borland.Vcl.Messages;
using Borland.Vcl.Windows.Libraries;
using Borland.Vcl.Interfaces;
using Borland.Vcl.Classes;
using Borland.Vcl.Consts;
using Borland.Vcl.Variants;
using Borland.Vcl.Types;
using Borland.Vcl.ComConst;
using Borland.Vcl.Comobj;
using Borland.Vcl.Menus;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.Db;
using Borland.Vcl.Buttons;
using Borland.Vcl.DbCtrls;
using Borland.Vcl.Grids;
using Borland.Vcl.DBGrids;
using Borland.Vcl.StdVcl;
using Borland.Vcl.AxCtrls;
using Borland.Vcl.Mask;
using Borland.Vcl.ADODB;
using Borland.Vcl.Snap;
using Borland.Vcl.Units;


namespace Hauptformular
{
	public partial class TFHauptformular : TForm
	{
        #region Methods

        /// <summary>
        /// Click handler for the edit command; Sender is never read. It works in stages: the
        /// license gate, the start-number checks that may return early, and then one independent
        /// if-block per area flag. Flags are not exclusive, so a click with Kunde_AP and
        /// Kunde_Detail both true enables both sections. A return in a later check does not undo
        /// sections already enabled earlier in the same click.
        /// </summary>
        public void IBearbeitenClick(System.Object Sender)
        {
            // G_Berechtigung is compared as a string; only the exact value "NO" blocks editing,
            // and any other value, including an empty one, lets the method go on.
            if (G_Berechtigung == "NO")
            {
                // Only a message box is shown; no flag changes and no control is enabled in this
                // branch.
                MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Any customer view (list or detail) first needs the customer start number in the
                // parameter table before editing is allowed.
                if ((Kunde_Liste == true) || (Kunde_Detail == true))
                {

                    // The shared query is closed before its SQL is replaced, since the SQL text of
                    // an open ADO dataset is not meant to change; reopening with Active = true
                    // runs the new statement.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_SCHLUESSEL\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                    // Only the first column of the current row is read. A value made only of
                    // spaces counts as missing because it is trimmed before the empty test.
                    if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)))
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen erst in den Parametern eine Startkundennummer vergeben!");
                        // Returning here happens before any section below has run, so nothing is
                        // switched into edit mode for this click.
                        return;
                    }

                }

                // Detail view only: when the list is active the branch below handles the customer
                // instead, so the two blocks never both run for the customer fields.
                if ((Kunde_Liste == false) && (Kunde_Detail == true))
                {
                    // KundeBearbeiten marks the customer record as being edited; the enabled
                    // controls below are the fields a save would read back.
                    KundeBearbeiten = true;
                    EKundeSeit.Enabled = true;
                    EKundeDatum.Enabled = true;
                    ComBKundeAnrede.Enabled = true;
                    ComBKundeTitel.Enabled = true;
                    EKundeName1.Enabled = true;
                    EKundeVorname.Enabled = true;
                    EKundeFirma.Enabled = true;
                    EKundeStrasse.Enabled = true;
                    ComBKundeLand.Enabled = true;
                    EKundePlz.Enabled = true;
                    ComBKundeOrt.Enabled = true;
                    EKundeGebDatum.Enabled = true;
                    EKundeGeburtsort.Enabled = true;
                    CBKundeMarketing.Enabled = true;
                    EKundeTelefonPrivat.Enabled = true;
                    EKundeTelefonFirma.Enabled = true;
                    EKundeTelefax.Enabled = true;
                    EKundeMobil.Enabled = true;
                    EKundeInternet.Enabled = true;
                    EKundeEmail.Enabled = true;
                    EVorgangText.Enabled = true;
                    CBKundeGesperrt.Enabled = true;
                    // Focus is set only after EKundeSeit was enabled above, because VCL raises an
                    // error when SetFocus targets a disabled or hidden control. SelectAll lets the
                    // first keystroke replace the whole value.
                    EKundeSeit.SetFocus();
                    EKundeSeit.SelectAll();

                }

                // From the list the edit fields sit on another tab page, so TSKunde is shown
                // first; without it the SetFocus at the end of this block would hit a hidden
                // control.
                if (Kunde_Liste == true)
                {

                    TSKunde.Show();

                    // Same field set as the detail branch, so a customer edited from the list ends
                    // in the same state as one edited from the detail page.
                    KundeBearbeiten = true;
                    EKundeSeit.Enabled = true;
                    EKundeDatum.Enabled = true;
                    ComBKundeAnrede.Enabled = true;
                    ComBKundeTitel.Enabled = true;
                    EKundeName1.Enabled = true;
                    EKundeVorname.Enabled = true;
                    EKundeFirma.Enabled = true;
                    EKundeStrasse.Enabled = true;
                    ComBKundeLand.Enabled = true;
                    EKundePlz.Enabled = true;
                    ComBKundeOrt.Enabled = true;
                    EKundeGebDatum.Enabled = true;
                    EKundeGeburtsort.Enabled = true;
                    CBKundeMarketing.Enabled = true;
                    EKundeTelefonPrivat.Enabled = true;
                    EKundeTelefonFirma.Enabled = true;
                    EKundeTelefax.Enabled = true;
                    EKundeMobil.Enabled = true;
                    EKundeInternet.Enabled = true;
                    EKundeEmail.Enabled = true;
                    EVorgangText.Enabled = true;
                    CBKundeGesperrt.Enabled = true;
                    EKundeSeit.SetFocus();
                    EKundeSeit.SelectAll();

                }

                // Contact-person editing does not depend on the customer flags and can run in the
                // same click as them.
                if (Kunde_AP == true)
                {
                    KundeAPBearbeiten = true;
                    ComBAnsprechpartnerAnrede.Enabled = true;
                    ComBAnsprechpartnerTitel.Enabled = true;
                    EAnsprechpartnerName.Enabled = true;
                    EAnsprechpartnerVorname.Enabled = true;
                    EAnsprechpartnerStrasse.Enabled = true;
                    ComBAnsprechpartnerOrt.Enabled = true;
                    EAnsprechpartnerPLZ.Enabled = true;
                    ComBKundeAPLand.Enabled = true;
                    EAnsprechpartnerGeb_Datum.Enabled = true;
                    EAnsprechpartnerGeburtsort.Enabled = true;
                    EAnsprechpartnerReisepassNr.Enabled = true;
                    EAnsprechpartnerAusstellungsort.Enabled = true;
                    EAnsprechpartnerDatum.Enabled = true;
                    EAnsprechpartnerInternet.Enabled = true;
                    EAnsprechpartnerEmail.Enabled = true;
                    EAnsprechpartnerTelefonPrivat.Enabled = true;
                    EAnsprechpartnerTelefonFirma.Enabled = true;
                    EAnsprechpartnerTelefax.Enabled = true;
                    EAnsprechpartnerMobil.Enabled = true;
                    // CBAdresse_Verwenden and CBKunde_AP_Sperren are enabled together with the
                    // text fields, so they join the same edit state.
                    CBAdresse_Verwenden.Enabled = true;
                    CBKunde_AP_Sperren.Enabled = true;
                    REAnsprechpartnerDetailNotiz.Enabled = true;
                    // Focus goes to the salutation box, the first of the contact fields enabled
                    // above.
                    ComBAnsprechpartnerAnrede.SetFocus();
                }

                // Customer notes are edited by the note module; this form only calls its
                // Notiz_Bearbeiten when the note area is active.
                if (Kunde_Notiz == true)
                {
                    UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz.Notiz_Bearbeiten();
                }

                // Runs for the Vorgang detail or list view, but never while an appointment
                // (Termin) is active. Example: Vorgang true and Termin true gives false for both
                // halves, so neither the bank list nor the number check runs.
                if ((Vorgang == true) && (Termin != true) || ((Vorgang_Liste == true) && (Termin != true)))
                {

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Loads only the banks linked to the current user (FHauptformular.User) whose
                    // BANK_ANZEIGEN is not 'X', sorted by name. Items is cleared first, so loading
                    // again later in the same click does not duplicate entries.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=" + Hauptformular.Units.Hauptformular.FHauptformular.User + ")  and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Clear();
                    // Eof is read after each Next, so an empty result adds nothing and leaves the
                    // combo box empty.
                    while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
                    {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }


                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Reads three numbering columns from the parameter table in one statement; all
                    // three must be set before a Vorgang can be edited.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ID_FK\",\"VORGANG_RECHNUNG_NR\",\"VORGANG_GUTSCHRIFT_NR\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Each of the three fields is trimmed and tested on its own; one blank field
                    // is enough to stop. Example: a set Vorgang number and invoice number with a
                    // blank credit-note number still shows the message.
                    if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text)) || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text)) || string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text)))
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Sie müssen erst in den Parametern eine Startvorgangsnummer, Rechnungsnummer und Gutschriftsnummer vergeben!");
                        // Returning here leaves any customer, contact or note section enabled
                        // above in edit mode, because those ran before this check.
                        return;
                    }
                }

                // This lookup runs for every area, not only for Vorgang. Its RecordCount tells
                // whether the number in EVorgangBuchungsNR exists in VORGANG, and the Vorgang
                // detail block reads that count right away. The value is assigned after the SQL is
                // set, since ParamByName finds VORGANG_ID only once the statement holding it is in
                // place.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ID_PK\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                // Detail view of a Vorgang: the same Termin exclusion as the check above applies.
                if ((Vorgang == true) && (Termin != true))
                {

                    // Editing is allowed only when the Vorgang is not marked closed and the lookup
                    // found its number. RecordCount is read before the bank query below replaces
                    // the shared dataset's result.
                    if (!(CBVorgangAbschliessen.Checked) && (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))
                    {
                        VorgangBearbeiten = true;
                        EVorgangDatum.Enabled = true;
                        EVorgangReisetyp.Enabled = true;
                        EVorgangVom.Enabled = true;
                        EVorgangBis.Enabled = true;
                        EVorgangDauer.Enabled = true;
                        EVorgangPersonen.Enabled = true;
                        EVorgang_Ab1.Enabled = true;
                        EVorgang_Ab2.Enabled = true;
                        EVorgang_Reiseziel1.Enabled = true;
                        EVorgang_Reiseziel2.Enabled = true;
                        ComBVorgang_Status.Enabled = true;
                        EUnterlage_Eingang.Enabled = true;
                        EUnterlageAusgang.Enabled = true;
                        // Only an administrator may change the assigned staff member; for other
                        // roles that box stays disabled while the rest opens.
                        if (Rolle == "Administrator")
                        {
                            ComBVorgangMitarbeiter.Enabled = true;
                        }
                        ComBVorgangBuchungsart.Enabled = true;
                        CBVorgangUmsatz.Enabled = true;
                        REVorgangNotiz.Enabled = true;
                        EVorgangKundeNR.Enabled = true;
                        EVorgangText.Enabled = true;
                        IVorgangKunden_ID.Enabled = true;
                        IVorgangReisetyp.Enabled = true;
                        IVorgangReiseziel_Ab.Enabled = true;
                        IVorgang_Reiseziel_Ziel.Enabled = true;
                        IVorgangTermin.Enabled = true;
                        EVorgangAnzahlung.Enabled = true;
                        // Focus moves to EVorgangDatum, which is enabled further up; the controls
                        // enabled after this call do not affect the focus.
                        EVorgangDatum.SetFocus();
                        EVorgangZahlung.Enabled = true;
                        ComBVorgangZahlung.Enabled = true;
                        ComBVorgangBank.Enabled = true;

                        // The bank list is loaded again inside the editable branch, so
                        // ComBVorgangBank holds the user's visible banks at the moment it is
                        // enabled.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=" + Hauptformular.Units.Hauptformular.FHauptformular.User + ")  and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Clear();
                        while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
                        {
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                        }

                        ComBVorgangZahlungsart.Enabled = true;
                        // The status label shows the edit mode text only when the fields were
                        // actually opened.
                        LVorgangStatus.Text = "Vorgang Bearbeiten";
                    }

                    // For an administrator, edit mode is set even when the block above was skipped
                    // because the Vorgang is closed or was not found. In that case only the closed
                    // checkbox becomes editable.
                    if (Rolle == "Administrator")
                    {
                        CBVorgangAbschliessen.Enabled = true;
                        VorgangBearbeiten = true;
                    }
                }

                // List view of Vorgang: the detail tab is shown first so the focus call below hits
                // a visible control.
                if ((Vorgang_Liste == true) && (Termin != true))
                {

                    TSVorgang.Show();

                    // The shared query was replaced by the number check or by the bank list, so
                    // the bank list is loaded again here and the Vorgang lookup is repeated before
                    // RecordCount is read.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=" + Hauptformular.Units.Hauptformular.FHauptformular.User + ")  and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Clear();
                    while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
                    {
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ID_PK\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Borland.Vcl.Units.SysUtils.Trim(EVorgangBuchungsNR.Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                    // Same rule as the detail view: not closed and found in VORGANG.
                    if (!(CBVorgangAbschliessen.Checked) && (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))
                    {
                        VorgangBearbeiten = true;
                        EVorgangDatum.Enabled = true;
                        EVorgangReisetyp.Enabled = true;
                        EVorgangVom.Enabled = true;
                        EVorgangBis.Enabled = true;
                        EVorgangDauer.Enabled = true;
                        EVorgangPersonen.Enabled = true;
                        EVorgang_Ab1.Enabled = true;
                        EVorgang_Ab2.Enabled = true;
                        EVorgang_Reiseziel1.Enabled = true;
                        EVorgang_Reiseziel2.Enabled = true;
                        ComBVorgang_Status.Enabled = true;
                        EUnterlage_Eingang.Enabled = true;
                        EUnterlageAusgang.Enabled = true;
                        if (Rolle == "Administrator")
                        {
                            ComBVorgangMitarbeiter.Enabled = true;
                        }
                        ComBVorgangBuchungsart.Enabled = true;
                        CBVorgangUmsatz.Enabled = true;
                        REVorgangNotiz.Enabled = true;
                        EVorgangKundeNR.Enabled = true;
                        EVorgangText.Enabled = true;
                        IVorgangKunden_ID.Enabled = true;
                        IVorgangReisetyp.Enabled = true;
                        IVorgangReiseziel_Ab.Enabled = true;
                        IVorgang_Reiseziel_Ziel.Enabled = true;
                        IVorgangTermin.Enabled = true;
                        EVorgangAnzahlung.Enabled = true;
                        EVorgangDatum.SetFocus();
                        EVorgangZahlung.Enabled = true;
                        ComBVorgangZahlung.Enabled = true;
                        ComBVorgangBank.Enabled = true;

                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=" + Hauptformular.Units.Hauptformular.FHauptformular.User + ")  and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Clear();
                        while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
                        {
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text));
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                        }

                        ComBVorgangZahlungsart.Enabled = true;
                        LVorgangStatus.Text = "Vorgang Bearbeiten";
                    }

                    // As in the detail view, an administrator gets the closed checkbox and edit
                    // mode even if the Vorgang is closed.
                    if (Rolle == "Administrator")
                    {
                        CBVorgangAbschliessen.Enabled = true;
                        VorgangBearbeiten = true;
                    }

                }

                // Services (Leistung) of a Vorgang: editing depends on whether the parent Vorgang
                // is closed, not on the service itself.
                if (Leistung_Liste == true)
                {


                    TSLeistung.Show();

                    string @do;
                    // The Vorgang number is taken from the LVorgang3 caption by dropping its first
                    // 8 characters and trimming. Example: a caption "Vorgang: 1234" gives " 1234"
                    // and then "1234". The trimmed caption must hold at least 8 characters, else
                    // Substring throws.
                    @do = Borland.Vcl.Units.SysUtils.Trim(LVorgang3.Caption);
                    @do = Borland.Vcl.Units.SysUtils.Trim(@do.Substring(8));

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Reads the closed marker of the parent Vorgang; the value "X" means closed.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = @do;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Both conditions must hold: the marker is not "X" after trimming and a row
                    // was found. A Vorgang number missing from the table therefore leaves the
                    // service fields disabled.
                    if ((Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "X") && (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))
                    {

                        LeistungBearbeiten = true;
                        ELeistungVon.Enabled = true;
                        ELeistungBis.Enabled = true;
                        ComBLeistung.Enabled = true;
                        ILeistungUnterkunft.Enabled = true;
                        ELeistungBuchungsNR.Enabled = true;
                        ELeistungAnzahl.Enabled = true;
                        ComBLeistungZimmer.Enabled = true;
                        ELeistungVeranstalter1.Enabled = true;
                        ELeistungVeranstalter2.Enabled = true;
                        ILeistungVeranstalter.Enabled = true;
                        ELeistungEinzelpreis.Enabled = true;
                        ComBLeistungZahlungsart.Enabled = true;
                        CBLeistungInklusiveMwSt.Enabled = true;
                        CBLeistungPlusMwSt.Enabled = true;
                        ELeistungProvisionProzent.Enabled = true;
                        ELeistungProvisionEuro.Enabled = true;
                        ELeistungZubucherName.Enabled = true;
                        RELeistungNotiz.Enabled = true;
                        CBMitOhneMwSt.Enabled = true;
                        ELeistungLeistungsart.Enabled = true;
                        ILeistungLeistungsart.Enabled = true;
                        LBLeistungServiceentgelt.Enabled = true;
                        // The service-charge and traveller buttons are shown and hidden through
                        // Visible rather than Enabled, so outside edit mode they are not on screen
                        // at all.
                        BitBtnLeistungServiceentgeltEntfernen.Visible = true;
                        BitBtnLeistungServiceentgeltHinzufuegen.Visible = true;
                        CBLeistungPauschal.Enabled = true;
                        CBEPreisPauschal.Enabled = true;
                        ELeistungInklusiveMwSt1.Enabled = true;
                        ELeistungPlusMwSt1.Enabled = true;
                        BitBtnLeistungReiseteilnehmerEinfuegen.Visible = true;
                        BitBtnLeistungReiseteilnehmerLoeschen.Visible = true;
                        BitBtnLeistungReiseteilnehmerAlle.Visible = true;
                        // G_L_Anzahl and G_L_SG_P keep the count and the flat-rate state as they
                        // were when editing began. BoolToStr with false gives "-1" for checked and
                        // "0" for unchecked.
                        G_L_Anzahl = Borland.Vcl.Units.SysUtils.Trim(ELeistungAnzahl.Text);
                        G_L_SG_P = Borland.Vcl.Units.SysUtils.BoolToStr(CBLeistungPauschal.Checked, false);
                        // Focus goes to the first service field, which is enabled above.
                        ELeistungVon.SetFocus();
                    }

                    // The list flag is reset after each edit click, whether or not the fields were
                    // opened; DBGridLeistungReisendeZugeordnet is enabled in both cases.
                    Leistung_Liste = false;
                    DBGridLeistungReisendeZugeordnet.Enabled = true;

                }
                // Service editing from within the Vorgang view uses the same closed check and
                // field set as the list branch, but does not switch tabs and does not reset a
                // flag.
                if (Vorgang_Leistung == true)
                {
                    string @do;
                    @do = Borland.Vcl.Units.SysUtils.Trim(LVorgang3.Caption);
                    // Same caption rule as above: at least 8 characters before the number, else
                    // Substring throws.
                    @do = Borland.Vcl.Units.SysUtils.Trim(@do.Substring(8));

                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = @do;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Not "X" and at least one row found, as in the list branch.
                    if ((Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text) != "X") && (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))
                    {

                        LeistungBearbeiten = true;
                        ELeistungVon.Enabled = true;
                        ELeistungBis.Enabled = true;
                        ComBLeistung.Enabled = true;
                        ILeistungUnterkunft.Enabled = true;
                        ELeistungBuchungsNR.Enabled = true;
                        ELeistungAnzahl.Enabled = true;
                        ComBLeistungZimmer.Enabled = true;
                        ELeistungVeranstalter1.Enabled = true;
                        ELeistungVeranstalter2.Enabled = true;
                        ILeistungVeranstalter.Enabled = true;
                        ELeistungEinzelpreis.Enabled = true;
                        ComBLeistungZahlungsart.Enabled = true;
                        CBLeistungInklusiveMwSt.Enabled = true;
                        CBLeistungPlusMwSt.Enabled = true;
                        ELeistungProvisionProzent.Enabled = true;
                        ELeistungProvisionEuro.Enabled = true;
                        ELeistungZubucherName.Enabled = true;
                        RELeistungNotiz.Enabled = true;
                        CBMitOhneMwSt.Enabled = true;
                        ELeistungLeistungsart.Enabled = true;
                        ILeistungLeistungsart.Enabled = true;
                        LBLeistungServiceentgelt.Enabled = true;
                        BitBtnLeistungServiceentgeltEntfernen.Visible = true;
                        BitBtnLeistungServiceentgeltHinzufuegen.Visible = true;
                        CBLeistungPauschal.Enabled = true;
                        CBEPreisPauschal.Enabled = true;
                        ELeistungInklusiveMwSt1.Enabled = true;
                        ELeistungPlusMwSt1.Enabled = true;
                        BitBtnLeistungReiseteilnehmerEinfuegen.Visible = true;
                        BitBtnLeistungReiseteilnehmerLoeschen.Visible = true;
                        BitBtnLeistungReiseteilnehmerAlle.Visible = true;
                        G_L_Anzahl = Borland.Vcl.Units.SysUtils.Trim(ELeistungAnzahl.Text);
                        G_L_SG_P = Borland.Vcl.Units.SysUtils.BoolToStr(CBLeistungPauschal.Checked, false);
                        ELeistungVon.SetFocus();
                    }
                }

                // Appointment editing runs only when no Vorgang is active, the reverse of the
                // Vorgang condition above.
                if ((Termin == true) && (Vorgang != true))
                {
                    TerminBearbeiten = true;
                    ETerminDatum.Enabled = true;
                    ComBTerminMitarbeiter.Enabled = true;
                    ComBTerminStatus.Enabled = true;
                    ComBTerminDauer.Enabled = true;
                    ETerminOrt.Enabled = true;
                    RETerminNotiz.Enabled = true;
                    // Focus and SelectAll go to the date field after it is enabled, so typing
                    // replaces the whole date.
                    ETerminDatum.SetFocus();
                    ETerminDatum.SelectAll();

                }

                // Accommodation editing is done by the VerwaltungLeistung module. The mode string
                // is passed by reference, so the callee may change the local variable, which is
                // not read afterwards.
                if (Unterkunft == true)
                {
                    string by;
                    by = "Bearbeiten";
                    VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBearbeiten(ref by);
                }

                // The list variant differs only in the mode string "BearbeitenListe" handed to the
                // same method.
                if (UntekunftListe == true)
                {
                    string by;
                    by = "BearbeitenListe";
                    VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBearbeiten(ref by);
                }


                // Organizer (Veranstalter) editing runs only when the organizer contact-person
                // area is not active; that area has its own block below.
                if ((Veranstalter == true) && (Veranstalter_AP != true))
                {
                    VeranstalterBearbeiten = true;
                    EVeranstalterAgenturNR.Enabled = true;
                    EVeranstalter.Enabled = true;
                    EVeranstalterVeranstalter.Enabled = true;
                    EVeranstalterName1.Enabled = true;
                    EVeranstalterName2.Enabled = true;
                    EVeranstalterStrasse.Enabled = true;
                    ComBVeranstalterLand.Enabled = true;
                    EVeranstalterPLZ.Enabled = true;
                    ComBVeranstalterOrt.Enabled = true;
                    EVeranstalterTel1.Enabled = true;
                    EVeranstalterTel2.Enabled = true;
                    EVeranstalterFax.Enabled = true;
                    EVeranstalterMobil.Enabled = true;
                    EVeranstalterEmail.Enabled = true;
                    EVeranstalterInternet.Enabled = true;
                    ComBVeranstalterZahlungsart.Enabled = true;
                    REVeranstalterNotiz.Enabled = true;
                    EVeranstalterSteuerNR.Enabled = true;
                    EVeranstalterUst.Enabled = true;
                    EVeranstalterGesJahrVon.Enabled = true;
                    EVeranstalterGesJahrBis.Enabled = true;
                    // Focus goes to the agency number, the first of the organizer fields enabled
                    // above.
                    EVeranstalterAgenturNR.SetFocus();

                }

                if ((Veranstalter_Liste == true) && (Veranstalter_AP != true))
                {
                    // The fields to edit are on the detail tab, as INeuClick opens it.
                    TSVeranstalterDetail.Show();
                    // Same field set as the detail branch, so list and detail end in the same edit
                    // state.
                    VeranstalterBearbeiten = true;
                    EVeranstalterAgenturNR.Enabled = true;
                    EVeranstalter.Enabled = true;
                    EVeranstalterVeranstalter.Enabled = true;
                    EVeranstalterName1.Enabled = true;
                    EVeranstalterName2.Enabled = true;
                    EVeranstalterStrasse.Enabled = true;
                    ComBVeranstalterLand.Enabled = true;
                    EVeranstalterPLZ.Enabled = true;
                    ComBVeranstalterOrt.Enabled = true;
                    EVeranstalterTel1.Enabled = true;
                    EVeranstalterTel2.Enabled = true;
                    EVeranstalterFax.Enabled = true;
                    EVeranstalterMobil.Enabled = true;
                    EVeranstalterEmail.Enabled = true;
                    EVeranstalterInternet.Enabled = true;
                    ComBVeranstalterZahlungsart.Enabled = true;
                    REVeranstalterNotiz.Enabled = true;
                    EVeranstalterSteuerNR.Enabled = true;
                    EVeranstalterUst.Enabled = true;
                    EVeranstalterGesJahrVon.Enabled = true;
                    EVeranstalterGesJahrBis.Enabled = true;
                    EVeranstalterAgenturNR.SetFocus();

                }

                // Contact persons of an organizer: this runs whether or not the organizer list or
                // detail flag is set, and those two blocks are skipped while it is active.
                if (Veranstalter_AP == true)
                {
                    VeranstalterAPBearbeiten = true;
                    EVeranstalterAP_Abteilung.Enabled = true;
                    ComBVeranstalterAP_Anrede.Enabled = true;
                    ComBVeranstalterAP_Titel.Enabled = true;
                    EVeranstalterAP_Name1.Enabled = true;
                    EVeranstalterAP_Name2.Enabled = true;
                    EVeranstalterAP_Strasse.Enabled = true;
                    ComBVeranstalterAP_Land.Enabled = true;
                    EVeranstalterAP_PLZ.Enabled = true;
                    ComBVeranstalterAP_Ort.Enabled = true;
                    EVeranstalterAP_Tel1.Enabled = true;
                    EVeranstalterAP_Tel2.Enabled = true;
                    EVeranstalterAP_Fax.Enabled = true;
                    EVeranstalterAP_Mobil.Enabled = true;
                    EVeranstalterAP_Email.Enabled = true;
                    EVeranstalterAP_Internet.Enabled = true;
                    REVeranstalterAP_Notiz.Enabled = true;
                    ComBVeranstalterAP_Anrede.SetFocus();
                }

                // Bank editing copies the bank list's current row into the edit fields before
                // enabling them.
                if (Bank == true)
                {
                    BankBearbeiten = true;
                    // The bank to edit is the current row of the bank list, as the statements
                    // take their bank from it; the columns are those of the list's query
                    // (TSBuchhaltungBankKasseShow). The ledger account is not in the list, so it
                    // is read from the bank, else saving would clear it.
                    EBankLF_NR.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(0).Text);
                    EBankBank_ID.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(1).Text);
                    EBankBankname.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(2).Text);
                    EBankKonto_Nr.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(3).Text);
                    EBank_BLZ.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(4).Text);
                    EBankSaldo.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(5).Text);
                    // The statement and cash flags are stored as "X"; any other value, including
                    // blank, leaves the checkbox unchecked.
                    CBBankAuszug.Checked = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(6).Text) == "X";
                    CBBankKasse.Checked = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(7).Text) == "X";
                    // The note text is taken untrimmed, so leading or trailing spaces in the note
                    // are kept.
                    REBankNotiz.Text = DBGridBuchhaltungBank.get_Fields(8).Text;
                    ComBBank_Kontoart.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(9).Text);
                    EBank_Kontoart.Text = SysUtils.Trim(DBGridBuchhaltungBank.get_Fields(10).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The bank id just copied from the list selects the row; the query is opened
                    // after the parameter is set.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KONTENRAHMEN_ID_FK\" from \"BANK\" where \"BANK_ID_PK\"=:BANK_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BANK_ID").Value = EBankBank_ID.Text;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Only the first row's first column is used; if no bank matches the id, that
                    // column's text ends up in EBank_KontenrahmenNr.
                    EBank_KontenrahmenNr.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    // Bank id, running number and balance stay disabled; they were filled above
                    // only to show and carry the values.
                    EBankBankname.Enabled = true;
                    EBankKonto_Nr.Enabled = true;
                    EBank_BLZ.Enabled = true;
                    REBankNotiz.Enabled = true;
                    CBBankKasse.Enabled = true;
                    CBBankAuszug.Enabled = true;
                    ComBBank_Kontoart.Enabled = true;
                    EBank_Kontoart.Enabled = true;
                    IBank_KontoNr.Enabled = true;
                    // Focus goes to the bank name, enabled just above.
                    EBankBankname.SetFocus();
                }

                // Bank statements (Auszug) need the GJahr value to lie after today's date;
                // otherwise the license message is shown and nothing is enabled.
                if (Auszug_Detail == true)
                {
                    // GJahr is compared with today's date only, without the time of day. Example:
                    // if GJahr equals today, the test is false and the message appears.
                    if (GJahr > TDateTime.op_Implicit(Borland.Vcl.Units.SysUtils.Now().Date()))
                    {

                        AuszugBearbeiten = true;
                        EAuszug.Enabled = true;
                        EAuszugAuszugNR.Enabled = true;
                        EAuszugBlatt.Enabled = true;
                        EAuszugVorgang.Enabled = true;
                        EAuszugKonto1_1.Enabled = true;
                        EAuszugKonto1_2.Enabled = true;
                        EAuszugKonto1_3.Enabled = true;
                        EAuszugKonto2_1.Enabled = true;
                        EAuszugKonto2_2.Enabled = true;
                        EAuszugKonto2_3.Enabled = true;
                        EAuszugDocumentNR.Enabled = true;
                        EAuszugNotiz.Enabled = true;
                        EAuszugText.Enabled = true;
                        ComBAuszugArt.Enabled = true;
                        EAuszugZahlung.Enabled = true;
                        IAuszugVorgangNR.Enabled = true;
                        IAuszugKonto1.Enabled = true;
                        IAuszugKonto2.Enabled = true;
                        IAuszugDocumentNR.Enabled = true;
                        // Focus and SelectAll go to EAuszug after it is enabled.
                        EAuszug.SetFocus();
                        EAuszug.SelectAll();
                    }
                    else
                    {
                        MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }

                // List variant: the same date test, but TSBuchhaltungAuszug is shown first so the
                // focus call reaches a visible control.
                if (AuszugListe == true)
                {
                    if (GJahr > TDateTime.op_Implicit(Borland.Vcl.Units.SysUtils.Now().Date()))
                    {

                        TSBuchhaltungAuszug.Show();
                        AuszugBearbeiten = true;
                        EAuszug.Enabled = true;
                        EAuszugAuszugNR.Enabled = true;
                        EAuszugBlatt.Enabled = true;
                        EAuszugVorgang.Enabled = true;
                        EAuszugKonto1_1.Enabled = true;
                        EAuszugKonto1_2.Enabled = true;
                        EAuszugKonto1_3.Enabled = true;
                        EAuszugKonto2_1.Enabled = true;
                        EAuszugKonto2_2.Enabled = true;
                        EAuszugKonto2_3.Enabled = true;
                        EAuszugDocumentNR.Enabled = true;
                        EAuszugNotiz.Enabled = true;
                        EAuszugText.Enabled = true;
                        ComBAuszugArt.Enabled = true;
                        EAuszugZahlung.Enabled = true;
                        IAuszugVorgangNR.Enabled = true;
                        IAuszugKonto1.Enabled = true;
                        IAuszugKonto2.Enabled = true;
                        IAuszugDocumentNR.Enabled = true;
                        EAuszug.SetFocus();
                        EAuszug.SelectAll();
                    }
                    else
                    {
                        MessageBox.Show("Ihre Lizenz ist abgelaufen! Wenden Sie sich bitte an den Support!", "Programm ohne Namen", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }

                // Chart-of-accounts editing only enables controls; no focus is set and no database
                // check is made.
                if (Kontenrahmen == true)
                {
                    KontenrahmenBearbeiten = true;
                    EKontenrahmenBezeichnung.Enabled = true;
                    EKontenrahmenMWST.Enabled = true;
                    EKontenrahmenSKR.Enabled = true;
                    EKontenrahmenNotiz.Enabled = true;
                    CBKontenrahmenArt.Enabled = true;
                    ComBKontorahmenKategorie.Enabled = true;
                    ComBKontorahmenKontoart.Enabled = true;
                    ComBAuswertung.Enabled = true;
                    CBKontoSperren.Enabled = true;
                    CBKontoart_0_Konto.Enabled = true;
                    CBBarverkaufAnzeigen.Enabled = true;
                    ComBKontenrahmenSteuer.Enabled = true;
                }

                // The cash-sale tab is shown in every case, even when the sale is closed and
                // nothing becomes editable.
                if (Barverkauf == true)
                {
                    TSBarverkauf.Show();

                    // A cash sale marked closed keeps its fields disabled; only the administrator
                    // block below can open it.
                    if (!(CBBarAbgeschlossen.Checked))
                    {
                        BarverkaufBearbeiten = true;
                        EBarDatum.Enabled = true;
                        EBarverkauf.Enabled = true;
                        ComBBarAuswahl.Enabled = true;
                        EBarBezeichnung.Enabled = true;
                        EBarBetrag.Enabled = true;
                        ComBBarZahlungsart.Enabled = true;
                        ComBBarMitarbeiter.Enabled = true;
                        EBarKunde_ID.Enabled = true;
                        EBarKundeName.Enabled = true;
                        EBarKundeVorname.Enabled = true;
                        BitBtnBarServiceentgeltHinzufuegen.Visible = true;
                        BitBtnBarServiceentgeltEntfernen.Visible = true;
                        LBBarServiceentgelt.Enabled = true;
                        EBarEinzelpreis.Enabled = true;
                        CBBarverkaufZahlung.Enabled = true;
                        EBarZahlung.Enabled = true;
                        ComBBarKasse.Enabled = true;
                        EBarKonto1_1.Enabled = true;
                        REBarNotiz.Enabled = true;
                        IBarKunde.Enabled = true;
                        IBarKonto.Enabled = true;
                        ComBbuchZahlungsart.Enabled = true;

                        // The tax-type radio group is reset to its first entry each time editing
                        // starts. That resets it through the global FHauptformular instance rather
                        // than through this, so the two must refer to the same form.
                        Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.ItemIndex = 0;
                        Hauptformular.Units.Hauptformular.FHauptformular.RGBarSteuerart.Enabled = true;
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBBarSteuer.Enabled = true;
                        // Focus goes to the selection box after it and the other sale fields are
                        // enabled.
                        ComBBarAuswahl.SetFocus();
                    }

                    // An administrator gets the closed checkbox and edit mode even for a closed
                    // sale, as with Vorgang.
                    if (Rolle == "Administrator")
                    {
                        CBBarAbgeschlossen.Enabled = true;
                        BarverkaufBearbeiten = true;
                    }
                }

                // Parameters are editable only for administrators; for other roles this area does
                // nothing on edit.
                if ((Parameter == true) && (Rolle == "Administrator"))
                {
                    ParameterBearbeiten = true;
                    IZahlungVer.Enabled = true;
                    IZahlungKunde.Enabled = true;
                    IProvMwSt.Enabled = true;
                    IProv.Enabled = true;
                    IVorstVoll.Enabled = true;
                    IVorstHalb.Enabled = true;
                    IUStVoll.Enabled = true;
                    IUStHalb.Enabled = true;
                    IEntgelt100.Enabled = true;
                    IEntgelt25.Enabled = true;
                    IEntgelt5.Enabled = true;
                    IEntgelt0.Enabled = true;
                    IUmbuchung.Enabled = true;
                    IParameterUST16.Enabled = true;
                    IParameterVST16.Enabled = true;
                    // The start numbers tested earlier in this method (customer, Vorgang, invoice,
                    // credit note) are among the fields opened here.
                    EKundenNR.Enabled = true;
                    EBuchungsNr.Enabled = true;
                    ERechnungNR.Enabled = true;
                    EParameterGutschriftNr.Enabled = true;
                    EParameterAngebotNr.Enabled = true;
                    EParameterStornoNr.Enabled = true;
                    EParameterGesJahrVon.Enabled = true;
                    EParameterGesJahrBis.Enabled = true;
                    EParameterBelegNr.Enabled = true;
                }

                // Staff detail editing is limited to administrators, like the parameter area.
                if ((Mitarbeiter_Detail == true) && (Rolle == "Administrator"))
                {
                    MitarbeiterBearbeiten = true;
                    EMitarbeiter.Enabled = true;
                    EMitarbeiterName1.Enabled = true;
                    EMitarbeiterName2.Enabled = true;
                    EMitarbeiterStrasse.Enabled = true;
                    ComBMitarbeiterLand.Enabled = true;
                    EMitarbeiterPLZ.Enabled = true;
                    ComBMitarbeiterOrt.Enabled = true;
                    EMitarbeiterGeb.Enabled = true;
                    EMitarbeiterTelP.Enabled = true;
                    EMitarbeiterTelF.Enabled = true;
                    EMitarbeiterFax.Enabled = true;
                    EMitarbeiterMobil.Enabled = true;
                    REMitarbeiterNotiz.Enabled = true;
                    ComBMitarbeiterAnrede.Enabled = true;
                    ComBMitarbeiterTitel.Enabled = true;
                    ComBMitarbeiterFiliale.Enabled = true;
                    EMitarbeiterEmail.Enabled = true;
                    EMitarbeiterSMTP.Enabled = true;
                    EMitarbeiterPOP3.Enabled = true;
                    EMitarbeiterAuthentifizierung.Enabled = true;
                    EMitarbeiterEmailUser.Enabled = true;
                    EMitarbeiterEmailPW.Enabled = true;
                    EMitarbeiterUser.Enabled = true;
                    EMitarbeiterPW.Enabled = true;
                    ComBRolle.Enabled = true;
                    IMitarbeiterBankHinzufuegen.Visible = true;
                    IMitarbeiterBankEntfernen.Visible = true;
                    CBMitarbeiterAusblenden.Enabled = true;
                    CBMKasseFreigeben.Enabled = true;
                    // Focus and SelectAll go to the first staff field after it is enabled.
                    EMitarbeiter.SetFocus();
                    EMitarbeiter.SelectAll();
                }

                // The staff tab is shown for every role, but its fields are opened only for an
                // administrator.
                if (Mitarbeiter_Liste == true)
                {
                    TSMitarbeiter.Show();
                    if (Rolle == "Administrator")
                    {
                        MitarbeiterBearbeiten = true;
                        EMitarbeiter.Enabled = true;
                        EMitarbeiterName1.Enabled = true;
                        EMitarbeiterName2.Enabled = true;
                        EMitarbeiterStrasse.Enabled = true;
                        ComBMitarbeiterLand.Enabled = true;
                        EMitarbeiterPLZ.Enabled = true;
                        ComBMitarbeiterOrt.Enabled = true;
                        EMitarbeiterGeb.Enabled = true;
                        EMitarbeiterTelP.Enabled = true;
                        EMitarbeiterTelF.Enabled = true;
                        EMitarbeiterFax.Enabled = true;
                        EMitarbeiterMobil.Enabled = true;
                        REMitarbeiterNotiz.Enabled = true;
                        ComBMitarbeiterAnrede.Enabled = true;
                        ComBMitarbeiterTitel.Enabled = true;
                        ComBMitarbeiterFiliale.Enabled = true;
                        EMitarbeiterEmail.Enabled = true;
                        EMitarbeiterSMTP.Enabled = true;
                        EMitarbeiterPOP3.Enabled = true;
                        EMitarbeiterAuthentifizierung.Enabled = true;
                        EMitarbeiterEmailUser.Enabled = true;
                        EMitarbeiterEmailPW.Enabled = true;
                        EMitarbeiterUser.Enabled = true;
                        EMitarbeiterPW.Enabled = true;
                        ComBRolle.Enabled = true;
                        IMitarbeiterBankHinzufuegen.Visible = true;
                        IMitarbeiterBankEntfernen.Visible = true;
                        CBMitarbeiterAusblenden.Enabled = true;
                        EMitarbeiter.SetFocus();
                        EMitarbeiter.SelectAll();
                    }
                }

                // Branch (Filiale) editing is limited to administrators.
                if ((Filiale == true) && (Rolle == "Administrator"))
                {
                    FilialeBearbeiten = true;
                    EFilialeName1.Enabled = true;
                    EFilialeName2.Enabled = true;
                    EFilialeStrasse.Enabled = true;
                    ComBFilialeLand.Enabled = true;
                    EFilialePLZ.Enabled = true;
                    ComBFilialeOtr.Enabled = true;
                    EFilialeTel1.Enabled = true;
                    EFilialeTel2.Enabled = true;
                    EFilialeFax.Enabled = true;
                    EFilialeMobil.Enabled = true;
                    EFilialeInternet.Enabled = true;
                    EFilialeEmail.Enabled = true;
                    EFilialeUstNR.Enabled = true;
                    EFilialeSteuerNR.Enabled = true;
                    EFilialeAuthentifizierung.Enabled = true;
                    EFilialeSMTP.Enabled = true;
                    EFilialePOP3.Enabled = true;
                    EFilialeEmailUser.Enabled = true;
                    EFilialeEmailPW.Enabled = true;
                    EDocVorlage.Enabled = true;
                    EFilialeGeJahrVon.Enabled = true;
                    EFilialeGesJahrBis.Enabled = true;
                    // Focus goes to the first name field of the branch after it is enabled.
                    EFilialeName1.SetFocus();
                }

                // Only the two commission fields open; focus goes to the turnover field.
                if (Veranstalter_Prov == true)
                {
                    VernastalterProvBearbeiten = true;
                    EVeranstalterProvisionProvision.Enabled = true;
                    EVeranstalterProvisionUmsatz.Enabled = true;
                    EVeranstalterProvisionUmsatz.SetFocus();
                }

                // Service types are edited by the VerwaltungLeistungsart module, which gets the
                // mode string by reference.
                if (LeistungsartDetail == true)
                {
                    string a;
                    a = "Bearbeiten";
                    VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartBearbeiten(ref a);

                }

                // Destinations are edited by the VerwaltungReiseziel module in the same way, with
                // the mode string passed by reference.
                if (ReisezielDetail == true)
                {
                    string @as;
                    @as = "Bearbeiten";
                    VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielBearbeiten(ref @as);

                }

                // The form's User field is passed by reference, so Serviceentgelt_Bearbeiten can
                // read and change it directly.
                if (Serviceentgelt == true)
                {
                    ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_Bearbeiten(ref User);
                }

                // This area opens editing by making EKontoart writable instead of enabling it, and
                // sets its background and font colors to fixed TColor values.
                if (KontorahmenKategorie == true)
                {
                    EKontoart.ReadOnly = false;
                    EKontoart.Color = (Borland.Vcl.TColor)65535;
                    EKontoart.Font.Color = (Borland.Vcl.TColor)32768;
                }

                // The cash-selection account field is opened by dropping ReadOnly, and its lookup
                // control is enabled with it.
                if (VerwaltungBarAuswahl == true)
                {
                    EVerwaltungBarAuswahlKonto.ReadOnly = false;
                    IVerwaltungBarAuswahlKonto.Enabled = true;
                }


            }
        }

        #endregion
		

	}
	  
}

/*
 * Sets up the parameter area of the accounting-reports screen on the main form.
 * BuchhaltungHauptbereicheAnzeigen fills the report list LBBuchhaltungAuswertungListen for the
 * category picked in LBBuchhaltungAuswertungKategorie. BuchhaltungAuswertungenAnzeigen then shows,
 * hides, labels and prefills the parameter controls for the report picked in that list. Both
 * methods work on controls of the global form instance Hauptformular.FHauptformular and, for
 * lookups, on the shared query ADOQAllgemain of Datenmodul.DataModule1, so both objects must exist
 * before either call. The report names act as keys: the exact strings the category method adds to
 * the list are the strings the report method compares against, and neither method computes a
 * report itself.
 */
namespace BuchhaltungAuswertungen
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Datenmodul.Units;
    using Hauptformular.Units;
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Data module holding the two screen-setup routines. It declares no fields of its own, so all
    /// state they read or change lives on the main form and the data module reached through
    /// globals. The TUnitName attribute ties the type to the unit name BuchhaltungAuswertungen.
    /// </summary>
    [TUnitName("BuchhaltungAuswertungen")]
    public class TBuchhaltung_Auswertungen : TDataModule
    {
        /// <summary>
        /// Passes the owner on to TDataModule. Under the VCL owner model the owner frees this
        /// module when it is freed itself, so no teardown is done here.
        /// </summary>
        public TBuchhaltung_Auswertungen(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Configures the parameter group for the report selected in LBBuchhaltungAuswertungListen.
        /// It walks an if/else chain of exact, case-sensitive string comparisons on the selected
        /// item text, and the first match wins. ItemIndex must point at an existing item, because
        /// the text is fetched through Items[ItemIndex]. If the text matches none of the 25 names,
        /// nothing on the form changes. Each branch sets only the controls it names; any control it
        /// does not touch keeps the state an earlier call left on it.
        /// </summary>
        public void BuchhaltungAuswertungenAnzeigen()
        {
            // Plain OP Direktinkasso uses the OP-list panel
            // PBuchhaltungAuswertungParameterOPListen. It hides the second sort group, the
            // customer label and number field, and the CBAuswertungBHAbg checkbox, so only the
            // panel's remaining controls take input.
            if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "OP Direktinkasso")
            {
                // Clearing first leaves the memo holding just the one placeholder line added next,
                // never text from an earlier selection. Every branch in this method uses the same
                // Clear-then-Add pair on the memo.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für OP Direktinkasso folgt!");
                // Every branch rewrites the caption of GBBuchhaltungAuswertungParameter, so the
                // group title follows the list selection.
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter OP Direktinkasso";
                // This plain OP-list panel is shown for the non-Reisetyp OP entries. The two
                // Reisetyp entries hide it and show PParameterBuchhaltungOPListeR instead.
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = true;
                // RGSortierung2 is hidden for Direktinkasso and Barverkauf. It is shown, and reset
                // to its first option, only by the three Offene Posten entries.
                Hauptformular.FHauptformular.RGSortierung2.Visible = false;
                // The customer label and number field stay hidden here. Only the three Offene
                // Posten branches make them visible.
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = false;
                // The box is unchecked before it is hidden, so a hidden box never carries a
                // checked state left from another report. Every branch that shows the box also
                // sets Checked to false, so it always reappears unchecked.
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = false;
                // Every branch of this method sets PParameterBuchhaltungOPListeR. It becomes
                // visible only for the two Reisetyp entries.
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "OP Direktinkasso nach Reisetyp")
            {
                // Reisetyp variant of OP Direktinkasso. It swaps the plain OP-list panel for
                // PParameterBuchhaltungOPListeR and, inside that area, hides RGSortierung1, the
                // LABKUOPR/EABKUOPR pair and CBABVA. This is the opposite of the
                // Kunde\Veranstalter nach Reisetyp branch, which shows them.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für OP Direktinkasso nach Reisetyp folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter OP Direktinkasso nach Reisetyp";
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                // RGSortierung1 is set only by the two Reisetyp branches: hidden here, and shown
                // with ItemIndex 0 in the Kunde\Veranstalter variant.
                Hauptformular.FHauptformular.RGSortierung1.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = false;
                // The box is unchecked and hidden in the same way as for plain Direktinkasso, so
                // no stale check survives the switch.
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = false;
                // LABKUOPR, EABKUOPR and CBABVA are touched only here and in the
                // Kunde\Veranstalter nach Reisetyp branch. All other entries leave them as they
                // are.
                Hauptformular.FHauptformular.LABKUOPR.Visible = false;
                Hauptformular.FHauptformular.EABKUOPR.Visible = false;
                Hauptformular.FHauptformular.CBABVA.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                // Switched on as the panel that carries this report's parameters, after the
                // general panel has been hidden.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "OP Barverkauf")
            {
                // OP Barverkauf shares the plain OP-list panel with OP Direktinkasso, but shows
                // the checkbox with a caption about closed cash sales. The second sort group and
                // the customer fields stay hidden.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für OP Barverkauf folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter OP Barverkauf";
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = true;
                // Hidden here just as for Direktinkasso. Barverkauf offers no second sort choice.
                Hauptformular.FHauptformular.RGSortierung2.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = false;
                // Visible, Checked and Caption are set together, so the box appears unchecked and
                // worded for this report, whatever an earlier entry wrote into it.
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = true;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                // One checkbox serves several reports. Its caption is rewritten each time it is
                // shown, here for Barverkäufe and in the Offene Posten branches for Vorgänge.
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Caption = "inklusive abgeschlossene Barverkäufe";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Offene Posten Kunden")
            {
                // The three Offene Posten entries (Kunden, Veranstalter, Kunde\Veranstalter) set
                // the same controls to the same values. They differ only in the memo line and the
                // group caption.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Offene Posten Kunden folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Offene Posten Kunden";
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = true;
                // Showing the second sort group and setting ItemIndex to 0 selects its first
                // option each time the report is picked, dropping any earlier choice.
                Hauptformular.FHauptformular.RGSortierung2.Visible = true;
                Hauptformular.FHauptformular.RGSortierung2.ItemIndex = 0;
                // The customer label and number field become visible here. The OP Direktinkasso
                // and Barverkauf branches hide them again.
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = true;
                // The checkbox is shown unchecked with the Vorgänge wording. Checking it is left
                // to the user.
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = true;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Caption = "inklusive abgeschlossene Vorgänge";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Offene Posten Veranstalter")
            {
                // Same control setup as Offene Posten Kunden. Only the memo line and caption name
                // the Veranstalter report.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Offene Posten Veranstalter folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Offene Posten Veranstalter";
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = true;
                // Sort group and customer fields are shown exactly as for the Kunden entry,
                // including the reset to the first sort option.
                Hauptformular.FHauptformular.RGSortierung2.Visible = true;
                Hauptformular.FHauptformular.RGSortierung2.ItemIndex = 0;
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = true;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = true;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Caption = "inklusive abgeschlossene Vorgänge";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Offene Posten Kunde\\Veranstalter")
            {
                // In the C# literal the doubled backslash is one character, so the list text
                // matched here reads Offene Posten Kunde\Veranstalter. It must stay equal,
                // character for character, to the entry added in BuchhaltungHauptbereicheAnzeigen,
                // or this branch is never reached.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Offene Posten Kunde\\Veranstalter folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Offene Posten Kunde\\Veranstalter";
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = true;
                // Same sort, customer and checkbox settings as the two Offene Posten entries
                // before it.
                Hauptformular.FHauptformular.RGSortierung2.Visible = true;
                Hauptformular.FHauptformular.RGSortierung2.ItemIndex = 0;
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = true;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = true;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Caption = "inklusive abgeschlossene Vorgänge";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Offene Posten Kunde\\Veranstalter nach Reisetyp")
            {
                // Reisetyp counterpart of the three Offene Posten entries. It shows RGSortierung1
                // reset to its first option, the LABKUOPR/EABKUOPR pair and CBABVA. It then makes
                // PParameterBuchhaltungOPListeR the parameter panel and hides the plain OP-list
                // and general panels.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Offene Posten Kunde\\Veranstalter nach Reisetyp folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Offene Posten Kunde\\Veranstalter nach Reisetyp";
                // RGSortierung1 belongs to the Reisetyp panel. It is made visible only in this
                // branch.
                Hauptformular.FHauptformular.RGSortierung1.Visible = true;
                // ItemIndex 0 selects the first sort option on every selection of this report.
                Hauptformular.FHauptformular.RGSortierung1.ItemIndex = 0;
                // These three controls are hidden by the OP Direktinkasso nach Reisetyp branch.
                // This branch restores them.
                Hauptformular.FHauptformular.LABKUOPR.Visible = true;
                Hauptformular.FHauptformular.EABKUOPR.Visible = true;
                Hauptformular.FHauptformular.CBABVA.Visible = true;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = true;
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Erfassungsprotokoll")
            {
                // Erfassungsprotokoll uses the general panel PParameterBuchhaltung with the
                // Von2/Bis2 range and without the Druckdatum and GesJahr pairs. It fills the
                // selection combo box with bank names read from the database.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                // The memo is cleared here and receives its line a few statements later. It still
                // ends with exactly one line.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Erfassungsprotokoll folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Erfassungsprotokoll";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
                // The selection combo box is shown here and in Kontenrahmen. The other
                // general-panel entries that set it hide it.
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                // The Von2/Bis2 range controls are shown for every entry that uses the general
                // panel or the account panel.
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = true;
                // The same label and combo box serve two lists. The label reads Bank/Kasse here
                // and Kontenrahmen in that branch.
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Caption = "Bank/Kasse:";
                // Deactivating the shared query closes any result set left by an earlier use
                // before its SQL text is replaced. Every use of ADOQAllgemain in this file follows
                // this close, clear, add, open order.
                Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Reads only BANKNAME from every BANK row. There is no WHERE or ORDER BY, so the
                // names arrive in whatever order the database returns them.
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\"");
                // Opening runs the SELECT and puts the cursor on the first row. If BANK has no
                // rows, Eof is already true.
                Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // Typed text and old items are cleared before loading, so the box starts blank.
                // With an empty BANK table it stays empty.
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Text = "";
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Clear();
                // Dataset walk: read the current row, then call Next. Next sets Eof after the last
                // row, which ends the loop.
                while (!Datenmodul.DataModule1.ADOQAllgemain.Eof)
                {
                    // Each name is trimmed before it is added. Rows holding ' Kasse ' and 'Bank1 '
                    // appear as Kasse and Bank1.
                    Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Add(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString.Trim());
                    // Without this Next the loop would never reach Eof. The query is left open at
                    // Eof afterwards, which is why the next use first sets Active to false.
                    Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Buchungssätze nach Kontonummern")
            {
                // Buchungssätze nach Kontonummern and Kontenblatt share
                // PParameterBuchhaltungKontoNr. This entry hides the Konto1_1/Konto1_2 fields and
                // their label and relabels the remaining pair as a single Konto field.
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKonto1_1.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKonto1_2.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHKonto1.Visible = false;
                // The caption depends on the entry. It reads Konto: here, while Kontenblatt sets
                // Konto bis: so that the two pairs form a from/to range.
                Hauptformular.FHauptformular.LAuswertungBHKonto2.Caption = "Konto:";
                // GesJahr is hidden and Von2/Bis2 shown before the account panel becomes the
                // visible one.
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Buchungssätze nach Kontonummern folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Buchungssätze nach Kontonummern";
                // Hiding the general panel and showing the account panel makes
                // PParameterBuchhaltungKontoNr the parameter area for this entry.
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Kontenblatt")
            {
                // Kontenblatt uses the same account panel but shows both account pairs, so the
                // user enters a lower and an upper account.
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                // These first-pair fields and their label are hidden by the Buchungssätze branch.
                // This branch restores them.
                Hauptformular.FHauptformular.EAuswertungBHKonto1_1.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKonto1_2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHKonto1.Visible = true;
                // With both pairs visible, the second pair is labelled as the upper end of the
                // account range.
                Hauptformular.FHauptformular.LAuswertungBHKonto2.Caption = "Konto bis:";
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Kontenblatt folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Kontenblatt";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "SummenSalden bis 2006")
            {
                // The first SummenSalden entry shows the general panel with only the Von2/Bis2
                // range. Druckdatum, GesJahr, the selection combo and its label are all hidden,
                // and the account, Reisetyp and OP-list panels are switched off.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = false;
                // GesJahr is hidden here as in every branch that sets it. No branch in this file
                // makes it visible.
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                // The combo box and its label are hidden, so no bank or Kontenrahmen choice
                // applies to this report.
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung SummenSalden bis 2006 folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter SummenSalden bis 2006";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "SummenSalden ab 2007")
            {
                // The second SummenSalden entry sets the same controls as the first, except
                // PBuchhaltungAuswertungParameterOPListen and the GesJahr pair. It does not touch
                // those, so they keep the state of the previous selection.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = false;
                // Same range setup as the first SummenSalden entry.
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung SummenSalden ab 2007 folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter SummenSalden ab 2007";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "GDPDU")
            {
                // GDPDU sets the same controls to the same values as the first SummenSalden entry,
                // apart from the OP-list panel, which it leaves untouched.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                // The combo box and its label are hidden as for the SummenSalden entries.
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für GDPDU folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter GDPDU";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Inkasso")
            {
                // The Zahlungen entries work with the Von4/Bis4 range and with the customer,
                // Vorgang and account fields. Inkasso shows only the range, labelled von:, and
                // hides the KundeVorgangNr label, LBuchhaltungKontoNr and the four entry fields.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Inkasso folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Inkasso";
                // LAuswertungBHKundeVorgangNr is a single label shared by the customer and Vorgang
                // fields. It is hidden when neither field is shown.
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Visible = true;
                // Rewritten on each Zahlungen entry, because ZahlungenVorgang capitalises the
                // caption and later entries reset it.
                Hauptformular.FHauptformular.LAuswertungBHVon4.Caption = "von:";
                Hauptformular.FHauptformular.LAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis4.Visible = true;
                // The account label and the fields EAuswertungBHKundenNr, EAuswertungBHVorgangNr,
                // EAuswertungBHKontoNr and EAuswertungBHKontoName are hidden, since Inkasso uses
                // only the range.
                Hauptformular.FHauptformular.LBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundenNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Visible = false;
                // The text of these four fields is emptied, so no value typed for an earlier
                // report stays behind for this one.
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = "";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "ZahlungenVorgang")
            {
                // ZahlungenVorgang shows the Vorgang number plus account number and name, relabels
                // the shared label as VorgangNr.:, and hides the customer number field.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für ZahlungenVorgang folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter ZahlungenVorgang";
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Visible = true;
                // The shared label's caption is rewritten to match whichever of the customer and
                // Vorgang fields is shown.
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Caption = "VorgangNr.:";
                Hauptformular.FHauptformular.LAuswertungBHVon4.Visible = true;
                // Capitalised here. The other Zahlungen entries set the lower-case form again when
                // selected.
                Hauptformular.FHauptformular.LAuswertungBHVon4.Caption = "Von:";
                Hauptformular.FHauptformular.LAuswertungBHBis4.Visible = true;
                // The account label and both account fields are visible only for this entry among
                // the Zahlungen reports.
                Hauptformular.FHauptformular.LBuchhaltungKontoNr.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundenNr.Visible = false;
                // EAuswertungBHVorgangNr is made visible only in this branch.
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Visible = true;
                // All four fields are emptied, so the newly shown Vorgang and account fields start
                // blank.
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = "";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Kundenzahlungen")
            {
                // Kundenzahlungen loads ZAHLUNG_KUNDE_ID_FK from VERWALTUNG_PARAMETER into
                // EAuswertungBHKontoNr, which it keeps hidden. It then shows the range and the
                // customer number field under the label KundenNr.:.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Kundenzahlungen folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Umsatz Kundenzahlungen";
                Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // No WHERE clause: the value comes from whichever row the query lands on first
                // after opening.
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // Fields[0] is the only selected column. Its trimmed text goes into
                // EAuswertungBHKontoNr, which this branch hides, so the value is held in the form
                // without being displayed.
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text = Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                // The shared label names the customer field this time.
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Caption = "KundenNr.:";
                Hauptformular.FHauptformular.LAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Caption = "von:";
                Hauptformular.FHauptformular.LAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis4.Visible = true;
                // EAuswertungBHKundenNr is made visible only in this branch.
                Hauptformular.FHauptformular.EAuswertungBHKundenNr.Visible = true;
                // The account label, the Vorgang field and both account fields are hidden. The
                // account number field still holds the value loaded above.
                Hauptformular.FHauptformular.LBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Visible = false;
                // Only three fields are emptied. EAuswertungBHKontoNr is left out, so the value
                // read from VERWALTUNG_PARAMETER stays in it.
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = "";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Zahlungsausgleich Kunden/Veranstalter Buchungsdatum")
            {
                // Both Zahlungsausgleich entries set the same controls to the same values as
                // Inkasso. Only the memo line and caption differ, here naming Buchungsdatum.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Zahlungsausgleich Kunden/Veranstalter nach Buchungsdatum folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Zahlungsausgleich Kunden/Veranstalter nach Buchungsdatum";
                // Same label, range and field settings as Inkasso, ending with the four fields
                // emptied.
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Caption = "von:";
                Hauptformular.FHauptformular.LAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.LBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundenNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = "";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Zahlungsausgleich Kunden/Veranstalter Reisedatum")
            {
                // Same setup as the Buchungsdatum variant above. Only the texts name Reisedatum.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Zahlungsausgleich Kunden/Veranstalter nach Reisedatum folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Zahlungsausgleich Kunden/Veranstalter nach Reisedatum";
                // No customer, Vorgang or account field is shown, so only the Von4/Bis4 range
                // takes input.
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Caption = "von:";
                Hauptformular.FHauptformular.LAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.LBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundenNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = "";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Monatsauswertung bis 2006")
            {
                // The two Monatsauswertung and two Umsatzsteuerberechnung entries all show the
                // general panel with the Von2/Bis2 range and the Druckdatum pair prefilled with
                // today's date. GesJahr and the selection combo stay hidden.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                // These four entries are the only ones that show the Druckdatum pair. All other
                // branches that set it hide it.
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = true;
                // DateToStr(Now()) formats the current local date with the system short-date
                // setting. The field is refilled on each selection, replacing any earlier text.
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Monatsauswertung bis 2006 folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Monatsauswertung bis 2006";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Monatsauswertung ab 2007")
            {
                // Same setup as the first Monatsauswertung entry: account and Reisetyp panels off,
                // Druckdatum shown with today's date, general panel on.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                // Druckdatum is shown and prefilled exactly as for the first Monatsauswertung
                // entry.
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Monatsauswertung ab 2007 folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Monatsauswertung ab 2007";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Umsatzsteuerberechnung bis 2006")
            {
                // Umsatzsteuerberechnung uses the same control setup as the Monatsauswertung
                // entries. Only the memo line and caption differ.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                // Druckdatum is shown and set to today's date as in the other Druckdatum reports.
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Umsatzsteuerberechnung bis 2006 folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Umsatzsteuerberechnung bis 2006";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Umsatzsteuerberechnung ab 2007")
            {
                // Second Umsatzsteuerberechnung entry, with the same controls and values as the
                // first.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                // Same Druckdatum prefill as above.
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Text = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Umsatzsteuerberechnung ab 2007 folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Umsatzsteuerberechnung ab 2007";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Kontenrahmen")
            {
                // Kontenrahmen reuses the general panel and the selection combo, but fills the
                // combo with two fixed choices instead of querying the database. Druckdatum and
                // GesJahr are hidden and Von2/Bis2 shown.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Kontenrahmen folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Kontenrahmen";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHBis2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHVon2.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis2.Visible = true;
                // The combo box and label are shown again, since the entries before this one may
                // have hidden them.
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = true;
                // Relabels the shared selection label from the bank wording used by
                // Erfassungsprotokoll.
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Caption = "Kontenrahmen:";
                // The text is emptied and the old bank names cleared before the two fixed choices
                // are added, so no choice is preselected and no bank name remains.
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Text = "";
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Clear();
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Add("Kontenrahmen nach Kategorie");
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Add("Kontenrahmen nach Kontonummer");
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Umsätze nach Veranstalter (Reisedatum)")
            {
                // The two Umsätze entries only hide the Reisetyp panel and rewrite the memo and
                // caption. All other panels and fields keep the state the previous selection left.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Umsätze nach Veranstalter (Reisedatum) folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Umsätze nach Veranstalter (Reisedatum)";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.ItemIndex] == "Umsätze nach Veranstalter (Buchungsdatum)")
            {
                // Same minimal setup as the Reisedatum variant. Only the texts name Buchungsdatum.
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Umsätze nach Veranstalter (Buchungsdatum) folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Umsätze nach Veranstalter (Buchungsdatum)";
            }
        }

        /// <summary>
        /// Fills LBBuchhaltungAuswertungListen with the reports of the category selected in
        /// LBBuchhaltungAuswertungKategorie and prepares the parameter area for the first report it
        /// lists. ItemIndex of the category list must be valid, and an unmatched category text
        /// changes nothing. The method never assigns the report list's ItemIndex and does not call
        /// BuchhaltungAuswertungenAnzeigen; each branch repeats that first report's setup itself.
        /// </summary>
        public void BuchhaltungHauptbereicheAnzeigen()
        {
            // OP Listen hides the account, general and Zahlungen panels, rebuilds the list with
            // the seven OP entries, and then applies the same control settings as the OP
            // Direktinkasso branch of the report method.
            if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.ItemIndex] == "OP Listen")
            {
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungZahlungen.Visible = false;
                // List and memo are cleared before adding, so picking the same category twice
                // never duplicates entries.
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                // These seven strings are the keys matched in BuchhaltungAuswertungenAnzeigen.
                // Renaming one here requires the same change there, or its report branch is never
                // reached.
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("OP Direktinkasso");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("OP Direktinkasso nach Reisetyp");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("OP Barverkauf");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Kunden");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Veranstalter");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Kunde\\Veranstalter");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Offene Posten Kunde\\Veranstalter nach Reisetyp");
                // The memo and caption describe OP Direktinkasso, the first entry of the rebuilt
                // list.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für OP Direktinkasso folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter OP Direktinkasso";
                // Same panel, sort, customer and checkbox settings as the OP Direktinkasso branch
                // of the report method.
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = true;
                Hauptformular.FHauptformular.RGSortierung2.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHKunde.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Visible = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked = false;
                Hauptformular.FHauptformular.CBAuswertungBHAbg.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungOPListeR.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.ItemIndex] == "Buchhaltung")
            {
                // Buchhaltung rebuilds the list with eleven entries and prepares the general panel
                // as for Erfassungsprotokoll, including the bank lookup. Its memo line reads
                // Buchungen nach Erfassungsprotokoll rather than the wording the report method
                // writes.
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungZahlungen.Visible = false;
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                // Each of these eleven strings has a matching branch in
                // BuchhaltungAuswertungenAnzeigen and must stay identical to it.
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Erfassungsprotokoll");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Buchungssätze nach Kontonummern");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Kontenblatt");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("SummenSalden bis 2006");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("SummenSalden ab 2007");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Monatsauswertung bis 2006");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Monatsauswertung ab 2007");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Umsatzsteuerberechnung bis 2006");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Umsatzsteuerberechnung ab 2007");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Kontenrahmen");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("GDPDU");
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Buchungen nach Erfassungsprotokoll folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Erfassungsprotokoll";
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = true;
                // Druckdatum and GesJahr are hidden and the combo box shown with the bank label,
                // matching the first entry, Erfassungsprotokoll.
                Hauptformular.FHauptformular.LAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHDruckdatum.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHGesJahr.Visible = false;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHAuswahl.Caption = "Bank/Kasse:";
                // Same close, replace SQL, open sequence on the shared query as in the
                // Erfassungsprotokoll branch.
                Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\"");
                Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Text = "";
                Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Clear();
                // Loads every trimmed BANKNAME into the combo box, reading each row and then
                // advancing until Eof.
                while (!Datenmodul.DataModule1.ADOQAllgemain.Eof)
                {
                    Hauptformular.FHauptformular.ComBParamBuchhaltungAuswahl.Items.Add(Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString.Trim());
                    Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.ItemIndex] == "Umsätze")
            {
                // Umsätze changes only the list, memo and caption. No panel visibility is set, so
                // the parameter area keeps whatever the previous category or report left visible.
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Umsätze nach Veranstalter (Reisedatum)");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Umsätze nach Veranstalter (Buchungsdatum)");
                // The memo wording differs slightly from the one the report method writes for the
                // same entry.
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Umsatz nach Veranstalter (Reisedatum) folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Umsätze nach Veranstalter (Reisedatum)";
            }
            else if (Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.Items[Hauptformular.FHauptformular.LBBuchhaltungAuswertungKategorie.ItemIndex] == "Zahlungen")
            {
                // Zahlungen hides the general, account and OP-list panels and applies the Inkasso
                // control settings: range shown, entry fields hidden and emptied. It then rebuilds
                // the list with five entries and shows PParameterBuchhaltungZahlungen.
                Hauptformular.FHauptformular.PParameterBuchhaltung.Visible = false;
                Hauptformular.FHauptformular.PParameterBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.PBuchhaltungAuswertungParameterOPListen.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHKundeVorgangNr.Visible = false;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.LAuswertungBHVon4.Caption = "von:";
                Hauptformular.FHauptformular.LAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.LBuchhaltungKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVon4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHBis4.Visible = true;
                Hauptformular.FHauptformular.EAuswertungBHKundenNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Visible = false;
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Visible = false;
                // The four entry fields are emptied so the Zahlungen area starts blank for its
                // first report.
                Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHVorgangNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoNr.Text = "";
                Hauptformular.FHauptformular.EAuswertungBHKontoName.Text = "";
                // Each of these five strings has a matching branch in the report method.
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Clear();
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Clear();
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Inkasso");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("ZahlungenVorgang");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Kundenzahlungen");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Zahlungsausgleich Kunden/Veranstalter Buchungsdatum");
                Hauptformular.FHauptformular.LBBuchhaltungAuswertungListen.Items.Add("Zahlungsausgleich Kunden/Veranstalter Reisedatum");
                Hauptformular.FHauptformular.MBuchhaltungauswertungBeschreibung.Lines.Add("Beschreibung für Inkasso folgt!");
                Hauptformular.FHauptformular.GBBuchhaltungAuswertungParameter.Caption = "Parameter Inkasso";
                // PParameterBuchhaltungZahlungen is made visible only here. The OP Listen and
                // Buchhaltung branches hide it, and the report method never sets it.
                Hauptformular.FHauptformular.PParameterBuchhaltungZahlungen.Visible = true;
            }
        }

    	/// <summary>
    	/// Metaclass object for TBuchhaltung_Auswertungen, derived from TDataModule.Meta. The new
    	/// modifier hides the base class's Meta, so code that asks this type for its metaclass gets
    	/// one bound to this module type.
    	/// </summary>
    	public new class Meta : TDataModule.Meta
    	{
    		/// <summary>
    		/// One shared instance, created when the Meta type is first initialised. The new
    		/// modifier hides the base Instance, so TBuchhaltung_Auswertungen.Meta.Instance returns
    		/// this subclass's object.
    		/// </summary>
    		public static new Meta Instance = new Meta();

    		/// <summary>
    		/// Runs once, for the static Instance above, unless other code creates further Meta
    		/// objects.
    		/// </summary>
    		public Meta()
    		{
    			// Stores the runtime type handle of TBuchhaltung_Auswertungen in the inherited
    			// FInstanceTypeHandle field. This binds the metaclass to this concrete module type
    			// rather than to TDataModule.
    			FInstanceTypeHandle = typeof(TBuchhaltung_Auswertungen).TypeHandle;
    		}
    	}
    }
}

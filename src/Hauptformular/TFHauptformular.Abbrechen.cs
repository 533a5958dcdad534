/*
 * Undoes whatever screen or edit mode the main form is in when the handler runs. Each block tests
 * one or two of the form's Boolean flags. When they hold, it clears them, switches panel
 * visibility and disables the inputs that an edit had enabled. The blocks run in a fixed order and
 * do not exclude each other, so several can fire in one call. Earlier blocks set flags such as
 * Vorgang, Auszug_Detail, Vorgang_Leistung and LeistungVeranstalter2 that later blocks test. Some
 * cancels are handed to other units' Abbrechen methods, together with a string that names the
 * context.
 */
namespace Hauptformular
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    using Interop = Microsoft.Office.Interop;
    using Microsoft.Office.Interop.Word;
    
    #endregion

    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Event handler that never reads Sender. The order of the blocks matters. For example,
        /// returning through the AuszugDokument or AuszugKonto blocks sets Auszug_Detail to true
        /// before the AuszugBearbeiten check runs, so a statement that was being edited is also
        /// locked in the same call.
        /// </summary>
        public void IAbbrechenClick(Object Sender)
        {
            // do_ is set to true once and never changed. Every comparison X == do_ below is
            // therefore just a test that X is true, and X != do_ a test that X is false.
            Boolean do_;

            do_ = true;

            // Runs only when both Vorgang_Leistung and VorgangKundeDetails are false, which keeps
            // it apart from the VorgangKundeDetails block further down. It does not clear
            // VorgangAbbrechen; that flag is reset later, in the unsaved-edit check.
            if (VorgangAbbrechen == (bool)(SysUtils.StrToBool("-1", false)) && (bool)(Vorgang_Leistung != do_) && (bool)(VorgangKundeDetails != do_))
            {
                // Vorgangsverwaltung von wo es aufgerufen wurde
                VorgangTerminWohin = false;
                Vorgang1 = false;
                // Setting Vorgang to true here lets the unsaved-edit check further down apply in
                // this same call when VorgangBearbeiten is also set.
                Vorgang = true;

                // The customer views are closed here: PCKunden goes back to TSKunden, PKunden is
                // hidden and both Kunde_Detail and Kunde_Liste are cleared before TSVorgang is
                // shown.
                PCKunden.ActivePage = TSKunden;
                // Vorgangsverwaltung Kunden
                PKunden.Visible = false;
                Kunde_Detail = false;
                Kunde_Liste = false;

                TSVorgang.Show();
                PVorgangsverwaltung2.Visible = true;

                // The list is cleared before refilling, so repeated cancels do not duplicate
                // entries. This variant has ten entries and lacks VERANSTALTER NUMMER, which the
                // VorgangKundeDetails block adds as an eleventh.
                ComBSuche.Items.Clear();
                ComBSuche.Items.Add("NAME");
                ComBSuche.Items.Add("VORGANG-NR");
                ComBSuche.Items.Add("RECHNUNGSNUMMER");
                ComBSuche.Items.Add("REISEDATUM");
                ComBSuche.Items.Add("REISETEILNEHMER");
                ComBSuche.Items.Add("VERANSTALTER");
                ComBSuche.Items.Add("BETRAG");
                ComBSuche.Items.Add("BUCHUNGS-NR Veranstalter");
                ComBSuche.Items.Add("TICKET-NR");
                ComBSuche.Items.Add("FILEKEY");
                // The text is set to an entry that was just added, so the combo shows a listed
                // criterion, and ESuchen is emptied so no earlier search term carries over.
                ComBSuche.Text = "NAME";
                ESuchen.Text = "";                
                // Only this block moves focus, to EVorgangReisetyp; the VorgangKundeDetails
                // variant below leaves focus where it is.
                EVorgangReisetyp.SetFocus();
            }

            // Restores PBuchhaltungBuchhaltung and hides PBarverkauf. Auszug_Detail is set to
            // true, so the AuszugBearbeiten block later in this call can lock the statement
            // fields. Barverkauf being cleared also keeps the Barverkauf lock-down from running.
            if (AuszugDokument == do_)
            {
                // Buchhaltung Auszüge Documente
                AuszugDokument = false;
                Auszug_Detail = true;
                Barverkauf = false;
                BarverkaufKonto = false;
                PBarverkauf.Visible = false;
                PBuchhaltungBuchhaltung.Visible = true;
            }

            // Either account flag triggers the same reset. Both flags are cleared together, so a
            // second cancel does not repeat it.
            if (AuszugKonto1 == do_ || AuszugKonto2 == do_)
            {
                PKontenrahmen.Visible = false;
                PVorgangsverwaltung2.Visible = false;
                PBuchhaltungBuchhaltung.Visible = true;
                KontenrahmenSuchen = false;
                AuszugKonto1 = false;
                AuszugKonto2 = false;
                Kontenrahmen = false;
                Auszug_Detail = true;
            }

            // Same reset for AuszugProvKto, which additionally clears that flag. If AuszugKonto1
            // or AuszugKonto2 was also set, both blocks run and write the same values.
            if (AuszugProvKto == do_)
            {
                PKontenrahmen.Visible = false;
                PVorgangsverwaltung2.Visible = false;
                PBuchhaltungBuchhaltung.Visible = true;
                KontenrahmenSuchen = false;
                AuszugKonto1 = false;
                AuszugKonto2 = false;
                AuszugProvKto = false;
                Kontenrahmen = false;
                Auszug_Detail = true;
            }

            // Empties VorgangKDNR first. Unlike the first block, this one calls TSKunden.Show
            // instead of setting PCKunden.ActivePage, and it sets Vorgang to true, so the
            // unsaved-edit check below can apply.
            if (VorgangKundeDetails == do_)
            {
                // Vorgangsverwaltung von Termin kommend
                VorgangKDNR = "";
                TSKunden.Show();
                Kunde_Liste = false;
                VorgangKundeDetails = false;
                VorgangTerminWohin = false;
                Vorgang1 = false;
                Vorgang = true;
                Kunde_Detail = false;
                KundeBearbeiten = false;
                PKunden.Visible = false;
                PVorgangsverwaltung2.Visible = true;
                KundeBearbeiten = false;
                ComBSuche.Items.Clear();
                ComBSuche.Items.Add("NAME");
                ComBSuche.Items.Add("VORGANG-NR");
                ComBSuche.Items.Add("RECHNUNGSNUMMER");
                ComBSuche.Items.Add("REISEDATUM");
                ComBSuche.Items.Add("REISETEILNEHMER");
                ComBSuche.Items.Add("VERANSTALTER");
                ComBSuche.Items.Add("VERANSTALTER NUMMER");
                ComBSuche.Items.Add("BETRAG");
                ComBSuche.Items.Add("BUCHUNGS-NR Veranstalter");
                ComBSuche.Items.Add("TICKET-NR");
                ComBSuche.Items.Add("FILEKEY");
                ComBSuche.Text = "NAME";
                ESuchen.Text = "";
            }

            // Hides PKundeFahrzeug, brings back PVorgangsverwaltung2 and clears only BusKFZ.
            if (BusKFZ == do_)
            {
                BusKFZ = false;
                PKundeFahrzeug.Visible = false;
                PVorgangsverwaltung2.Visible = true;
            }

            // Clears VorgangTermin and Termin and sets Vorgang. With Termin false, the
            // TerminBearbeiten lock-down further down is skipped in this call, while the
            // unsaved-edit check, which needs Vorgang, can run.
            if (VorgangTermin == do_)
            {
                VorgangTermin = false;
                Termin = false;
                Vorgang = true;
                PTermine.Visible = false;
                PVorgangsverwaltung2.Visible = true;
            }

            // The first branch needs Vorgang1 false and returns to PBuchhaltungAuswertungen; the
            // second needs Vorgang1 true and returns to PVorgangsverwaltung2. The first block and
            // the VorgangKundeDetails block set Vorgang1 to false earlier in this call, so a
            // cancel that passed through either of them can only take the first branch here.
            if ((VorgangReisetyp == do_ && AuswertungOPReisetyp == do_) && (bool)(Vorgang1 != do_))
            {
                VorgangReisetyp = false;
                AuswertungOPReisetyp = false;
                PMerkmaleReisetypen.Visible = false;
                PBuchhaltungAuswertungen.Visible = true;
            }
            else if (VorgangReisetyp == do_ && Vorgang1 == do_)
            {
                VorgangReisetyp = false;
                Vorgang1 = false;
                Vorgang = true;
                PMerkmaleReisetypen.Visible = false;
                PVorgangsverwaltung2.Visible = true;
            };

            // Declared without a value. C# requires a ref argument to be definitely assigned, and
            // each use below assigns the string just before the call.
            string vReisezielGrund;
            // Any of the six flags hands the cancel to VerwaltungReisezielAbbrechen with the
            // context word Vorgang. The string is passed by ref, but this method never reads it
            // back after the call.
            if ((VorgangAb == do_ || VorgangNach == do_) || (FlugdatenVon == do_ || FlugdatenNach == do_) || (BusVon == do_ || BusNach == do_))
            {
                vReisezielGrund = "Vorgang";
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAbbrechen(ref vReisezielGrund);
            }
            
            // Independent of the previous block: if both conditions hold, the cancel is forwarded
            // twice, first with Vorgang and then with MarketingReiseziel.
            if (MarketingReiseziel == do_)
            {
                vReisezielGrund = "MarketingReiseziel";
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAbbrechen(ref vReisezielGrund);
            }

            // Shared by the VerwaltungLeistungAbbrechen and VerwaltungLeistungsartAbbrechen calls
            // below. Each call assigns its own context word first, so the variable is never passed
            // unassigned.
            string vLeistungUnterkunft;
            if (LeistungUnterkunft == do_)
            {
                vLeistungUnterkunft = "LeistungUnterkunft";
                // Ohne_Kunde_Tab is raised before the call, so it is already true while the called
                // method runs.
                this.Ohne_Kunde_Tab = true;
                VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAbbrechen(ref vLeistungUnterkunft);
            }

            if (MarketingLeistung == do_)
            {
                vLeistungUnterkunft = "MarketingLeistung";
                this.Ohne_Kunde_Tab = true;
                VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAbbrechen(ref vLeistungUnterkunft);
            }

            // Leaves the provider picker, returns to PVorgangsverwaltung2 and reopens the service
            // for editing. Because LeistungVeranstalter2 becomes true, the service lock-down
            // further down is skipped and the LeistungVeranstalter2 block runs instead, so the
            // service fields stay editable.
            if (LeistungVeranstalter == do_)
            {
                // Verwaltung ohne Kunde
                Veranstalter_Liste = false;
                Veranstalter = false;
                VeranstalterSuchen = false;
                LeistungVeranstalter = false;
                LeistungVeranstalter2 = true;
                LeistungBearbeiten = true;
                PVorgangsverwaltung2.Visible = true;
                PVeranstalter.Visible = false;
                // Vorgang_Leistung is set only after the first block has already tested it, so
                // this change does not affect the first block's outcome in this call.
                Vorgang_Leistung = true;
            }

            // Returns to PMarketing2 instead of PVorgangsverwaltung2. Clearing Veranstalter also
            // keeps the VeranstalterBearbeiten lock-down from running in this call.
            if (MarketingVeranstalter == do_)
            {
                // Verwaltung ohne Kunde
                Veranstalter = false;
                PVeranstalter.Visible = false;
                PMarketing2.Visible = true;
                MarketingVeranstalter = false;
            }

            if (startpanel == do_)
            {
                // Hides PStartpanel and clears its flag; this block makes no other panel visible.
                PStartpanel.Visible = false;
                startpanel = false;
            }

            // Returns from a Vorgang opened out of PTermine: TerminVorgang_ID is emptied, PTermine
            // is shown and Termin is set. Vorgang false keeps the unsaved-edit check below from
            // running, while Termin true lets the TerminBearbeiten block lock an open appointment
            // edit.
            if (TerminVorgangAnzeigen == do_)
            {
                TerminVorgang_ID = "";
                PVorgangsverwaltung2.Visible = false;
                PCVorgangsverwaltung.ActivePage = TSVorgaenge;
                PTermine.Visible = true;
                Vorgang = false;
                Termin = true;
                Vorgang = false;
                TerminVorgangAnzeigen = false;
                VorgangAnzeigen = false;
                VonTermin = false;
            }

            // Same return pattern back to PKunden, with Kunde_Detail set. Kunde_Detail true lets
            // the KundeBearbeiten block lock the customer fields if they were being edited.
            if (KundeVorgangAnzeigen == do_)
            {
                TerminVorgang_ID = "";
                PVorgangsverwaltung2.Visible = false;
                PCVorgangsverwaltung.ActivePage = TSVorgaenge;
                PKunden.Visible = true;
                Vorgang = false;
                Kunde_Detail = true;
                KundeVorgangAnzeigen = false;
                VorgangAnzeigen = false;
                VonTermin = false;
            }

            // Variant that returns to the customer list by setting Kunde_Liste. It leaves
            // Kunde_Detail unchanged, so the customer detail lock-down depends on its earlier
            // value.
            if (KundeVorgangAnzeigen2 == do_)
            {
                TerminVorgang_ID = "";
                PVorgangsverwaltung2.Visible = false;
                PCVorgangsverwaltung.ActivePage = TSVorgaenge;
                PKunden.Visible = true;
                Vorgang = false;
                Kunde_Liste = true;
                KundeVorgangAnzeigen2 = false;
                VorgangAnzeigen = false;
                VonTermin = false;
            }

            // Sollen die Vorgangsinformationen gelöscht werden wenn sie nicht gespeichert worden sind
            if (VorgangBearbeiten == do_ && Vorgang == do_ && KundeVorgangAnzeigen2 != do_ && KundeVorgangAnzeigen != do_)
            {
                // When VorgangAbbrechen is set, only that flag is reset and the Vorgang fields
                // stay editable, so that one cancel is absorbed. The next cancel, with the flag
                // false, takes the else branch.
                if (VorgangAbbrechen == do_)
                {
                    VorgangAbbrechen = false;
                }
                else
                {
                    // Clears the three edit flags, disables every Vorgang input and lookup
                    // control, and sets the five tab sheets to enabled.
                    VorgangBearbeiten = false;
                    Vorgang_Leistung = false;
                    Vorgang_Leistung2 = false;

                    EVorgangDatum.Enabled = false;
                    EVorgangReisetyp.Enabled = false;
                    EVorgangVom.Enabled = false;
                    EVorgangBis.Enabled = false;
                    EVorgangDauer.Enabled = false;
                    EVorgangPersonen.Enabled = false;
                    EVorgang_Ab1.Enabled = false;
                    EVorgang_Ab2.Enabled = false;
                    EVorgang_Reiseziel1.Enabled = false;
                    EVorgang_Reiseziel2.Enabled = false;
                    ComBVorgang_Status.Enabled = false;
                    EUnterlage_Eingang.Enabled = false;
                    EUnterlageAusgang.Enabled = false;
                    ComBVorgangMitarbeiter.Enabled = false;
                    ComBVorgangBuchungsart.Enabled = false;
                    CBVorgangUmsatz.Enabled = false;
                    REVorgangNotiz.Enabled = false;
                    EVorgangKundeNR.Enabled = false;
                    EVorgangText.Enabled = false;
                    EVorgangAnzahlung.Enabled = false;
                    IVorgangKunden_ID.Enabled = false;
                    IVorgangReisetyp.Enabled = false;
                    IVorgangReiseziel_Ab.Enabled = false;
                    IVorgang_Reiseziel_Ziel.Enabled = false;
                    IVorgangTermin.Enabled = false;
                    CBVorgangAbschliessen.Enabled = false;
                    EVorgangZahlung.Enabled = false;
                    ComBVorgangZahlung.Enabled = false;
                    ComBVorgangBank.Enabled = false;
                    ComBVorgangZahlungsart.Enabled = false;
                    // LVorgangStatus is emptied along with the lock-down, so no status text
                    // remains once editing ends.
                    LVorgangStatus.Text = "";
                    TSVorgaenge.Enabled = true;
                    TSReisende.Enabled = true;
                    TSLeistungen.Enabled = true;
                    TSListeFlugdaten.Enabled = true;
                    TSFlugdaten.Enabled = true;
                    ILeistungVeranstalter.Enabled = false;
                    IBVLeistung.Enabled = false;
                    REVorgangNotiz.Enabled = false;
                    IBVVorgang_Eingang.Enabled = false;
                    IBVVorgang_Ausgang.Enabled = false;

                    // Because of the Trim, a Buchungs-NR of only spaces also counts as empty. In
                    // that case the view switches to TSVorgaenge with focus on
                    // DBGridVorgaenge_Liste; otherwise the current tab stays.
                    if (((string)SysUtils.Trim(EVorgangBuchungsNR.Text) == string.Empty))
                    {
                        TSVorgaenge.Show();
                        DBGridVorgaenge_Liste.SetFocus();
                    }
                };
            };

            // Needs both flags. The KundeVorgangAnzeigen block above may just have set
            // Kunde_Detail, so returning there also locks any customer edit that was still open.
            if (KundeBearbeiten == do_ && Kunde_Detail == do_)
            {
                KundeBearbeiten = false;

                EKundeSeit.Enabled = false;
                EKundeDatum.Enabled = false;
                ComBKundeAnrede.Enabled = false;
                ComBKundeTitel.Enabled = false;
                EKundeName1.Enabled = false;
                EKundeVorname.Enabled = false;
                EKundeFirma.Enabled = false;
                EKundeStrasse.Enabled = false;
                ComBKundeLand.Enabled = false;
                EKundePlz.Enabled = false;
                ComBKundeOrt.Enabled = false;
                EKundeGebDatum.Enabled = false;
                EKundeGeburtsort.Enabled = false;
                CBKundeMarketing.Enabled = false;
                EKundeTelefonPrivat.Enabled = false;
                EKundeTelefonFirma.Enabled = false;
                EKundeTelefax.Enabled = false;
                EKundeEmail.Enabled = false;
                // EVorgangText is disabled here as well, so it ends up disabled after a customer
                // cancel even when no Vorgang edit was open.
                EVorgangText.Enabled = false;
                CBKundeGesperrt.Enabled = false;
                EKundeBewertung.Enabled = false;
                EKundeStatus.Enabled = false;
                CBKundeOhneMwSt.Enabled = false;
            }

            // Locks the contact-person inputs when one was being edited. Only KundeAPBearbeiten is
            // cleared; Kunde_AP keeps its value.
            if (KundeAPBearbeiten == do_ && Kunde_AP == do_)
            {
                KundeAPBearbeiten = false;

                ComBAnsprechpartnerAnrede.Enabled = false;
                ComBAnsprechpartnerTitel.Enabled = false;
                EAnsprechpartnerName.Enabled = false;
                EAnsprechpartnerVorname.Enabled = false;
                EAnsprechpartnerStrasse.Enabled = false;
                ComBAnsprechpartnerOrt.Enabled = false;
                EAnsprechpartnerPLZ.Enabled = false;
                ComBKundeAPLand.Enabled = false;
                EAnsprechpartnerGeb_Datum.Enabled = false;
                EAnsprechpartnerGeburtsort.Enabled = false;
                EAnsprechpartnerReisepassNr.Enabled = false;
                EAnsprechpartnerAusstellungsort.Enabled = false;
                EAnsprechpartnerDatum.Enabled = false;
                EAnsprechpartnerInternet.Enabled = false;
                EAnsprechpartnerEmail.Enabled = false;
                EAnsprechpartnerTelefonPrivat.Enabled = false;
                EAnsprechpartnerTelefonFirma.Enabled = false;
                EAnsprechpartnerTelefax.Enabled = false;
                EAnsprechpartnerMobil.Enabled = false;
                CBAdresse_Verwenden.Enabled = false;
                CBKunde_AP_Sperren.Enabled = false;
                REAnsprechpartnerDetailNotiz.Enabled = false;
            }

            if (KundeNotizBearbeiten == do_ && Kunde_Notiz == do_)
            {
                // This cancel is delegated to UKunde_Notiz.Notiz_Abbrechen, which takes no
                // arguments; no flag is changed in this method for it.
                UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz.Notiz_Abbrechen();
            };

            // Locks the service only while it is being edited and neither LeistungVeranstalter2
            // nor Vorgang_Leistung2 is set. A return from the provider picker therefore keeps the
            // service fields editable.
            if (LeistungBearbeiten == do_ && Vorgang_Leistung == do_ && LeistungVeranstalter2 != do_ && Vorgang_Leistung2 != do_)
            {
                LeistungVeranstalter2 = false;
                Vorgang_Leistung2 = false;
                LeistungBearbeiten = false;
                Unterkunft = false;
                Pauschal_Abziehen = false;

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
                // The service-fee buttons here and the traveller buttons below are hidden, not
                // just disabled, so they are absent from the form after the cancel.
                BitBtnLeistungServiceentgeltEntfernen.Visible = false;
                BitBtnLeistungServiceentgeltHinzufuegen.Visible = false;
                CBLeistungPauschal.Enabled = false;
                CBEPreisPauschal.Enabled = false;
                ELeistungInklusiveMwSt1.Enabled = false;
                ELeistungPlusMwSt1.Enabled = false;
                G_L_Anzahl = "";
                G_L_SG_P = "";
                DBLookupComboKundeBezahlt.Enabled = false;
                BitBtnLeistungReiseteilnehmerEinfuegen.Visible = false;
                BitBtnLeistungReiseteilnehmerLoeschen.Visible = false;
                BitBtnLeistungReiseteilnehmerAlle.Visible = false;
            } ;
            // Vorgang_Leistung2 only spares the service this one cancel (the accommodation picker's);
            // the next cancel or save locks it again.
            Vorgang_Leistung2 = false;

            if (LeistungVeranstalter == do_)
            {
                if (LeistungVeranstalter2 == do_ && MarketingVeranstalter == do_)
                {
                   PVeranstalter.Visible = false;
                   PMarketing2.Visible = false;
                   PMarketing2.Visible = true;

                   MarketingLeistung = true;
                   Veranstalter = false;
                   MarketingVeranstalter = false;
                }
                else                
                {
                    if (Ohne_Kunde_Tab != do_)
                        PCVorgangsverwaltung.ActivePage = TSReisende;
                    PVorgangsverwaltung2.Visible = true;
                    Veranstalter_Liste = false;
                    Vorgang_Leistung2 = false;
                    Vorgang_Leistung = true;
                }

               PVeranstalter.Visible = false;
            }

            // Keeps the service open after a provider pick: Vorgang_Leistung and
            // LeistungBearbeiten become true, while Unterkunft and Pauschal_Abziehen are cleared.
            // With Unterkunft false, the UnterkunftBearbeiten block below cannot run in this call.
            if (LeistungVeranstalter2 == do_)
            {
                Vorgang_Leistung = true;
                Vorgang_Leistung2 = false;
                Unterkunft = false;
                LeistungBearbeiten = true;
                Pauschal_Abziehen = false;

                if (Ohne_Kunde_Tab != do_) this.Ohne_Kunde_Tab = false;
            }

            // Needs Termin true. The TerminVorgangAnzeigen block may have set it earlier in this
            // call, and the VorgangTermin block clears it.
            if (TerminBearbeiten == do_ && Termin == do_)
            {
                TerminBearbeiten = false;

                ETerminDatum.Enabled = false;
                ComBTerminMitarbeiter.Enabled = false;
                ComBTerminStatus.Enabled = false;
                ComBTerminDauer.Enabled = false;
                ETerminOrt.Enabled = false;
                RETerminNotiz.Enabled = false;
            };

            // Forwards the accommodation edit cancel with the context word Abbrechen. Unterkunft
            // may already be false here if the service lock-down or the LeistungVeranstalter2
            // block ran above.
            if (UnterkunftBearbeiten == do_ && Unterkunft == do_)
            {
                vLeistungUnterkunft = "Abbrechen";
                VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAbbrechen(ref vLeistungUnterkunft);
            };

            // Needs Veranstalter true. The LeistungVeranstalter and MarketingVeranstalter blocks
            // above clear it, so a cancel that leaves the provider picker does not reach this
            // lock-down.
            if (VeranstalterBearbeiten == do_ && Veranstalter == do_)
            {
                VeranstalterBearbeiten = false;

                EVeranstalterAgenturNR.Enabled = false;
                EVeranstalter.Enabled = false;
                EVeranstalterVeranstalter.Enabled = false;
                EVeranstalterName1.Enabled = false;
                EVeranstalterName2.Enabled = false;
                EVeranstalterStrasse.Enabled = false;
                ComBVeranstalterLand.Enabled = false;
                EVeranstalterPLZ.Enabled = false;
                ComBVeranstalterOrt.Enabled = false;
                EVeranstalterTel1.Enabled = false;
                EVeranstalterTel2.Enabled = false;
                EVeranstalterFax.Enabled = false;
                EVeranstalterMobil.Enabled = false;
                EVeranstalterEmail.Enabled = false;
                EVeranstalterInternet.Enabled = false;
                ComBVeranstalterZahlungsart.Enabled = false;
                REVeranstalterNotiz.Enabled = false;
                EVeranstalterSteuerNR.Enabled = false;
                EVeranstalterUst.Enabled = false;
                EVeranstalterGesJahrVon.Enabled = false;
                EVeranstalterGesJahrBis.Enabled = false;
            };

            // Same pattern for a provider contact: the edit flag is cleared and its sixteen inputs
            // are disabled.
            if (VeranstalterAPBearbeiten == do_ && Veranstalter_AP == do_)
            {
                VeranstalterAPBearbeiten = false;

                EVeranstalterAP_Abteilung.Enabled = false;
                ComBVeranstalterAP_Anrede.Enabled = false;
                ComBVeranstalterAP_Titel.Enabled = false;
                EVeranstalterAP_Name1.Enabled = false;
                EVeranstalterAP_Name2.Enabled = false;
                EVeranstalterAP_Strasse.Enabled = false;
                ComBVeranstalterAP_Land.Enabled = false;
                EVeranstalterAP_PLZ.Enabled = false;
                ComBVeranstalterAP_Ort.Enabled = false;
                EVeranstalterAP_Tel1.Enabled = false;
                EVeranstalterAP_Tel2.Enabled = false;
                EVeranstalterAP_Fax.Enabled = false;
                EVeranstalterAP_Mobil.Enabled = false;
                EVeranstalterAP_Email.Enabled = false;
                EVeranstalterAP_Internet.Enabled = false;
                REVeranstalterAP_Notiz.Enabled = false;
            };

            // Clears BankBearbeiten and disables the ten bank controls; Bank keeps its value.
            if (BankBearbeiten == do_ && Bank == do_)
            {
                BankBearbeiten = false;

                EBankBankname.Enabled = false;
                EBankKonto_Nr.Enabled = false;
                EBank_BLZ.Enabled = false;
                EBankSaldo.Enabled = false;
                REBankNotiz.Enabled = false;
                CBBankKasse.Enabled = false;
                CBBankAuszug.Enabled = false;
                ComBBank_Kontoart.Enabled = false;
                EBank_Kontoart.Enabled = false;
                IBank_KontoNr.Enabled = false;
            };

            // Auszug_Detail may have been set by the AuszugDokument or AuszugKonto blocks above.
            // Both branches disable the same nineteen controls. They differ only in that an empty
            // EAuszug_ID first shows TSBuchhaltungAuszuege; the text is not trimmed, so spaces
            // count as a value.
            if (AuszugBearbeiten == do_ && Auszug_Detail == do_)
            {
                if ((string)(EAuszug_ID.Text) == string.Empty)
                {
                    TSBuchhaltungAuszuege.Show();
                    AuszugBearbeiten = false;
                    EAuszug.Enabled = false;
                    EAuszugAuszugNR.Enabled = false;
                    EAuszugBlatt.Enabled = false;
                    EAuszugVorgang.Enabled = false;
                    EAuszugKonto1_1.Enabled = false;
                    EAuszugKonto1_2.Enabled = false;
                    EAuszugKonto1_3.Enabled = false;
                    EAuszugKonto2_1.Enabled = false;
                    EAuszugKonto2_2.Enabled = false;
                    EAuszugKonto2_3.Enabled = false;
                    EAuszugDocumentNR.Enabled = false;
                    EAuszugNotiz.Enabled = false;
                    EAuszugText.Enabled = false;
                    ComBAuszugArt.Enabled = false;
                    EAuszugZahlung.Enabled = false;
                    IAuszugVorgangNR.Enabled = false;
                    IAuszugKonto1.Enabled = false;
                    IAuszugKonto2.Enabled = false;
                    IAuszugDocumentNR.Enabled = false;
                }
                else
                {
                    AuszugBearbeiten = false;
                    EAuszug.Enabled = false;
                    EAuszugAuszugNR.Enabled = false;
                    EAuszugBlatt.Enabled = false;
                    EAuszugVorgang.Enabled = false;
                    EAuszugKonto1_1.Enabled = false;
                    EAuszugKonto1_2.Enabled = false;
                    EAuszugKonto1_3.Enabled = false;
                    EAuszugKonto2_1.Enabled = false;
                    EAuszugKonto2_2.Enabled = false;
                    EAuszugKonto2_3.Enabled = false;
                    EAuszugDocumentNR.Enabled = false;
                    EAuszugNotiz.Enabled = false;
                    EAuszugText.Enabled = false;
                    ComBAuszugArt.Enabled = false;
                    EAuszugZahlung.Enabled = false;
                    IAuszugVorgangNR.Enabled = false;
                    IAuszugKonto1.Enabled = false;
                    IAuszugKonto2.Enabled = false;
                    IAuszugDocumentNR.Enabled = false;
                }
            };

            // Kontenrahmen is cleared by the AuszugKonto and AuszugProvKto blocks above, so this
            // lock-down is skipped in any call where one of them ran.
            if (KontenrahmenBearbeiten == do_ && Kontenrahmen == do_)
            {
                KontenrahmenBearbeiten = false;
                EKontenrahmenBezeichnung.Enabled = false;
                EKontenrahmenKontoNR.Enabled = false;
                EKontenrahmenMWST.Enabled = false;
                EKontenrahmenSKR.Enabled = false;
                EKontenrahmenNotiz.Enabled = false;
                CBKontenrahmenArt.Enabled = false;
                CBKontenrahmenKredit.Enabled = false;
                ComBKontorahmenKategorie.Enabled = false;
                ComBKontorahmenKontoart.Enabled = false;
                ComBAuswertung.Enabled = false;
                CBKontoSperren.Enabled = false;
                CBKontoart_0_Konto.Enabled = false;
                CBBarverkaufAnzeigen.Enabled = false;
                ComBKontenrahmenSteuer.Enabled = false;
                ComBKontenrahmenSteuerrelevant.Enabled = false;
                ComBKontenrahmenSteuerart.Enabled = false;
                EKontenrahmen_EU_Steuersatz.Enabled = false;
                EKontenrahmen_EU_USTID.Enabled = false;
            };

            // Barverkauf is cleared by the AuszugDokument block and set by the BarKunde block only
            // at the end. This lock-down therefore sees the value before BarKunde changes it.
            if (BarverkaufBearbeiten == do_ && Barverkauf == do_)
            {
                BarverkaufBearbeiten = false;

                EBarDatum.Enabled = false;
                EBarverkauf.Enabled = false;
                EBarDokNr.Enabled = false;
                ComBBarAuswahl.Enabled = false;
                EBarBezeichnung.Enabled = false;
                EBarBetrag.Enabled = false;
                ComBBarZahlungsart.Enabled = false;
                ComBBarMitarbeiter.Enabled = false;
                ComBBarKundeAnrede.Enabled = false;
                ComBBarKundeTitel.Enabled = false;
                EBarKunde_ID.Enabled = false;
                EBarKundeName.Enabled = false;
                EBarKundeVorname.Enabled = false;
                EBarKundeStrasse.Enabled = false;
                ComBBarKundeLand.Enabled = false;
                EBarKundePLZ.Enabled = false;
                ComBBarKundeOrt.Enabled = false;
                EBarZahlung.Enabled = false;
                ComBBarKasse.Enabled = false;
                EBarKonto1_1.Enabled = false;
                REBarNotiz.Enabled = false;
                IBarKunde.Enabled = false;
                IBarKonto.Enabled = false;
                ComBbuchZahlungsart.Enabled = false;
                BitBtnBarServiceentgeltHinzufuegen.Visible = false;
                BitBtnBarServiceentgeltEntfernen.Visible = false;
                EBarEinzelpreis.Enabled = false;
                LBBarServiceentgelt.Enabled = false;
                CBBarverkaufZahlung.Enabled = false;
                CBBarAbgeschlossen.Enabled = false;
                // The radio group is put back to its first option (ItemIndex 0) before being
                // disabled, so the next cash-sale edit starts from that option.
                RGBarSteuerart.ItemIndex = 0;
                RGBarSteuerart.Enabled = false;
                ComBBarSteuer.Enabled = false;
            };

            if (ParameterBearbeiten == do_ && Parameter == do_)
            {
                // Only ParameterBearbeiten is cleared; Parameter stays set and the parameter
                // inputs are disabled.
                ParameterBearbeiten = false;

                IZahlungVer.Enabled = false;
                IZahlungKunde.Enabled = false;
                IProvMwSt.Enabled = false;
                IProv.Enabled = false;
                IVorstVoll.Enabled = false;
                IVorstHalb.Enabled = false;
                IUStVoll.Enabled = false;
                IUStHalb.Enabled = false;
                IEntgelt100.Enabled = false;
                IEntgelt25.Enabled = false;
                IEntgelt5.Enabled = false;
                IEntgelt0.Enabled = false;
                IUmbuchung.Enabled = false;
                EKundenNR.Enabled = false;
                EParameterBelegNr.Enabled = false;
                EBuchungsNr.Enabled = false;
                ERechnungNR.Enabled = false;
                EParameterGutschriftNr.Enabled = false;
                EParameterAngebotNr.Enabled = false;
                EParameterStornoNr.Enabled = false;
                EDokumentenvorlage.Enabled = false;
                IParameterUST16.Enabled = false;
                IParameterVST16.Enabled = false;
                EParameterGesJahrVon.Enabled = false;
                EParameterGesJahrBis.Enabled = false;
                IServiceentgelt.Enabled = false;
            };

            if (MitarbeiterBearbeiten == do_ && Mitarbeiter_Detail == do_)
            {
                // Besides disabling the inputs, the two bank buttons are hidden rather than
                // disabled, matching how other blocks treat add and remove buttons.
                MitarbeiterBearbeiten = false;

                EMitarbeiter.Enabled = false;
                EMitarbeiterName1.Enabled = false;
                EMitarbeiterName2.Enabled = false;
                EMitarbeiterStrasse.Enabled = false;
                ComBMitarbeiterLand.Enabled = false;
                EMitarbeiterPLZ.Enabled = false;
                ComBMitarbeiterOrt.Enabled = false;
                EMitarbeiterGeb.Enabled = false;
                EMitarbeiterTelP.Enabled = false;
                EMitarbeiterTelF.Enabled = false;
                EMitarbeiterFax.Enabled = false;
                EMitarbeiterMobil.Enabled = false;
                REMitarbeiterNotiz.Enabled = false;
                ComBMitarbeiterAnrede.Enabled = false;
                ComBMitarbeiterTitel.Enabled = false;
                ComBMitarbeiterFiliale.Enabled = false;
                EMitarbeiterEmail.Enabled = false;
                EMitarbeiterSMTP.Enabled = false;
                EMitarbeiterPOP3.Enabled = false;
                EMitarbeiterAuthentifizierung.Enabled = false;
                EMitarbeiterEmailUser.Enabled = false;
                EMitarbeiterEmailPW.Enabled = false;
                EMitarbeiterUser.Enabled = false;
                EMitarbeiterPW.Enabled = false;
                ComBRolle.Enabled = false;
                IMitarbeiterBankHinzufuegen.Visible = false;
                IMitarbeiterBankEntfernen.Visible = false;
                CBMitarbeiterAusblenden.Enabled = false;
                CBMKasseFreigeben.Enabled = false;
                EMitarbeiterPosition.Enabled = false;
            };

            if (FilialeBearbeiten == do_ && Filiale == do_)
            {
                // Clears FilialeBearbeiten and disables the twenty-two Filiale inputs.
                FilialeBearbeiten = false;

                EFilialeName1.Enabled = false;
                EFilialeName2.Enabled = false;
                EFilialeStrasse.Enabled = false;
                ComBFilialeLand.Enabled = false;
                EFilialePLZ.Enabled = false;
                ComBFilialeOtr.Enabled = false;
                EFilialeTel1.Enabled = false;
                EFilialeTel2.Enabled = false;
                EFilialeFax.Enabled = false;
                EFilialeMobil.Enabled = false;
                EFilialeInternet.Enabled = false;
                EFilialeEmail.Enabled = false;
                EFilialeUstNR.Enabled = false;
                EFilialeSteuerNR.Enabled = false;
                EFilialeAuthentifizierung.Enabled = false;
                EFilialeSMTP.Enabled = false;
                EFilialePOP3.Enabled = false;
                EFilialeEmailUser.Enabled = false;
                EFilialeEmailPW.Enabled = false;
                EDocVorlage.Enabled = false;
                EFilialeGeJahrVon.Enabled = false;
                EFilialeGesJahrBis.Enabled = false;
            };

            if (VernastalterProvBearbeiten == do_ && Veranstalter_Prov == do_)
            {
                // Locks the two Veranstalter_Prov inputs and clears the edit flag spelled
                // VernastalterProvBearbeiten.
                VernastalterProvBearbeiten = false;

                EVeranstalterProvisionProvision.Enabled = false;
                EVeranstalterProvisionUmsatz.Enabled = false;
            };

            if (Leistungsart == do_)
            {
                // Leistungsart cancels use the context words Vorgang and Marketing; only the
                // Vorgang case raises Ohne_Kunde_Tab before the call.
                vLeistungUnterkunft = "Vorgang";
                this.Ohne_Kunde_Tab = true;
                VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAbbrechen(ref vLeistungUnterkunft);
            }

            if (MarketingLeistungsart == do_)
            {
                vLeistungUnterkunft = "Marketing";
                VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAbbrechen(ref vLeistungUnterkunft);
            }

            if (LeistungsartBearbeiten == do_ && LeistungsartDetail == do_)
            {
                // Independent of the two blocks above, so one call can forward a context return
                // and then the edit cancel Abbrechen to the same method.
                vLeistungUnterkunft = "Abbrechen";
                VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAbbrechen(ref vLeistungUnterkunft);
            }

            if (ReisezielBearbeiten == do_ && ReisezielDetail == true)
            {
                // The comparison with true is the same test as with do_. The Reiseziel edit cancel
                // is sent after any context return forwarded earlier in this method.
                vReisezielGrund = "Abbrechen";
                VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAbbrechen(ref vReisezielGrund);
            }

            if (ServiceentgeltBearbeiten == do_ && Serviceentgelt == do_)
            {
                // User is passed by ref, so the called method can assign a new value to the form's
                // User.
                ServiceentgeltHauptmodul.Units.ServiceentgeltHauptmodul.Serviceentgelt_Hauptmodul.Serviceentgelt_Abbrechen(ref User);
            }

            if (KontorahmenKategorie == do_)
            {
                // Sets EKontoart back to read-only with a white background and black text.
                // KontorahmenKategorie itself stays set.
                EKontoart.ReadOnly = true;
                EKontoart.Color = TColor.clWhite;
                EKontoart.Font.Color = TColor.clBlack;
            }

            if (VerwaltungBarAuswahl == do_)
            {
                // Returns the account field to read-only and disables its lookup control;
                // VerwaltungBarAuswahl stays set.
                EVerwaltungBarAuswahlKonto.ReadOnly = true;
                IVerwaltungBarAuswahlKonto.Enabled = false;
            }

            if (BarKunde == do_)
            {
                // Runs last and switches back to PBarverkauf with Barverkauf true. The Barverkauf
                // lock-down has already run, so this change does not trigger it in the same call.
                // The search combo is refilled with seven criteria, with KUNDENNAME selected.
                Kunde_Detail = false;
                Kunde_Liste = false;
                Kundensuche = false;
                Barverkauf = true;
                PKunden.Visible = false;
                BarKunde = false;
                PBarverkauf.Visible = true;
                ComBSuche.Items.Clear();
                ComBSuche.Items.Add("REISEDATUM");
                ComBSuche.Items.Add("DATUM");
                ComBSuche.Items.Add("KUNDENNAME");
                ComBSuche.Items.Add("KUNDENNAME Barv.");
                ComBSuche.Items.Add("PREIS");
                ComBSuche.Items.Add("DOKUMENTENNUMMER");
                ComBSuche.Items.Add("AUSWAHL");
                ComBSuche.Text = "KUNDENNAME";
            };
        }

    }
}

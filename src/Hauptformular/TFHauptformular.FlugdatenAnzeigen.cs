/*
 * Fills the flight-and-bus page of the main form for one booking each time TSFlugdatenShow runs.
 * It first works out the booking number from one of several sources, chosen by screen flags kept
 * on the form. It then looks up whether that booking is closed, first in VORGANG and then in
 * VORGANG_ARCHIV, and enables or disables the twenty flight and bus buttons to match. After that
 * it resets the screen flags, clears every flight and bus field, and refills the class and
 * departure-point lists. If the flight or bus grid holds rows, it loads the leg of the current
 * grid row together with its lookups and tickets. Every single-row read goes through the one
 * shared query ADOQAllgemain, so each lookup closes it, replaces its SQL and reopens it in turn.
 */
namespace Hauptformular {
    using System;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Windows.Forms;
    using Microsoft.Office.Interop.Word;
    
    
    public partial class TFHauptformular : TForm {
        
        /// <summary>
        /// Runs when the flight data page is shown; Sender is not read. If the booking number it
        /// settles on is empty, nothing is cleared, loaded, enabled or reset, and the page keeps
        /// whatever the previous call left on it.
        /// </summary>
        public void TSFlugdatenShow(System.Object Sender) {
            // Every flag test below compares against this local true value, so a test such as
            // Vorgang == wahr has the same result as testing the flag itself.
            bool wahr = true;
            string flugAnzahl;
            string busAnzahl;
            string flugVonID;
            string flugNachID;
            string flugKlasseID;
            string flugID;
            string vorgangID;
            // The cascade below chooses where the booking number comes from, and the first
            // matching branch wins, so the order of the tests matters. Most branches trim the
            // booking edit field EVorgangBuchungsNR. The four list screens read a label caption
            // instead, but only when none of KundeVorgangAnzeigen, KundeVorgangAnzeigen2 and
            // TerminVorgangAnzeigen is set. The final else reads column 1 of the current booking
            // grid row. Every branch writes the same number into both the bus and the flight
            // booking field. For example, with Vorgang set the edit field is used whatever the
            // other flags hold.
            if ((Vorgang == wahr)) {
                vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
            }
            else {
                // Reached only with Vorgang clear. If Vorgang_Liste is set but none of the three
                // ...Anzeigen flags is, none of the Vorgang_Liste branches matches. The number
                // then comes from a later branch for another set flag, or else from the booking
                // grid row at the bottom.
                if (((Vorgang_Liste == wahr) 
                            && (TerminVorgangAnzeigen == wahr))) {
                    vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                    EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                    EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                }
                else {
                    if (((Vorgang_Leistung == wahr) 
                                && (TerminVorgangAnzeigen == wahr))) {
                        vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                        EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                        EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                    }
                    else {
                        if (((VorgangReisende == wahr) 
                                    && (TerminVorgangAnzeigen == wahr))) {
                            vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                            EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                            EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                        }
                        else {
                            // Used for VorgangReisende when none of the three ...Anzeigen flags is
                            // set: the number is cut out of the LVorgang caption. Substring(8)
                            // drops the first eight characters and Trim removes what is left of
                            // the separator. For example, "Vorgang: 4711" becomes " 4711" and then
                            // "4711". The caption must hold at least eight characters, or
                            // Substring throws ArgumentOutOfRangeException.
                            if (((VorgangReisende == wahr) 
                                        && ((KundeVorgangAnzeigen != wahr) 
                                        && ((KundeVorgangAnzeigen2 != wahr) && (TerminVorgangAnzeigen != wahr))))) {
                                vorgangID = SysUtils.Trim(LVorgang.Caption);
                                vorgangID = SysUtils.Trim((vorgangID).Substring(8));
                                // The number already cut from the caption is written to both
                                // booking fields directly, instead of reading the edit field again
                                // as the other branches do.
                                EBusVorgang_ID.Text = vorgangID;
                                EFlugdatenVorgang_ID.Text = vorgangID;
                            }
                            else {
                                if (((Vorgang_Liste == wahr) 
                                            && (KundeVorgangAnzeigen == wahr))) {
                                    vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                    EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                    EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                }
                                else {
                                    if (((Vorgang_Liste == wahr) 
                                                && (KundeVorgangAnzeigen2 == wahr))) {
                                        vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                        EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                        EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                    }
                                    else {
                                        // Same caption cut as above, here for the Leistung_Liste
                                        // screen, reading LVorgang2 when none of the three
                                        // ...Anzeigen flags is set.
                                        if (((Leistung_Liste == wahr) 
                                                    && ((KundeVorgangAnzeigen != wahr) 
                                                    && ((KundeVorgangAnzeigen2 != wahr) && (TerminVorgangAnzeigen != wahr))))) {
                                            vorgangID = SysUtils.Trim(LVorgang2.Caption);
                                            vorgangID = SysUtils.Trim((vorgangID).Substring(8));
                                            EBusVorgang_ID.Text = vorgangID;
                                            EFlugdatenVorgang_ID.Text = vorgangID;
                                        }
                                        else {
                                            if (((Vorgang_Leistung == wahr) 
                                                        && (KundeVorgangAnzeigen == wahr))) {
                                                vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                            }
                                            else {
                                                if (((Vorgang_Leistung == wahr) 
                                                            && ((KundeVorgangAnzeigen != wahr) 
                                                            && ((KundeVorgangAnzeigen2 != wahr) && (TerminVorgangAnzeigen != wahr))))) {
                                                    // Same caption cut for the Vorgang_Leistung screen,
                                                    // reading LVorgang3 when none of the three
                                                    // ...Anzeigen flags is set.
                                                    vorgangID = SysUtils.Trim(LVorgang3.Caption);
                                                    vorgangID = SysUtils.Trim((vorgangID).Substring(8));
                                                    EBusVorgang_ID.Text = vorgangID;
                                                    EFlugdatenVorgang_ID.Text = vorgangID;
                                                }
                                                else {
                                                    if (((Leistung_Liste == wahr) 
                                                                && (KundeVorgangAnzeigen == wahr))) {
                                                        vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                        EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                        EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                    }
                                                    else {
                                                        if (((Leistung_Liste == wahr) 
                                                                    && (KundeVorgangAnzeigen2 == wahr))) {
                                                            vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                            EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                            EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                        }
                                                        else {
                                                            if (((Leistung_Liste == wahr) 
                                                                        && (TerminVorgangAnzeigen == wahr))) {
                                                                vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                            }
                                                            else {
                                                                if (((Vorgang_Leistung == wahr) 
                                                                            && (KundeVorgangAnzeigen2 == wahr))) {
                                                                    vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                    EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                    EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                }
                                                                else {
                                                                    if (((VorgangReisende == wahr) 
                                                                                && (KundeVorgangAnzeigen == wahr))) {
                                                                        vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                        EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                        EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                    }
                                                                    else {
                                                                        if (((VorgangReisende == wahr) 
                                                                                    && (KundeVorgangAnzeigen2 == wahr))) {
                                                                            vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                            EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                            EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                        }
                                                                        else {
                                                                            if (((Abfahrt_Liste == wahr) 
                                                                                        && (TerminVorgangAnzeigen == wahr))) {
                                                                                vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                            }
                                                                            else {
                                                                                if (((Abfahrt_Liste == wahr) 
                                                                                            && (KundeVorgangAnzeigen == wahr))) {
                                                                                    vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                    EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                    EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                }
                                                                                else {
                                                                                    if (((Abfahrt_Liste == wahr) 
                                                                                                && (KundeVorgangAnzeigen2 == wahr))) {
                                                                                        vorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                        EBusVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                        EFlugdatenVorgang_ID.Text = SysUtils.Trim(EVorgangBuchungsNR.Text);
                                                                                    }
                                                                                    else {
                                                                                        if (((Abfahrt_Liste == wahr) 
                                                                                                    && ((KundeVorgangAnzeigen != wahr) 
                                                                                                    && ((KundeVorgangAnzeigen2 != wahr) && (TerminVorgangAnzeigen != wahr))))) {
                                                                                            // Same caption cut for the Abfahrt_Liste screen,
                                                                                            // reading LVorgang4 when none of the three
                                                                                            // ...Anzeigen flags is set.
                                                                                            vorgangID = SysUtils.Trim(LVorgang4.Caption);
                                                                                            vorgangID = SysUtils.Trim((vorgangID).Substring(8));
                                                                                            EBusVorgang_ID.Text = vorgangID;
                                                                                            EFlugdatenVorgang_ID.Text = vorgangID;
                                                                                        }
                                                                                        else {
                                                                                            // Used when no flag combination above matches. The
                                                                                            // number is taken from column 1 of the current row
                                                                                            // of DBGridVorgaenge_Liste, so it depends on which
                                                                                            // booking row is selected in that grid.
                                                                                            vorgangID = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
                                                                                            EBusVorgang_ID.Text = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
                                                                                            EFlugdatenVorgang_ID.Text = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Everything below depends on a booking number. An empty result from the cascade skips
            // the lock check, the flag reset, the clearing of fields and all loading.
            if ((!string.IsNullOrEmpty(vorgangID))) {
                // The caption is written as "Vorgang: " plus the number. Applying Substring(8) and
                // Trim to it gives back the bare number, the same cut the cascade uses on the
                // other labels.
                LVorgang5.Caption = ("Vorgang: " + vorgangID);
                // The shared query is closed before its SQL is replaced and opened again
                // afterwards. ParamByName can find :VorgangID only once SQL.Add has put that name
                // into the query text, so the parameter is set after the SQL.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID" +
                    "_PK\"=:VorgangID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = vorgangID;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // An empty result from VORGANG leads to a second try in VORGANG_ARCHIV with the
                // same number. The closed flag is then taken from whichever table answered.
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ABGESCHLOSSEN\" from \"VORGANG_ARCHIV\" where \"VORGA" +
                        "NG_ID_PK\"=:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = vorgangID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                }
                // Editing stays possible only if a row was found and its trimmed
                // VORGANG_ABGESCHLOSSEN value is not "X". A closed booking ("X") disables all ten
                // flight and ten bus buttons. So does a number found in neither table. Any other
                // value, including blank, enables them.
                if (((SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) != "X") 
                            && (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))) {
                    IFlugdatenSpeichern.Enabled = true;
                    IFlugdatenAbbrechen.Enabled = true;
                    IFlugdatenNeu.Enabled = true;
                    IFlugdatenBearbeiten.Enabled = true;
                    IFlugdatenLoeschen.Enabled = true;
                    IFlugdatenTicketSpeichern.Enabled = true;
                    IFlugdatenTicketAbbrechen.Enabled = true;
                    IFlugdatenTicketNeu.Enabled = true;
                    IFlugdatenticketBearbeiten.Enabled = true;
                    IFlugdatenTicketLoeschen.Enabled = true;
                    IBusSpeichern.Enabled = true;
                    IBusAbbrechen.Enabled = true;
                    IBusNeu.Enabled = true;
                    IBusBearbeiten.Enabled = true;
                    IBusLoeschen.Enabled = true;
                    IBusTicketSpeichern.Enabled = true;
                    IBusTicketAbbrechen.Enabled = true;
                    IBusTicketNeu.Enabled = true;
                    IBusTicketBearbeiten.Enabled = true;
                    IBusTicketLoeschen.Enabled = true;
                }
                else {
                    IFlugdatenSpeichern.Enabled = false;
                    IFlugdatenAbbrechen.Enabled = false;
                    IFlugdatenNeu.Enabled = false;
                    IFlugdatenBearbeiten.Enabled = false;
                    IFlugdatenLoeschen.Enabled = false;
                    IFlugdatenTicketSpeichern.Enabled = false;
                    IFlugdatenTicketAbbrechen.Enabled = false;
                    IFlugdatenTicketNeu.Enabled = false;
                    IFlugdatenticketBearbeiten.Enabled = false;
                    IFlugdatenTicketLoeschen.Enabled = false;
                    IBusSpeichern.Enabled = false;
                    IBusAbbrechen.Enabled = false;
                    IBusNeu.Enabled = false;
                    IBusBearbeiten.Enabled = false;
                    IBusLoeschen.Enabled = false;
                    IBusTicketSpeichern.Enabled = false;
                    IBusTicketAbbrechen.Enabled = false;
                    IBusTicketNeu.Enabled = false;
                    IBusTicketBearbeiten.Enabled = false;
                    IBusTicketLoeschen.Enabled = false;
                }
                // Every screen flag listed here is cleared except Abfahrt_Detail, which is set.
                // Leistung_Liste, KundeVorgangAnzeigen, KundeVorgangAnzeigen2 and
                // TerminVorgangAnzeigen are not touched here. They keep steering the
                // booking-number cascade on a later call until other code changes them.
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
                Vorgang_Leistung = false;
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
                VorgangAnzeigen = false;
                KontorahmenKategorie = false;
                Abfahrt_Liste = false;
                Abfahrt_Detail = true;
                ParamUStVoll = false;
                ParamUStHalb = false;
                ParamEntgelt100 = false;
                ParamEntgelt25 = false;
                ParamEntgelt5 = false;
                ParamEntgeltSteuerfrei = false;
                ParamUmbuchungskonto = false;
                // The archive radio group is hidden through the static FHauptformular form
                // reference rather than through this instance's own field.
                Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
                // All flight and bus inputs are blanked first. If no leg is loaded below, nothing
                // from a previously shown booking stays on the page, and the loading code can fill
                // only the fields that have values.
                EFlugdatenNach1.Text = "";
                EFlugdatenNach2.Text = "";
                EFlugdatenVon1.Text = "";
                EFlugdatenVon2.Text = "";
                EFlugdatenNach_ID.Text = "";
                EFlugdatenVon_ID.Text = "";
                CBFlugdatenRueck.Checked = false;
                CBFlugdatenHin.Checked = false;
                EFlugdatenAn.Text = "";
                EFlugdatenAb.Text = "";
                // A new flight leg defaults to today's date as formatted by DateToStr. A loaded
                // flight record replaces it with its TAG value.
                EFlugdaten.Text = SysUtils.DateToStr(SysUtils.Now());
                EFlugdatenFlug.Text = "";
                ComBFlugdatenKlasse.Text = "";
                ComBFlugdatenAb.Text = "";
                ComBFlugdatenAn.Text = "";
                EFlugdaten_ID.Text = "";
                EFlugdatenLF_NR.Text = "";
                EFlugdatenTicketNr.Text = "";
                CBFlugdatenFilekey.Checked = false;
                EBusNach1.Text = "";
                EBusNach2.Text = "";
                EBusVon1.Text = "";
                EBusVon2.Text = "";
                EBusNach_ID.Text = "";
                EBusVon_ID.Text = "";
                EBusAn.Text = "";
                EBusAb.Text = "";
                // Same default of today's date for the bus leg; a loaded bus record replaces it
                // with its TAG column.
                EBusDatum.Text = SysUtils.DateToStr(SysUtils.Now());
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
                EBusLF_NR.Text = "";
                EBusTicketNR.Text = "";
                EBusTransportmittel.Text = "";
                // The vehicle of a new leg belongs to the booking's customer as well, so the
                // customer key is taken even while the booking has no flight or bus leg yet.
                EBusKD_ID.Text = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(7).Text);
                // Both ticket datasets are first bound to the foreign key '0'. Unless a flight or
                // bus leg is loaded further down and rebinds them, the ticket grids then show the
                // rows for that key rather than the tickets of a previously shown leg.
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.CommandText = "Select \"VORGANG_BUS_TICKET_ID_PK\",\"TICKET_NR\" From \"VORGANG_BUS_TICKET" +
                    "\" where \"VORGANG_BUS_ID_FK\"=\'0\'";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.Active = true;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.CommandText = "Select \"VORGANG_FLUG_TICKET_ID_PK\",\"TICKET_NR\",\"FILEKEY\" From \"VORGANG_FLUG" +
                    "_TICKET\" where \"VORGANG_FLUG_ID_FK\"=\'0\'";
                Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = true;
                Vorgang_Liste = false;
                EFlugdatenTicketNr.Text = "";
                CBFlugdatenFilekey.Checked = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Every class code from VORGANG_FLUG_KLASSE is loaded so that the class combo box
                // offers all codes. A loaded flight then selects one of them by its stored key.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\" from \"VORGANG_FLUG_KLASSE\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // The list is cleared before filling, so repeated page shows do not pile up
                // duplicate entries. An empty table leaves the list empty, because the Eof loop
                // then does not run.
                ComBFlugdatenKlasse.Items.Clear();
                while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)) {
                    ComBFlugdatenKlasse.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("CODE").AsString));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The departure-point combo box is refilled the same way from VORGANG_ABFAHRTORT,
                // one trimmed ABFAHRTORT value per row, in the order the query returns them.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABFAHRTORT\" from \"VORGANG_ABFAHRTORT\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                ComBBusAbfahrtsort.Items.Clear();
                while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)) {
                    ComBBusAbfahrtsort.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ABFAHRTORT").AsString));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
                // The row count is kept as a string. A closed flight dataset counts as "0", so the
                // flight load below is skipped without touching the dataset.
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Active == wahr)) {
                    flugAnzahl = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.RecordCount);
                }
                else {
                    flugAnzahl = "0";
                }
                // Only when the flight grid's dataset has rows is a leg loaded. It is the one
                // whose LF_NR is in the current row of DBGridFlugdaten.
                if ((flugAnzahl != "0")) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The field reads below go by column position, so this column order must stay
                    // as it is. Position 0 is the key, 3 and 4 are the origin and destination
                    // keys, 5 to 8 are the times and their descriptions, 9 and 10 are the outward
                    // and return marks, 11 is the class key and 13 is the booking key.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                                "Select \"VORGANG_FLUG_ID_PK\",\"TAG\",\"FLUG_NR\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\"," +
                                "\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"HIN\",\"RUECK\",\"KLASSE\",\"NOTIZ\",\"VORGANG_ID_FK\",\"LF_NR\"" +
                                " from \"VORGANG_FLUG\" where \"LF_NR\"=:LfNr");
                    // The leg is found by LF_NR taken from column 9 of the current flight grid
                    // row, not by the booking number. If several rows share that LF_NR, the fields
                    // read below come from the first row the query returns.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LfNr").Value = SysUtils.Trim(DBGridFlugdaten.get_Fields(9).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // The keys are copied into locals before any lookup, because each lookup below
                    // reuses ADOQAllgemain and replaces the flight row it currently holds.
                    flugVonID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    flugNachID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                    flugKlasseID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text);
                    // The flight booking field is overwritten with the booking key stored on the
                    // flight record. This can differ from the number chosen by the cascade.
                    EFlugdatenVorgang_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text);
                    EFlugdaten_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    flugID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    EBusKD_ID.Text = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(7).Text);
                    // The bus booking field is set back to the chosen booking number. Only the
                    // flight booking field was replaced by the stored key just above.
                    EBusVorgang_ID.Text = SysUtils.Trim(vorgangID);
                    EFlugdatenLF_NR.Text = SysUtils.Trim(DBGridFlugdaten.get_Fields(9).Text);
                    // Display fields are filled only when the LF_NR query returned a row.
                    // Otherwise they keep the blank values and today's date from the reset.
                    if ((SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount) != "0")) {
                        EFlugdaten.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                        EFlugdatenFlug.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                        // The description column ABBZG (position 6) goes to the combo box, while
                        // the time column AB (position 5) goes to the edit field only when it is
                        // not blank. Arrival follows the same pattern with positions 7 and 8.
                        ComBFlugdatenAb.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text)))) {
                            EFlugdatenAb.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
                        }
                        else {
                            EFlugdatenAb.Text = "";
                        }
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text)))) {
                            EFlugdatenAn.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
                        }
                        else {
                            EFlugdatenAn.Text = "";
                        }
                        ComBFlugdatenAn.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text);
                        // The outward and return boxes are only ever checked here, never
                        // unchecked. They rely on the reset above having unchecked them, so any
                        // non-blank HIN or RUECK value counts as set.
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text)))) {
                            CBFlugdatenHin.Checked = true;
                        }
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text)))) {
                            CBFlugdatenRueck.Checked = true;
                        }
                        // The origin key is resolved in VORGANG_REISEZIEL. CODE goes to Von1, the
                        // REISEZIEL text goes to Von2, and the key goes to the hidden Von_ID
                        // field. A blank key leaves all three empty.
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(flugVonID)))) {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"" +
                                "VORGANG_REISEZIEL_ID_PK\"=:ReisezielID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisezielID").Value = SysUtils.Trim(flugVonID);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            EFlugdatenVon1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                            EFlugdatenVon2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                            EFlugdatenVon_ID.Text = SysUtils.Trim(flugVonID);
                        }
                        // The destination is resolved in the same way from the saved destination
                        // key, filling Nach1, Nach2 and Nach_ID.
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(flugNachID)))) {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"" +
                                "VORGANG_REISEZIEL_ID_PK\"=:ReisezielID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisezielID").Value = SysUtils.Trim(flugNachID);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            EFlugdatenNach1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                            EFlugdatenNach2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                            EFlugdatenNach_ID.Text = SysUtils.Trim(flugNachID);
                        }
                        // The flight record stores the class as a VORGANG_FLUG_KLASSE key. The
                        // combo box shows the matching CODE, which is one of the entries loaded
                        // into its list above.
                        if ((!string.IsNullOrEmpty(SysUtils.Trim(flugKlasseID)))) {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\" from \"VORGANG_FLUG_KLASSE\" where \"VORGANG_FLUG_KL" +
                                "ASSE_ID_PK\"=:KlasseID");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KlasseID").Value = flugKlasseID;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                            ComBFlugdatenKlasse.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                        }
                        // The flight ticket grid is rebound from the placeholder key '0' to this
                        // leg's primary key. The parameter is set after CommandText is assigned
                        // and before the dataset is opened.
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.CommandText = "Select \"VORGANG_FLUG_TICKET_ID_PK\",\"TICKET_NR\",\"FILEKEY\" From \"VORGANG_FLU" +
                            "G_TICKET\" where \"VORGANG_FLUG_ID_FK\"=:FlugID";
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Parameters.ParamByName("FlugID").Value = flugID;
                        Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = true;
                    }
                }
                // The bus leg follows the same rule as the flight leg: a closed bus dataset counts
                // as "0" rows and skips the load.
                if ((Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.Active == wahr)) {
                    busAnzahl = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSBusdaten.RecordCount);
                }
                else {
                    busAnzahl = "0";
                }
                if ((busAnzahl != "0")) {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Bus columns are also read by position. Position 0 is the key, 1 is the day,
                    // 2 is the customer vehicle key, 3 and 4 are the origin and destination keys,
                    // 5 to 8 are the times and their descriptions, 9 is the departure-point key,
                    // 11 is the booking key and 13 is the means of transport.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                                "Select \"VORGANG_BUS_ID_PK\",\"TAG\",\"KD_KFZ_ID_FK\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIE" +
                                "L\",\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"ABFAHRTORT_ID_FK\",\"NOTIZ\",\"VORGANG_ID_FK\",\"LF_NR\",\"T" +
                                "RANSPORTMITTEL\" from \"VORGANG_BUS\" where \"LF_NR\"=:LfNr");
                    // The bus leg is found by LF_NR from column 8 of the current DBGridBusdaten
                    // row. The flight grid uses column 9 for the same purpose.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LfNr").Value = SysUtils.Trim(DBGridBusdaten.get_Fields(8).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // As with the flight leg, every key needed for later lookups is saved in a
                    // local, because those lookups replace the row in the shared query.
                    System.String busVonID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    System.String busNachID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                    System.String busID;
                    System.String abfahrtortID;
                    // KD_KFZ_ID_FK links the bus leg to a customer vehicle. The key is shown and
                    // also kept in fahrzeugID for the KUNDE_KFZ lookup below.
                    EBusFahrzeug_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    System.String fahrzeugID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    // The bus booking field is overwritten with the booking key stored on the bus
                    // record, replacing the number set further up.
                    EBusVorgang_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text);
                    EBus_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    busID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    abfahrtortID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text);
                    EBusAb.Text = SysUtils.Trim(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text));
                    EBusAn.Text = SysUtils.Trim(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text));
                    EBusKD_ID.Text = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(7).Text);
                    EBusDatum.Text = SysUtils.Trim(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text));
                    EBusLF_NR.Text = SysUtils.Trim(DBGridBusdaten.get_Fields(8).Text);
                    // A blank TRANSPORTMITTEL leaves the field empty. Any other value is shown
                    // trimmed.
                    if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text)))) {
                        EBusTransportmittel.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text);
                    }
                    else {
                        EBusTransportmittel.Text = "";
                    }
                    // The departure and arrival descriptions are set only when present. When
                    // blank, the combo boxes keep the empty text from the reset.
                    if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text)))) {
                        ComBBusAb.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
                    }
                    if ((!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text)))) {
                        ComBBusAn.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text);
                    }
                    // The origin and destination of the bus leg are resolved in VORGANG_REISEZIEL,
                    // just as for the flight leg, each only when its key is not blank.
                    if ((!string.IsNullOrEmpty(SysUtils.Trim(busVonID)))) {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"" +
                            "VORGANG_REISEZIEL_ID_PK\"=:ReisezielID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisezielID").Value = SysUtils.Trim(busVonID);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        EBusVon1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                        EBusVon2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                        EBusVon_ID.Text = SysUtils.Trim(busVonID);
                    }
                    if ((!string.IsNullOrEmpty(SysUtils.Trim(busNachID)))) {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\",\"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"" +
                            "VORGANG_REISEZIEL_ID_PK\"=:ReisezielID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisezielID").Value = SysUtils.Trim(busNachID);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        EBusNach1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                        EBusNach2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                        EBusNach_ID.Text = SysUtils.Trim(busNachID);
                    }
                    // The departure-point key is turned into its ABFAHRTORT name. That name is one
                    // of the entries loaded into the combo list above.
                    if ((!string.IsNullOrEmpty(SysUtils.Trim(abfahrtortID)))) {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABFAHRTORT\" from \"VORGANG_ABFAHRTORT\" where \"VORG" +
                            "ANG_ABFAHRTORT_ID_PK\"=:AbfahrtortID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AbfahrtortID").Value = abfahrtortID;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        ComBBusAbfahrtsort.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    }
                    // Vehicle details come from KUNDE_KFZ in the order type, plate, length,
                    // height, width. For that reason width is read from position 4 and height from
                    // position 3. These values are shown as stored, without Trim.
                    if ((!string.IsNullOrEmpty(fahrzeugID))) {
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"HOEHE\",\"BREI" +
                            "TE\" from \"KUNDE_KFZ\" where \"KD_KFZ_ID_PK\"=:KfzID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KfzID").Value = SysUtils.Trim(fahrzeugID);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                        // If no vehicle row matches the key, the five vehicle fields stay blank
                        // from the reset while the vehicle key itself is still shown.
                        if ((SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount) != "0")) {
                            EBusFahrzeugtyp.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
                            EBusKennzeichen.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
                            EBusLaenge.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text;
                            EBusBreite.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text;
                            EBusHoehe.Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text;
                        }
                    }
                    // The bus ticket grid is rebound from the placeholder key '0' to the primary
                    // key of the bus leg loaded here.
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.CommandText = "Select \"VORGANG_BUS_TICKET_ID_PK\",\"TICKET_NR\" From \"VORGANG_BUS_" +
                        "TICKET\" where \"VORGANG_BUS_ID_FK\"=:BusID";
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.Parameters.ParamByName("BusID").Value = busID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADODSBusTicket.Active = true;
                }
            }
        }
    }
}

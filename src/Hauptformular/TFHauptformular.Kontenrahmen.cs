/*
 * Handles a double-click on DBGridKontenrahmen by copying the chosen row into whichever panel
 * opened the grid, then hiding the grid panel and showing that panel again. A set of boolean mode
 * flags on the form picks the target: the first or second Auszug account, the Auszug commission
 * account, the bank account field, the Barverkauf account, one of the parameter accounts, or the
 * EVerwaltungBarAuswahlKonto field. For the booking targets it also splits the row's rate text
 * into a tax kind and a percent. A minus sign on an amount becomes a swap of the
 * "Einnahmen"/"Ausgaben" choice, and the balance preview is recomputed. Account IDs read first
 * from VERWALTUNG_PARAMETER decide which rows are refused and which get a fixed 0% rate. Flags are
 * cleared at the end so the next double-click acts only on a newly set mode.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
    public partial class TFHauptformular : TForm
    {
        /// <summary>
        /// Grid columns are read only by position: 2 is compared with the parameter account IDs and
        /// goes into the *1/_1 edits, 1 goes into the *2/_2 edits, 3 is the rate text, 4 is
        /// compared with "Einnahmen", and 11 is checked for "X". Reordering the grid's columns
        /// changes what every block below copies.
        /// </summary>
        public void DBGridKontenrahmenDblClick(object Sender)
        {
            // Holds Delphi's 1-based Pos result, which is 0 when no "%" is found.
            int prozentPos;
            // These three start as null and get values only on the RGSteuerartProv index 0 or 1
            // paths of the commission block.
            String provNetto = null, provSteuer = null, provProzent = null;
            // Every mode flag is compared with this constant true, so each "== aktiv" test just
            // means that flag is set.
            bool aktiv = true;

            // A row whose column 11 trims to "X" only gets a message. No field is filled and no
            // flag is cleared, so the grid panel stays open in its current mode.
            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(11).Text) == "X" )
            {
                Dialogs.ShowMessage("Auf dieses Konto darf nicht gebucht werden!\rKonto ist gesperrt");
            }
            else
            {
                // The shared query is closed before its SQL is replaced and then reopened, so the
                // new text is run. The same component is reused further down for the bank checks.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Selects eight parameter columns. The Fields[0] to Fields[7] reads below depend
                // on this select-list order, and only the current row after opening is read.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"UST_VOLL\",\"UST_16\",\"VST_16\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",\"UST_HALB\",\"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;

                String kontoNr;
                // Values are trimmed so they compare with the trimmed grid column 2. They are
                // copied into locals because the BankKontoNr block later overwrites the query's
                // contents.
                var vorstVollKonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
                var ustVollKonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
                var ust16Konto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text);
                var vst16Konto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text);
                var vorstHalbKonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text);
                var ustHalbKonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[5].Text);
                var zahlungVeranstalterKonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text);
                var zahlungKundeKonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text);
                
                String saldoAktuell;
                String saldoZwischen, saldoNeu, zahlung, provision, steuerProzent, betrag, art, steuerSatz, provisionEur;
                // Fills the first Auszug account. The blocks below are separate ifs, not an else
                // chain. This block clears AuszugProvKto and BarverkaufKonto itself, so their
                // blocks do not also run on this click.
                if ( AuszugKonto1 == aktiv )
                {
                    // The six tax parameter accounts are refused. The method returns before
                    // anything is copied or any flag is reset, so the grid stays shown and the
                    // user can pick another row.
                    if ( vorstVollKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ustVollKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || vst16Konto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ust16Konto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || vorstHalbKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ustHalbKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                    {
                        Dialogs.ShowMessage("Konto kann nicht direkt verbucht werden!");
                        return;
                    }
                    // Number, name and rate text go into the three edits. Column 4 sets
                    // ComBAuszugArt and also chooses between the USt. and VSt. branches below.
                    EAuszugKonto1_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EAuszugKonto1_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    EAuszugKonto1_3.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                    ComBAuszugArt.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(4).Text);
                    // Only the exact trimmed text "Einnahmen" takes the USt. branch; any other
                    // value, including empty, takes the VSt. branch.
                    if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(4).Text) == "Einnahmen" )
                    {
                        // Rows matching either payment parameter account get a fixed 0% rate. The
                        // tax combo is disabled so the user cannot give such a posting another
                        // rate.
                        if ( zahlungVeranstalterKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || zahlungKundeKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                        {
                            ComBSteuer.Text = "USt. 0%";
                            ESteuerPro.Text = "0";
                            ESteuerart.Text = "USt.";
                            ComBSteuer.Enabled = false;
                        }
                        else
                        {    
                            // Any trimmed rate without "%" counts as a bare number, including the
                            // four listed values. It is wrapped as "USt. n%", e.g. "7" gives
                            // ComBSteuer "USt. 7%" and ESteuerPro "7".
                            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "16" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "7" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "0" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "19"  || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text)) == 0)
                            {
                                ComBSteuer.Text = "USt. " + SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) + "%";
                                ESteuerPro.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                ESteuerart.Text = "USt.";
                            }
                            else
                            {
                                // Rate text with "%" is split by position: the first four
                                // characters are the kind, and the text from index 4 up to the "%"
                                // is the percent. For "USt. 19%" Pos gives 8, Substring(4, 3) is "
                                // 19", which trims to "19", and Substring(0, 4) is "USt.".
                                ComBSteuer.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                prozentPos=Borland.Delphi.Units.System.Pos("%",SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text));
                                ESteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(4, prozentPos - 5));
                                ESteuerart.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(0, 4));
                            }
                            // Enabled again here because the fixed-rate branch may have disabled
                            // the combo on an earlier pick.
                            ComBSteuer.Enabled = true;
                        }
                    }
                    else
                    {
                        // Mirrors the "Einnahmen" branch with "VSt." in place of "USt.".
                        if ( zahlungVeranstalterKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || zahlungKundeKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                        {
                            ComBSteuer.Text = "VSt. 0%";
                            ESteuerPro.Text = "0";
                            ESteuerart.Text = "VSt.";
                            ComBSteuer.Enabled = false;
                        }
                        else
                        {    
                            // Same bare-number rule, e.g. "19" becomes "VSt. 19%" with ESteuerPro
                            // "19".
                            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "16" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "7" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "0" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "19"  || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text)) == 0)
                            {
                                ComBSteuer.Text = "VSt. " + SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) + "%";
                                ESteuerPro.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                ESteuerart.Text = "VSt.";
                            }
                            else
                            {
                                // Same split, e.g. "VSt. 7%": Pos gives 7, Substring(4, 2) is "
                                // 7", which trims to "7".
                                ComBSteuer.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                prozentPos=Borland.Delphi.Units.System.Pos("%",SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text));
                                ESteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(4, prozentPos - 5));
                                ESteuerart.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(0, 4));
                            }
                            ComBSteuer.Enabled = true;
                        }
                    }
                    // An empty payment edit counts as 0 for the balance preview.
                    if ( Borland.Delphi.Units.System.UpperCase(SysUtils.Trim(EAuszugZahlung.Text)) == "" )
                    {
                        zahlung = "0";
                    }
                    else
                    {
                        zahlung = SysUtils.Trim(EAuszugZahlung.Text);
                    }
                    // Without a "-" the payment keeps its kind, and ComBAuszugArt is only
                    // re-trimmed.
                    if ( zahlung.IndexOf('-') == -1 )
                    {
                        art = SysUtils.Trim(ComBAuszugArt.Text);
                        ComBAuszugArt.Text = art;
                    }
                    else
                    {
                        // Everything after the first "-" is kept and ComBAuszugArt is flipped, so
                        // "-50" under "Einnahmen" becomes "50.00" under "Ausgaben". The unsigned
                        // amount is written back, so a second double-click does not flip the kind
                        // again.
                        zahlung = zahlung.Substring(zahlung.IndexOf('-') + 1);
                        art = SysUtils.Trim(ComBAuszugArt.Text);
                        if ( art == "Ausgaben" )
                        {
                            ComBAuszugArt.Text = "Einnahmen";
                        }
                        else
                        {
                            ComBAuszugArt.Text = "Ausgaben";
                        }
                        // StrToFloat raises an exception for text that is not a number, which ends
                        // the handler at this point.
                        EAuszugZahlung.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {SysUtils.StrToFloat(zahlung)}));
                    }
                    // An empty commission edit counts as 0.
                    if ( Borland.Delphi.Units.System.UpperCase(SysUtils.Trim(EAuszugProvEUR.Text)) == "" )
                    {
                        provision = "0";
                    }
                    else
                    {
                        provision = SysUtils.Trim(EAuszugProvEUR.Text);
                    }
                    // The preview starts from the balance label's caption, which must parse as a
                    // number.
                    saldoAktuell = SysUtils.Trim(LAktuellerSaldo.Caption);
                    // The payment is added for "Einnahmen" and subtracted for anything else, using
                    // the kind after any sign flip above.
                    if ( SysUtils.Trim(ComBAuszugArt.Text) == "Einnahmen" )
                    {
                        saldoZwischen = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoAktuell) + SysUtils.StrToFloat(zahlung));
                    }                     
                    else
                    {
                        saldoZwischen = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoAktuell) - SysUtils.StrToFloat(zahlung));
                    }
                    // The commission follows ComBAuszugArt2 the same way. For example, balance
                    // 1000 plus payment 200 under "Einnahmen" gives 1200, and minus commission 20
                    // under "Ausgaben" gives 1180, shown as "1180.00".
                    if ( SysUtils.Trim(ComBAuszugArt2.Text) == "Einnahmen" )
                    {
                        saldoNeu = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoZwischen) + SysUtils.StrToFloat(provision));
                    }                     
                    else
                    {
                        saldoNeu = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoZwischen) - SysUtils.StrToFloat(provision));
                    }
                    // "%10.2f" pads to width 10 with two decimals. The Trim removes the padding,
                    // so only the number remains.
                    LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(saldoNeu))}));
                    saldoZwischen = "0";
                    saldoNeu = "0";
                    saldoAktuell = "0";
                    zahlung = "0";
                    provision = "0";
                    // Called only after ESteuerPro, ESteuerart, ComBAuszugArt and EAuszugZahlung
                    // have been updated in this block.
                    BerechnungAuszugMwSt();
                    // Clears this mode and switches from the grid panel back to the Buchhaltung
                    // panel.
                    AuszugKonto1 = false;
                    AuszugProvKto = false;
                    Kontenrahmen = false;
                    BarverkaufKonto = false;
                    Auszug_Detail = true;
                    PKontenrahmen.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                    // Comes after PBuchhaltungBuchhaltung is made visible, because VCL raises an
                    // error when focusing a control that cannot take focus.
                    EAuszugDocumentNR.SetFocus();
                }
                // Second Auszug account. Number and name are copied as they stand, without Trim.
                if ( AuszugKonto2 == aktiv )
                {
                    EAuszugKonto2_1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    EAuszugKonto2_2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    // Column 3 is parsed with StrToFloat and shown with two decimals, e.g. "19"
                    // becomes "19.00".
                    EAuszugKonto2_3.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(DBGridKontenrahmen.get_Fields(3).Text)}));
                    AuszugKonto2 = false;
                    AuszugProvKto = false;
                    Kontenrahmen = false;
                    BarverkaufKonto = false;
                    Auszug_Detail = true;
                    PKontenrahmen.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                }
                // Commission account. It gets the same refusal of tax parameter accounts and the
                // same rate split as the first Auszug block, written to the *Prov controls and
                // ComBAuszugArt2.
                if ( AuszugProvKto == aktiv )
                {
                    if ( vorstVollKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ustVollKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || vst16Konto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ust16Konto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || vorstHalbKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ustHalbKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                    {
                        Dialogs.ShowMessage("Konto kann nicht direkt verbucht werden!");
                        return;
                    }
                    EAuszugProvKontoNR.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    EAuszugProvKontoName.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    EAuszugProvKontoPro.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                    // ComBAuszugArt2 takes the row's kind. Both the sign handling and the
                    // commission side of the balance preview read it.
                    ComBAuszugArt2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(4).Text);
                    if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(4).Text) == "Einnahmen" )
                    {
                        // Payment parameter accounts again force a 0% rate with ComBSteuerProv
                        // disabled.
                        if ( zahlungVeranstalterKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || zahlungKundeKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                        {
                            ComBSteuerProv.Text = "USt. 0%";
                            ESteuerProProv.Text = "0";
                            ESteuerartProv.Text = "USt.";
                            ComBSteuerProv.Enabled = false;
                        }
                        else
                        {    
                            // A bare number such as "16" becomes "USt. 16%" with ESteuerProProv
                            // "16".
                            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "16" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "7" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "0" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "19"  || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text)) == 0)
                            {
                                ComBSteuerProv.Text = "USt. " + SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) + "%";
                                ESteuerProProv.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                ESteuerartProv.Text = "USt.";
                            }
                            else
                            {
                                // Same positional split as above, e.g. "USt. 7%" gives kind "USt."
                                // and percent "7".
                                ComBSteuerProv.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                prozentPos=Borland.Delphi.Units.System.Pos("%",SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text));
                                ESteuerProProv.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(4, prozentPos - 5));
                                ESteuerartProv.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(0, 4));
                            }
                            // Re-enabled because an earlier fixed-rate pick may have disabled the
                            // combo.
                            ComBSteuerProv.Enabled = true;
                        }
                    }
                    else
                    {
                        // The VSt. counterpart, for any kind other than "Einnahmen".
                        if ( zahlungVeranstalterKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || zahlungKundeKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                        {
                            ComBSteuerProv.Text = "VSt. 0%";
                            ESteuerProProv.Text = "0";
                            ESteuerartProv.Text = "VSt.";
                            ComBSteuerProv.Enabled = false;
                        }
                        else
                        {    
                            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "16" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "7" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "0" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "19"  || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text)) == 0)
                            {
                                ComBSteuerProv.Text = "VSt. " + SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) + "%";
                                ESteuerProProv.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                ESteuerartProv.Text = "VSt.";
                            }
                            else
                            {
                                ComBSteuerProv.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                prozentPos=Borland.Delphi.Units.System.Pos("%",SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text));
                                ESteuerProProv.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(4, prozentPos - 5));
                                ESteuerartProv.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(0, 4));
                            }
                            ComBSteuerProv.Enabled = true;
                        }
                    }
                    
                    // With a payment entered, the commission figures are derived from the payment.
                    // Without one, the else branch works from the commission amount alone.
                    if ( Borland.Delphi.Units.System.UpperCase(SysUtils.Trim(EAuszugZahlung.Text)) != "" )
                    {
                        zahlung = SysUtils.Trim(EAuszugZahlung.Text);
                        provisionEur = SysUtils.Trim(EAuszugProvEUR.Text);
                        // Same sign rule as for the payment: a minus flips ComBAuszugArt2 and the
                        // unsigned value is written back, e.g. "-30" under "Ausgaben" becomes
                        // "30.00" under "Einnahmen".
                        if ( provisionEur.IndexOf('-') == -1 )
                        {
                            // Without a minus the commission is only reformatted to two decimals.
                            EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provisionEur))}));
                            art = SysUtils.Trim(ComBAuszugArt2.Text);
                            ComBAuszugArt2.Text = art;
                        }
                        else
                        {
                            provisionEur = provisionEur.Substring(provisionEur.IndexOf('-') + 1);
                            art = SysUtils.Trim(ComBAuszugArt2.Text);
                            if ( art == "Ausgaben" )
                            {
                                ComBAuszugArt2.Text = "Einnahmen";
                            }
                            else
                            {
                                ComBAuszugArt2.Text = "Ausgaben";
                            }
                            EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {SysUtils.StrToFloat(provisionEur)}));
                        }
                        // Index 0 treats the commission as gross, and its tax is taken out of it
                        // with rate / (100 + rate).
                        if ( RGSteuerartProv.ItemIndex == 0 )
                        {
                            steuerProzent = SysUtils.Trim(ESteuerProProv.Text);
                            betrag = SysUtils.Trim(EAuszugZahlung.Text);
                            if ( Borland.Delphi.Units.System.UpperCase(betrag) == "" )
                            {
                                betrag = "0";
                            }
                            // The base is the payment as entered for RGSteuerart index 0, and
                            // payment plus ESteuerEur for index 1. For other indexes, zahlung
                            // keeps the trimmed payment read at the start of this branch.
                            if ( RGSteuerart.ItemIndex == 0 )
                            {
                                zahlung = betrag;
                            }
                            else
                            {
                                if ( RGSteuerart.ItemIndex == 1 )
                                {
                                    zahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(ESteuerEur.Text));
                                }
                            }
                            // Worked example: payment 1000, commission 119, rate 19 gives percent
                            // 119 * 100 / 1000 = 11.9, tax 119 * 19 / 119 = 19, and net 1000 - 119
                            // = 881.
                            provProzent = SysUtils.FloatToStr(SysUtils.StrToFloat(provisionEur) * 100 / SysUtils.StrToFloat(zahlung));
                            steuerSatz = SysUtils.Trim(ESteuerProProv.Text);
                            provSteuer = SysUtils.FloatToStr(SysUtils.StrToFloat(provisionEur) * SysUtils.StrToFloat(steuerSatz) / (100 + SysUtils.StrToFloat(steuerSatz)));
                            provNetto = SysUtils.FloatToStr(SysUtils.StrToFloat(zahlung) - SysUtils.StrToFloat(provisionEur));
                        }
                        else
                        {    
                            // Index 1 treats the commission as net. Tax is added on top as
                            // commission * rate / 100 and is also taken off the net result.
                            if ( RGSteuerartProv.ItemIndex == 1 )
                            {
                                steuerProzent = SysUtils.Trim(ESteuerProProv.Text);
                                // provNetto holds the payment text here only as a temporary. It is
                                // reset to "0" and recomputed once zahlung is known.
                                provNetto = SysUtils.Trim(EAuszugZahlung.Text);
                                if ( Borland.Delphi.Units.System.UpperCase(provNetto) == "" )
                                {
                                    provNetto = "0";
                                }
                                if ( RGSteuerart.ItemIndex == 0 )
                                {
                                    zahlung = provNetto;
                                }
                                else
                                {
                                    if ( RGSteuerart.ItemIndex == 1 )
                                    {
                                        zahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(provNetto) + SysUtils.StrToFloat(ESteuerEur.Text));
                                    }
                                }
                                provNetto = "0";
                                // Worked example: payment 1000, commission 100, rate 19 gives
                                // percent 10, tax 100 * 19 / 100 = 19, and net 1000 - 100 - 19 =
                                // 881.
                                provProzent = SysUtils.FloatToStr(SysUtils.StrToFloat(provisionEur) * 100 / SysUtils.StrToFloat(zahlung));
                                steuerSatz = SysUtils.Trim(ESteuerProProv.Text);
                                provSteuer = SysUtils.FloatToStr(SysUtils.StrToFloat(provisionEur) * SysUtils.StrToFloat(steuerSatz) / 100);
                                provNetto = SysUtils.FloatToStr(SysUtils.StrToFloat(zahlung) - SysUtils.StrToFloat(provisionEur) - SysUtils.StrToFloat(provSteuer));
                            }
                        }
                        // Percent, tax and net are shown with two decimals and trimmed of the
                        // "%10.2f" padding.
                        EAuszugProv.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provProzent))}));
                        EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provSteuer))}));
                        EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provNetto))}));
                    }
                    else
                    {
                        // Without a payment the commission amount alone is the base. The tax is
                        // computed from it and the net is set to 0.
                        provProzent = SysUtils.Trim(EAuszugProv.Text);
                        provisionEur = SysUtils.Trim(EAuszugProvEUR.Text);
                        if ( provisionEur.IndexOf('-') == -1 )
                        {
                            EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provisionEur))}));
                            art = SysUtils.Trim(ComBAuszugArt2.Text);
                            ComBAuszugArt2.Text = art;
                        }
                        else
                        {
                            provisionEur = provisionEur.Substring(provisionEur.IndexOf('-') + 1);
                            art = SysUtils.Trim(ComBAuszugArt2.Text);
                            if ( art == "Ausgaben" )
                            {
                                ComBAuszugArt2.Text = "Einnahmen";
                            }
                            else
                            {
                                ComBAuszugArt2.Text = "Ausgaben";
                            }
                            EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] {SysUtils.StrToFloat(provisionEur)}));
                        }
                        // Index 0 treats the commission as gross, e.g. 119 at 19% gives tax 119 *
                        // 19 / 119 = 19.
                        if ( RGSteuerartProv.ItemIndex == 0 )
                        {
                            steuerProzent = SysUtils.Trim(ESteuerProProv.Text);
                            betrag = SysUtils.Trim(EAuszugProvEUR.Text);
                            if ( Borland.Delphi.Units.System.UpperCase(betrag) == "" )
                            {
                                betrag = "0";
                            }
                            // The commission is used as both base and amount, since there is no
                            // payment to relate it to.
                            zahlung = betrag;
                            provisionEur = zahlung;
                            steuerSatz = SysUtils.Trim(ESteuerProProv.Text);
                            provSteuer = SysUtils.FloatToStr(SysUtils.StrToFloat(provisionEur) * SysUtils.StrToFloat(steuerSatz) / (100 + SysUtils.StrToFloat(steuerSatz)));
                            provNetto = "0";
                        }
                        else
                        {    
                            // Index 1 treats the commission as net, e.g. 100 at 19% gives tax 19.
                            if ( RGSteuerartProv.ItemIndex == 1 )
                            {
                                steuerProzent = SysUtils.Trim(ESteuerProProv.Text);
                                provNetto = SysUtils.Trim(EAuszugProvEUR.Text);
                                if ( Borland.Delphi.Units.System.UpperCase(provNetto) == "" )
                                {
                                    provNetto = "0";
                                }
                                // The round trip through StrToFloat and FloatToStr normalises the
                                // entered number before it is reused as the amount.
                                zahlung = SysUtils.FloatToStr(SysUtils.StrToFloat(provNetto));
                                provisionEur = zahlung;
                                provNetto = "0";
                                steuerSatz = SysUtils.Trim(ESteuerProProv.Text);
                                provSteuer = SysUtils.FloatToStr(SysUtils.StrToFloat(provisionEur) * SysUtils.StrToFloat(steuerSatz) / 100);
                            }
                        }
                        // The commission edit is reformatted again from the value used in the
                        // calculation.
                        EAuszugProvEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provisionEur))}));
                        EAuszugKontoMwstEUR.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provSteuer))}));
                        EAuszugProvNetto.Text = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(provNetto))}));
                    }
                    // The balance preview is recomputed as in the first Auszug block, now using
                    // ComBAuszugArt2 as possibly flipped by the commission's sign.
                    zahlung = "0";
                    if ( Borland.Delphi.Units.System.UpperCase(SysUtils.Trim(EAuszugZahlung.Text)) == "" )
                    {
                        zahlung = "0";
                    }
                    else
                    {
                        zahlung = SysUtils.Trim(EAuszugZahlung.Text);
                    }
                    if ( Borland.Delphi.Units.System.UpperCase(SysUtils.Trim(EAuszugProvEUR.Text)) == "" )
                    {
                        provision = "0";
                    }
                    else
                    {
                        provision = SysUtils.Trim(EAuszugProvEUR.Text);
                    }
                    saldoAktuell = SysUtils.Trim(LAktuellerSaldo.Caption);
                    if ( SysUtils.Trim(ComBAuszugArt.Text) == "Einnahmen" )
                    {
                        saldoZwischen = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoAktuell) + SysUtils.StrToFloat(zahlung));
                    }
                    else
                    {
                        saldoZwischen = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoAktuell) - SysUtils.StrToFloat(zahlung));
                    }
                    if ( SysUtils.Trim(ComBAuszugArt2.Text) == "Einnahmen" )
                    {
                        saldoNeu = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoZwischen) + SysUtils.StrToFloat(provision));
                    }
                    else
                    {
                        saldoNeu = SysUtils.FloatToStr(SysUtils.StrToFloat(saldoZwischen) - SysUtils.StrToFloat(provision));
                    }
                    LSaldovorschau.Caption = SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(saldoNeu))}));
                    saldoZwischen = "0";
                    saldoNeu = "0";
                    saldoAktuell = "0";
                    zahlung = "0";
                    provision = "0";
                    // Clears all Auszug modes plus Kontenrahmen and BarverkaufKonto, then returns
                    // to the Buchhaltung panel. Unlike the first block, focus is not moved.
                    AuszugKonto1 = false;
                    AuszugKonto2 = false;
                    Kontenrahmen = false;
                    Auszug_Detail = true;
                    BarverkaufKonto = false;
                    AuszugProvKto = false;
                    PKontenrahmen.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                }
                // The chosen account number is refused if it already appears in BANK_AUSZUG or in
                // BANK, checked in that order.
                if ( BankKontoNr == aktiv )
                {
                    kontoNr = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // :KontoNr is bound as a parameter on the next statement, so the number is not
                    // pasted into the SQL text.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"KONTENRAHMEN_ID_FK\"from \"BANK_AUSZUG\" where \"KONTENRAHMEN_ID_FK\"=:KontoNr");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoNr").Value = kontoNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Any row found means the number is already referenced. The method returns
                    // with the grid still shown and the mode still set, so another row can be
                    // picked.
                    if ( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0 )
                    {
                        Dialogs.ShowMessage("Kontonummer wird schon verwendet!\rWählen Sie eine Anderes aus oder legen Sie ein neues Konto an!");
                        return;
                    }
                    // The second check reuses the same query component, closing it before its SQL
                    // is replaced.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"KONTENRAHMEN_ID_FK\"from \"BANK\" where \"KONTENRAHMEN_ID_FK\"=:KontoNr");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoNr").Value = kontoNr;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if ( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0 )
                    {
                        Dialogs.ShowMessage("Kontonummer wird schon verwendet!\rWählen Sie eine Anderes aus oder legen Sie ein neues Konto an!");
                        return;
                    }
                    // Once both checks pass, the number goes into the bank edit and the search
                    // combo is reduced to the single "NAME" column.
                    EBank_KontenrahmenNr.Text = kontoNr;
                    ComBSuche.Items.Clear();
                    ComBSuche.Items.Add("NAME");
                    ComBSuche.Text = "NAME";
                    ESuchen.Text = "";
                    // Switches the form from grid search to bank editing with bank search active.
                    BankKontoNr = false;
                    Kontenrahmen = false;
                    Bank = true;
                    BankBearbeiten = true;
                    BankSuchen = true;
                    KontenrahmenSuchen = false;
                    PKontenrahmen.Visible = false;
                    PBuchhaltungBuchhaltung.Visible = true;
                }
                if ( BarverkaufKonto == aktiv )
                {
                    if ( vorstVollKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ustVollKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || vst16Konto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ust16Konto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || vorstHalbKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || ustHalbKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                    {
                        Dialogs.ShowMessage("Konto kann nicht direkt verbucht werden!");
                        return;
                    }
                    // Number and name are copied without Trim; the rate text is trimmed.
                    EBarKonto1_1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    EBarKonto1_2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    EBarKonto1_3.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                    CBBarverkaufZahlung.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(4).Text);
                    if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(4).Text) == "Einnahmen" )
                    {
                        // Payment parameter accounts get a fixed "USt. 0%" and a disabled
                        // ComBBarSteuer.
                        if ( zahlungVeranstalterKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || zahlungKundeKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                        {
                            ComBBarSteuer.Text = "USt. 0%";
                            EBarSteuerPro.Text = "0";
                            EBarSteuerart.Text = "USt.";
                            ComBBarSteuer.Enabled = false;
                        }
                        else
                        {    
                            // A bare number such as "7" becomes "USt. 7%".
                            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "16" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "7" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "0" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "19"  || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text)) == 0)
                            {
                                ComBBarSteuer.Text = "USt. " + SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) + "%";
                                EBarSteuerPro.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                EBarSteuerart.Text = "USt.";
                            }
                            else
                            {
                                // A "%" rate is split into kind and percent by position, as in the
                                // Auszug blocks.
                                ComBBarSteuer.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                prozentPos=Borland.Delphi.Units.System.Pos("%",SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text));
                                EBarSteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(4, prozentPos - 5));
                                EBarSteuerart.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(0, 4));
                            }
                            ComBBarSteuer.Enabled = true;
                        }
                    }
                    else
                    {
                        // The VSt. counterpart for any kind other than "Einnahmen".
                        if ( zahlungVeranstalterKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) || zahlungKundeKonto == SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text) )
                        {
                            ComBBarSteuer.Text = "VSt. 0%";
                            EBarSteuerPro.Text = "0";
                            EBarSteuerart.Text = "VSt.";
                            ComBBarSteuer.Enabled = false;
                        }
                        else
                        {    
                            if ( SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "16" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "7" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "0" || SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) == "19"  || Borland.Delphi.Units.System.Pos("%", SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text)) == 0)
                            {
                                ComBBarSteuer.Text = "VSt. " + SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text) + "%";
                                EBarSteuerPro.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                EBarSteuerart.Text = "VSt.";
                            }
                            else
                            {
                                ComBBarSteuer.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text);
                                prozentPos=Borland.Delphi.Units.System.Pos("%",SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text));
                                EBarSteuerPro.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(4, prozentPos - 5));
                                EBarSteuerart.Text = SysUtils.Trim(SysUtils.Trim(DBGridKontenrahmen.get_Fields(3).Text).Substring(0, 4));
                            }
                            ComBBarSteuer.Enabled = true;
                        }
                    }
                    // Clears both Auszug modes and this one, then shows PBarverkauf instead of the
                    // grid.
                    AuszugKonto1 = false;
                    AuszugKonto2 = false;
                    Kontenrahmen = false;
                    BarverkaufKonto = false;
                    Barverkauf = true;
                    PKontenrahmen.Visible = false;
                    PBarverkauf.Visible = true;
                    KontenrahmenSuchen = false;
                    BarverkaufSuchen = true;
                    // The search combo is refilled with seven Barverkauf search columns,
                    // "KUNDENNAME" is preselected, and the search text is cleared.
                    ComBSuche.Items.Clear();
                    ComBSuche.Items.Add("REISEDATUM");
                    ComBSuche.Items.Add("KUNDENNAME");
                    ComBSuche.Items.Add("KUNDENNAME Barv.");
                    ComBSuche.Items.Add("PREIS");
                    ComBSuche.Items.Add("DOKUMENTENNUMMER");
                    ComBSuche.Items.Add("BARVERKAUF NR.");
                    ComBSuche.Items.Add("AUSWAHL");
                    ComBSuche.Text = "KUNDENNAME";
                    ESuchen.Text = "";
                }
                // Each Param* block copies the row's number and name into a pair of edits on the
                // parameter panel, sets ParameterBearbeiten and Parameter, and shows PParameter.
                if ( ParamVorstHalb == aktiv )
                {
                    // The DBE* edits get the untrimmed grid text, while the E* parameter edits
                    // further down get trimmed text.
                    DBEVorstHalb1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    DBEVorstHalb2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamVorstVoll == aktiv )
                {
                    DBEVorstVoll1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    DBEVorstVoll2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamProv == aktiv )
                {
                    DBEProv1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    DBEProv2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParemPovMwst == aktiv )
                {
                    DBEProvMwst1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    DBEProvMwst2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamKu == aktiv )
                {
                    DBEZahlungKunde1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    DBEZahlungKunde2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParemVer == aktiv )
                {
                    DBEZahlungVer1.Text = DBGridKontenrahmen.get_Fields(2).Text;
                    DBEZahlungVer2.Text = DBGridKontenrahmen.get_Fields(1).Text;
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                // Copies trimmed number and name into the EUStVoll edits and swaps the grid panel
                // for PParameter.
                if ( ParamUStVoll == aktiv )
                {
                    EUStVoll1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EUStVoll2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    PParameter.Visible = true;
                }
                if ( ParamUStHalb == aktiv )
                {
                    EUStHalb1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EUStHalb2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamEntgelt100 == aktiv )
                {
                    EEntgelt100_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EEntgelt100_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamEntgelt25 == aktiv )
                {
                    EEntgelt25_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EEntgelt25_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamEntgelt5 == aktiv )
                {
                    EEntgelt5_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EEntgelt5_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamEntgeltSteuerfrei == aktiv )
                {
                    EEntgelt0_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EEntgelt0_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                // ParamUST16 and ParamVST16 fill the EParameter* edits in the same way as the
                // other parameter blocks.
                if ( ParamUST16 == aktiv )
                {
                    EParameterUST16_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EParameterUST16_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                if ( ParamVST16 == aktiv )
                {
                    EParameterVST16_1.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    EParameterVST16_2.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(1).Text);
                    PKontenrahmen.Visible = false;
                    ParameterBearbeiten = true;
                    Parameter = true;
                    PParameter.Visible = true;
                }
                // Only the account number is copied here. The view returns to PKundeVerwaltung
                // with VerwaltungBarAuswahl set.
                if ( VerwaltungBarAuswahlKonto == aktiv )
                {
                    EVerwaltungBarAuswahlKonto.Text = SysUtils.Trim(DBGridKontenrahmen.get_Fields(2).Text);
                    PKontenrahmen.Visible = false;
                    VerwaltungBarAuswahl = true;
                    PKundeVerwaltung.Visible = true;
                }
                // Reached on every path that did not return early. It clears every
                // parameter-selection flag and Kontenrahmen, so a later double-click skips all
                // parameter blocks until a new mode is set. The Auszug, bank and Barverkauf flags
                // are cleared inside their own blocks.
                ParemVer = false;
                ParamKu = false;
                ParemPovMwst = false;
                ParamProv = false;
                ParamVorstVoll = false;
                ParamVorstHalb = false;
                Kontenrahmen = false;
                ParamVST16 = false;
                ParamUST16 = false;
                // These flags are written through the instance held in
                // Hauptformular.Units.Hauptformular.FHauptformular rather than through this. They
                // reach the flags tested above only when this handler runs on that same instance.
                Hauptformular.Units.Hauptformular.FHauptformular.ParamUStVoll = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ParamUStHalb = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt100 = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt25 = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgelt5 = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ParamEntgeltSteuerfrei = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ParamUmbuchungskonto = false;
                // Cleared last so that a selection that reached the EVerwaltungBarAuswahlKonto
                // block is not repeated on the next double-click.
                VerwaltungBarAuswahlKonto = false;
            }
        }
    }
}

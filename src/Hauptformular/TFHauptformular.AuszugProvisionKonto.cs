/*
 * Handles leaving the provision account field of the bank statement form. It checks the entered
 * account number, fills in the account's name and tax rate, works out the provision percentage,
 * tax and net amount, and shows a balance preview. One shared query component on DataModule1 is
 * used twice: first it reads the special accounts from VERWALTUNG_PARAMETER, then it looks up the
 * entered account in BANK_KONTENRAHMEN. The parameter values must therefore be copied out before
 * the second query replaces them. The tax rate and type chosen for the account are written into
 * form fields and then read back for the amount calculations, so those steps must run in that
 * order. Every arithmetic result passes through PruefeEndlich, so a division by zero turns into an
 * OverflowException instead of text shown in a field.
 */
namespace Hauptformular
{
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public partial class TFHauptformular : Borland.Vcl.TForm
    {
        
        /// <summary>
        /// Returns the value unchanged when it is a finite number and throws OverflowException for
        /// NaN or either infinity. For example, 50 * 100 / 0 gives positive infinity and 0 * 100 /
        /// 0 gives NaN, and both throw here, so callers never format such values into the form.
        /// </summary>
        private static double PruefeEndlich(double wert)
        {
            if (double.IsNaN(wert) || double.IsInfinity(wert))
            {
                throw new global::System.OverflowException();
            }
            return wert;
        }
        
        /// <summary>
        /// Runs when focus leaves EAuszugProvKontoNR. Every account number comparison below uses
        /// the trimmed text with CompareStr, so matching is exact and case-sensitive.
        /// </summary>
        public void EAuszugProvKontoNRExit(object Sender)
        {
            bool detailAktiv = true;
            int prozentPos;
            string kontoAbziehVorstVoll;
            string kontoUstVoll;
            string kontoAbziehVorstHalb;
            string kontoUstHalb;
            string kontoVst16;
            string kontoUst16;
            string kontoZahlungVeranstalter;
            string kontoZahlungKunde;
            string betrag;
            string steuerProzent;
            string steuerBetrag = null;
            string provProzent = null;
            string provBetrag;
            string nettoBetrag = null;
            string saldo;
            string saldoNachZahlung;
            string saldoVorschau;
            string provBetragSaldo;
            string steuer;
            string zahlung;
            string art;
            // Blank or whitespace-only input leaves every field untouched.
            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text), "") != 0))
            {
                // Rejects the provision account if it equals the upper account EAuszugKonto1_1,
                // but only while Auszug_Detail is true; otherwise the same number is accepted. The
                // fields are cleared and focus is returned, so the user must enter another number.
                if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.EAuszugKonto1_1.Text), Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                            && (this.Auszug_Detail == detailAktiv))
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Konto muss anders lauten als Oberes!");
                    this.EAuszugProvKontoNR.Text = "";
                    this.EAuszugProvKontoName.Text = "";
                    this.EAuszugProvKontoNR.SetFocus();
                }
                else
                {
                    // The query is deactivated and its SQL cleared before new text is added,
                    // because SQL.Add appends a line to the existing statement text.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"UST_VOLL\",\"UST_16\",\"VST_16\",\"ABZIEH_VORST_HALB_KONTO_I" +
                                "D_FK\",\"UST_HALB\",\"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PA" +
                                "RAMETER\""));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // The eight parameter columns are read by position from the current row, so
                    // the column order in the SELECT above decides which local gets which account;
                    // field 2 is UST_16 and field 3 is VST_16.
                    kontoAbziehVorstVoll = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    kontoUstVoll = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    kontoUst16 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                    kontoVst16 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
                    kontoAbziehVorstHalb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                    kontoUstHalb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
                    kontoZahlungVeranstalter = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
                    kontoZahlungKunde = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
                    // From here on the same query holds BANK_KONTENRAHMEN data, which is why the
                    // parameter accounts were copied into locals first. All later get_Fields calls
                    // refer to NAME (0), MWST_PRO (1) and ART (3) of the looked-up account.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The entered number goes through QuotedStr, which wraps it in single quotes
                    // and doubles any quote inside it. Accounts whose KONTO_ANZEIGEN is 'X' are
                    // excluded, so such an account is treated as if it did not exist.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add((("Select \"NAME\",\"MWST_PRO\",\"BANK_KONTENRAHMEN_ID_PK\",\"BANK_KONTENRAHMEN\".\"ART\" fro" +
                                "m \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=" + Borland.Vcl.Units.SysUtils.QuotedStr(Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text))) 
                                + "and (\"KONTO_ANZEIGEN\"<> \'X\')"));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Any row count above zero counts as found; if several rows match, the values
                    // come from the current record after opening.
                    if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))
                    {
                        // Konto darf nicht bebucht werden, da es als
                        // ABZIEHENDE/VORST_VOLL/VORST_HALB in den
                        // VERWALTUNG_PARAMETERN angelegt worden ist.
                        if ((Borland.Delphi.Units.System.CompareStr(kontoAbziehVorstVoll, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                    || ((Borland.Delphi.Units.System.CompareStr(kontoUstVoll, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                    || ((Borland.Delphi.Units.System.CompareStr(kontoVst16, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                    || ((Borland.Delphi.Units.System.CompareStr(kontoUst16, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                    || ((Borland.Delphi.Units.System.CompareStr(kontoAbziehVorstHalb, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                    || (Borland.Delphi.Units.System.CompareStr(kontoUstHalb, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0))))))
                        {
                            // Only the six tax and deduction accounts are blocked here. The two
                            // payment accounts from the parameters pass this check and are handled
                            // below by forcing a zero rate.
                            Borland.Vcl.Units.Dialogs.ShowMessage("Konto kann nicht direkt verbucht werden!");
                        }
                        else
                        {
                            // Name and the raw MWST_PRO text are shown as stored; the tax combo
                            // and its two helper edits are filled from the same MWST_PRO text
                            // below.
                            this.EAuszugProvKontoName.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                            this.EAuszugProvKontoPro.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                            // ART decides the tax prefix: exactly "Einnahmen" gives output tax
                            // (USt.), and any other value, including an empty one, gives input tax
                            // (VSt.).
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), 
                                        "Einnahmen") == 0))
                            {
                                // Payments to the organizer or from the customer carry no tax. The
                                // combo is fixed to "USt. 0%" with rate 0 and disabled, so the
                                // user cannot pick another rate.
                                if ((Borland.Delphi.Units.System.CompareStr(kontoZahlungVeranstalter, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                            || (Borland.Delphi.Units.System.CompareStr(kontoZahlungKunde, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0))
                                {
                                    this.ComBSteuerProv.Text = "USt. 0%";
                                    this.ESteuerProProv.Text = "0";
                                    this.ESteuerartProv.Text = "USt.";
                                    this.ComBSteuerProv.Enabled = false;
                                }
                                else
                                {
                                    // The bare rates 16, 7, 0 and 19, and any value without a
                                    // percent sign, are taken as numbers; they get a prefix and percent sign, for example 19
                                    // becomes "USt. 19%".
                                    if (((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "16") == 0) 
                                                || ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "7") == 0) 
                                                || ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "0") == 0) 
                                                || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "19") == 0)))) || Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) == 0)
                                    {
                                        this.ComBSteuerProv.Text = ("USt. " + (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%"));
                                        // ESteuerProProv receives the bare rate, such as "19". It
                                        // is read back as steuerProzent in the calculations below,
                                        // so it must stay a plain number.
                                        this.ESteuerProProv.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                        this.ESteuerartProv.Text = "USt.";
                                    }
                                    else
                                    {
                                        // Any other value is taken as a full label: the first four
                                        // characters are the tax type and the rate lies between
                                        // position 4 and the percent sign. For "USt. 7,5%" the
                                        // percent sign is at Delphi position 9, so Substring(4, 4)
                                        // gives "7,5".
                                        this.ComBSteuerProv.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                        // Pos is 1-based and returns 0 when the sign is missing,
                                        // but this branch is only reached when a percent sign is
                                        // present.
                                        prozentPos = Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text));
                                        // Start index 4 skips the four-character type prefix, and
                                        // length Pos - 5 stops just before the percent sign; Trim
                                        // then removes the separating space.
                                        this.ESteuerProProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(4, (prozentPos - 5)));
                                        // The first four characters, such as "USt." or "VSt.",
                                        // become the tax type whatever the ART column says.
                                        this.ESteuerartProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(0, 4));
                                    }
                                    // Re-enables the combo, which an earlier exit with a payment
                                    // account may have disabled.
                                    this.ComBSteuerProv.Enabled = true;
                                }
                            }
                            else
                            {
                                // Same payment-account rule as for income accounts: an account
                                // with any other ART also gets "USt. 0%" and the USt. type here,
                                // not VSt.
                                if ((Borland.Delphi.Units.System.CompareStr(kontoZahlungVeranstalter, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0) 
                                            || (Borland.Delphi.Units.System.CompareStr(kontoZahlungKunde, Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvKontoNR.Text)) == 0))
                                {
                                    this.ComBSteuerProv.Text = "USt. 0%";
                                    this.ESteuerProProv.Text = "0";
                                    this.ESteuerartProv.Text = "USt.";
                                    this.ComBSteuerProv.Enabled = false;
                                }
                                else
                                {
                                    // Same split as in the income branch, but a bare rate gets the
                                    // "VSt. " prefix, so 7 becomes "VSt. 7%".
                                    if (((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "16") == 0) 
                                                || ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "7") == 0) 
                                                || ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "0") == 0) 
                                                || (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text), 
                                                    "19") == 0)))) || Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) == 0)
                                    {
                                        this.ComBSteuerProv.Text = ("VSt. " + (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%"));
                                        this.ESteuerProProv.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                        this.ESteuerartProv.Text = "VSt.";
                                    }
                                    else
                                    {
                                        // A full label keeps its own prefix, so an account whose
                                        // MWST_PRO reads "USt. 19%" still ends up with tax type
                                        // USt. in this branch.
                                        this.ComBSteuerProv.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                                        prozentPos = Borland.Delphi.Units.System.Pos("%", Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text));
                                        this.ESteuerProProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(4, (prozentPos - 5)));
                                        this.ESteuerartProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text).Substring(0, 4));
                                    }
                                    this.ComBSteuerProv.Enabled = true;
                                }
                            }
                            // With a payment amount present, the provision percentage is derived
                            // from the provision amount and the payment. Without one, only the tax
                            // is derived from the provision amount.
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.EAuszugZahlung.Text), "") != 0))
                            {
                                betrag = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugZahlung.Text);
                                provBetrag = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvEUR.Text);
                                // A minus sign in the provision amount means the opposite
                                // direction: the sign is dropped and ComBAuszugArt2 is flipped, so
                                // every later calculation works with the positive amount.
                                if ((provBetrag.IndexOf('-') == -1))
                                {
                                    // %10.2f pads to ten characters with two decimals, and Trim
                                    // removes the padding, so 12.5 is shown as 12.50. provBetrag
                                    // itself keeps the unformatted text.
                                    this.EAuszugProvEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(provBetrag))}));
                                    art = Borland.Vcl.Units.SysUtils.Trim(this.ComBAuszugArt2.Text);
                                    this.ComBAuszugArt2.Text = art;
                                }
                                else
                                {
                                    // Everything up to and including the first minus is cut off,
                                    // so "-25" becomes "25"; any text before the minus is
                                    // discarded too.
                                    provBetrag = provBetrag.Substring(provBetrag.IndexOf('-') + 1);
                                    art = Borland.Vcl.Units.SysUtils.Trim(this.ComBAuszugArt2.Text);
                                    // The flip is two-way only for "Ausgaben": any other text,
                                    // including "Einnahmen" or an empty combo, becomes "Ausgaben".
                                    if ((Borland.Delphi.Units.System.CompareStr(art, "Ausgaben") == 0))
                                    {
                                        this.ComBAuszugArt2.Text = "Einnahmen";
                                    }
                                    else
                                    {
                                        this.ComBAuszugArt2.Text = "Ausgaben";
                                    }
                                    // After Trim the field width has no effect, so this gives the
                                    // same text as the %10.2f form used elsewhere.
                                    this.EAuszugProvEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag)}));
                                }
                                // ItemIndex 0 extracts the tax contained in the provision amount,
                                // and ItemIndex 1 adds the tax on top of it. The two branches
                                // differ only in how steuerBetrag and nettoBetrag are derived.
                                if ((this.RGSteuerartProv.ItemIndex == 0))
                                {
                                    // Nettoausweis
                                    steuer = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                    zahlung = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugZahlung.Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(zahlung, "") == 0))
                                    {
                                        zahlung = "0";
                                    }
                                    // With RGSteuerart 0 the base is the payment alone; with 1 the
                                    // amount in ESteuerEur is added to it; with any other index
                                    // betrag keeps the trimmed payment from above.
                                    if ((this.RGSteuerart.ItemIndex == 0))
                                    {
                                        // Kunde ---> VA
                                        betrag = zahlung;
                                    }
                                    else
                                    {
                                        if ((this.RGSteuerart.ItemIndex == 1))
                                        {
                                            // VA  ----->  KUNDE
                                            betrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(zahlung) + Borland.Vcl.Units.SysUtils.StrToFloat(this.ESteuerEur.Text)));
                                        }
                                    }
                                    // Worked example with payment 1000, provision 119, rate 19 and
                                    // RGSteuerart 0: provProzent = 119 * 100 / 1000 = 11.9,
                                    // steuerBetrag = 119 * 19 / 119 = 19 and nettoBetrag = 1000 -
                                    // 119 = 881. A base of 0 makes the division infinite or NaN,
                                    // which PruefeEndlich turns into an OverflowException.
                                    provProzent = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag) * 100) 
                                                    / Borland.Vcl.Units.SysUtils.StrToFloat(betrag)));
                                    steuerProzent = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                    // The tax inside a gross amount is the amount times the rate
                                    // divided by 100 plus the rate.
                                    steuerBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag) * Borland.Vcl.Units.SysUtils.StrToFloat(steuerProzent)) 
                                                    / (100 + Borland.Vcl.Units.SysUtils.StrToFloat(steuerProzent))));
                                    // The net amount is base minus provision; the tax is not
                                    // subtracted again because it is already inside the provision
                                    // amount.
                                    nettoBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(betrag) - Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag)));
                                }
                                else
                                {
                                    if ((this.RGSteuerartProv.ItemIndex == 1))
                                    {
                                        // Bruttoausweis
                                        steuer = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                        // nettoBetrag first serves as the base taken from the
                                        // payment and is overwritten before it is computed again
                                        // as the real net amount.
                                        nettoBetrag = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugZahlung.Text);
                                        if ((Borland.Delphi.Units.System.CompareStr(nettoBetrag, "") == 0))
                                        {
                                            nettoBetrag = "0";
                                        }
                                        if ((this.RGSteuerart.ItemIndex == 0))
                                        {
                                            // Kunde ---> VA
                                            betrag = nettoBetrag;
                                        }
                                        else
                                        {
                                            if ((this.RGSteuerart.ItemIndex == 1))
                                            {
                                                // VA  ----->  KUNDE
                                                betrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(nettoBetrag) + Borland.Vcl.Units.SysUtils.StrToFloat(this.ESteuerEur.Text)));
                                            }
                                        }
                                        nettoBetrag = "0";
                                        // Example with payment 1000, provision 100, rate 19 and
                                        // RGSteuerart 0: provProzent = 10, steuerBetrag = 100 * 19
                                        // / 100 = 19 and nettoBetrag = 1000 - 100 - 19 = 881.
                                        provProzent = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag) * 100) 
                                                        / Borland.Vcl.Units.SysUtils.StrToFloat(betrag)));
                                        steuerProzent = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                        steuerBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag) * Borland.Vcl.Units.SysUtils.StrToFloat(steuerProzent)) 
                                                        / 100));
                                        nettoBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(betrag) - Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag)) 
                                                        - Borland.Vcl.Units.SysUtils.StrToFloat(steuerBetrag)));
                                    }
                                }
                                // The three results are written back rounded to two decimals; the
                                // FloatToStr strings are parsed again by StrToFloat under the same
                                // format settings.
                                this.EAuszugProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(provProzent))}));
                                this.EAuszugKontoMwstEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(steuerBetrag))}));
                                this.EAuszugProvNetto.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(nettoBetrag))}));
                            }
                            else
                            {
                                // Without a payment the percentage field keeps its value; only the
                                // amount, tax and net fields are recalculated.
                                provProzent = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProv.Text);
                                provBetrag = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvEUR.Text);
                                if ((provBetrag.IndexOf('-') == -1))
                                {
                                    this.EAuszugProvEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(provBetrag))}));
                                    art = Borland.Vcl.Units.SysUtils.Trim(this.ComBAuszugArt2.Text);
                                    this.ComBAuszugArt2.Text = art;
                                }
                                else
                                {
                                    provBetrag = provBetrag.Substring(provBetrag.IndexOf('-') + 1);
                                    art = Borland.Vcl.Units.SysUtils.Trim(this.ComBAuszugArt2.Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(art, "Ausgaben") == 0))
                                    {
                                        this.ComBAuszugArt2.Text = "Einnahmen";
                                    }
                                    else
                                    {
                                        this.ComBAuszugArt2.Text = "Ausgaben";
                                    }
                                    this.EAuszugProvEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] {
                                                    Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag)}));
                                }
                                if ((this.RGSteuerartProv.ItemIndex == 0))
                                {
                                    // Nettoausweis
                                    steuer = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                    // The base is read from EAuszugProvEUR after it was rewritten
                                    // above, so it is already the positive two-decimal amount.
                                    zahlung = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvEUR.Text);
                                    if ((Borland.Delphi.Units.System.CompareStr(zahlung, "") == 0))
                                    {
                                        zahlung = "0";
                                    }
                                    betrag = zahlung;
                                    provBetrag = betrag;
                                    steuerProzent = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                    // Example: a provision of 119 at rate 19 gives 119 * 19 / 119
                                    // = 19 tax. The net field is set to 0 because there is no
                                    // payment to subtract from.
                                    steuerBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag) * Borland.Vcl.Units.SysUtils.StrToFloat(steuerProzent)) 
                                                    / (100 + Borland.Vcl.Units.SysUtils.StrToFloat(steuerProzent))));
                                    nettoBetrag = "0";
                                }
                                else
                                {
                                    if ((this.RGSteuerartProv.ItemIndex == 1))
                                    {
                                        // Bruttoausweis
                                        steuer = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                        nettoBetrag = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvEUR.Text);
                                        if ((Borland.Delphi.Units.System.CompareStr(nettoBetrag, "") == 0))
                                        {
                                            nettoBetrag = "0";
                                        }
                                        // Parsing and re-printing the field text turns the
                                        // two-decimal form into the shortest number text before it
                                        // is used as the provision amount.
                                        betrag = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(nettoBetrag));
                                        provBetrag = betrag;
                                        nettoBetrag = "0";
                                        steuerProzent = Borland.Vcl.Units.SysUtils.Trim(this.ESteuerProProv.Text);
                                        // Tax on top of the amount, so 100 at rate 19 gives 19.
                                        steuerBetrag = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich((Borland.Vcl.Units.SysUtils.StrToFloat(provBetrag) * Borland.Vcl.Units.SysUtils.StrToFloat(steuerProzent)) 
                                                        / 100));
                                    }
                                }
                                // EAuszugProvEUR is rewritten from provBetrag, which in both
                                // branches equals the amount just read from that field.
                                this.EAuszugProvEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(provBetrag))}));
                                this.EAuszugKontoMwstEUR.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(steuerBetrag))}));
                                this.EAuszugProvNetto.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                                Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(nettoBetrag))}));
                            }
                            // The balance preview runs for every found account that may be booked,
                            // with or without a payment; blank payment or provision fields count
                            // as 0.
                            betrag = "0";
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.EAuszugZahlung.Text), "") == 0))
                            {
                                betrag = "0";
                            }
                            else
                            {
                                betrag = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugZahlung.Text);
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvEUR.Text), "") == 0))
                            {
                                provBetragSaldo = "0";
                            }
                            else
                            {
                                provBetragSaldo = Borland.Vcl.Units.SysUtils.Trim(this.EAuszugProvEUR.Text);
                            }
                            // LAktuellerSaldo.Caption is parsed with StrToFloat, so the caption
                            // must hold a plain number.
                            saldo = Borland.Vcl.Units.SysUtils.Trim(this.LAktuellerSaldo.Caption);
                            // The payment is added for "Einnahmen" and subtracted for any other
                            // type. The provision is then added or subtracted according to
                            // ComBAuszugArt2, which a negative provision may have flipped above.
                            // Example: a balance of 5000, an income payment of 1000 and a
                            // provision of 100 as Ausgaben give 5000 + 1000 - 100 = 5900.
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.ComBAuszugArt.Text), 
                                        "Einnahmen") == 0))
                            {
                                // Saldoberechnung
                                saldoNachZahlung = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(saldo) + Borland.Vcl.Units.SysUtils.StrToFloat(betrag)));
                            }
                            else
                            {
                                saldoNachZahlung = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(saldo) - Borland.Vcl.Units.SysUtils.StrToFloat(betrag)));
                            }
                            if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(this.ComBAuszugArt2.Text), 
                                        "Einnahmen") == 0))
                            {
                                // Saldoberechnung
                                saldoVorschau = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(saldoNachZahlung) + Borland.Vcl.Units.SysUtils.StrToFloat(provBetragSaldo)));
                            }
                            else
                            {
                                saldoVorschau = Borland.Vcl.Units.SysUtils.FloatToStr(PruefeEndlich(Borland.Vcl.Units.SysUtils.StrToFloat(saldoNachZahlung) - Borland.Vcl.Units.SysUtils.StrToFloat(provBetragSaldo)));
                            }
                            // Only the preview label changes; LAktuellerSaldo is not updated here.
                            this.LSaldovorschau.Caption = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] {
                                            Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(saldoVorschau))}));
                            saldoNachZahlung = "0";
                            saldoVorschau = "0";
                            saldo = "0";
                            betrag = "0";
                            provBetragSaldo = "0";
                        }
                    }
                    else
                    {
                        // An unknown or hidden account only triggers the message and reset while
                        // Auszug_Detail is true; otherwise the entered number stays and nothing
                        // else happens.
                        if ((this.Auszug_Detail == detailAktiv))
                        {
                            Borland.Vcl.Units.Dialogs.ShowMessage("Konto nicht vorhanden!");
                            this.EAuszugProvKontoNR.Text = "";
                            this.EAuszugProvKontoName.Text = "";
                            this.EAuszugProvKontoNR.SetFocus();
                        }
                    }
                }
            }
        }
    }
}

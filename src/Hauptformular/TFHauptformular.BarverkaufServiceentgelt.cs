/*
 * Adds and removes service fees on a cash sale in the main form. Each fee is kept as a list box
 * entry of the form "name | id ° amount". Adding or removing a fee updates the fee total, the fee
 * VAT total and the sale total fields. If the sale already has an ID, it also inserts or deletes a
 * row in BARVERKAUF_SERVICE_RELATION. VAT comes from the rate set valid at the sale date and the
 * fee's rate type. Both handlers reuse the shared ADOQAllgemain query, closing it and replacing
 * its SQL before each statement. When a 'Serviceentgelt' bank statement row exists for the
 * document number, they pass the computed values by ref to a booking routine.
 */
namespace Hauptformular
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    [TUnitName("Hauptformular")]
    public partial class TFHauptformular : TForm
    {

        /// <summary>
        /// Removes the fee selected in LBBarServiceentgelt and reverses its effect on the totals,
        /// on the stored link row and, if a bank booking exists, on the booking. With no selection
        /// (ItemIndex -1) nothing happens.
        /// </summary>
        public void BitBtnBarServiceentgeltEntfernenClick(object Sender)
        {
            TCustomListBox listBox = this.LBBarServiceentgelt;
            TADOQuery query;
            TStrings sql;
            string eintrag;
            string betrag;
            string serviceentgeltId;
            string serviceentgeltSumme;
            string relationId;
            string mwstSatz = null;
            string prozent;
            string neueSumme;
            string anteil;
            string entgeltMwSt;
            string mwstSumme;
            string einzelpreis;
            // Sale ID, document number and customer ID are captured once here because they are
            // passed by ref to the booking reversal at the end.
            string barverkaufId = SysUtils.Trim(this.EBarverkauf_ID.Text);
            string mwstArt = null;
            string datum;
            string mwstId;
            string neuerBetrag;
            string entgeltSumme;
            string dokNr = SysUtils.Trim(this.EBarDokNr.Text);
            string kundeId = SysUtils.Trim(this.EBarKunde_ID.Text);
            if (this.LBBarServiceentgelt.ItemIndex != -1)
            {
                eintrag = this.LBBarServiceentgelt.Items.get_Strings(this.LBBarServiceentgelt.ItemIndex);
                // The entry text comes from the add handler. For "Porto | 7 ° 12,50", betrag is "
                // 12,50" and the ID is " 7 ". The surrounding spaces stay, so the ID is trimmed
                // where it is used as a parameter.
                betrag = eintrag.Substring(eintrag.IndexOf('°') + 1);
                serviceentgeltId = eintrag.Substring(eintrag.IndexOf('|') + 1, eintrag.IndexOf('°') - eintrag.IndexOf('|') - 1);
                serviceentgeltSumme = this.EBarServiceentgelt.Text;
                // An empty VAT total field counts as 0 for the subtraction below.
                mwstSumme = SysUtils.Trim(this.EBarServiceentgeltMwSt.Text);
                if (string.IsNullOrEmpty(mwstSumme))
                {
                    mwstSumme = "0";
                }
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Looks up the VAT stored on this sale's link row for the fee, plus the fee's rate
                // type and percentage from its master data. When no row matches, the fallback
                // branch below replaces all three values.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\", \"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\" from \"BARVERKAUF_SERVICE_RELATION\",\"LEISTUNG_SERVICEENTGELT\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("where (\"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\"=\"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and (\"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\"=:SERVICEENTGELT_ID and \"BARVERKAUF_ID_FK\"=:BARVERKAUF_ID)");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("SERVICEENTGELT_ID").Value = SysUtils.Trim(serviceentgeltId);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BARVERKAUF_ID").Value = SysUtils.Trim(this.EBarverkauf_ID.Text);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                entgeltMwSt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                mwstArt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                prozent = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                // No link row exists, for example when the fee was listed while the sale had no
                // ID, so nothing was inserted. The fee's VAT is then recomputed from master data
                // and the rate set valid at the sale date.
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"MWST_SATZ\",\"PRO_BERUECKSICHTIGEN\" from \"LEISTUNG_SERVICEENTGELT\" where \"LEISTUNG_SERVICEENTGELT_ID_PK\"=:SERVICEENTGELT_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("SERVICEENTGELT_ID").Value = SysUtils.Trim(serviceentgeltId);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    mwstArt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    prozent = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    datum = SysUtils.Trim(this.EBarDatum.Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Takes the highest MWST_SAETZE ID among rate sets whose DATUM is on or before
                    // the sale date, then reads that set's full and reduced rates.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= :DATUM");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("DATUM").Value = datum;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    mwstId = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = :MWST_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MWST_ID").Value = mwstId;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // VOLL selects the full rate, HALB the reduced rate, and any other rate type
                    // means no VAT (rate "0").
                    if (mwstArt == "VOLL")
                    {
                        mwstSatz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    }
                    else if (mwstArt == "HALB")
                    {
                        mwstSatz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    }
                    else
                    {
                        mwstSatz = "0";
                    }
                    // VAT is taken out of a gross amount. Example: amount 119 with percentage 50
                    // gives share 59.5, and a rate of 19 gives 59.5 * 19 / 119 = 9.5. This value
                    // is not rounded before it is subtracted below.
                    anteil = SysUtils.FloatToStr(SysUtils.StrToFloat(betrag) * SysUtils.StrToFloat(prozent) / 100.0);
                    entgeltMwSt = SysUtils.FloatToStr(SysUtils.StrToFloat(anteil) * SysUtils.StrToFloat(mwstSatz) / (100.0 + SysUtils.StrToFloat(mwstSatz)));
                }
                // The entry is deleted from the list before the totals change. The amount and ID
                // it held were already parsed above.
                listBox.DeleteSelected();
                // An empty fee total counts as 0 so StrToFloat gets a number.
                if (string.IsNullOrEmpty(SysUtils.Trim(serviceentgeltSumme)))
                {
                    serviceentgeltSumme = "0";
                }
                // New fee total = old total minus this fee's amount, rounded to two places for
                // display. For example, 30,00 - 12,50 shows as 17,50.
                neueSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(serviceentgeltSumme)) - SysUtils.StrToFloat(SysUtils.Trim(betrag)));
                this.EBarServiceentgelt.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(neueSumme) }));
                // The VAT total field keeps the padding of the width-8 format. It is trimmed when
                // read back at the top of this handler.
                this.EBarServiceentgeltMwSt.Text = SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstSumme) - SysUtils.StrToFloat(entgeltMwSt) });
                einzelpreis = SysUtils.Trim(this.EBarEinzelpreis.Text);
                // The sale total is rebuilt from the unit price and the fee total as just written
                // to its field, so it uses the rounded value. Empty fields count as 0.
                entgeltSumme = SysUtils.Trim(this.EBarServiceentgelt.Text);
                if (string.IsNullOrEmpty(einzelpreis))
                {
                    einzelpreis = "0";
                }
                if (string.IsNullOrEmpty(entgeltSumme))
                {
                    entgeltSumme = "0";
                }
                neuerBetrag = SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(einzelpreis) + SysUtils.StrToFloat(entgeltSumme) });
                this.EBarBetrag.Text = SysUtils.Trim(neuerBetrag);
                // Database rows change only for a sale that already has an ID. For an unsaved sale
                // only the form fields change.
                if (!string.IsNullOrEmpty(SysUtils.Trim(this.EBarverkauf_ID.Text)))
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // The same fee can be linked to one sale several times. Taking the highest
                    // relation ID makes the delete below remove exactly one of those rows.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"BAR_SERVICE_RELATION_ID_PK\") ID from \"BARVERKAUF_SERVICE_RELATION\" where \"BARVERKAUF_ID_FK\"=:BARVERKAUF_ID and \"SERVICEENTGELT_ID_FK\"=:SERVICEENTGELT_ID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BARVERKAUF_ID").Value = SysUtils.Trim(this.EBarverkauf_ID.Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("SERVICEENTGELT_ID").Value = SysUtils.Trim(serviceentgeltId);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    relationId = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    query = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                    sql = query.SQL;
                    sql.Clear();
                    // The delete matches sale, fee and relation ID together, so at most the one
                    // row found above is removed.
                    sql.Add("Delete from \"BARVERKAUF_SERVICE_RELATION\" where \"BARVERKAUF_ID_FK\"=:BARVERKAUF_ID and \"SERVICEENTGELT_ID_FK\"=:SERVICEENTGELT_ID and \"BAR_SERVICE_RELATION_ID_PK\"=:RELATION_ID");
                    query.Parameters.ParamByName("BARVERKAUF_ID").Value = SysUtils.Trim(this.EBarverkauf_ID.Text);
                    query.Parameters.ParamByName("SERVICEENTGELT_ID").Value = SysUtils.Trim(serviceentgeltId);
                    query.Parameters.ParamByName("RELATION_ID").Value = relationId;
                    query.ExecSQL();
                }
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Looks for a bank statement row with text 'Serviceentgelt' under this document
                // number. The booking reversal runs only if one exists.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"POLICE\"=:POLICE and \"TEXT\"='Serviceentgelt'");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("POLICE").Value = SysUtils.Trim(dokNr);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                {
                    // mwstArt holds the rate type from the stored link or from the fee master
                    // data; Zurueckbuchen takes the rate type before the rate and reads only the
                    // type, so the rate is left unset when a stored link was found.
                    BarverkaufServiceentgeltZurueckbuchen.Units.BarverkaufServiceentgeltZurueckbuchen.BarverkaufServiceentgelt_Zuruckbuchen.Zurueckbuchen(ref
                    entgeltMwSt, ref
                    betrag, ref
                    dokNr, ref
                    prozent, ref
                    mwstArt, ref
                    mwstSatz, ref
                    barverkaufId, ref
                    kundeId);
                }
            }
        }


        /// <summary>
        /// Adds the fee selected in DBGridBarServiceentgelt. Grid columns are read as 0 ID, 1 name,
        /// 2 amount, 3 rate type and 4 percentage. The fee is listed, the totals are updated, a
        /// link row is stored for a saved sale, and an existing bank booking is extended.
        /// </summary>
        public void BitBtnBarServiceentgeltHinzufuegenClick(object Sender)
        {
            TStrings sql;
            TADOQuery query;
            string name = this.DBGridBarServiceentgelt.get_Fields(1).Text;
            string serviceentgeltId = this.DBGridBarServiceentgelt.get_Fields(0).Text;
            string betrag = this.DBGridBarServiceentgelt.get_Fields(2).Text;
            string entgeltSumme;
            string neueSumme;
            string mwstSatz;
            string prozent;
            string entgelt;
            string anteil;
            string einzelpreis;
            string entgeltGerundet;
            string entgeltMwSt;
            string mwstSumme;
            string barverkaufId;
            string mwstArt = SysUtils.Trim(this.DBGridBarServiceentgelt.get_Fields(3).Text);
            prozent = SysUtils.Trim(this.DBGridBarServiceentgelt.get_Fields(4).Text);
            entgeltSumme = this.EBarServiceentgelt.Text;
            barverkaufId = SysUtils.Trim(this.EBarverkauf_ID.Text);
            string datum;
            string mwstId;
            string dokNr = SysUtils.Trim(this.EBarDokNr.Text);
            mwstSumme = this.EBarServiceentgeltMwSt.Text;
            string kundeId = SysUtils.Trim(this.EBarKunde_ID.Text);
            entgelt = SysUtils.Trim(this.DBGridBarServiceentgelt.get_Fields(2).Text);
            // An amount of "0" or empty means the fee has no fixed price, so the user enters one
            // in a modal dialog. Both result fields are cleared first so values from an earlier
            // dialog are not picked up again.
            if (SysUtils.Trim(betrag) == "0" || string.IsNullOrEmpty(SysUtils.Trim(betrag)))
            {
                this.ServiceentgeltBetrag = "";
                this.ServiceentgeltBetragAbbrechen = "";
                ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Left = 600;
                ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.Top = 500;
                ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.LEntgeltName.Caption = SysUtils.Trim(name);
                ServiceentgeltBetrageingabe.Units.ServiceentgeltBetrageingabe.FServiceentgeltBetrageingabe.ShowModal();
                // Cancel, zero or empty input leaves the method before anything is listed or
                // changed. Otherwise the entered amount replaces both betrag and entgelt.
                if (this.ServiceentgeltBetragAbbrechen == "Abbrechen" || SysUtils.Trim(this.ServiceentgeltBetrag) == "0" || string.IsNullOrEmpty(SysUtils.Trim(this.ServiceentgeltBetrag)))
                {
                    return;
                }
                betrag = this.ServiceentgeltBetrag;
                entgelt = this.ServiceentgeltBetrag;
            }
            // The " | " and " ° " separators are what the remove handler parses to get the ID and
            // amount back.
            this.LBBarServiceentgelt.Items.Add(SysUtils.Trim(name) + " | " + SysUtils.Trim(serviceentgeltId) + " ° " + SysUtils.Trim(betrag));
            if (string.IsNullOrEmpty(SysUtils.Trim(entgeltSumme)))
            {
                entgeltSumme = "0";
            }
            if (string.IsNullOrEmpty(mwstSumme))
            {
                mwstSumme = "0";
            }
            // The unrounded new fee total is kept in neueSumme and is used again for the sale
            // total further down.
            neueSumme = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(entgeltSumme)) + SysUtils.StrToFloat(SysUtils.Trim(betrag)));
            this.EBarServiceentgelt.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(neueSumme) }));
            datum = SysUtils.Trim(this.EBarDatum.Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Same rate-set selection as the remove handler: the highest ID dated on or before the
            // sale date.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= :DATUM");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("DATUM").Value = datum;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            mwstId = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = :MWST_ID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MWST_ID").Value = mwstId;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // VOLL selects the full rate, HALB the reduced rate, and any other rate type gives
            // "0".
            if (mwstArt == "VOLL")
            {
                mwstSatz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            }
            else if (mwstArt == "HALB")
            {
                mwstSatz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
            }
            else
            {
                mwstSatz = "0";
            }
            // The fee is rounded to two places and then converted back with FloatToStr, so 12,3456
            // becomes "12,35". The VAT below is computed from this rounded value.
            entgeltGerundet = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(entgelt) }));
            einzelpreis = SysUtils.Trim(this.EBarEinzelpreis.Text);
            if (string.IsNullOrEmpty(einzelpreis))
            {
                einzelpreis = "0";
            }
            // The unit price is rounded the same way. An empty unit price field counts as 0.
            einzelpreis = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(einzelpreis) }));
            entgeltGerundet = SysUtils.FloatToStr(SysUtils.StrToFloat(entgeltGerundet));
            // The check is an exact text comparison with "100". Other spellings of the same value
            // go to the else branch, which gives the same result because share = fee * 100 / 100.
            if (prozent == "100")
            {
                if (mwstSatz == "0")
                {
                    // A zero rate gives the fixed text "0,00" instead of a computed value.
                    entgeltMwSt = SysUtils.Trim("0,00");
                }
                else
                {
                    entgeltMwSt = SysUtils.FloatToStr(SysUtils.StrToFloat(entgeltGerundet) * SysUtils.StrToFloat(mwstSatz) / (100.0 + SysUtils.StrToFloat(mwstSatz)));
                    entgeltMwSt = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(entgeltMwSt) }));
                }
            }
            else
            {
                // Only the percentage share of the fee carries VAT, taken out of the gross amount.
                // Example: fee 50, percentage 40 gives share 20. A rate of 19 gives 20 * 19 / 119
                // ≈ 3.19 after rounding.
                anteil = SysUtils.FloatToStr(SysUtils.StrToFloat(entgeltGerundet) * SysUtils.StrToFloat(prozent) / 100.0);
                entgeltMwSt = SysUtils.FloatToStr(SysUtils.StrToFloat(anteil) * SysUtils.StrToFloat(mwstSatz) / (100.0 + SysUtils.StrToFloat(mwstSatz)));
                entgeltMwSt = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(entgeltMwSt) }));
            }
            // Adds this fee's rounded VAT to the running VAT total shown in the form.
            this.EBarServiceentgeltMwSt.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstSumme) + SysUtils.StrToFloat(entgeltMwSt) }));
            // The sale total is unit price plus the unrounded new fee total; an empty unit price
            // field counts as 0.
            this.EBarBetrag.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(einzelpreis) + SysUtils.StrToFloat(neueSumme) }));
            // The link row is inserted only when the sale has an ID. The remove handler later
            // reads the stored SERVICEENTGELT_MWST back when this fee is removed.
            if (!string.IsNullOrEmpty(SysUtils.Trim(this.EBarverkauf_ID.Text)))
            {
                query = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
                sql = query.SQL;
                sql.Clear();
                sql.Add("Insert into \"BARVERKAUF_SERVICE_RELATION\" (\"BARVERKAUF_ID_FK\",\"SERVICEENTGELT_ID_FK\",\"ENTGELT\",\"SERVICEENTGELT_MWST\")");
                sql.Add("VALUES (:BARVERKAUF_ID,:SERVICEENTGELT_ID,:ENTGELT,:SERVICEENTGELT_MWST)");
                query.Parameters.ParamByName("BARVERKAUF_ID").Value = SysUtils.Trim(this.EBarverkauf_ID.Text);
                query.Parameters.ParamByName("SERVICEENTGELT_ID").Value = SysUtils.Trim(serviceentgeltId);
                // Commas are replaced by periods so both values are passed with a period as the
                // decimal separator. ENTGELT gets the fee amount as entered, not the rounded
                // value.
                query.Parameters.ParamByName("ENTGELT").Value = betrag.Replace(',', '.');
                query.Parameters.ParamByName("SERVICEENTGELT_MWST").Value = entgeltMwSt.Replace(',', '.');
                query.ExecSQL();
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Same bank statement check as in the remove handler. Only with a 'Serviceentgelt' row
            // for this document number is the extra booking made.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"POLICE\"=:POLICE and \"TEXT\"='Serviceentgelt'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("POLICE").Value = SysUtils.Trim(dokNr);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
            {
                // The rate is passed before the rate type here, the reverse of the order used for
                // Zurueckbuchen. The fee passed is entgelt, which equals the dialog input when one
                // was shown.
                BarverkaufServiceentgeltNachbuchen.Units.BarverkaufServiceentgeltNachbuchen.Barverkauf_Serviceentgelt_Nachbuchen.BarverkaufNachbuchenHinzu(ref
                entgeltMwSt, ref
                entgelt, ref
                dokNr, ref
                prozent, ref
                mwstSatz, ref
                mwstArt, ref
                barverkaufId, ref
                kundeId);
            }
        }
    }
}

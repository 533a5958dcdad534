/*
 * Fills the parameters of a Crystal Reports viewer on a shared report form, picks which report it
 * shows, and checks customer numbers typed into the main form. AuswertungOPListenAnzeigen chooses
 * a report class from the Auswertung string and, for most choices, a variant from Sortierung. For
 * two choices it first refills the table AUSWERTUNG_OP_INKASSO from payment and bank statement
 * data. It then builds seven named report parameters from its arguments and from main-form
 * controls, attaches them and the chosen report to the viewer, and shows the form. The two exit
 * handlers pad a customer number to six characters and clear the field if no KUNDE row matches.
 * All database work goes through the two shared query components ADOQAllgemain and ADOQall of the
 * global data module, so each call changes their SQL and open state in place.
 */
using Borland.Delphi;
using Borland.Vcl;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;

namespace ParameterBuchhaltungOPListen
{

    /// <summary>
    /// Data module that holds no state of its own; every method reads and writes controls on the
    /// global main form, the global report form and the global data module.
    /// </summary>
    [TUnitNameAttribute("ParameterBuchhaltungOPListen")]
    public class TParameter_BuchhaltungOPListen : TDataModule
    {
        /// <summary>
        /// Only passes the owner on to TDataModule; the class needs no setup of its own.
        /// </summary>
        public TParameter_BuchhaltungOPListen(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public void AuswertungOPListenAnzeigen(
        ref string Auswertung,
        ref string DatumVon,
        ref string DatumBis,
        ref string Anzeigen,
        ref string Sortierung)
        {
            // Compared with the Checked state of the main-form check boxes to turn them into the
            // "X" or empty text for the Anzeige parameter.
            bool flag = true;
            // All report objects start as null, and only the one that matches Auswertung and
            // Sortierung is created below; the second dispatch chain then hands exactly that
            // object to the viewer.
            OPBarverkaufUnit.OPBarverkauf TSDOPBarverkauf = null;
            InkassoOPRUnit.InkassoOPR TSDInkassoOPR = null;
            OffenePostenAllRUnit.OffenePostenAllR TSDOffenePostenAllR = null;
            OffenePostenAllR_VomUnit.OffenePostenAllR_Vom TSDOffenePostenAllR_Vom = null;
            OffenePostenVeranstalterUnit.OffenePostenVeranstalter TSDOffenePostenVeranstalter = null;
            OffenePostenVeranstalter_VomUnit.OffenePostenVeranstalter_Vom TSDOffenePostenVeranstalter_Vom = null;
            OffenePostenKDUnit.OffenePostenKD TSDOffenePostenKD = null;
            OffenePostenKD_VomUnit.OffenePostenKD_Vom TSDOffenePostenKD_Vom = null;
            InkassoOPUnit.InkassoOP TSDInkassoOP = null;
            Inkasso3Unit.Inkasso3 TSDInkasso = null;
            OffenePostenAllUnit.OffenePostenAll TSDOffenePostenAll = null;
            OffenePostenAll_VomUnit.OffenePostenAll_Vom TSDOffenePostenAll_Vom = null;
            VorgaengeKundenVeranstalterzahlungUnit.VorgaengeKundenVeranstalterzahlung TSDVorgaengeKundenVeranstalterzahlung = null;
            // Holds the formatted INKASSO amount of the row currently being copied into
            // AUSWERTUNG_OP_INKASSO; each insert overwrites it.
            string Auswertungswert = "0";
            // Becomes "X" or an empty string below and is passed as the Anzeige report parameter.
            string str1;
            // First dispatch on Auswertung: creates the report object and, for the two Inkasso OP
            // choices, rebuilds the work table it is shown next to; any value not listed leaves
            // every report object null.
            if (Auswertung == "Inkasso")
            {
                TSDInkasso = new Inkasso3Unit.Inkasso3();
            }
            else
            {
                if (Auswertung == "InkassoOP")
                {
                    // The InkassoOP evaluation empties AUSWERTUNG_OP_INKASSO completely before
                    // refilling it, so rows from an earlier run, including one made by
                    // OPDirektinkassoR on the same table, are gone after this delete.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Delete from \"AUSWERTUNG_OP_INKASSO\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Selects payments whose INKASSO amount is not zero and whose VORGANG.VOM lies
                    // between Von and Bis, joined to VORGANG and KUNDE for the customer names, in
                    // ascending VOM order.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ZAHLUNGEN\".\"VORGANG_ID_FK\", \"VORGANG_ZAHLUNGEN\".\"INKASSO\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"VORGANG\".\"VOM\" from \"VORGANG_ZAHLUNGEN\",\"VORGANG\",\"KUNDE\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("where(\"VORGANG\".\"VOM\"  >= :Von and \"VORGANG\".\"VOM\"  <= :Bis and \"VORGANG_ZAHLUNGEN\".\"INKASSO\"  <> 0 )and (\"VORGANG_ZAHLUNGEN\".\"VORGANG_ID_FK\"=\"VORGANG\".\"VORGANG_ID_PK\")and (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") order by \"VORGANG\".\"VOM\"");
                    // In this branch the date range comes from the main-form fields
                    // EAuswertungBHVon and EAuswertungBHBis, not from the DatumVon and DatumBis
                    // arguments used by OPDirektinkassoR.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Von").Value = Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHVon.Text.Trim();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Bis").Value = Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHBis.Text.Trim();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Walks every selected payment row; Next at the end of the loop body is what
                    // moves toward Eof, so the loop ends only if every iteration reaches it.
                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
                    {
                        // ADOQall is closed before its SQL text changes because the same component
                        // served the previous row's lookup or insert.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BANK_AUSZUG\".\"VORGANG_ID_FK\" from \"BANK_AUSZUG\",\"VERWALTUNG_PARAMETER\"");
                        // Matches bank statement lines for this VORGANG booked on either of the
                        // two accounts named in VERWALTUNG_PARAMETER; the same VORGANG id is bound
                        // to both placeholders because each OR branch needs its own parameter.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("where(\"BANK_AUSZUG\".\"VORGANG_ID_FK\" = :VorgangId1 and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=\"VERWALTUNG_PARAMETER\".\"INKASSO_PROV_MWST_KONTO_ID_FK\") or (\"BANK_AUSZUG\".\"VORGANG_ID_FK\" = :VorgangId2 and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=\"VERWALTUNG_PARAMETER\".\"INKASSO_PROV_KONTO_ID_FK\")");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("VorgangId1").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("VorgangId2").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        // Only the existence of a matching bank statement line matters, so
                        // duplicate rows from the join change nothing; a payment is copied into
                        // the work table only when no such line exists.
                        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
                        {
                            // The INKASSO text is parsed with StrToFloat and reformatted with two
                            // decimals, then trimmed of the padding from the width of 10; for
                            // example, with a comma decimal separator "12,5" becomes "     12,50"
                            // and then "12,50".
                            Auswertungswert = Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text.Trim()) }).Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                            // Copies the VORGANG id, both customer names, the formatted amount and
                            // the VOM date of the current payment row into the work table.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("insert into \"AUSWERTUNG_OP_INKASSO\" (\"VORGANG_ID_FK\",\"KD_NAME1\",\"KD_NAME2\",\"INKASSO\",\"VORGANG_VOM\") values (:VorgangId,:Name1,:Name2,:Inkasso,:Vom)");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("VorgangId").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Name1").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Name2").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text.Trim();
                            // Commas are turned into points so the amount text reads as a decimal
                            // number with a point separator; "12,50" is stored as "12.50".
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Inkasso").Value = Auswertungswert.Replace(',', '.');
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Vom").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    // The report object is created only after the work table has been rebuilt.
                    TSDInkassoOP = new InkassoOPUnit.InkassoOP();
                }
                else if (Auswertung == "OPDirektinkassoR")
                {
                    // Same rebuild of AUSWERTUNG_OP_INKASSO as for InkassoOP, restricted to one
                    // KUNDEN_REISETYP; both choices share this table, so each run replaces the
                    // rows of the other.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Delete from \"AUSWERTUNG_OP_INKASSO\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.ExecSQL();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ZAHLUNGEN\".\"VORGANG_ID_FK\", \"VORGANG_ZAHLUNGEN\".\"INKASSO\",\"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"VORGANG\".\"VOM\" from \"VORGANG_ZAHLUNGEN\",\"VORGANG\",\"KUNDE\",\"KUNDEN_REISETYP\"");
                    // Adds the join from VORGANG to KUNDEN_REISETYP to the same payment filter
                    // used by InkassoOP.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("where(\"VORGANG\".\"VOM\"  >= :Von and \"VORGANG\".\"VOM\"  <= :Bis and \"VORGANG_ZAHLUNGEN\".\"INKASSO\"  <> 0 )and (\"VORGANG_ZAHLUNGEN\".\"VORGANG_ID_FK\"=\"VORGANG\".\"VORGANG_ID_PK\")and (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\")and (\"VORGANG\".\"REISETYP_ID_FK\" = \"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\") ");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\" = :Reisetyp) order by \"VORGANG\".\"VOM\"");
                    // Here the date range comes from the DatumVon and DatumBis arguments, and the
                    // type filter comes from the main-form field EABOPR_ID.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Von").Value = DatumVon.Trim();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Bis").Value = DatumBis.Trim();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Reisetyp").Value = Hauptformular.Units.Hauptformular.FHauptformular.EABOPR_ID.Text.Trim();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    while (!Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof)
                    {
                        // The per-row bank statement check and the insert repeat the InkassoOP
                        // loop step by step: a payment is copied only when no statement line on
                        // either account exists.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BANK_AUSZUG\".\"VORGANG_ID_FK\" from \"BANK_AUSZUG\",\"VERWALTUNG_PARAMETER\"");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("where(\"BANK_AUSZUG\".\"VORGANG_ID_FK\" = :VorgangId1 and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=\"VERWALTUNG_PARAMETER\".\"INKASSO_PROV_MWST_KONTO_ID_FK\") or (\"BANK_AUSZUG\".\"VORGANG_ID_FK\" = :VorgangId2 and \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=\"VERWALTUNG_PARAMETER\".\"INKASSO_PROV_KONTO_ID_FK\")");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("VorgangId1").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("VorgangId2").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
                        {
                            Auswertungswert = Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text.Trim()) }).Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("insert into \"AUSWERTUNG_OP_INKASSO\" (\"VORGANG_ID_FK\",\"KD_NAME1\",\"KD_NAME2\",\"INKASSO\",\"VORGANG_VOM\") values (:VorgangId,:Name1,:Name2,:Inkasso,:Vom)");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("VorgangId").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Name1").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Name2").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[3].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Inkasso").Value = Auswertungswert.Replace(',', '.');
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("Vom").Value = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields[4].Text.Trim();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQall.ExecSQL();
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    TSDInkassoOPR = new InkassoOPRUnit.InkassoOPR();
                }
                else if (Auswertung == "KundenOP")
                {
                    // Sortierung "Kunde" picks the report ordered by customer number; any other
                    // value, including an empty one, picks the _Vom variant, which the captions
                    // below call sorted by travel date.
                    if (Sortierung == "Kunde")
                    {
                        TSDOffenePostenKD = new OffenePostenKDUnit.OffenePostenKD();
                    }
                    else
                    {
                        TSDOffenePostenKD_Vom = new OffenePostenKD_VomUnit.OffenePostenKD_Vom();
                    }
                }
                else if (Auswertung == "VeranstalterOP")
                {
                    if (Sortierung == "Kunde")
                    {
                        TSDOffenePostenVeranstalter = new OffenePostenVeranstalterUnit.OffenePostenVeranstalter();
                    }
                    else
                    {
                        TSDOffenePostenVeranstalter_Vom = new OffenePostenVeranstalter_VomUnit.OffenePostenVeranstalter_Vom();
                    }
                }
                else if (Auswertung == "KundenVeranstalterOP")
                {
                    if (Sortierung == "Kunde")
                    {
                        TSDOffenePostenAll = new OffenePostenAllUnit.OffenePostenAll();
                    }
                    else
                    {
                        TSDOffenePostenAll_Vom = new OffenePostenAll_VomUnit.OffenePostenAll_Vom();
                    }
                }
                else if (Auswertung == "BarverkaufOP")
                {
                    // The BarverkaufOP choice has one report and ignores Sortierung.
                    TSDOPBarverkauf = new OPBarverkaufUnit.OPBarverkauf();
                }
                else if (Auswertung == "Buchungsdatum" || Auswertung == "Reisedatum")
                {
                    // Buchungsdatum and Reisedatum share one report class, so the difference
                    // reaches the report only through the Auswertung parameter field set below.
                    TSDVorgaengeKundenVeranstalterzahlung = new VorgaengeKundenVeranstalterzahlungUnit.VorgaengeKundenVeranstalterzahlung();
                }
                else if (Auswertung == "KundenVeranstalterOPR")
                {
                    // The KundenVeranstalterOPR choice also reads different main-form controls for
                    // its parameters below.
                    if (Sortierung == "Kunde")
                    {
                        TSDOffenePostenAllR = new OffenePostenAllRUnit.OffenePostenAllR();
                    }
                    else
                    {
                        TSDOffenePostenAllR_Vom = new OffenePostenAllR_VomUnit.OffenePostenAllR_Vom();
                    }
                }
            }
            // Seven discrete values are paired one to one with seven parameter fields; each field
            // gets exactly one current value.
            var ParameterDiscreteValue1 = new ParameterDiscreteValue();
            var ParameterDiscreteValue2 = new ParameterDiscreteValue();
            var ParameterDiscreteValue3 = new ParameterDiscreteValue();
            var ParameterDiscreteValue4 = new ParameterDiscreteValue();
            var ParameterDiscreteValue5 = new ParameterDiscreteValue();
            var ParameterDiscreteValue6 = new ParameterDiscreteValue();
            var ParameterDiscreteValue7 = new ParameterDiscreteValue();
            var ParameterField1 = new ParameterField();
            var ParameterField2 = new ParameterField();
            var ParameterField3 = new ParameterField();
            var ParameterField4 = new ParameterField();
            var ParameterField5 = new ParameterField();
            var ParameterField6 = new ParameterField();
            var ParameterField7 = new ParameterField();
            // The dates are passed to the report as trimmed text.
            ParameterDiscreteValue1.Value = (object)DatumVon.Trim().ToString();
            ParameterDiscreteValue2.Value = (object)DatumBis.Trim().ToString();
            // ReisetypN is filled from the main-form field EABOPR for every Auswertung.
            ParameterDiscreteValue6.Value = (object)Hauptformular.Units.Hauptformular.FHauptformular.EABOPR.Text.Trim().ToString();
            // The Auswertung string itself is sent to the report, which is the only difference
            // between the Buchungsdatum and Reisedatum runs.
            ParameterDiscreteValue7.Value = (object)Auswertung.ToString();
            // KundenVeranstalterOPR takes its customer number, type id and check box from
            // EABKUOPR, EABOPR_ID and CBABVA; every other choice uses EAuswertungBHKundeNr and
            // CBAuswertungBHAbg, and only this branch assigns the Reisetyp value.
            if (Auswertung == "KundenVeranstalterOPR")
            {
                ParameterDiscreteValue3.Value = (object)Hauptformular.Units.Hauptformular.FHauptformular.EABKUOPR.Text.Trim().ToString();
                ParameterDiscreteValue5.Value = (object)Hauptformular.Units.Hauptformular.FHauptformular.EABOPR_ID.Text.Trim().ToString();
                // "X" when CBABVA is checked, otherwise an empty string.
                str1 = (!(Hauptformular.Units.Hauptformular.FHauptformular.CBABVA.Checked == flag) ? "" : "X").ToString();
            }
            else
            {
                ParameterDiscreteValue3.Value = (object)Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text.Trim().ToString();
                // Same "X" or empty rule as above, read from the CBAuswertungBHAbg check box.
                str1 = (!(Hauptformular.Units.Hauptformular.FHauptformular.CBAuswertungBHAbg.Checked == flag) ? "" : "X").ToString();
            }
            ParameterDiscreteValue4.Value = (object)str1.ToString();
            // The field names must match the parameter names the report expects; they are the link
            // between these values and the report.
            ParameterField1.ParameterFieldName = "Von";
            ParameterField2.ParameterFieldName = "Bis";
            ParameterField3.ParameterFieldName = "KundeNr";
            ParameterField4.ParameterFieldName = "Anzeige";
            ParameterField5.ParameterFieldName = "Reisetyp";
            ParameterField6.ParameterFieldName = "ReisetypN";
            ParameterField7.ParameterFieldName = "Auswertung";
            ParameterField1.CurrentValues.Add((object)ParameterDiscreteValue1);
            ParameterField2.CurrentValues.Add((object)ParameterDiscreteValue2);
            ParameterField3.CurrentValues.Add((object)ParameterDiscreteValue3);
            ParameterField4.CurrentValues.Add((object)ParameterDiscreteValue4);
            ParameterField5.CurrentValues.Add((object)ParameterDiscreteValue5);
            ParameterField6.CurrentValues.Add((object)ParameterDiscreteValue6);
            ParameterField7.CurrentValues.Add((object)ParameterDiscreteValue7);
            // A new ParameterFields collection replaces the parameters of any report shown before,
            // and all seven fields are attached before ReportSource is assigned.
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo = new ParameterFields();
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField1);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField2);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField3);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField4);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField5);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField6);
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ParameterFieldInfo.Add((object)ParameterField7);
            // Second dispatch on Auswertung, mirroring the first: each branch hands over the
            // object created above and sets the window caption. A new Auswertung value needs a
            // branch in both chains with the same string. For any value neither chain lists,
            // ReportSource and Caption keep whatever the form held before the call.
            if (Auswertung == "Inkasso")
            {
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDInkasso;
                Reportformular.Units.Reportformular.Form1.Caption = "Direktinkasso";
            }
            else if (Auswertung == "InkassoOP")
            {
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDInkassoOP;
                Reportformular.Units.Reportformular.Form1.Caption = "OP Direktinkasso";
            }
            else if (Auswertung == "OPDirektinkassoR")
            {
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDInkassoOPR;
                Reportformular.Units.Reportformular.Form1.Caption = "OP Direktinkasso nach Reisetyp";
            }
            else if (Auswertung == "KundenOP")
            {
                // Uses the same Sortierung test as the first chain, so the caption always names
                // the variant that was created.
                if (Sortierung == "Kunde")
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenKD;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Kunden Sortiert nach Kundennummer";
                }
                else
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenKD_Vom;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Kunden Sortiert nach Reisedatum";
                }
            }
            else if (Auswertung == "VeranstalterOP")
            {
                if (Sortierung == "Kunde")
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenVeranstalter;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Veranstalter nach Kundenummer";
                }
                else
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenVeranstalter_Vom;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Veranstalter nach Reisedatum";
                }
            }
            else if (Auswertung == "KundenVeranstalterOP")
            {
                if (Sortierung == "Kunde")
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenAll;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Kunden & Veranstalter nach Kundennummer";
                }
                else
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenAll_Vom;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Kunden & Veranstalter nach Reisedatum";
                }
            }
            else if (Auswertung == "BarverkaufOP")
            {
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOPBarverkauf;
                Reportformular.Units.Reportformular.Form1.Caption = "OP Barverkauf";
            }
            else if (Auswertung == "Buchungsdatum" || Auswertung == "Reisedatum")
            {
                Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDVorgaengeKundenVeranstalterzahlung;
                Reportformular.Units.Reportformular.Form1.Caption = "Vorgaenge Kunden/Veranstalterzahlung";
            }
            else if (Auswertung == "KundenVeranstalterOPR")
            {
                if (Sortierung == "Kunde")
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenAllR;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Kunden & Veranstalter nach Reisetyp nach Kundennummer";
                }
                else
                {
                    Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.ReportSource = (object)TSDOffenePostenAllR_Vom;
                    Reportformular.Units.Reportformular.Form1.Caption = "OP Kunden & Veranstalter nach Reisetyp nach Reisedatum";
                }
            }
            // The group tree is hidden and the viewer is sized to 1024 by 700 before the form is
            // shown.
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.DisplayGroupTree = false;
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Height = 700;
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.Width = 1024;
            Reportformular.Units.Reportformular.Form1.Show();
            // The zoom is applied after Show, once the form is visible.
            Reportformular.Units.Reportformular.Form1.ImpCrystalReportViewer1.CrystalReportViewer.Zoom(2);
        }

        /// <summary>
        /// Normalises the customer number in EAuswertungBHKundeNr and checks it against KUNDE; the
        /// KundenNr and Taste arguments are not read, and an empty field is left as it is with no
        /// query.
        /// </summary>
        public void AuswertungKundenNrExit(ref string KundenNr, ref string Taste)
        {
            if (Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text.Trim() != "")
            {
                string Zeichen = Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text.Trim();
                // Numbers shorter than six characters are padded with leading zeros to six; for
                // example "42" has length 2 and becomes "000042". Six or more characters are used
                // unchanged.
                int num1 = Zeichen.Trim().Length;
                if (num1 == 1)
                {
                    Zeichen = "00000" + Zeichen;
                }
                else if (num1 == 2)
                {
                    Zeichen = "0000" + Zeichen;
                }
                else if (num1 == 3)
                {
                    Zeichen = "000" + Zeichen;
                }
                else if (num1 == 4)
                {
                    Zeichen = "00" + Zeichen;
                }
                else if (num1 == 5)
                {
                    Zeichen = "0" + Zeichen;
                }
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Looks up the padded number as KD_ID_PK; the general query is closed first
                // because other callers leave it open.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_PK\" from \"KUNDE\" where \"KD_ID_PK\"= :KundeNr");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundeNr").Value = Zeichen.Trim();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // With no matching customer the user is told and the field is cleared, so an
                // unknown number never reaches the report's KundeNr parameter; otherwise the
                // padded form is written back into the field.
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Kunde nicht vorhanden!");
                    Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = "";
                }
                else
                    Hauptformular.Units.Hauptformular.FHauptformular.EAuswertungBHKundeNr.Text = Zeichen;
            }
        }

        /// <summary>
        /// Same padding and lookup as AuswertungKundenNrExit, applied to EABKUOPR, the field that
        /// supplies KundeNr for the KundenVeranstalterOPR report.
        /// </summary>
        public void AuswertungKundenNrOPRExit(ref string KundenNr, ref string Taste)
        {
            if (Hauptformular.Units.Hauptformular.FHauptformular.EABKUOPR.Text.Trim() != "")
            {
                string Zeichen = Hauptformular.Units.Hauptformular.FHauptformular.EABKUOPR.Text.Trim();
                // "7" becomes "000007", "12345" becomes "012345"; longer input is kept as typed.
                int num1 = Zeichen.Trim().Length;
                if (num1 == 1)
                {
                    Zeichen = "00000" + Zeichen;
                }
                else if (num1 == 2)
                {
                    Zeichen = "0000" + Zeichen;
                }
                else if (num1 == 3)
                {
                    Zeichen = "000" + Zeichen;
                }
                else if (num1 == 4)
                {
                    Zeichen = "00" + Zeichen;
                }
                else if (num1 == 5)
                {
                    Zeichen = "0" + Zeichen;
                }
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Checks that the padded number exists in KUNDE before it is kept.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_PK\" from \"KUNDE\" where \"KD_ID_PK\"= :KundeNr");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundeNr").Value = Zeichen.Trim();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // No match shows a message and clears EABKUOPR; a match writes back the
                // zero-padded number.
                if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("Kunde nicht vorhanden!");
                    Hauptformular.Units.Hauptformular.FHauptformular.EABKUOPR.Text = "";
                }
                else
                    Hauptformular.Units.Hauptformular.FHauptformular.EABKUOPR.Text = Zeichen;
            }
        }

    	/// <summary>
    	/// Type descriptor that the TDataModule base uses to refer to this class; it carries no
    	/// members of its own beyond the shared instance.
    	/// </summary>
    	public new class Meta : TDataModule.Meta
    	{
    		/// <summary>
    		/// One static descriptor shared by all callers, created when the class is first used.
    		/// </summary>
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			// Records the runtime type of TParameter_BuchhaltungOPListen in the base field,
    			// which ties this descriptor to the data module class.
    			FInstanceTypeHandle = typeof(TParameter_BuchhaltungOPListen).TypeHandle;
    		}
    	}
    }
}

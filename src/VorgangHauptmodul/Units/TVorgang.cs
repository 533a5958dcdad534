/*
 * Recomputes the money figures of one Vorgang, stores them, and loads the Vorgang with its figures
 * into the main form, all through SQL run on shared query components of DataModule1.
 * VorgangBetraegeAktualisieren adds up the priced services, all service fees, bank statement
 * entries on the configured organizer and customer accounts, the provision accounts and the
 * services whose payment type ABKZ is 'Inkasso'. It writes the results into VORGANG_ZAHLUNGEN and
 * then reads them back to derive RESTZAHLUNG. VorgangAnzeigen refills the form's combo boxes and
 * shows a similar breakdown in the booking edits. It then opens ADODataSet25 on VORGANG, falling
 * back to VORGANG_ARCHIV, and copies its columns into the form by position. The methods rewrite
 * ADOQAllgemain's SQL for each step and move nested lookups to ADOQall and ADOQuery1, while
 * amounts travel as strings through StrToFloat, FloatToStr and Format.
 */
using Borland.Delphi;

namespace VorgangHauptmodul.Units
{
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.ComponentModel;
    
    /// <summary>
    /// The attribute names the unit VorgangHauptmodul, which is also the name of the enclosing
    /// namespace.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("VorgangHauptmodul")]
    public class TVorgang : TDataModule
    {
        /// <summary>
        /// Rebuilds the VORGANG_ZAHLUNGEN row of the given Vorgang from current data. It first sums
        /// every service fee into mySerialService and the services' PREIS1 into VorgangGesamt; with
        /// no priced service it writes zeros. With bank entries present it also nets the organizer
        /// and customer accounts. Without them only the provision sums and the Inkasso items are
        /// worked out. Eight columns are then updated, and a second update derives RESTZAHLUNG from
        /// the stored values. Vorgang_ID is passed by reference but only read.
        /// </summary>
        public void VorgangBetraegeAktualisieren(ref string User, ref string Vorgang_ID)
        {
            // Each query on the shared component follows the same order: close it, clear the SQL,
            // add the text, bind the parameters, open it. The SQL and parameters of the previous
            // step are replaced each time, so nothing from an earlier query survives.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Joins each service of the Vorgang to its fee relations and fee definitions. The loop
            // below reads the result by position, so ENTGELT has to stay first and ANZAHL second
            // in this select list.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"=:VorgangID)");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Running totals are decimal strings. '0' is both their start value and the marker the
            // first loop compares against. VorgangUnbekannt collects PREIS1 of Inkasso services,
            // myExtraService the fees of those services, and mySerialService the fees of every
            // service of the Vorgang.
            string VorgangUnbekannt = "0";
            string myExtraService = "0";
            string myTmpService = "0";
            string mySerialService = "0";
            // The count is checked before looping, so a Vorgang without service fees leaves
            // mySerialService at '0'.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
            {
                while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                {
                    // Both fields are trimmed before the empty test, so a value made only of
                    // blanks also counts as empty.
                    string Entgelt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                           .Fields.get_Fields(0).Text);
                    string Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                    // An empty ENTGELT counts as 0 and an empty ANZAHL as 1, so a fee with no
                    // count is taken once.
                    if (Entgelt == "")
                        Entgelt = "0";
                    if (Anzahl == "")
                        Anzahl = "1";
                    // Both branches compute the same product. The first branch assigns it instead
                    // of adding, which gives the same total because the running value is zero at
                    // that point. Example: rows (10, 2) and (5, empty) give 10 * 2 = 20, then 20 +
                    // 5 * 1 = 25.
                    if (mySerialService == "0")
                    {
                        // StrToFloat reads with the current decimal separator and FloatToStr
                        // writes the same form back, so the string total stays readable between
                        // rows. A field holding text that is not a number makes StrToFloat raise
                        // an exception and ends the method before any update runs.
                        myTmpService = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Entgelt)) * SysUtils.StrToFloat(SysUtils.Trim(Anzahl)));
                        mySerialService = myTmpService;
                    }
                    else
                    {
                        myTmpService = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Entgelt)) * SysUtils.StrToFloat(SysUtils.Trim(Anzahl)));
                        mySerialService = SysUtils.FloatToStr(SysUtils.StrToFloat(myTmpService) + SysUtils.StrToFloat(mySerialService));
                    }
                    // Next has to run on every pass, because the loop ends only when Eof turns
                    // true.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
            }
            // These two strings are reused below as the income and expense totals of one bank
            // account at a time.
            string EntgeltAnzahl = "0";
            string EntgeltGesamt = "0";
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // SUM returns one row. Its value is NULL, read as empty text, when the Vorgang has no
            // services or only NULL prices. The result is read as field 0, not by its alias.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS1\") Gesamtpreis from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Figures that end up in the first update. Those still empty at the end become '0'
            // before it is built. Verb, mySum and Kunde_Id are also reused further down as scratch
            // holders for unrelated values.
            string VorgangGesamt = "";
            string Kunde_Id;
            string VeranstalterKonto = "";
            string KundenKonto = "";
            string Verb = "";
            string mySum = "";
            string myMwst;
            string mykonto;
            string Block;
            string VorgangRestbetrag = "";
            string VorgangKomplett;
            string VorgangAnzahlung = "";
            string myProvEuro = "";
            string myProvInklMwst = "";
            // Everything inside this test runs only when at least one service of the Vorgang has a
            // price. Otherwise all figures fall through to the '0' defaults, and the update writes
            // zeros for this Vorgang.
            if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields
                                                .get_Fields(0).Text) != "")
            {
                // The sum is formatted with two decimals in a field ten characters wide, then
                // trimmed on the next line. Under the comma decimal separator this code compares
                // against elsewhere, 1234.5 becomes '1234,50'.
                VorgangGesamt = SysUtils.Format("%10.2f",
                                                            new object[]
                                                                {
                                                                    SysUtils.StrToFloat(SysUtils
                                                                                            .Trim(
                                                                                                Datenmodul
                                                                                                    .Units.Datenmodul
                                                                                                    .DataModule1.ADOQAllgemain
                                                                                                    .Fields
                                                                                                    .get_Fields(0).Text))
                                                                });
                VorgangGesamt = SysUtils.Trim(VorgangGesamt);
                if (VorgangGesamt == "")
                    VorgangGesamt = "0";
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // MAX over no rows yields NULL. Empty text in myMax_Auszug therefore means the
                // Vorgang has no bank statement entry at all; the id is used only as that presence
                // flag.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                                                            "Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID");
                // The Vorgang id is trimmed before binding here, and the result is a single
                // aggregate row.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                string myMax_Auszug = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                         .Fields.get_Fields(0).Text;
                // With bank entries, the method nets the organizer and customer accounts and adds
                // the organizer balance to the remainder. The else branch further down leaves both
                // accounts out and sets them to '0'.
                if (myMax_Auszug != "")
                {
                    // VERWALTUNG_PARAMETER is read as a settings table, and only the first row's
                    // ZAHLUNG_VERANSTALTER_KT_ID_FK is taken. Kunde_Id holds this organizer
                    // account id here, whatever its name suggests.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                                                            "Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Kunde_Id = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                         .Fields.get_Fields(0).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Collects the income and expense entries booked on the organizer account for
                    // this Vorgang and leaves out entries whose TEXT is 'Serviceentgelt'. Rows
                    // with a NULL TEXT are left out too, because a <> comparison with NULL is
                    // never true in SQL.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID" +
                                                                                  " and \"KONTENRAHMEN_ID_FK\" =:KontoID" +
                                                                                  " and \"TEXT\" <> 'Serviceentgelt'" );
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = Kunde_Id;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Sums EINNAHME into EntgeltAnzahl and AUSGABE into EntgeltGesamt. Verb and
                    // mySum hold the current row's values and start empty, which sends the first
                    // row to the assigning branch and later rows to the adding branch. An empty
                    // field counts as 0.
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        if (Verb == "")
                        {
                            Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                            .Fields.get_Fields(0).Text);
                            if (Verb == "")
                                Verb = "0";
                            EntgeltAnzahl = Verb;
                        }
                        else
                        {
                            Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                            .Fields.get_Fields(0).Text);
                            if (Verb == "")
                                Verb = "0";
                            EntgeltAnzahl = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltAnzahl) + SysUtils.StrToFloat(Verb));
                        }
                        // AUSGABE uses the same first-row-or-add pattern, keyed on mySum instead
                        // of Verb.
                        if (mySum == "")
                        {
                            mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                            if (mySum == "")
                                mySum = "0";
                            EntgeltGesamt = mySum;
                        }
                        else
                        {
                            mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                            if (mySum == "")
                                mySum = "0";
                            EntgeltGesamt = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltGesamt) + SysUtils.StrToFloat(mySum));
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    if (EntgeltAnzahl == "")
                        EntgeltAnzahl = "0,00";
                    if (EntgeltGesamt == "")
                        EntgeltGesamt = "0,00";
                    // Net balance of the organizer account, income minus expense. Example: rows
                    // (100, 0) and (0, 30) give 100 - 30 = 70. This value is later added to the
                    // remainder and written to ZAHLUNG.
                    VeranstalterKonto = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltAnzahl) - SysUtils.StrToFloat(EntgeltGesamt));
                    // The totals are reset for the customer account, but Verb and mySum keep their
                    // last values. In the next loop every row therefore takes the adding branch on
                    // top of the fresh '0', and the sum comes out the same. If the organizer query
                    // had no rows, Verb is still empty and the first customer row assigns instead.
                    EntgeltAnzahl = "0";
                    EntgeltGesamt = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Kunde_Id is reused for the customer account id, taken from the first
                    // settings row.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(
                                                            "Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Kunde_Id = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                         .Fields.get_Fields(0).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Same query as for the organizer account but without the 'Serviceentgelt'
                    // exclusion, so every entry on the customer account counts.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID" +
                                                                                  " and \"KONTENRAHMEN_ID_FK\" =:KontoID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = Kunde_Id;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        if (Verb == "")
                        {
                            Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                            .Fields.get_Fields(0).Text);
                            if (Verb == "")
                                Verb = "0";
                            EntgeltAnzahl = Verb;
                        }
                        else
                        {
                            Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                            .Fields.get_Fields(0).Text);
                            if (Verb == "")
                                Verb = "0";
                            EntgeltAnzahl = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltAnzahl) + SysUtils.StrToFloat(Verb));
                        }
                        if (mySum == "")
                        {
                            mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                            if (mySum == "")
                                mySum = "0";
                            EntgeltGesamt = mySum;
                        }
                        else
                        {
                            mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                            if (mySum == "")
                                mySum = "0";
                            EntgeltGesamt = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltGesamt) + SysUtils.StrToFloat(mySum));
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    if (EntgeltAnzahl == "")
                        EntgeltAnzahl = "0,00";
                    if (EntgeltGesamt == "")
                        EntgeltGesamt = "0,00";
                    // Net of the customer account, later written to ANZAHLUNG. Example: income 250
                    // and expense 0 give 250.
                    KundenKonto = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltAnzahl) - SysUtils.StrToFloat(EntgeltGesamt));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // mykonto receives INKASSO_PROV_MWST_KONTO_ID_FK (field 0) and myMwst receives
                    // INKASSO_PROV_KONTO_ID_FK (field 1). The two provision sums below use them as
                    // account ids in that order.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    mykonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                        .Fields.get_Fields(0).Text);
                    myMwst = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                       .Fields.get_Fields(1).Text);
                    // The provision results start at '0', so they stay numeric even if a query
                    // below yields nothing.
                    mySum = "0";
                    Verb = "0";
                    myProvEuro = "0";
                    myProvInklMwst = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // An aggregate without GROUP BY returns exactly one row, so the RecordCount
                    // test below passes whenever the query runs. A NULL sum, meaning no entries on
                    // that account, becomes empty text and is mapped to '0' before the
                    // subtraction.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"EINNAHME\"),Sum(\"AUSGABE\") from \"BANK_AUSZUG\" where \"KONTENRAHMEN_ID_FK\" = :KontoID" +
                                                                                      " and \"VORGANG_ID_FK\" =:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = mykonto;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                        .Fields.get_Fields(0).Text);
                        mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                        if (Verb == "")
                            Verb = "0";
                        if (mySum == "")
                            mySum = "0";
                        // Provision net on the account held in mykonto: income minus expense, for
                        // example 50 - 5 = 45, then passed through the two-decimal format.
                        myProvEuro = SysUtils.FloatToStr(SysUtils.StrToFloat(Verb) - SysUtils.StrToFloat(mySum));
                        myProvEuro = SysUtils.Format("%10.2f", new object[] {myProvEuro});
                    }
                    Verb = "0";
                    mySum = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"EINNAHME\"),Sum(\"AUSGABE\") from \"BANK_AUSZUG\" where \"KONTENRAHMEN_ID_FK\" = :KontoID" +
                                                                                      " and \"VORGANG_ID_FK\" =:VorgangID");
                    // The same net is computed for the account id held in myMwst; its result lands
                    // in myProvInklMwst.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = myMwst;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                        .Fields.get_Fields(0).Text);
                        mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                        if (Verb == "")
                            Verb = "0";
                        if (mySum == "")
                            mySum = "0";
                        myProvInklMwst = SysUtils.FloatToStr(SysUtils.StrToFloat(Verb) - SysUtils.StrToFloat(mySum));
                        myProvInklMwst = SysUtils.Format("%10.2f", new object[] {myProvInklMwst});
                    }
                    if (myProvEuro == "")
                        myProvEuro = "0";
                    if (myProvInklMwst == "")
                        myProvInklMwst = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Walks every service of the Vorgang with its price, payment type id and
                    // primary key. ADOQAllgemain is the outer cursor here, so the lookups inside
                    // the loop must use ADOQall and ADOQuery1. Running them on ADOQAllgemain would
                    // replace the result set being walked.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // The loop also runs when no service is Inkasso, in which case
                    // VorgangUnbekannt stays '0'.
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        Block = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                          .Fields.get_Fields(1).Text;
                        // ADOQall resolves the current service's payment type id to its ABKZ code.
                        // Only an exact 'Inkasso', after trimming, marks the service as an Inkasso
                        // item.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(
                                                                "Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartID").Value = SysUtils.Trim(Block);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall
                                                      .Fields.get_Fields(0).Text) == "Inkasso")
                        {
                            // ADOQuery1 loads the fee relations of this one service, chosen by
                            // VORGANG_LEISTUNGEN_ID_PK (field 2 of the outer row). This differs
                            // from the first fee query, which covers the whole Vorgang.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID)");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                                                  .Fields.get_Fields(2).Text);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
                            // Wert1 is the product of the current fee row, and serial is a running
                            // total for this service only, reset for each service. What leaves the
                            // loop is myExtraService, which collects the fees of all Inkasso
                            // services of the Vorgang.
                            string Wert1 = "0";
                            string serial = "0";
                            // An Inkasso service with no fee rows adds nothing to myExtraService,
                            // but its price still counts toward VorgangUnbekannt below.
                            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
                            {
                                while (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof == false)
                                {
                                    // Anzahl holds ENTGELT (field 0) and Protz holds ANZAHL (field
                                    // 1). The defaults follow the first fee loop: empty ENTGELT is
                                    // 0 and empty ANZAHL is 1.
                                    string Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                            .Fields.get_Fields(0).Text);
                                    string Protz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                            .Fields.get_Fields(1).Text);
                                    if (Anzahl == "")
                                        Anzahl = "0";
                                    if (Protz == "")
                                        Protz = "1";
                                    // As in the first fee loop, the branch for serial equal to '0'
                                    // assigns rather than adds; both give the same total.
                                    if (serial == "0")
                                    {
                                        Wert1 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Anzahl)) * SysUtils.StrToFloat(SysUtils.Trim(Protz)));
                                        serial = Wert1;
                                    }
                                    else
                                    {
                                        Wert1 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Anzahl)) * SysUtils.StrToFloat(SysUtils.Trim(Protz)));
                                        serial = SysUtils.FloatToStr(SysUtils.StrToFloat(Wert1) + SysUtils.StrToFloat(serial));
                                    }
                                    // Example: fee rows (15, 2) and (8, empty) add 30 and 8,
                                    // raising myExtraService by 38.
                                    myExtraService = SysUtils.FloatToStr(SysUtils.StrToFloat(myExtraService) + SysUtils.StrToFloat(Wert1));
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
                                }
                            }
                            // PREIS1 of the Inkasso service is parsed straight from the field
                            // text, without trimming or an empty default, so every Inkasso service
                            // needs a price. Example: prices 400 and 200 on two Inkasso services
                            // give a VorgangUnbekannt of 600.
                            VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) + SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                     .Fields.get_Fields(0).Text));
                        }
                        // The outer cursor advances only after the inner queries finish. This
                        // works because those queries never touch ADOQAllgemain.
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    // The test compares strings with '0', the text FloatToStr gives for zero.
                    // Inkasso prices that sum to exactly zero therefore take the else branch.
                    if (SysUtils.Trim(VorgangUnbekannt) != "0")
                    {
                        // First the Inkasso amount net of its own fees, then the remainder after
                        // removing it and all service fees from the total. Example: total 1000,
                        // Inkasso price 400 with fees 30, all fees 30: Unbekannt = 400 - 30 = 370,
                        // Restbetrag = 1000 - 370 - 30 = 600.
                        VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) - SysUtils.StrToFloat(myExtraService));
                        VorgangRestbetrag =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt) - SysUtils.StrToFloat(VorgangUnbekannt) - SysUtils.StrToFloat(mySerialService));
                    }
                    else
                        VorgangRestbetrag = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt) - SysUtils.StrToFloat(mySerialService));
                    // Both branches format Restbetrag plus the organizer balance in the same way,
                    // so the sign test does not change the result. Continuing the example, 600 +
                    // 70 gives '670,00'. Restbetrag comes from FloatToStr, so Substring(0, 1)
                    // always has a character to read.
                    if (SysUtils.Trim(VorgangRestbetrag).Substring(0, 1) == "-")
                        VorgangKomplett = SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                                    new object[]
                                                                                        {
                                                                                            (SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag)) +
                                                                                                SysUtils.StrToFloat(VeranstalterKonto))
                                                                                        }));
                    else
                        VorgangKomplett = SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                                    new object[]
                                                                                        {
                                                                                            (SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag)) +
                                                                                                SysUtils.StrToFloat(VeranstalterKonto))
                                                                                        }));
                    // VorgangAnzahlung is the same figure parsed and printed again. '670,00'
                    // becomes '670', which is later written to VERANSTALTER_RESTZAHLUNG.
                    VorgangAnzahlung =
                        SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(VorgangKomplett)));
                }
                else
                {
                    // Without bank entries, the provision sums are repeated as above and both
                    // account balances are fixed at '0'. The remainder is not adjusted by any
                    // organizer balance.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    mykonto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                        .Fields.get_Fields(0).Text);
                    myMwst = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                       .Fields.get_Fields(1).Text);
                    mySum = "0";
                    Verb = "0";
                    myProvEuro = "0";
                    myProvInklMwst = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"EINNAHME\"),Sum(\"AUSGABE\") from \"BANK_AUSZUG\" where \"KONTENRAHMEN_ID_FK\" = :KontoID" +
                                                                                      " and \"VORGANG_ID_FK\" =:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = mykonto;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                        .Fields.get_Fields(0).Text);
                        mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                        if (Verb == "")
                            Verb = "0";
                        if (mySum == "")
                            mySum = "0";
                        myProvEuro = SysUtils.FloatToStr(SysUtils.StrToFloat(Verb) - SysUtils.StrToFloat(mySum));
                        myProvEuro = SysUtils.Format("%10.2f", new object[] {myProvEuro});
                    }
                    Verb = "0";
                    mySum = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"EINNAHME\"),Sum(\"AUSGABE\") from \"BANK_AUSZUG\" where \"KONTENRAHMEN_ID_FK\" = :KontoID" +
                                                                                      " and \"VORGANG_ID_FK\" =:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = myMwst;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
                    {
                        Verb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                        .Fields.get_Fields(0).Text);
                        mySum = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                        if (Verb == "")
                            Verb = "0";
                        if (mySum == "")
                            mySum = "0";
                        myProvInklMwst = SysUtils.FloatToStr(SysUtils.StrToFloat(Verb) - SysUtils.StrToFloat(mySum));
                        myProvInklMwst = SysUtils.Format("%10.2f", new object[] {myProvInklMwst});
                    }
                    if (myProvEuro == "")
                        myProvEuro = "0";
                    if (myProvInklMwst == "")
                        myProvInklMwst = "0";
                    // Set explicitly so that ANZAHLUNG and ZAHLUNG are written as zero for a
                    // Vorgang without bank entries.
                    VeranstalterKonto = "0";
                    KundenKonto = "0";
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Same Inkasso pass as in the branch with bank entries. Here Wert2 holds the
                    // product of each fee row, and the lookups again avoid ADOQAllgemain.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        Block = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                          .Fields.get_Fields(1).Text;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(
                                                                "Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartID").Value = SysUtils.Trim(Block);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall
                                                      .Fields.get_Fields(0).Text) == "Inkasso")
                        {
                            // Fee relations of the current Inkasso service, loaded by its primary
                            // key from field 2 of the outer row.
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID)");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                                                  .Fields.get_Fields(2).Text);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
                            string serial = "0";
                            string Wert2 = "0";
                            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
                            {
                                while (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof == false)
                                {
                                    string Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                            .Fields.get_Fields(0).Text);
                                    string Protz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                            .Fields.get_Fields(1).Text);
                                    if (Anzahl == "")
                                        Anzahl = "0";
                                    if (Protz == "")
                                        Protz = "1";
                                    if (serial == "0")
                                    {
                                        Wert2 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Anzahl)) * SysUtils.StrToFloat(SysUtils.Trim(Protz)));
                                        serial = Wert2;
                                    }
                                    else
                                    {
                                        Wert2 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Anzahl)) * SysUtils.StrToFloat(SysUtils.Trim(Protz)));
                                        serial = SysUtils.FloatToStr(SysUtils.StrToFloat(Wert2) + SysUtils.StrToFloat(serial));
                                    }
                                    // myExtraService keeps growing across all Inkasso services;
                                    // serial is reset for each one.
                                    myExtraService = SysUtils.FloatToStr(SysUtils.StrToFloat(myExtraService) + SysUtils.StrToFloat(Wert2));
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
                                }
                            }
                            // The price of the Inkasso service is added without an empty default,
                            // as in the other branch.
                            VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) + SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                     .Fields.get_Fields(0).Text));
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    if (SysUtils.Trim(VorgangUnbekannt) != "0")
                    {
                        // Same arithmetic as in the branch with bank entries, but VorgangKomplett
                        // comes from the remainder alone. Example: total 1000, Inkasso 400 with
                        // fees 30, all fees 30 give a remainder of 600, VorgangKomplett '600,00'
                        // and VorgangAnzahlung '600'.
                        VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) - SysUtils.StrToFloat(myExtraService));
                        VorgangRestbetrag =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt) - SysUtils.StrToFloat(VorgangUnbekannt) - SysUtils.StrToFloat(mySerialService));
                        VorgangKomplett = SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                        new object[] {SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag))}));
                        VorgangAnzahlung =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag)));
                    }
                    else
                    {
                        // Without Inkasso the remainder is the total minus all service fees, for
                        // example 800 - 20 = 780.
                        VorgangRestbetrag =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt) - SysUtils.StrToFloat(mySerialService));
                        VorgangKomplett = SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                        new object[] {SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag))}));
                        VorgangAnzahlung =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag)));
                    }
                }
            }
            // Every figure still empty, mainly when no priced service exists, becomes '0' so that
            // each parameter receives a number.
            if (VorgangRestbetrag == "")
                VorgangRestbetrag = "0";
            if (VorgangAnzahlung == "")
                VorgangAnzahlung = "0";
            if (KundenKonto == "")
                KundenKonto = "0";
            if (VeranstalterKonto == "")
                VeranstalterKonto = "0";
            if (VorgangUnbekannt == "")
                VorgangUnbekannt = "0";
            if (VorgangGesamt == "")
                VorgangGesamt = "0";
            if (myProvEuro == "")
                myProvEuro = "0";
            if (myProvInklMwst == "")
                myProvInklMwst = "0";
            // Local alias for the shared query. ExecSQL runs the UPDATE without opening a result
            // set.
            TADOQuery ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            ADOQAllgemain.SQL.Clear();
            // Only updates an existing VORGANG_ZAHLUNGEN row for the Vorgang. If none exists,
            // nothing is written and the read-back below finds no row.
            ADOQAllgemain.SQL.Add("Update \"VORGANG_ZAHLUNGEN\" Set \"VERANSTALTER_ZAHLUNG\"=:VeranstalterZahlung" +
                                                ", \"VERANSTALTER_RESTZAHLUNG\"=:VeranstalterRestzahlung" +
                                                ", \"ANZAHLUNG\"=:Anzahlung" +
                                                ", \"PREIS\"=:Preis" +
                                                ", \"INKASSO\"=:Inkasso" +
                                                ", \"ZAHLUNG\"=:Zahlung" +
                                                ", \"PROVISION_EUR\"=:ProvisionEur" +
                                                " , \"PROVISION_STEUERFREI\"= :ProvisionSteuerfrei" +
                                                " where \"VORGANG_ID_FK\"=:VorgangID");
            // The remainder goes to VERANSTALTER_ZAHLUNG, VorgangAnzahlung to
            // VERANSTALTER_RESTZAHLUNG, the customer net to ANZAHLUNG, the total to PREIS, the net
            // Inkasso to INKASSO and the organizer net to ZAHLUNG. Commas are replaced by dots so
            // each parameter text uses a dot decimal, for example '670,5' becomes '670.5'.
            ADOQAllgemain.Parameters.ParamByName("VeranstalterZahlung").Value = VorgangRestbetrag.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("VeranstalterRestzahlung").Value = VorgangAnzahlung.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("Anzahlung").Value = KundenKonto.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("Preis").Value = VorgangGesamt.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("Inkasso").Value = VorgangUnbekannt.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("Zahlung").Value = VeranstalterKonto.Replace(',', '.');
            // myProvEuro, from the account read as INKASSO_PROV_MWST_KONTO_ID_FK, goes to
            // PROVISION_EUR. myProvInklMwst goes to PROVISION_STEUERFREI.
            ADOQAllgemain.Parameters.ParamByName("ProvisionEur").Value = myProvEuro.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("ProvisionSteuerfrei").Value = myProvInklMwst.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            ADOQAllgemain.ExecSQL();
            // Reads the row back, so RESTZAHLUNG is derived from the stored PREIS, ANZAHLUNG and
            // INKASSO rather than from the local strings.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS\",\"ANZAHLUNG\", \"INKASSO\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // By position, myGesamtpreis receives PREIS, myBezahlt ANZAHLUNG and myMitarbeiter
            // INKASSO.
            string myGesamtpreis = "0";
            string myBezahlt = "0";
            string myRestzahlung = "0";
            string myMitarbeiter = "0";
            // The three fields are parsed below without empty defaults. The row must therefore
            // exist and hold values in all three columns.
            myGesamtpreis = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                      .Fields.get_Fields(0).Text);
            myBezahlt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                  .Fields.get_Fields(1).Text);
            myMitarbeiter = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                     .Fields.get_Fields(2).Text);
            // Example: PREIS 1000 and INKASSO 370 give 630. This is then formatted and trimmed to
            // '630,00'.
            VorgangRestbetrag =
                SysUtils.FloatToStr(SysUtils.StrToFloat(myGesamtpreis) - SysUtils.StrToFloat(myMitarbeiter));
            // Formatting rounds to two decimals, and the trim on the next line removes the padding
            // of the ten-wide field before the sign check.
            VorgangRestbetrag = SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag))});
            VorgangRestbetrag = SysUtils.Trim(VorgangRestbetrag);
            // Both branches subtract ANZAHLUNG in the same way. Continuing the example with
            // ANZAHLUNG 150 gives 630 - 150 = '480,00'. The trimmed format result always has at
            // least one character for Substring.
            if (SysUtils.Trim(VorgangRestbetrag).Substring(0, 1) == "-")
                myRestzahlung = SysUtils.Format("%10.2f",
                                                            new object[] {(SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag)) - SysUtils.StrToFloat(myBezahlt))});
            else
                myRestzahlung = SysUtils.Format("%10.2f",
                                                            new object[] {(SysUtils.StrToFloat(SysUtils.Trim(VorgangRestbetrag)) - SysUtils.StrToFloat(myBezahlt))});
            // The trimmed value goes into the second update; '480,00' is sent as '480.00'.
            myRestzahlung =
                SysUtils.Trim(myRestzahlung);
            ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
            ADOQAllgemain.SQL.Clear();
            // The second UPDATE writes only RESTZAHLUNG for the Vorgang, again with the comma
            // turned into a dot.
            ADOQAllgemain.SQL.Add("Update \"VORGANG_ZAHLUNGEN\" Set \"RESTZAHLUNG\"=:Restzahlung " + "where \"VORGANG_ID_FK\"=:VorgangID");
            ADOQAllgemain.Parameters.ParamByName("Restzahlung").Value = myRestzahlung.Replace(',', '.');
            ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            ADOQAllgemain.ExecSQL();
        }

        /// <summary>
        /// Loads one Vorgang into the main form. It resets the amount edits and refills four combo
        /// boxes from lookup tables. It then computes the booking figures and a proposed payment,
        /// opens ADODataSet25 on VORGANG or VORGANG_ARCHIV and copies its columns into edits by
        /// index, resolving ids to names with further lookups. Suchen equal to 'Suchen' leaves
        /// EVorgang_ID_ori unchanged. Nothing is written to the database.
        /// </summary>
        public void VorgangAnzeigen(ref string Vorgang_ID, ref string Suchen)
        {
            // Parsing '0,00' and formatting it again yields '0,00' under a comma decimal
            // separator. The same reset is repeated for each amount edit below.
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangAnzahlung.Text =
                SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Hauptformular.Units.Hauptformular.FHauptformular.LVorgangStatus.Caption =
                "";
            string VorgangUnbekannt = "0";
            string myExtraService = "0";
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Status names are added in database order without their ids. The Vorgang's own status
            // is selected further down by setting the combo text to the looked-up name.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_STATUS_ID_PK\",\"STATUS_NAME\" from \"VORGANG_STATUS\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // Items are cleared first so that repeated calls do not duplicate entries. The same is
            // done for each combo box filled below.
            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgang_Status.Items
                .Clear();
            // STATUS_NAME is read by field name, so this loop does not depend on column order.
            while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgang_Status.Items.Add(
                                                             SysUtils.Trim(
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                            .FieldByName("STATUS_NAME").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Employees flagged 'X' in MITARBEITER_ANZEIGEN are hidden. Rows with NULL in that
            // column are dropped too, because <> never matches NULL in SQL.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ANZEIGEN\" <> 'X' order by \"USER_NAME\" ASC");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangMitarbeiter.Items
                .Clear();
            while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangMitarbeiter.Items.Add(
                                                             SysUtils.Trim(
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                            .FieldByName(
                                                                                                              "USER_NAME")
                            .AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            // The csDropDownList style limits the bank combo box to entries from its item list.
            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Style = TComboBoxStyle.csDropDownList;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Only banks linked to the user in FHauptformular.User through
            // MITARBEITER_BANK_RELATION and not flagged 'X' are offered, sorted by name.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BANKNAME\" from \"BANK\",\"MITARBEITER_BANK_RELATION\" where (\"BANK\".\"BANK_ID_PK\"=\"MITARBEITER_BANK_RELATION\".\"BANK_ID_FK\") and (\"MITARBEITER_BANK_RELATION\".\"MITARBEITER_ID_FK\"=:UserID)  and (\"BANK\".\"BANK_ANZEIGEN\" <>'X') order by \"BANKNAME\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("UserID").Value = Hauptformular.Units.Hauptformular.FHauptformular.User;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Clear();
            while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
            {
                // Bank names are trimmed as they are added, and their ids are not kept in the
                // list.
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Items.Add(
                                                             SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("BANKNAME").AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Only payment types with VORGANG_BAR = 'X' are listed. Further down the combo text is
            // set to 'Bar' directly.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"VORGANG_BAR\"='X'");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.Items.Clear()
                ;
            while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
            {
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart
                    .Items.Add(SysUtils.Trim(
                                   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("ABKZ")
                                       .AsString));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            // All booking amount edits start at '0,00'. A Vorgang without priced services shows
            // zeros, because the calculation below is skipped then.
            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungReisepreis.Text =
                SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungDavonInkasso.Text =
                SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungZahlungErhalten.
                Text =
                    SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Text =
                SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungZahlungReisebuero.
                Text =
                    SysUtils.Trim(SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text = SysUtils.Trim(
                SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat("0,00") }));
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Same service fee query as in VorgangBetraegeAktualisieren.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"=:VorgangID)");
            // Vorgang_ID is passed by reference but never modified in this method.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // When the join through VORGANG finds nothing, the query is repeated against
            // VORGANG_ARCHIV, so archived Vorgänge still get their fees. The repeat also runs for
            // an active Vorgang that simply has no fees.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0)
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_ARCHIV\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"=:VorgangID)");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            }
            // mytmp holds each fee row's product in this loop and is reused later for payment type
            // ids.
            string mytmp = "0";
            string mySerial = "0";
            // mySerial sums ENTGELT times ANZAHL, as mySerialService does in the update method.
            // The displayed figures below are computed without this sum.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
            {
                while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                {
                    string Entgelt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                           .Fields.get_Fields(0).Text);
                    string Anzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                    if (Entgelt == "")
                        Entgelt = "0";
                    if (Anzahl == "")
                        Anzahl = "1";
                    if (mySerial == "0")
                    {
                        mytmp = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Entgelt)) * SysUtils.StrToFloat(SysUtils.Trim(Anzahl)));
                        mySerial = mytmp;
                    }
                    else
                    {
                        mytmp = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Entgelt)) * SysUtils.StrToFloat(SysUtils.Trim(Anzahl)));
                        mySerial = SysUtils.FloatToStr(SysUtils.StrToFloat(mytmp) + SysUtils.StrToFloat(mySerial));
                    }
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                }
            }
            string EntgeltAnzahl = "0";
            string EntgeltGesamt = "0";
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // This query reads VORGANG_LEISTUNGEN only, so the total is also found for archived
            // Vorgänge.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS1\") Gesamtpreis from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            string VorgangGesamt;
            string VorgangKomplett = "";
            string myVorgangEnde;
            string Kunde_Id;
            string Vorgang_Id = "";
            string Verb;
            string mykd_id;
            string mystring1;
            string myKontostring3;
            string myAbgeschlossen;
            // Unlike in the update method, the text is not trimmed before the test. A NULL sum
            // gives empty text and leaves all booking edits at '0,00'.
            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields
                                                .get_Fields(0).Text != "")
            {
                // VorgangGesamt is formatted and trimmed as in the update method, for example
                // '1000,00'.
                VorgangGesamt =
                    SysUtils.Trim(SysUtils.Format("%10.2f",
                                                 new object[]
                                                     {
                                                         SysUtils.StrToFloat(SysUtils
                                                                                 .Trim(
                                                                                     Datenmodul
                                                                                         .Units.Datenmodul
                                                                                         .DataModule1.ADOQAllgemain
                                                                                         .Fields
                                                                                         .get_Fields(0).Text))
                                                     }));
                // EBuchungReisepreis shows the same formatted total that VorgangGesamt holds.
                Hauptformular.Units.Hauptformular.FHauptformular.EBuchungReisepreis.Text =
                    SysUtils.Trim(SysUtils.Format("%10.2f",
                                                              new object[]
                                                                  {
                                                                      SysUtils.StrToFloat(SysUtils
                                                                                              .Trim(
                                                                                                  Datenmodul
                                                                                                      .Units
                                                                                                      .Datenmodul
                                                                                                      .DataModule1.ADOQAllgemain
                                                                                                      .Fields
                                                                                                      .get_Fields(0).Text))
                                                                  }));
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // Whether any bank entry exists decides between the branch that counts customer
                // payments and the one that treats nothing as received.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                // Empty text means no BANK_AUSZUG row references this Vorgang.
                string myMax_Auszug = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                         .Fields.get_Fields(0).Text;
                if (myMax_Auszug != "")
                {
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Only the customer account is read here, so organizer account entries do not
                    // enter the displayed figures.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    Kunde_Id = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                         .Fields.get_Fields(0).Text);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    // Every entry on the customer account counts; the 'Serviceentgelt' exclusion
                    // of the organizer query does not apply here.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"=:VorgangID" +
                                                                                  " and \"KONTENRAHMEN_ID_FK\" =:KontoID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KontoID").Value = Kunde_Id;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Vorgang_Id and VorgangKomplett serve as scratch for the current EINNAHME and
                    // AUSGABE. Both start empty, so the first row assigns and later rows add to
                    // EntgeltAnzahl and EntgeltGesamt.
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        if (Vorgang_Id == "")
                        {
                            Vorgang_Id = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                   .Fields.get_Fields(0)
                                                                   .Text);
                            if (Vorgang_Id == "")
                                Vorgang_Id = "0";
                            EntgeltAnzahl = Vorgang_Id;
                        }
                        else
                        {
                            Vorgang_Id = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                   .Fields.get_Fields(0)
                                                                   .Text);
                            if (Vorgang_Id == "")
                                Vorgang_Id = "0";
                            EntgeltAnzahl = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltAnzahl) + SysUtils.StrToFloat(Vorgang_Id));
                        }
                        if (VorgangKomplett == "")
                        {
                            VorgangKomplett = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                        .Fields.get_Fields(1)
                                                                        .Text);
                            if (VorgangKomplett == "")
                                VorgangKomplett = "0";
                            EntgeltGesamt = VorgangKomplett;
                        }
                        else
                        {
                            VorgangKomplett = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                        .Fields.get_Fields(1)
                                                                        .Text);
                            if (VorgangKomplett == "")
                                VorgangKomplett = "0";
                            EntgeltGesamt = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltGesamt) + SysUtils.StrToFloat(VorgangKomplett));
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    // EntgeltAnzahl and EntgeltGesamt start as '0', so a Vorgang with no customer
                    // account entries yields a received amount of 0.
                    if (EntgeltAnzahl == "")
                        EntgeltAnzahl = "0,00";
                    if (EntgeltGesamt == "")
                        EntgeltGesamt = "0,00";
                    // Received amount is customer income minus expense, for example 700 - 0 = 700,
                    // shown in EBuchungZahlungErhalten.
                    myVorgangEnde = SysUtils.FloatToStr(SysUtils.StrToFloat(EntgeltAnzahl) - SysUtils.StrToFloat(EntgeltGesamt));
                    Hauptformular.Units.Hauptformular.FHauptformular.EBuchungZahlungErhalten
                                 .Text =
                                     SysUtils.Trim(
                                         SysUtils.Format("%10.2f", new object[] { SysUtils.StrToFloat(myVorgangEnde) }));
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    // Same Inkasso pass as in the update method. ADOQall and ADOQuery1 carry the
                    // lookups so that the ADOQAllgemain cursor stays on its service row.
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        // mytmp now holds the payment type id text of the current service.
                        mytmp = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                          .Fields.get_Fields(1).Text;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add(
                                                                "Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartID").Value = SysUtils.Trim(mytmp);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall
                                                      .Fields.get_Fields(0).Text) == "Inkasso")
                        {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID)");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                                                  .Fields.get_Fields(2).Text);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
                            // serial is reset for each Inkasso service, while myExtraService keeps
                            // growing across services.
                            string serial = "0";
                            string myWert1 = "0";
                            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
                            {
                                while (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof == false)
                                {
                                    string myAnzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                              .Fields.get_Fields(0)
                                                                              .Text);
                                    string myProtz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                              .Fields.get_Fields(1)
                                                                              .Text);
                                    if (myAnzahl == "")
                                        myAnzahl = "0";
                                    if (myProtz == "")
                                        myProtz = "1";
                                    if (serial == "0")
                                    {
                                        myWert1 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(myAnzahl)) * SysUtils.StrToFloat(SysUtils.Trim(myProtz)));
                                        serial = myWert1;
                                    }
                                    else
                                    {
                                        myWert1 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(myAnzahl)) * SysUtils.StrToFloat(SysUtils.Trim(myProtz)));
                                        serial = SysUtils.FloatToStr(SysUtils.StrToFloat(myWert1) + SysUtils.StrToFloat(serial));
                                    }
                                    myExtraService = SysUtils.FloatToStr(SysUtils.StrToFloat(myExtraService) + SysUtils.StrToFloat(myWert1));
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
                                }
                            }
                            // Adds the Inkasso service's price, parsed without an empty default,
                            // to VorgangUnbekannt.
                            VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) + SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                     .Fields.get_Fields(0).Text));
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    // With Inkasso items, their net price is shown and taken off the total to get
                    // the amount for EBuchungZahlungReisebuero. Without them the whole total is
                    // used, and EBuchungDavonInkasso keeps '0,00'.
                    if (SysUtils.Trim(VorgangUnbekannt) != "0")
                    {
                        VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) - SysUtils.StrToFloat(myExtraService));
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungDavonInkasso
                                     .Text =
                                         SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                       new object[]
                                                                           {
                                                                               SysUtils.StrToFloat(SysUtils.Trim(VorgangUnbekannt))
                                                                           }));
                        // Example: total 1000 and net Inkasso 370 give 630 for
                        // EBuchungZahlungReisebuero.
                        myAbgeschlossen =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt) - SysUtils.StrToFloat(VorgangUnbekannt));
                    }
                    else
                        myAbgeschlossen =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt));
                    Hauptformular.Units.Hauptformular.FHauptformular.EBuchungZahlungReisebuero
                                 .Text =
                                     SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                   new object[]
                                                                       {SysUtils.StrToFloat(SysUtils.Trim(myAbgeschlossen))}));
                    // The open remainder is that amount minus what was received. Example: 630 -
                    // 700 = -70.
                    myAbgeschlossen =
                        SysUtils.FloatToStr(SysUtils.StrToFloat(myAbgeschlossen) - SysUtils.StrToFloat(myVorgangEnde));
                    Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Text =
                        SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(myAbgeschlossen)}));
                    // The remainder edit gets one color when its formatted, trimmed text is
                    // exactly '0,00' and another otherwise. A value such as 0.004 therefore counts
                    // as settled.
                    if (
                        SysUtils.Trim(SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(myAbgeschlossen)})) ==
                        "0,00")
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Color =
                            (TColor)0x00FF80;
                    else
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Color =
                            (TColor)0x4A4AFF;
                    // No minus sign means money is still due, so the remainder is proposed as
                    // 'Einnahmen' in cash with no bank. A negative remainder is shown as its
                    // absolute value under 'Ausgaben'; for example, '-70' becomes '70' and is
                    // displayed as '70,00'.
                    if (myAbgeschlossen.IndexOf('-') == -1)
                    {
                        Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text =
                            SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                      new object[]
                                                                          {
                                                                              SysUtils.StrToFloat(
                                                                                  SysUtils
                                                                                      .Trim(
                                                                                          myAbgeschlossen))
                                                                          }));
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlung
                                     .Text =
                                         "Einnahmen";
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Text =
                            "";
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.
                                      Text =
                                          "Bar";
                    }
                    else
                    {
                        // Cuts everything up to and including the first '-' to drop the sign.
                        myAbgeschlossen = myAbgeschlossen.Substring(myAbgeschlossen.IndexOf('-') + 1);
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlung
                                     .Text =
                                         "Ausgaben";
                        // This branch formats with width 8 instead of 10. The result is trimmed,
                        // so the width does not show in the edit.
                        Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text =
                            SysUtils.Trim(SysUtils.Format("%8.2f",
                                                          new object[] {SysUtils.StrToFloat(myAbgeschlossen)}));
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.Text =
                            "";
                        Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.
                                      Text =
                                          "Bar";
                    }
                }
                else
                {
                    // No bank entries means nothing has been received, so the open remainder
                    // equals the amount left after Inkasso.
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID");
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VorgangID").Value = SysUtils.Trim(Vorgang_ID);
                    Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                    while (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof == false)
                    {
                        mytmp = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                          .Fields.get_Fields(1).Text;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"=:ZahlungsartID");
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("ZahlungsartID").Value = SysUtils.Trim(mytmp);
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
                        if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall
                                                      .Fields.get_Fields(0).Text) == "Inkasso")
                        {
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"=:LeistungID)");
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Parameters.ParamByName("LeistungID").Value = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                                                  .Fields.get_Fields(2).Text);
                            Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
                            string serial = "0";
                            string myWert1 = "0";
                            if (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.RecordCount != 0)
                            {
                                while (Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof == false)
                                {
                                    string myAnzahl = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                              .Fields.get_Fields(0)
                                                                              .Text);
                                    string myProtz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1
                                                                              .Fields.get_Fields(1)
                                                                              .Text);
                                    if (myAnzahl == "")
                                        myAnzahl = "0";
                                    if (myProtz == "")
                                        myProtz = "1";
                                    if (serial == "0")
                                    {
                                        myWert1 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(myAnzahl)) * SysUtils.StrToFloat(SysUtils.Trim(myProtz)));
                                        serial = myWert1;
                                    }
                                    else
                                    {
                                        myWert1 = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(myAnzahl)) * SysUtils.StrToFloat(SysUtils.Trim(myProtz)));
                                        serial = SysUtils.FloatToStr(SysUtils.StrToFloat(myWert1) + SysUtils.StrToFloat(serial));
                                    }
                                    myExtraService = SysUtils.FloatToStr(SysUtils.StrToFloat(myExtraService) + SysUtils.StrToFloat(myWert1));
                                    Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
                                }
                            }
                            VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) + SysUtils.StrToFloat(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                                                                     .Fields.get_Fields(0).Text));
                        }
                        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
                    }
                    // Example: total 900 and net Inkasso 300 make EBuchungZahlungReisebuero and
                    // EBuchungRestzahlung both show '600,00'.
                    if (SysUtils.Trim(VorgangUnbekannt) != "0")
                    {
                        VorgangUnbekannt = SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangUnbekannt) - SysUtils.StrToFloat(myExtraService));
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungDavonInkasso
                                     .Text =
                                         SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                       new object[]
                                                                           {
                                                                               SysUtils.StrToFloat(SysUtils.Trim(VorgangUnbekannt))
                                                                           }));
                        // Without received payments, the same figure serves as both the amount for
                        // EBuchungZahlungReisebuero and the open remainder.
                        myAbgeschlossen =
                            SysUtils.FloatToStr(SysUtils.StrToFloat(VorgangGesamt) - SysUtils.StrToFloat(VorgangUnbekannt));
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungZahlungReisebuero
                                     .Text =
                                         SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                       new object[]
                                                                           {SysUtils.StrToFloat(SysUtils.Trim(myAbgeschlossen))}));
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.
                                      Text =
                                          SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                        new object[]
                                                                            {
                                                                                SysUtils.StrToFloat(
                                                                                    SysUtils.Trim(myAbgeschlossen))
                                                                            }));
                        if (
                            SysUtils.Trim(
                                SysUtils.Format("%10.2f", new object[] {SysUtils.StrToFloat(myAbgeschlossen)})) ==
                            "0,00")
                            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Color =
                                (TColor)0x00FF80;
                        else
                            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Color =
                                (TColor)0x4A4AFF;
                        // Same sign split as in the branch with bank entries: a positive value is
                        // proposed as 'Einnahmen', a negative one as its absolute value under
                        // 'Ausgaben'.
                        if (myAbgeschlossen.IndexOf('-') == -1)
                        {
                            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text =
                                SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                          new object[]
                                                                              {
                                                                                  SysUtils.StrToFloat(
                                                                                      SysUtils
                                                                                          .Trim(
                                                                                              myAbgeschlossen))
                                                                              }));
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlung
                                         .Text =
                                             "Einnahmen";
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.
                                          Text = "";
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.
                                          Text =
                                              "Bar";
                        }
                        else
                        {
                            myAbgeschlossen = myAbgeschlossen.Substring(myAbgeschlossen.IndexOf('-') + 1);
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlung
                                         .Text =
                                             "Ausgaben";
                            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text =
                                SysUtils.Trim(SysUtils.Format("%8.2f",
                                                              new object[] {SysUtils.StrToFloat(myAbgeschlossen)}));
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.
                                          Text = "";
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.
                                          Text =
                                              "Bar";
                        }
                    }
                    else
                    {
                        // Neither bank entries nor Inkasso, so the whole total is shown in both
                        // edits. The sign test then runs on the trimmed VorgangGesamt text.
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungDavonInkasso
                                     .Text =
                                         SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                       new object[]
                                                                           {
                                                                               SysUtils.StrToFloat(
                                                                                   "0,00")
                                                                           }));
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.
                                      Text =
                                          SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                        new object[]
                                                                            {
                                                                                SysUtils.StrToFloat(
                                                                                    SysUtils.Trim(
                                                                                        VorgangGesamt))
                                                                            }));
                        Hauptformular.Units.Hauptformular.FHauptformular.EBuchungZahlungReisebuero
                                     .Text =
                                         SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                       new object[]
                                                                           {
                                                                               SysUtils.StrToFloat(
                                                                                   SysUtils.Trim(
                                                                                       VorgangGesamt))
                                                                           }));
                        if (
                            SysUtils.Trim(
                                SysUtils.Format("%10.2f",
                                                            new object[] {SysUtils.StrToFloat(VorgangGesamt)})) ==
                            "0,00")
                            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Color =
                                (TColor)0x00FF80;
                        else
                            Hauptformular.Units.Hauptformular.FHauptformular.EBuchungRestzahlung.Color =
                                (TColor)0x4A4AFF;
                        if (VorgangGesamt.IndexOf('-') == -1)
                        {
                            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text =
                                SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                          new object[]
                                                                              {
                                                                                  SysUtils.StrToFloat(
                                                                                      SysUtils
                                                                                          .Trim(
                                                                                              VorgangGesamt))
                                                                              }));
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlung
                                         .Text =
                                             "Einnahmen";
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.
                                          Text = "";
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.
                                          Text =
                                              "Bar";
                        }
                        else
                        {
                            // Drops the sign from VorgangGesamt for the 'Ausgaben' case, for
                            // example '-50,00' becomes '50,00'.
                            VorgangGesamt = VorgangGesamt.Substring(VorgangGesamt.IndexOf('-') + 1);
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlung
                                         .Text =
                                             "Ausgaben";
                            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangZahlung.Text =
                                SysUtils.Trim(SysUtils.Format("%8.2f",
                                                              new object[] {SysUtils.StrToFloat(VorgangGesamt)}));
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBank.
                                          Text = "";
                            Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangZahlungsart.
                                          Text =
                                              "Bar";
                        }
                    }
                }
            }
            // The VORGANG column list is split across reused string variables. All reads below use
            // field indexes: 0 KD_ID_FK, 1 REISETYP_ID_FK, 2 VOM, 3 BIS, 4 DAUER, 5 DATUM, 6
            // PERSONEN, 7 REISEZIEL_ID_FK_ZIEL, 8 UNTERLAGE_EINGANG, 9 UNTERLAGE_AUSGANG, 10
            // VORGANG_STATUS_ID_FK, 11 TERMIN_ID_FK, 12 USER_ID_FK, 13 NOTIZ, 14 TERMIN_ID_FK
            // again, 15 REISEZIEL_ID_FK_AB, 16 VORGANG_ID_PK, 17 LF_NR, 18 RECHNUNGS_NR, 19
            // UMSATZ, 20 BUCHUNGSART, 21 ANZAHLUNG, 22 VORGANG_ABGESCHLOSSEN.
            Kunde_Id = "Select \"VORGANG\".\"KD_ID_FK\",\"VORGANG\".\"REISETYP_ID_FK\",\"VORGANG\".\"VOM\",\"VORGANG\".\"BIS\",\"VORGANG\".\"DAUER\",\"VORGANG\".\"DATUM\",\"VORGANG\".\"PERSONEN\",\"VORGANG\".\"REISEZIEL_ID_FK_ZIEL\",\"VORGANG\".\"UNTERLAGE_EINGANG\",";
            Vorgang_Id = "\"VORGANG\".\"UNTERLAGE_AUSGANG\",\"VORGANG\".\"VORGANG_STATUS_ID_FK\",\"VORGANG\".\"TERMIN_ID_FK\",\"VORGANG\".\"USER_ID_FK\",\"VORGANG\".\"NOTIZ\",\"TERMIN_ID_FK\",\"REISEZIEL_ID_FK_AB\",\"VORGANG\".\"VORGANG_ID_PK\",\"VORGANG\".\"LF_NR\",\"VORGANG\".\"RECHNUNGS_NR\",\"VORGANG\".\"UMSATZ\",";
            // Verb now holds the end of the column list together with the FROM and WHERE parts for
            // VORGANG.
            Verb = "\"VORGANG\".\"BUCHUNGSART\",\"VORGANG\".\"ANZAHLUNG\",\"VORGANG\".\"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" Where (\"VORGANG\".\"VORGANG_ID_PK\"= :VorgangID)";
            Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.Active = false;
            Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.CommandText = Kunde_Id
                + Vorgang_Id + Verb;
            // The parameter is bound after CommandText is set and before the dataset is opened.
            Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.Active = true;
            // DataSource25 is pointed at the dataset so that controls bound to it show this row.
            // Later reads through DataSource25.DataSet reach the same ADODataSet25.
            Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet =
                Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25;
            // No row in VORGANG sends the lookup to VORGANG_ARCHIV with the same 23 columns in the
            // same order. That order has to match, so the index-based reads below work for either
            // table.
            if (Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.RecordCount == 0)
            {
                Kunde_Id = "Select \"VORGANG_ARCHIV\".\"KD_ID_FK\",\"VORGANG_ARCHIV\".\"REISETYP_ID_FK\",\"VORGANG_ARCHIV\".\"VOM\",\"VORGANG_ARCHIV\".\"BIS\",\"VORGANG_ARCHIV\".\"DAUER\",\"VORGANG_ARCHIV\".\"DATUM\",\"VORGANG_ARCHIV\".\"PERSONEN\",\"VORGANG_ARCHIV\".\"REISEZIEL_ID_FK_ZIEL\",";
                Vorgang_Id = "\"VORGANG_ARCHIV\".\"UNTERLAGE_EINGANG\",\"VORGANG_ARCHIV\".\"UNTERLAGE_AUSGANG\",\"VORGANG_ARCHIV\".\"VORGANG_STATUS_ID_FK\",\"VORGANG_ARCHIV\".\"TERMIN_ID_FK\",\"VORGANG_ARCHIV\".\"USER_ID_FK\",\"VORGANG_ARCHIV\".\"NOTIZ\",\"VORGANG_ARCHIV\".\"TERMIN_ID_FK\",";
                Verb = "\"VORGANG_ARCHIV\".\"REISEZIEL_ID_FK_AB\",\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\",\"VORGANG_ARCHIV\".\"LF_NR\",\"VORGANG_ARCHIV\".\"RECHNUNGS_NR\",\"VORGANG_ARCHIV\".\"UMSATZ\",\"VORGANG_ARCHIV\".\"BUCHUNGSART\",\"VORGANG_ARCHIV\".\"ANZAHLUNG\",\"VORGANG_ARCHIV\".\"VORGANG_ABGESCHLOSSEN\" ";
                // mykd_id holds the FROM and WHERE part for the archive table, so the archive
                // command is built from four pieces.
                mykd_id = "from \"VORGANG_ARCHIV\" Where (\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"= :VorgangID)";
                Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.Active = false;
                Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.CommandText = Kunde_Id
                    + Vorgang_Id + Verb + mykd_id;
                Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
                Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet =
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25;
            }
            // Field 16 is VORGANG_ID_PK.
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangBuchungsNR.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(16).Text);
            // When Suchen is 'Suchen', EVorgang_ID_ori keeps its earlier value; otherwise it is
            // set to the loaded id.
            if (Suchen != "Suchen")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_ID_ori.Text =
                    SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                    .Fields.get_Fields(16).Text);
            }
            // Fields 18 and 17 are RECHNUNGS_NR and LF_NR.
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangRechnungsNR.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(18).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_LF_NR.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(17).Text);
            // Field 0 is KD_ID_FK, the customer id that the KUNDE lookup below also uses.
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangKundeNR.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(0).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangDauer.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(4).Text);
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangPersonen.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(6).Text);
            // EVorgangTermin receives the raw TERMIN_ID_FK (field 11). Its date is looked up
            // separately into EDVorgangTermin further down.
            Hauptformular.Units.Hauptformular.FHauptformular.EVorgangTermin.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(11).Text);
            // Trim removes leading and trailing whitespace and control characters, so blank lines
            // at either end of NOTIZ disappear.
            Hauptformular.Units.Hauptformular.FHauptformular.REVorgangNotiz.Text =
                SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                .Fields.get_Fields(13).Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Looks up the customer by KD_ID_FK. Of the selected columns, only NAME1, NAME2,
            // TEL_PRIVAT and NAME3 (fields 0, 1, 2 and 6) are shown.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\",\"TEL_PRIVAT\",\"TEL_FIRMA\",\"FAX\",\"MOBIL\",\"NAME3\" from \"KUNDE\" where \"KD_ID_PK\"=:KundeID");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("KundeID").Value =
                                                                          SysUtils
                                                                              .Trim(
                                                                                  Hauptformular
                                                                                      .Units
                                                                                      .Hauptformular
                                                                                      .FHauptformular
                                                                                      .ADODataSet25.Fields
                                                                                      .get_Fields(0).Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // If NAME1 and NAME2 are both empty, NAME3 fills the name and text edits and
            // EVorgangKD_Name2 is cleared. Otherwise the text edit shows NAME1 and NAME2 joined by
            // a space, so 'A' and 'B' give 'A B'.
            if (SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                             .Fields.get_Fields(0).Text) == "" &&
                SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                             .Fields.get_Fields(1).Text) == "")
            {
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangKD_Tel1.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EvorgangKD_Name1.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(6).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangKD_Name2.Text = "";
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangText.Text = SysUtils.Trim(
                                                                 Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                                           .Fields.get_Fields(6).Text);
            }
            else
            {
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangKD_Tel1.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(2).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EvorgangKD_Name1.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangKD_Name2.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangText.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(0).Text) + " " +
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(1).Text);
            }
            // Only the exact value 'X' in VORGANG_ABGESCHLOSSEN (field 22) checks the box.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                             .Fields.get_Fields(22).Text) == "X")
                Hauptformular.Units.Hauptformular.FHauptformular.CBVorgangAbschliessen
                             .Checked = true;
            else
                Hauptformular.Units.Hauptformular.FHauptformular.CBVorgangAbschliessen
                             .Checked = false;
            // ANZAHLUNG (field 21) is shown with two decimals, and an empty value shows '0,00'.
            if (SysUtils
                        .Trim(
                            Hauptformular.Units.Hauptformular.FHauptformular.ADODataSet25
                                         .Fields.get_Fields(21).Text) != "")
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangAnzahlung.
                              Text =
                                  SysUtils.Trim(SysUtils.Format("%10.2f",
                                                                            new object[]
                                                                                {
                                                                                    SysUtils
                                                                                        .StrToFloat(
                                                                                            Hauptformular
                                                                                                .Units
                                                                                                .Hauptformular
                                                                                                .FHauptformular.ADODataSet25.Fields
                                                                                                .get_Fields(21).Text)
                                                                                }));
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangAnzahlung.Text =
                    "0,00";
            // The payment grid dataset is filtered by field 16 of the loaded row, so it matches
            // the shown Vorgang even when the row came from the archive table.
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVogang_VorgangZahlungen
                      .Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVogang_VorgangZahlungen.CommandText =
                "Select \"PREIS\",\"INKASSO\",\"BUERO\",\"ZAHLUNG\",\"RESTZAHLUNG\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"=:VorgangID";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVogang_VorgangZahlungen.Parameters.ParamByName("VorgangID").Value =
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                             .Fields.get_Fields(16).Text;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVogang_VorgangZahlungen.Active =
                true;
            Datenmodul.Units.Datenmodul.DataModule1.DSVorgang_VorgangZahlungen.DataSet =
                Datenmodul.Units.Datenmodul.DataModule1.ADODSVogang_VorgangZahlungen;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Reads both payment account ids from the first settings row. Field 1 is read again
            // below for KontoVeranstalter, so no other query may run on ADOQAllgemain in between.
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\",\"ZAHLUNG_VERANSTALTER_KT_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            // mystring1 keeps the customer account id, while the organizer id stays in
            // ADOQAllgemain until it is bound.
            mystring1 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                .Fields.get_Fields(0).Text);
            // Kunde_Id is reused once more, now for the select part of the bank entry list.
            Kunde_Id = "Select \"BANK_AUSZUG\".\"AUSZUG_ID_PK\", \"BANK\".\"BANKNAME\", \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\", \"BANK_AUSZUG\".\"DATUM\", \"BANK_AUSZUG\".\"EINNAHME_AUSGABE\", \"BANK_AUSZUG\".\"BETRAG\", \"BANK_AUSZUG\".\"BELEG_NR\", \"BANK_AUSZUG\".\"TEXT\" from \"BANK_AUSZUG\",\"BANK\" ";
            // The parentheses group the two accounts: an entry must belong to this Vorgang and be
            // booked on either the customer or the organizer account. The newest entries come
            // first, ordered by AUSZUG_ID_PK descending.
            myKontostring3 = "where (\"BANK_AUSZUG\".\"BANK_ID_FK\"=\"BANK\".\"BANK_ID_PK\") and (\"BANK_AUSZUG\".\"VORGANG_ID_FK\"=:VorgangID" + " and (\"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\" = :KontoKunde" + " or \"BANK_AUSZUG\".\"KONTENRAHMEN_ID_FK\"=:KontoVeranstalter" + ")) order by \"BANK_AUSZUG\".\"AUSZUG_ID_PK\" DESC";
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = false;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.CommandText = Kunde_Id
                + myKontostring3;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Parameters.ParamByName("VorgangID").Value = Vorgang_ID;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Parameters.ParamByName("KontoKunde").Value = mystring1;
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Parameters.ParamByName("KontoVeranstalter").Value =
                SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                        .Fields.get_Fields(1).Text);
            Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangBank.Active = true;
            // Resolves USER_ID_FK (field 12) to the employee's USER_NAME and sets it as the combo
            // box text.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(12).Text) != "" || SysUtils.Trim(
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                             .Fields.get_Fields(12).Text) !=
                "0")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"USER_NAME\" from \"VERWALTUNG_MITARBEITER\" where \"MITARBEITER_ID_PK\"=:MitarbeiterID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("MitarbeiterID").Value =
                                                                              Hauptformular.Units
                                                                                           .Hauptformular.FHauptformular
                                                                                           .DataSource25
                                                                                           .DataSet.Fields.
                                                                                           get_Fields(12).Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangMitarbeiter
                             .Text =
                                 SysUtils.Trim(
                                     Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                               .Fields.get_Fields(0).Text);
            }
            // The status lookup runs only when VORGANG_STATUS_ID_FK is neither empty nor '0'.
            if (SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                 .Fields.get_Fields(10).Text) != "" && SysUtils.Trim(
                    Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                 .Fields.get_Fields(10).Text) !=
                "0")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The name found is set as the combo text. It matches a list item only if it
                // equals one of the names loaded at the start.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"STATUS_NAME\" from \"VORGANG_STATUS\" where \"VORGANG_STATUS_ID_PK\"=:StatusID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("StatusID").Value =
                                                                              Hauptformular.Units
                                                                                           .Hauptformular.FHauptformular
                                                                                           .DataSource25
                                                                                           .DataSet.Fields.
                                                                                           get_Fields(10).Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgang_Status.
                              Text =
                                  SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(0).Text);
            }
            // Runs when REISEZIEL_ID_FK_AB (field 15) is not empty. The id is resolved to CODE and
            // REISEZIEL for EVorgang_Ab1 and EVorgang_Ab2, and is itself kept in EVorgang_Ab_ID.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(15).Text) != "" || SysUtils.Trim(
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                             .Fields.get_Fields(15).Text) !=
                "")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\", \"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"VORGANG_REISEZIEL_ID_PK\"=:ReisezielID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisezielID").Value =
                                                                              Hauptformular.Units
                                                                                           .Hauptformular.FHauptformular
                                                                                           .DataSource25
                                                                                           .DataSet.Fields.
                                                                                           get_Fields(15).Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Ab1.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Ab2.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Ab_ID.Text =
                    SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                     .Fields.get_Fields(15).Text);
            }
            // Same lookup for REISEZIEL_ID_FK_ZIEL (field 7), filling the Reiseziel edits and
            // keeping the id in EVorgang_Reiseziel_ID.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(7).Text) != "" || SysUtils.Trim(
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                             .Fields.get_Fields(7).Text) !=
                "")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\", \"REISEZIEL\" from \"VORGANG_REISEZIEL\" where \"VORGANG_REISEZIEL_ID_PK\"=:ReisezielID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisezielID").Value =
                                                                              Hauptformular.Units
                                                                                           .Hauptformular.FHauptformular
                                                                                           .DataSource25
                                                                                           .DataSet.Fields.
                                                                                           get_Fields(7).Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel1.
                              Text =
                                  SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel2.
                              Text =
                                  SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(1).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reiseziel_ID.
                              Text =
                                  SysUtils.Trim(
                                      Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                                   .Fields.get_Fields(7).Text);
            }
            // Runs when REISETYP_ID_FK (field 1) is not empty. The KUNDEN_REISETYP name is shown,
            // and the id goes to EVorgang_Reisetyp_ID.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(1).Text) != "" || SysUtils.Trim(
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                             .Fields.get_Fields(1).Text) !=
                "")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\" from \"KUNDEN_REISETYP\" where \"KUNDEN_REISETYP_ID_PK\"=:ReisetypID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("ReisetypID").Value =
                                                                              Hauptformular.Units
                                                                                           .Hauptformular.FHauptformular
                                                                                           .DataSource25
                                                                                           .DataSet.Fields.
                                                                                           get_Fields(1).Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangReisetyp.
                              Text =
                                  SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                                          .Fields.get_Fields(0).Text);
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgang_Reisetyp_ID.
                              Text =
                                  SysUtils.Trim(
                                      Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                                   .Fields.get_Fields(1).Text);
            }
            // Runs when TERMIN_ID_FK (field 11) is not empty and shows that TERMIN's DATUM.
            // Otherwise EDVorgangTermin shows today's date from DateToStr(Now).
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(11).Text) != "" || SysUtils.Trim(
                Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                             .Fields.get_Fields(11).Text) !=
                "")
            {
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"DATUM\" from \"TERMIN\" where \"TERMIN_ID_PK\"=:TerminID");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("TerminID").Value =
                                                                              Hauptformular.Units
                                                                                           .Hauptformular.FHauptformular
                                                                                           .DataSource25
                                                                                           .DataSet.Fields.
                                                                                           get_Fields(11).Text;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
                Hauptformular.Units.Hauptformular.FHauptformular.EDVorgangTermin.Text =
                    SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain
                                            .Fields.get_Fields(0).Text);
            }
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EDVorgangTermin.Text =
                    SysUtils.DateToStr(SysUtils.Now());
            // Any non-empty UMSATZ checks the box, not only 'X'.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(19).Text) != "")
                Hauptformular.Units.Hauptformular.FHauptformular.CBVorgangUmsatz.Checked
                    = true;
            else
                Hauptformular.Units.Hauptformular.FHauptformular.CBVorgangUmsatz.Checked
                    = false;
            // BUCHUNGSART is copied only when present. An empty value leaves whatever text the
            // combo box held before.
            if (SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(20).Text) != "")
                Hauptformular.Units.Hauptformular.FHauptformular.ComBVorgangBuchungsart
                             .Text =
                                 SysUtils.Trim(
                                     Hauptformular.Units.Hauptformular.FHauptformular
                                                 .DataSource25.DataSet.Fields.get_Fields(20).Text);
            // Empty VOM, BIS and DATUM each default to today's date as text. These tests compare
            // the untrimmed field text.
            if (Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(2).Text != "")
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangVom.Text =
                    SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                     .Fields.get_Fields(2).Text);
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangVom.Text =
                    SysUtils.DateToStr(SysUtils.Now());
            if (Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(3).Text != "")
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangBis.Text =
                    SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                     .Fields.get_Fields(3).Text);
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangBis.Text =
                    SysUtils.DateToStr(SysUtils.Now());
            if (Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(5).Text != "")
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangDatum.Text =
                    SysUtils.Trim(
                        Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                     .Fields.get_Fields(5).Text);
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EVorgangDatum.Text =
                    SysUtils.DateToStr(SysUtils.Now());
            // Empty UNTERLAGE_EINGANG and UNTERLAGE_AUSGANG clear their edits instead of
            // defaulting to today's date.
            if (Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(8).Text != "")
                Hauptformular.Units.Hauptformular.FHauptformular.EUnterlage_Eingang.
                              Text =
                                  SysUtils.Trim(
                                      Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                                   .Fields.get_Fields(8).Text);
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EUnterlage_Eingang.
                              Text = "";
            if (Hauptformular.Units.Hauptformular.FHauptformular.DataSource25
                                           .DataSet.Fields.get_Fields(9).Text != "")
                Hauptformular.Units.Hauptformular.FHauptformular.EUnterlageAusgang.
                              Text =
                                  SysUtils.Trim(
                                      Hauptformular.Units.Hauptformular.FHauptformular.DataSource25.DataSet
                                                   .Fields.get_Fields(9).Text);
            else
                Hauptformular.Units.Hauptformular.FHauptformular.EUnterlageAusgang.
                              Text = "";
        }

        /// <summary>
        /// Only shows a message asking the user to save the Vorgang first; the id argument is not
        /// read.
        /// </summary>
        public void VorgangNeuAnzeigen(ref string Vorgang_ID)
        {
            Dialogs.ShowMessage("Sie müssen den Vorgang erst speichern!");
        }

        public void VorgangArchivieren(ref string DatumVon, ref string DatumBis)
        {
        }
        
        /// <summary>
        /// Passes the owner to TDataModule and sets up no state of its own.
        /// </summary>
        public TVorgang(Component AOwner): base(AOwner)
        {
        }

    	/// <summary>
    	/// Metaclass object for TVorgang, derived from the data module's metaclass so that it
    	/// stands for TVorgang in place of the base type.
    	/// </summary>
    	public new class Meta : TDataModule.Meta
    	{
    		/// <summary>
    		/// One shared instance, created when the nested class is first initialized.
    		/// </summary>
    		public static new Meta Instance = new Meta();

    		public Meta()
    		{
    			// Records TVorgang's runtime type handle, which links this metaclass to TVorgang
    			// rather than to TDataModule.
    			FInstanceTypeHandle = typeof(TVorgang).TypeHandle;
    		}
    	}
    }
}

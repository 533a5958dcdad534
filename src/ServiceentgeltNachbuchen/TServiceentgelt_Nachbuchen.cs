/*
 * Books a service fee for one Vorgang as BANK_AUSZUG rows on the transfer bank account named in
 * VERWALTUNG_PARAMETER, and keeps that bank's saldo and the voucher and intern number circles in
 * step. NachbuchenHinzu does all the booking work. It reads the customer, the account parameters
 * and the next numbers, and takes number, sheet and saldo from the bank's last statement row. It
 * then writes an expense row for the full fee and revenue rows for the considered part, its VAT
 * and the remainder, updating BANK.SALDO after each step. All database work goes through the two
 * shared queries ADOQAllgemain and ADOQall of DataModule1, whose SQL text is cleared and rebuilt
 * before each use, so the steps must run in the order written. The constructors and the nested
 * Meta class only hook the data module into the VCL.NET component framework.
 */
namespace ServiceentgeltNachbuchen
{

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Datenmodul.Units;
using Hauptformular.Units;
using ID_Berechnung.Units;
/// <summary>
/// The unit name attribute ties this class to the ServiceentgeltNachbuchen unit for the Delphi
/// runtime.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("ServiceentgeltNachbuchen")]
public class TServiceentgelt_Nachbuchen : Borland.Vcl.TDataModule
{
    
    /// <summary>
    /// All parameters are strings in the program's comma decimal format. Entgelt is the gross fee,
    /// Berueck the percentage of it that counts as revenue, MwSt the VAT amount on that part,
    /// MwStPro the VAT rate and MwStArt 'VOLL' or 'HALB'. None of the ref parameters is changed.
    /// Example with saldo 500, Entgelt 100, Berueck 25 and MwSt 4: an expense of 100 is booked,
    /// then revenue of 25 with net 21, a tax row of 25 with VAT 4, and a remainder of 75. The bank
    /// saldo runs 400, 425, 500 and ends where it started.
    /// </summary>
    public void NachbuchenHinzu(ref string MwSt, ref string Entgelt, ref string Vorgang_ID, ref string Berueck
                                , ref string MwStPro, ref string MwStArt)
    {
        TStrings sql;
        TADOQuery abfrage;
        // heute is today's date formatted by DateToStr with the current locale settings. It is
        // stored as DATUM, and its part from the seventh character on is compared with the last
        // statement's date.
        string heute = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now()));
        string Auszug = "", Auszug_Nr = "";
        // pd starts empty, so a Berueck other than 100, 25, 5 or 0 books the revenue row with an
        // empty account.
        string vorgang_nr = Borland.Vcl.Units.SysUtils.Trim(Vorgang_ID), tage, dif_Tage, pd = "", vs;
        string Max_Position;
        //Nachbuchung der jeweligen einzeln aufgeschlüsselten Servicenentgelte mit ihren MwSt-Sätzen
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\" from \"VORGANG\" where \"VORGANG_ID_PK\"=:VORGANG_ID");
        Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = Vorgang_ID;
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // Kunde_id is written as KD_ID_FK on every row booked below.
        string Kunde_id = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Only columns 0 and 6 to 13 of this select are read below, by position, so the column
        // order across these two SQL lines must not change.
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\", \"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",");
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\",\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"SERVICEENTGELT_0\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"");
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        string Umbuchungskonto = null, Zahlung_Verans = null, inkasso_prov_mwst = null, inkasso_prov = null, abzieh_vst_voll = null, ust_voll = null, ust_halb = null, kto_entgelt_100 = null, kto_entgelt25 = null, kto_entgelt_5 = null, kto_ust_16 = null, kto_entgelt_0 = null, kto = null;
        string berueck_betrag = null, rest_betrag = null;
        // Umbuchungskonto (column 11) is the BANK id that every row is booked on and whose saldo
        // is updated. Zahlung_Verans is the ledger account for the expense row.
        Zahlung_Verans = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
        ust_voll = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[6].Text);
        ust_halb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[7].Text);
        kto_entgelt_100 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[8].Text);
        kto_entgelt25 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[9].Text);
        kto_entgelt_5 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[10].Text);
        Umbuchungskonto = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[11].Text);
        kto_entgelt_0 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[12].Text);
        kto_ust_16 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[13].Text);
        if (String.CompareOrdinal(MwStArt, "VOLL") == 0)
        {
            kto = ust_voll;
        }
        else if (String.CompareOrdinal(MwStArt, "HALB") == 0)
        {
            kto = ust_halb;
        }
        //\\\\\\BUCHUNGSNUMMERN\\\\\\BEGIN\\\\\\\\\\\\

        //BELEGNUMMERN-KREIS
        string Intern_Nr_Neu = null;
        //NÄCHSTE NUMMER BILDEN////
        string buchungstyp = null;
        string Beleg_Nr_Neu = null, Beleg_Nr_Ver = null, internnr = null;
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // Beleg_Nr_Ver is the stored voucher circle value. The flag set below tells IdBerechnen
        // whether a BANK_AUSZUG row already uses that number: '1' if so, '0' if not.
        Beleg_Nr_Ver = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
        Datenmodul.DataModule1.ADOQall.Active = false;
        Datenmodul.DataModule1.ADOQall.SQL.Clear();
        Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"=:BELEG_NR");
        Datenmodul.DataModule1.ADOQall.Parameters.ParamByName("BELEG_NR").Value = Beleg_Nr_Ver;
        Datenmodul.DataModule1.ADOQall.Active = true;
        string ab_leerkreis;
        if (Datenmodul.DataModule1.ADOQall.RecordCount == 0)
        {
            //Wenn Beleg_Nr in der Datenbank noch nicht enthalten ist
            ab_leerkreis = "0";
        }
        else
        {
            //Wenn Beleg_Nr in der Datenbank schon enthalten ist
            ab_leerkreis = "1";
        }
        // One voucher number is computed per call and shared by every row inserted below. It is
        // written back to BELEG_NR_KREIS at the end.
        Beleg_Nr_Neu = ID_Berechnung.IdBerechnung.IdBerechnen(ref Beleg_Nr_Ver, ref ab_leerkreis);
        //INTERNNUMMERNKREIS

        //NÄCHSTE NUMMER BILDEN////
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"");
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        //INTERNNUMMERNKREIS
        if ((!(String.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), "") != 0))
             || (!(String.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text), "0") != 0)))
        {
            //Wenn noch kein internnummernkreis existiert
            Intern_Nr_Neu = "1";
        }
        else
        {
            internnr = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            buchungstyp = "1";
            Intern_Nr_Neu = ID_Berechnung.IdBerechnung.IdBerechnen(ref internnr, ref buchungstyp);
        }
        //\\\\\\BUCHUNGSNUMMERN\\\\\\END\\\\\\\\\\\\
        //Jetzt wird die Letzte Position aus der BankAuszug datei ermittelt
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BANK_ID");
        Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        if (!(String.CompareOrdinal(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text, "") != 0))
        {
            //Wenn noch keine Position aufgetaucht ist
            Max_Position = "0";
        }
        else
        {
            //Wenn schon position enthalten ist
            Max_Position = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
        }
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BANK_ID");
        Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // Auszug_ID is the highest statement id on the transfer bank. Empty text means that bank
        // has no statement row yet; then Auszug_Nr and Auszug stay empty strings and the saldo
        // starts at 0.
        string Auszug_ID = Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
        //Jetzt wird die AuszugNr. im BankAuszug holen
        if (!(String.CompareOrdinal(Auszug_ID, "") == 0))
        {
            //Wenn schon ein Bankauszug vorhanden ist
            Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AUSZUG_ID");
            Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AUSZUG_ID").Value = Auszug_ID;
            Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            Auszug_Nr = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text);
            Auszug = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[1].Text);
            // Only the part of each date string from the seventh character on is compared, as an
            // integer, and what that part holds depends on the short date format. When today's
            // part is larger, statement number and sheet restart at 0001 and 1. Otherwise the last
            // statement's number and sheet are reused unchanged.
            tage = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields[2].Text.Substring(6));
            dif_Tage = heute.Substring(6);
            if (Borland.Vcl.Units.SysUtils.StrToInt(dif_Tage) > Borland.Vcl.Units.SysUtils.StrToInt(tage))
            {
                //BEGINN NEUER TAG/////
                //Bei neuerem Datum wird die Auszugsnr mit 0001 angefangen
                Auszug_Nr = "0001";
                Auszug = "1";
            }
        }
        //Der Saldo auf der Bank
        vs = "0";
        //Hier wird der Saldo auf der Bank Ermittelt
        if (!(String.CompareOrdinal(Auszug_ID, "") == 0))
        {
            // vs carries the running bank saldo as text through all bookings. It starts from the
            // SALDO of the last statement row, and each insert stores the value after its own
            // booking.
            Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=:AUSZUG_ID");
            Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("AUSZUG_ID").Value = Auszug_ID;
            Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
            {
                vs = Datenmodul.DataModule1.ADOQAllgemain.Fields[0].Text;
            }
            else
            {
                vs = "0";
            }
        }
        else
        {
            //Wenn noch nicht mal ein Bankauszug vorhanden
            vs = "0";
        }
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\",\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\"");
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"=:VORGANG_ID)");
        Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = vorgang_nr;
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;

        //Das Serviceentgelt wird zuerst als Ausgabe gebucht
        double aus = Borland.Vcl.Units.SysUtils.StrToFloat(vs) - Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Entgelt));
        // The infinity check raises OverflowException before anything of this step is written.
        if (double.IsInfinity(aus))
            throw new System.OverflowException();
        vs = Borland.Vcl.Units.SysUtils.FloatToStr(aus);
        // ADOQall is reused for every insert and update. Its SQL is cleared and rebuilt each time,
        // and parameters are bound after the SQL text because the ADO query builds its parameter
        // list from that text.
        abfrage = Datenmodul.DataModule1.ADOQall;
        sql = abfrage.SQL;
        sql.Clear();
        sql.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
        sql.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
        // The expense row books on Zahlung_Verans with EINNAHME '0' and the fee as AUSGABE.
        // ZAHLUNGSART_ID_FK is stored as an empty string.
        sql.Add("VALUES (:BANK_ID,:VORGANG_ID,:KD_ID,'',:KONTO,:DATUM,'Ausgaben',:BETRAG");
        sql.Add(",'0',:SALDO,'Serviceentgelt','Serviceentgelt',:AUSGABE,'0',:AUSZUG_NR,:AUSZUG_BLATT,'0','0',:USER_ID,:BELEG_NR,:INTERN_NR)");
        abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
        abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgang_nr;
        abfrage.Parameters.ParamByName("KD_ID").Value = Kunde_id;
        abfrage.Parameters.ParamByName("KONTO").Value = Zahlung_Verans;
        abfrage.Parameters.ParamByName("DATUM").Value = heute;
        abfrage.Parameters.ParamByName("BETRAG").Value = Entgelt.Replace(',', '.');
        abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
        abfrage.Parameters.ParamByName("AUSGABE").Value = Entgelt.Replace(',', '.');
        abfrage.Parameters.ParamByName("AUSZUG_NR").Value = Auszug_Nr;
        abfrage.Parameters.ParamByName("AUSZUG_BLATT").Value = Auszug;
        // Every row records Hauptformular.FHauptformular.User as USER_ID_FK.
        abfrage.Parameters.ParamByName("USER_ID").Value = Hauptformular.FHauptformular.User;
        abfrage.Parameters.ParamByName("BELEG_NR").Value = Beleg_Nr_Neu;
        abfrage.Parameters.ParamByName("INTERN_NR").Value = Intern_Nr_Neu;
        abfrage.ExecSQL();
        // The expense row used its own intern number; the incremented one is used by the revenue
        // row.
        Intern_Nr_Neu = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(Intern_Nr_Neu) + 1);

        abfrage = Datenmodul.DataModule1.ADOQall;
        sql = abfrage.SQL;
        sql.Clear();
        // After each booking step, BANK.SALDO of the transfer bank is set to the saldo just stored
        // on the latest statement row.
        sql.Add("Update \"BANK\" Set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID");
        abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
        abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
        abfrage.ExecSQL();

        //Wenn berücksichtigung nicht unterworfen ist
        double az = default;
        // With Berueck other than '0', only Berueck percent of the fee counts as revenue. In the
        // example berueck_betrag is 100 * 25 / 100 = 25, abzieh_vst_voll is 25 - 4 = 21 and
        // rest_betrag is 100 - 25 = 75. This test uses the untrimmed Berueck, while the account
        // choice below trims it.
        if (String.CompareOrdinal(Berueck, "0") != 0)
        {
            az = Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Entgelt)) * Borland.Vcl.Units.SysUtils.StrToFloat(Berueck) / 100;
            // An overflow here raises after the expense row and its saldo update have already been
            // executed, and those are not undone here.
            if (double.IsInfinity(az))
                throw new System.OverflowException();
            berueck_betrag = Borland.Vcl.Units.SysUtils.FloatToStr(az);
            // MwSt is treated as the VAT amount contained in berueck_betrag, so subtracting it
            // gives the net amount stored as BETRAG_NETTO.
            inkasso_prov_mwst = Borland.Vcl.Units.SysUtils.Trim(MwSt);
            double ao = Borland.Vcl.Units.SysUtils.StrToFloat(berueck_betrag) - Borland.Vcl.Units.SysUtils.StrToFloat(inkasso_prov_mwst);
            if (double.IsInfinity(ao))
                throw new System.OverflowException();
            abzieh_vst_voll = Borland.Vcl.Units.SysUtils.FloatToStr(ao);
            inkasso_prov = Borland.Vcl.Units.SysUtils.Trim(MwStPro);
            // Only an exact "16" selects the separate tax account. Any other rate, including
            // "16,00", goes to the half-rate tax account for type "HALB", else the full-rate one.
            if (String.CompareOrdinal(inkasso_prov, "16") == 0)
            {
                kto = kto_ust_16;
            }
            else
            {
                kto = String.CompareOrdinal(MwStArt, "HALB") == 0 ? ust_halb : ust_voll;
            }
            // rest_betrag is the part of the fee that does not count. It is booked back later so
            // the saldo returns to its starting value.
            double ap = Borland.Vcl.Units.SysUtils.StrToFloat(Entgelt) - Borland.Vcl.Units.SysUtils.StrToFloat(berueck_betrag);
            if (double.IsInfinity(ap))
                throw new System.OverflowException();
            rest_betrag = Borland.Vcl.Units.SysUtils.FloatToStr(ap);
        }
        else
        {
            // With Berueck '0' the whole fee counts: the VAT amount is zero, net equals gross, and
            // no tax or remainder row is written. The revenue row alone restores the saldo: 400 +
            // 100 = 500.
            berueck_betrag = Borland.Vcl.Units.SysUtils.Trim(Entgelt);
            inkasso_prov_mwst = "0,00";
            abzieh_vst_voll = berueck_betrag;
            inkasso_prov = "0";
            rest_betrag = berueck_betrag;
        }
        // Second step: the considered part comes back in. In the example vs goes from 400 to 425.
        double aq = Borland.Vcl.Units.SysUtils.StrToFloat(vs) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(berueck_betrag));
        if (double.IsInfinity(aq))
            throw new System.OverflowException();
        vs = Borland.Vcl.Units.SysUtils.FloatToStr(aq);
        // Only a trimmed Berueck of 100, 25, 5 or 0 maps to a revenue account.
        if (String.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "100") == 0)
        {
            pd = kto_entgelt_100;
        }
        else if (String.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "25") == 0)
        {
            pd = kto_entgelt25;
        }
        else if (String.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "5") == 0)
        {
            pd = kto_entgelt_5;
        }
        else if (String.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(Berueck), "0") == 0)
        {
            pd = kto_entgelt_0;
        }
        abfrage = Datenmodul.DataModule1.ADOQall;
        sql = abfrage.SQL;
        sql.Clear();
        sql.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
        sql.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
        // The revenue row carries the considered amount as BETRAG and EINNAHME, together with the
        // VAT rate, the net amount and the VAT amount.
        sql.Add("VALUES (:BANK_ID,:VORGANG_ID,:KD_ID,'',:KONTO,:DATUM,'Einnahmen',:BETRAG");
        sql.Add(",:EINNAHME,:SALDO,'Serviceentgelt','Serviceentgelt','0',:MWST_PRO,:AUSZUG_NR,:AUSZUG_BLATT,:BETRAG_NETTO,:MWST_EUR,:USER_ID,:BELEG_NR,:INTERN_NR)");
        abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
        abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgang_nr;
        abfrage.Parameters.ParamByName("KD_ID").Value = Kunde_id;
        abfrage.Parameters.ParamByName("KONTO").Value = pd;
        abfrage.Parameters.ParamByName("DATUM").Value = heute;
        abfrage.Parameters.ParamByName("BETRAG").Value = berueck_betrag.Replace(',', '.');
        abfrage.Parameters.ParamByName("EINNAHME").Value = berueck_betrag.Replace(',', '.');
        abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
        abfrage.Parameters.ParamByName("MWST_PRO").Value = inkasso_prov.Replace(',', '.');
        abfrage.Parameters.ParamByName("AUSZUG_NR").Value = Auszug_Nr;
        abfrage.Parameters.ParamByName("AUSZUG_BLATT").Value = Auszug;
        abfrage.Parameters.ParamByName("BETRAG_NETTO").Value = abzieh_vst_voll.Replace(',', '.');
        abfrage.Parameters.ParamByName("MWST_EUR").Value = inkasso_prov_mwst.Replace(',', '.');
        abfrage.Parameters.ParamByName("USER_ID").Value = Hauptformular.FHauptformular.User;
        abfrage.Parameters.ParamByName("BELEG_NR").Value = Beleg_Nr_Neu;
        // The intern number is not advanced after this insert, so the tax row below gets the same
        // number. With Berueck '0', the value written back at the end is the one used here.
        abfrage.Parameters.ParamByName("INTERN_NR").Value = Intern_Nr_Neu;
        abfrage.ExecSQL();
        //Die Mehrwertsteuer wird auf das Steuerkonto gebucht
        if (String.CompareOrdinal(Berueck, "0") != 0)
        {
            // Third step, only for a non-zero Berueck: a row on the tax account kto with the
            // considered amount as BETRAG and the VAT amount as EINNAHME. vs is unchanged, so this
            // row stores the same saldo as the revenue row.
            abfrage = Datenmodul.DataModule1.ADOQall;
            sql = abfrage.SQL;
            sql.Clear();
            sql.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
            sql.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
            sql.Add("VALUES (:BANK_ID,:VORGANG_ID,:KD_ID,'',:KONTO,:DATUM,'Einnahmen',:BETRAG");
            sql.Add(",:EINNAHME,:SALDO,'Serviceentgelt','Serviceentgelt','0',:MWST_PRO,:AUSZUG_NR,:AUSZUG_BLATT,'0','0',:USER_ID,:BELEG_NR,:INTERN_NR)");
            abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
            abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgang_nr;
            abfrage.Parameters.ParamByName("KD_ID").Value = Kunde_id;
            abfrage.Parameters.ParamByName("KONTO").Value = kto;
            abfrage.Parameters.ParamByName("DATUM").Value = heute;
            abfrage.Parameters.ParamByName("BETRAG").Value = berueck_betrag.Replace(',', '.');
            abfrage.Parameters.ParamByName("EINNAHME").Value = inkasso_prov_mwst.Replace(',', '.');
            abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
            abfrage.Parameters.ParamByName("MWST_PRO").Value = inkasso_prov.Replace(',', '.');
            abfrage.Parameters.ParamByName("AUSZUG_NR").Value = Auszug_Nr;
            abfrage.Parameters.ParamByName("AUSZUG_BLATT").Value = Auszug;
            abfrage.Parameters.ParamByName("USER_ID").Value = Hauptformular.FHauptformular.User;
            abfrage.Parameters.ParamByName("BELEG_NR").Value = Beleg_Nr_Neu;
            abfrage.Parameters.ParamByName("INTERN_NR").Value = Intern_Nr_Neu;
            abfrage.ExecSQL();
            // Advances the intern number for the remainder row.
            Intern_Nr_Neu = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToInt(Intern_Nr_Neu) + 1);
        }
        abfrage = Datenmodul.DataModule1.ADOQall;
        sql = abfrage.SQL;
        sql.Clear();
        // This update runs in both branches and stores the saldo after the revenue row, 425 in the
        // example.
        sql.Add("Update \"BANK\" Set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID");
        abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
        abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
        abfrage.ExecSQL();
        if (String.CompareOrdinal(Berueck, "0") != 0)
        {
            // Fourth step: adding rest_betrag returns vs to the starting saldo, 425 + 75 = 500.
            // With Berueck '100' the rest is 0 and no row is written, so the saldo stored above is
            // already final.
            double ar = Borland.Vcl.Units.SysUtils.StrToFloat(vs) + Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(rest_betrag));
            if (double.IsInfinity(ar))
                throw new System.OverflowException();
            vs = Borland.Vcl.Units.SysUtils.FloatToStr(ar);

            //DANN WIRD DER RESTBETRAG AUF DIE KONTEN FÜR DEN ABSCHLAG VOM RESTBETRAG GEBUCHT
            if (String.CompareOrdinal(Berueck, "100") != 0)
            {
                // The remainder goes to the account for 0 percent considered fees, with MWST_PRO
                // and the tax amounts as '0'. The bank saldo is then written once more.
                abfrage = Datenmodul.DataModule1.ADOQall;
                sql = abfrage.SQL;
                sql.Clear();
                sql.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
                sql.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
                sql.Add("VALUES (:BANK_ID,:VORGANG_ID,:KD_ID,'',:KONTO,:DATUM,'Einnahmen',:BETRAG");
                sql.Add(",:EINNAHME,:SALDO,'Serviceentgelt','Serviceentgelt','0','0',:AUSZUG_NR,:AUSZUG_BLATT,'0','0',:USER_ID,:BELEG_NR,:INTERN_NR)");
                abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
                abfrage.Parameters.ParamByName("VORGANG_ID").Value = vorgang_nr;
                abfrage.Parameters.ParamByName("KD_ID").Value = Kunde_id;
                abfrage.Parameters.ParamByName("KONTO").Value = kto_entgelt_0;
                abfrage.Parameters.ParamByName("DATUM").Value = heute;
                abfrage.Parameters.ParamByName("BETRAG").Value = rest_betrag.Replace(',', '.');
                abfrage.Parameters.ParamByName("EINNAHME").Value = rest_betrag.Replace(',', '.');
                abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
                abfrage.Parameters.ParamByName("AUSZUG_NR").Value = Auszug_Nr;
                abfrage.Parameters.ParamByName("AUSZUG_BLATT").Value = Auszug;
                abfrage.Parameters.ParamByName("USER_ID").Value = Hauptformular.FHauptformular.User;
                abfrage.Parameters.ParamByName("BELEG_NR").Value = Beleg_Nr_Neu;
                abfrage.Parameters.ParamByName("INTERN_NR").Value = Intern_Nr_Neu;
                abfrage.ExecSQL();
                abfrage = Datenmodul.DataModule1.ADOQall;
                sql = abfrage.SQL;
                sql.Clear();
                sql.Add("Update \"BANK\" Set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID");
                abfrage.Parameters.ParamByName("SALDO").Value = vs.Replace(',', '.');
                abfrage.Parameters.ParamByName("BANK_ID").Value = Umbuchungskonto;
                abfrage.ExecSQL();
            }
        }

        //Nummernkreise zurückschreiben///
        abfrage = Datenmodul.DataModule1.ADOQAllgemain;
        sql = abfrage.SQL;
        sql.Clear();
        // The voucher and intern numbers are written back together to the parameter row with id
        // '1'. A following call starts its numbering from these values.
        sql.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"=:BELEG_NR, \"INTERN_NR_KREIS\"=:INTERN_NR where \"PARAMETER_ID_PK\"='1'");
        abfrage.Parameters.ParamByName("BELEG_NR").Value = Beleg_Nr_Neu;
        abfrage.Parameters.ParamByName("INTERN_NR").Value = Intern_Nr_Neu;
        abfrage.ExecSQL();
    }
    /// <summary>
    /// Standard owner constructor, used when the data module is created through the VCL component
    /// framework.
    /// </summary>
    public TServiceentgelt_Nachbuchen(System.ComponentModel.Component AOwner)
        : base(AOwner)
    {
    }
    
    /// <summary>
    /// CreateNew overload that passes Dummy and the iterator argument straight to the TDataModule
    /// base constructor.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TServiceentgelt_Nachbuchen(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TIteratorEnumerator)0)] TIteratorEnumerator a)
        : base(AOwner, Dummy, a)
    {
    }

    /// <summary>
    /// Metaclass object for the VCL.NET class reference system.
    /// </summary>
    public new class Meta : Borland.Vcl.TDataModule.Meta
    {
        /// <summary>
        /// Single shared instance, created when the type is initialized.
        /// </summary>
        public static new Meta Instance = new Meta();

        public Meta()
        {
            // Links this metaclass to the runtime type of TServiceentgelt_Nachbuchen.
            FInstanceTypeHandle = typeof(TServiceentgelt_Nachbuchen).TypeHandle;
        }
    }
}

}

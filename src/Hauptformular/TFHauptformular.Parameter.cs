/*
 * Fills the parameter screen: hides the other panels and shows PParameter, resets the form's view
 * flags so that only Parameter is true, then loads the single VERWALTUNG_PARAMETER row whose
 * PARAMETER_ID_PK is '1' into edit boxes. All reads go through one shared query object from the
 * data module, which is closed, given new SQL, reopened and read again for each step. Each block's
 * field reads therefore depend on the open that just came before them. Account numbers from the
 * first read are held in locals and used as parameters in later lookups that add the account or
 * bank name beside each number.
 */
using System;
using System.Windows.Forms;
using Borland.VclAdoDb.Units;
using Borland.VclDbCtrls;
using Borland.VclInterop;
using Borland.VclDSnap;
using Borland.VclDbRtl.Units;
using Borland.VclAdoDb;
using Borland.VclDbRtl;
using Datenmodul.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Components;

namespace Hauptformular
{
    [TUnitName("Hauptformular")]
    public partial class TFHauptformular : Borland.Vcl.TForm
    {
        /// <summary>
        /// Runs in a fixed order: panels, then flags, then the parameter row, then six joined
        /// account lookups, then nine parameterised name lookups.
        /// </summary>
        public void IParameterClick(object Sender)
        {
          // The local and the full data-module path written out below both reach this query, so
          // every step shares one active statement and one current record.
          var ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;

          // Every other panel and RGVorgangArchiv is hidden before PParameter is shown, so only
          // the parameter view stays visible.
          myPanel.Visible = false;
          PKunden.Visible = false;
          PVorgangsverwaltung2.Visible = false;
          PMerkmaleReisetypen.Visible = false;
          PVeranstalter.Visible = false;
          PBuchhaltungBuchhaltung.Visible = false;
          PKontenrahmen.Visible = false;
          PControlling.Visible = false;
          PKostenrahmen.Visible = false;
          PFiliale.Visible = false;
          PMitarbeiterverwaltung.Visible = false;
          PUnterkuenfte.Visible = false;
          PLeistungsartReiseziele.Visible = false;
          PTermine.Visible = false;
          PBarverkauf.Visible = false;
          PGebuehrenordnung.Visible = false;
          PMarketing2.Visible = false;
          PKundeFahrzeug.Visible = false;
          PStatistikAuswertungen.Visible = false;
          PBuchhaltungAuswertungen.Visible = false;
          PKundeVerwaltung.Visible = false;
          RGVorgangArchiv.Visible = false;
          
          PParameter.Visible = true;

          // Globale Reset's (ab hier)         
     
     
          Filiale = false; // Filiale           
          // Of all the flags set between here and VerwaltungBarAuswahl, only Parameter ends up
          // true.
          Kunde_Detail = false;     // Kunde           
          Kunde_AP = false;
          Kunde_Notiz = false;      
          Unterkunft = false;   // Unterkunft           
          Termin = false;   // Termin           
          Vorgang = false;  // Vorgang           
          Vorgang_Liste = false;            // Liste           
          Veranstalter_AP = false;            // Veranstalter           
          Veranstalter = false;
          Veranstalter_Detail = false;            // Bank           
          Bank = false;
          Auszug_Detail = false;     // Buchfuehrung           
          // The one flag set to true; it marks the parameter view as the current one.
          Parameter = true;
          Kunde_Liste = false;   // KundeListe           
          Vorgang_Leistung = false;   // VorgangLeistung           
          VorgangReisende = false;
          Veranstalter_Liste = false;   // VeranstalterListe           
          Veranstalter_Prov = false;   // VeranstalterProvision           
          LeistungsartDetail = false;   // Leistungsart           
          ReisezielDetail = false;   // Reiseziel           
          UntekunftListe = false;    // Unterkunft          
          Leistung_Liste = false;    // Leistung          
          Mitarbeiter_Liste = false;   // Mitarbeiter          
          Kontenrahmen = false;    // Buchfuehrung          
          AuszugListe = false;    // Auszug          
          startpanel = false;
          Barverkauf = false;    // Barverkauf          
          Serviceentgelt = false;    // Serviceentg.          
          Mitarbeiter_Detail = false;    // MitarbeiterDetail          
          KontorahmenKategorie = false;    // KontenrahmenKategorie         
          VorgangAbbrechen = false;
          Abfahrt_Liste = false;
          Abfahrt_Detail = false;
          BankKontoNr = false;
          // The ParamUSt, ParamEntgelt and ParamUmbuchungskonto flags are cleared here as well, so
          // none of them is still set when the screen opens again.
          ParamUStVoll = false;
          ParamUStHalb = false;
          ParamEntgelt100 = false;
          ParamEntgelt25 = false;
          ParamEntgelt5 = false;
          ParamEntgeltSteuerfrei = false;
          ParamUmbuchungskonto = false;
          VerwaltungBarAuswahl = false; 
 

          // Globale Reset's (bis hier) 
      

          // ADOQAllgemein Bloecke
          ADOQAllgemain.Active = false;
          // SQL.Add appends lines, so the list is cleared first; otherwise the text of the
          // previous statement would stay in front of the new one.
          ADOQAllgemain.SQL.Clear();
        // The three Add calls form one statement, and the trailing commas carry the column list
        // across lines. Field indexes below depend on this order: 0 to 5 are the account foreign
        // keys, 8 KD_SCHLUESSEL, 9 PFAD_VORLAGEN, 10 and 11 UST_VOLL and UST_HALB, 12 to 15 the
        // four SERVICEENTGELT columns, 16 UMBUCHUNGSKONTO, 17 and 18 UST_16 and VST_16, 19 to 26
        // the numbering and fiscal-year columns.
        ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\",\"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",");
        ADOQAllgemain.SQL.Add("\"MWST_PRO\",\"FILIALE\",\"KD_SCHLUESSEL\",\"PFAD_VORLAGEN\",\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\",\"SERVICEENTGELT_5\",\"SERVICEENTGELT_0\",\"UMBUCHUNGSKONTO\",\"UST_16\",\"VST_16\",");
        // Only the row with key '1' is read, as a string literal; the code reads just the current
        // record.
        ADOQAllgemain.SQL.Add("\"VORGANG_ID_FK\",\"VORGANG_RECHNUNG_NR\",\"VORGANG_GUTSCHRIFT_NR\",\"BELEG_NR_KREIS\",\"VORGANG_ANGEBOT_NR\",\"VORGANG_STORNO_NR\",\"GESCHAEFTSJAHR_VON\",\"GESCHAEFTSJAHR_BIS\" from \"VERWALTUNG_PARAMETER\" Where \"PARAMETER_ID_PK\"='1'");
          // Opening runs the statement and places the cursor on the first returned row, which is
          // the record the Fields reads below take.
          ADOQAllgemain.Active = true;

        // These values are copied to locals before the query is reused, because once the query is
        // closed at the next block the row can no longer be read. Example: Fields[16] is
        // UMBUCHUNGSKONTO, and Fields[12] to [15] are SERVICEENTGELT_100, _25, _5 and _0 in that
        // order.
        string mUmbuchgskonto = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[16].Text.Trim();
        string mUStVoll = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[10].Text.Trim();
        string mUStHalb = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[11].Text.Trim();
        string mUst16 = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[17].Text.Trim();
        string mVst16 = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[18].Text.Trim();
        string mEnt100 = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[12].Text.Trim();
        string mEnt25 = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[13].Text.Trim();
        string mEnt5 = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[14].Text.Trim();
        string mEnt0 = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[15].Text.Trim();


          // Index 9 is PFAD_VORLAGEN.
          EDokumentenvorlage.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[9].Text.Trim();

          // Index 22 is BELEG_NR_KREIS and index 21 is VORGANG_GUTSCHRIFT_NR; the index order does
          // not follow the order of the boxes.
          EParameterBelegNr.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[22].Text.Trim();
          EParameterGutschriftNr.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[21].Text.Trim();
          // Index 8 is KD_SCHLUESSEL, held in a local and shown in EKundenNR.
          string mKundeNr = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[8].Text.Trim();
          EKundenNR.Text = mKundeNr;
          // Index 19 is VORGANG_ID_FK and index 20 is VORGANG_RECHNUNG_NR.
          EBuchungsNr.Text =((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[19].Text.Trim();
          ERechnungNR.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[20].Text.Trim();
          // Indexes 23 and 24 are VORGANG_ANGEBOT_NR and VORGANG_STORNO_NR.
          EParameterAngebotNr.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[23].Text.Trim();
          EParameterStornoNr.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[24].Text.Trim();
          // Indexes 25 and 26 are GESCHAEFTSJAHR_VON and GESCHAEFTSJAHR_BIS.
          EParameterGesJahrVon.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[25].Text.Trim();
          EParameterGesJahrBis.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[26].Text.Trim();



        // This block and the five that follow share one pattern. Each joins the parameter row to
        // BANK_KONTENRAHMEN through a different foreign-key column, then reads KONTO_NR at index 0
        // and NAME at index 1 into a pair of boxes.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"KONTO_NR\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
        ADOQAllgemain.SQL.Add("from \"VERWALTUNG_PARAMETER\",\"BANK_KONTENRAHMEN\" Where (\"VERWALTUNG_PARAMETER\".\"ZAHLUNG_VERANSTALTER_KT_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"PARAMETER_ID_PK\"='1')");
        ADOQAllgemain.Active = true;

        // Index 0 is the account number and index 1 is its name from the joined row.
        DBEZahlungVer1.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text.Trim();
        DBEZahlungVer2.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[1].Text.Trim();

        // The join goes through ZAHLUNG_KUNDE_ID_FK.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"KONTO_NR\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
        ADOQAllgemain.SQL.Add("from \"VERWALTUNG_PARAMETER\",\"BANK_KONTENRAHMEN\" Where (\"VERWALTUNG_PARAMETER\".\"ZAHLUNG_KUNDE_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"PARAMETER_ID_PK\"='1')");
          ADOQAllgemain.Active = true;
        
        DBEZahlungKunde1.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text.Trim();
        DBEZahlungKunde2.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[1].Text.Trim();

        // The join goes through INKASSO_PROV_MWST_KONTO_ID_FK.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"KONTO_NR\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
        ADOQAllgemain.SQL.Add("from \"VERWALTUNG_PARAMETER\",\"BANK_KONTENRAHMEN\" Where (\"VERWALTUNG_PARAMETER\".\"INKASSO_PROV_MWST_KONTO_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"PARAMETER_ID_PK\"='1')");
        ADOQAllgemain.Active = true;

        DBEProvMwst1.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text.Trim();
        DBEProvMwst2.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[1].Text.Trim();

        // The join goes through INKASSO_PROV_KONTO_ID_FK.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"KONTO_NR\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
        ADOQAllgemain.SQL.Add("from \"VERWALTUNG_PARAMETER\",\"BANK_KONTENRAHMEN\" Where (\"VERWALTUNG_PARAMETER\".\"INKASSO_PROV_KONTO_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"PARAMETER_ID_PK\"='1')");
          ADOQAllgemain.Active = true;

        DBEProv1.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text.Trim();
        DBEProv2.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[1].Text.Trim();

        // The join goes through ABZIEH_VORST_VOLL_KONTO_ID_FK.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"KONTO_NR\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
        ADOQAllgemain.SQL.Add("from \"VERWALTUNG_PARAMETER\",\"BANK_KONTENRAHMEN\" Where (\"VERWALTUNG_PARAMETER\".\"ABZIEH_VORST_VOLL_KONTO_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"PARAMETER_ID_PK\"='1')");
          ADOQAllgemain.Active = true;

        DBEVorstVoll1.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text.Trim();
        DBEVorstVoll2.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[1].Text.Trim();

        // The join goes through ABZIEH_VORST_HALB_KONTO_ID_FK.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"KONTO_NR\",\"BANK_KONTENRAHMEN\".\"NAME\",\"BANK_KONTENRAHMEN\".\"MWST_PRO\"");
        ADOQAllgemain.SQL.Add("from \"VERWALTUNG_PARAMETER\",\"BANK_KONTENRAHMEN\" Where (\"VERWALTUNG_PARAMETER\".\"ABZIEH_VORST_HALB_KONTO_ID_FK\"= \"BANK_KONTENRAHMEN\".\"KONTO_NR\") and (\"PARAMETER_ID_PK\"='1')");
          ADOQAllgemain.Active = true;

        DBEVorstHalb1.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text.Trim();
        DBEVorstHalb2.Text = ((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[1].Text.Trim();

        // From here on, the number comes from a local read at the top and only the name is
        // fetched, through the :KONTO_NR parameter. The parameter list is rebuilt from the SQL
        // text, so the value can only be set after SQL.Add.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        // mUStVoll came from index 10 (UST_VOLL) of the first query.
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mUStVoll;
          ADOQAllgemain.Active = true;

        // The first box shows the stored number as read, and the second shows the name found for
        // it, trimmed.
        EUStVoll1.Text = mUStVoll;
        EUStVoll2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);

        // This lookup uses mUStHalb, which came from index 11 (UST_HALB).
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mUStHalb;
          ADOQAllgemain.Active = true;

        EUStHalb1.Text = mUStHalb;
        EUStHalb2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);

        // The four service-fee lookups use the locals from indexes 12 to 15 in turn: 100, 25, 5
        // and 0.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mEnt100;
          ADOQAllgemain.Active = true;

        EEntgelt100_1.Text = mEnt100;
        EEntgelt100_2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);

        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mEnt25;
          ADOQAllgemain.Active = true;

        EEntgelt25_1.Text = mEnt25;
        EEntgelt25_2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);

        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mEnt5;
          ADOQAllgemain.Active = true;

        EEntgelt5_1.Text = mEnt5;
        EEntgelt5_2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);

        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mEnt0;
          ADOQAllgemain.Active = true;

        EEntgelt0_1.Text = mEnt0;
        EEntgelt0_2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);
        

        // The Umbuchungskonto value from index 16 is looked up in BANK by BANK_ID_PK, not in
        // BANK_KONTENRAHMEN, so here it is matched as a bank key and the bank name is shown.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK\".\"BANKNAME\" from \"BANK\" where \"BANK_ID_PK\"=:BANK_ID_PK");
        ADOQAllgemain.Parameters.ParamByName("BANK_ID_PK").Value = mUmbuchgskonto;
          ADOQAllgemain.Active = true;

        EUmbuchung1.Text = mUmbuchgskonto;
        EUmbuchung2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);

        // This lookup uses mUst16, which came from index 17 (UST_16).
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mUst16;
          ADOQAllgemain.Active = true;

        EParameterUST16_1.Text = mUst16;
        EParameterUST16_2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);
        

        // This lookup uses mVst16, from index 18 (VST_16). The query is left active after this
        // step, holding this last lookup.
        ADOQAllgemain.Active = false;
        ADOQAllgemain.SQL.Clear();
        ADOQAllgemain.SQL.Add("Select \"BANK_KONTENRAHMEN\".\"NAME\" from \"BANK_KONTENRAHMEN\" where \"KONTO_NR\"=:KONTO_NR");
        ADOQAllgemain.Parameters.ParamByName("KONTO_NR").Value = mVst16;
          ADOQAllgemain.Active = true;

        EParameterVST16_1.Text = mVst16;
        EParameterVST16_2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain).Fields[0].Text);
        

        }

    }

}

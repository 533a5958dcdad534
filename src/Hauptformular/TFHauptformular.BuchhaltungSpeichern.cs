using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Hauptformular
{
	/// <summary>
	/// The accounting branches of ISpeichernClick: the bank or cash register, the statement line
	/// and the account of the chart of accounts, each written from the fields that INeuClick and
	/// IBearbeitenClick unlocked. An empty id field means a new row, as IAbbrechenClick reads it.
	/// </summary>
	public partial class TFHauptformular : TForm
	{
		/// <summary>Amounts go to the database with a dot, as every posting of the code writes them.</summary>
		static string BetragSql(double betrag)
		{
			return SysUtils.FloatToStr(PruefeUeberlauf(betrag)).Replace(',', '.');
		}

		/// <summary>An empty amount field counts as 0, as EAuszugZahlungExit reads it.</summary>
		static double BetragFeld(string text)
		{
			text = SysUtils.Trim(text);
			return text == "" ? 0 : SysUtils.StrToFloat(text);
		}

		/// <summary>
		/// Bank or cash register: KASSE and AUSZUG are "X" flags, the account type is the id
		/// ComBBank_KontoartSelect put into EBank_Kontoart, the ledger account the number the
		/// chart picker put into EBank_KontenrahmenNr. The opening balance is only taken for a
		/// new bank; afterwards SALDO belongs to the statement lines.
		/// </summary>
		public void BankSpeichern(object Sender)
		{
			var q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			q.SQL.Clear();
			if (SysUtils.Trim(EBankBank_ID.Text) == "")
			{
				q.SQL.Add("Insert into \"BANK\" (\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"SALDO\",\"AUSZUG\",\"KASSE\",\"NOTIZ\",\"KONTOART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"BANK_ANZEIGEN\")");
				q.SQL.Add("values (:BANKNAME,:KONTO_NR,:BLZ,:SALDO,:AUSZUG,:KASSE,:NOTIZ,:KONTOART,:KONTENRAHMEN,'')");
				q.Parameters.ParamByName("SALDO").Value = BetragSql(BetragFeld(EBankSaldo.Text));
			}
			else
			{
				q.SQL.Add("Update \"BANK\" set \"BANKNAME\"=:BANKNAME,\"KONTO_NR\"=:KONTO_NR,\"BLZ\"=:BLZ,\"AUSZUG\"=:AUSZUG,\"KASSE\"=:KASSE,\"NOTIZ\"=:NOTIZ,");
				q.SQL.Add("\"KONTOART_ID_FK\"=:KONTOART,\"KONTENRAHMEN_ID_FK\"=:KONTENRAHMEN where \"BANK_ID_PK\"=:BANK_ID");
				q.Parameters.ParamByName("BANK_ID").Value = SysUtils.Trim(EBankBank_ID.Text);
			}
			q.Parameters.ParamByName("BANKNAME").Value = SysUtils.Trim(EBankBankname.Text);
			q.Parameters.ParamByName("KONTO_NR").Value = SysUtils.Trim(EBankKonto_Nr.Text);
			q.Parameters.ParamByName("BLZ").Value = SysUtils.Trim(EBank_BLZ.Text);
			q.Parameters.ParamByName("AUSZUG").Value = CBBankAuszug.Checked ? "X" : "";
			q.Parameters.ParamByName("KASSE").Value = CBBankKasse.Checked ? "X" : "";
			q.Parameters.ParamByName("NOTIZ").Value = REBankNotiz.Text;
			q.Parameters.ParamByName("KONTOART").Value = SysUtils.Trim(EBank_Kontoart.Text);
			q.Parameters.ParamByName("KONTENRAHMEN").Value = SysUtils.Trim(EBank_KontenrahmenNr.Text);
			q.ExecSQL();
			IAbbrechenClick(Sender);
			// The list keeps the query it was opened with (all banks or the user's own).
			Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSBank.Active = true;
		}

		/// <summary>
		/// Statement line. A new line is posted like the code's own postings
		/// (TBuchungServiceentgelt): the running balance continues from the bank's latest line and
		/// is written to BANK.SALDO, the receipt number comes from BELEG_NR_KREIS and the internal
		/// number from INTERN_NR_KREIS, both written back. The payment is split as
		/// BerechnungAuszugMwSt computes it (RGSteuerart 0: tax contained, else on top), and a
		/// commission entered in the commission fields becomes a line of its own on its account,
		/// the way TSBuchhaltungAuszugShow reads such a line back (PROV_PRO, PROV_EUR, NETTO). A
		/// line that exists keeps its amounts, since later lines carry its balance; only what
		/// describes it is updated.
		/// </summary>
		public void AuszugSpeichern(object Sender)
		{
			var dm = Datenmodul.Units.Datenmodul.DataModule1;
			string vorgangId = SysUtils.Trim(EAuszugVorgang.Text);
			string police = SysUtils.Trim(EAuszugDocumentNR.Text);
			if (SysUtils.Trim(EAuszug_ID.Text) != "")
			{
				dm.ADOQall.SQL.Clear();
				dm.ADOQall.SQL.Add("Update \"BANK_AUSZUG\" set \"DATUM\"=:DATUM,\"AUSZUG_NR\"=:AUSZUG_NR,\"AUSZUG_BLATT\"=:AUSZUG_BLATT,\"TEXT\"=:TEXT,\"NOTIZ\"=:NOTIZ,\"POLICE\"=:POLICE");
				dm.ADOQall.SQL.Add(" where \"AUSZUG_ID_PK\"=:AUSZUG_ID");
				dm.ADOQall.Parameters.ParamByName("DATUM").Value = SysUtils.Trim(EAuszug.Text);
				dm.ADOQall.Parameters.ParamByName("AUSZUG_NR").Value = SysUtils.Trim(EAuszugAuszugNR.Text);
				dm.ADOQall.Parameters.ParamByName("AUSZUG_BLATT").Value = SysUtils.Trim(EAuszugBlatt.Text);
				dm.ADOQall.Parameters.ParamByName("TEXT").Value = SysUtils.Trim(EAuszugText.Text);
				dm.ADOQall.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(EAuszugNotiz.Text);
				dm.ADOQall.Parameters.ParamByName("POLICE").Value = police;
				dm.ADOQall.Parameters.ParamByName("AUSZUG_ID").Value = SysUtils.Trim(EAuszug_ID.Text);
				dm.ADOQall.ExecSQL();
				IAbbrechenClick(Sender);
				return;
			}

			string bankId = SysUtils.Trim(EAuszugBank_ID.Text);
			// Running balance of the bank's latest line, 0 for a bank without lines.
			dm.ADOQAllgemain.Active = false;
			dm.ADOQAllgemain.SQL.Clear();
			dm.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"=(Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"=:BANK_ID)");
			dm.ADOQAllgemain.Parameters.ParamByName("BANK_ID").Value = bankId;
			dm.ADOQAllgemain.Active = true;
			double saldo = dm.ADOQAllgemain.RecordCount == 0 ? 0 : BetragFeld(dm.ADOQAllgemain.Fields[0].Text);

			// Receipt number: the stored one if no line carries it yet, else the next (as
			// TBuchungServiceentgelt computes it); internal number: the next after the stored one.
			dm.ADOQAllgemain.Active = false;
			dm.ADOQAllgemain.SQL.Clear();
			dm.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\",\"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\" where \"PARAMETER_ID_PK\"='1'");
			dm.ADOQAllgemain.Active = true;
			string belegNr = SysUtils.Trim(dm.ADOQAllgemain.Fields[0].Text);
			string internNr = SysUtils.Trim(dm.ADOQAllgemain.Fields[1].Text);
			string letzteInternNr = internNr;
			dm.ADOQall.Active = false;
			dm.ADOQall.SQL.Clear();
			dm.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"=:BELEG_NR");
			dm.ADOQall.Parameters.ParamByName("BELEG_NR").Value = belegNr;
			dm.ADOQall.Active = true;
			string id = dm.ADOQall.RecordCount == 0 ? "0" : "1";
			belegNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref belegNr, ref id);
			if (internNr == "" || internNr == "0")
			{
				internNr = "1";
			}
			else
			{
				id = "1";
				internNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref internNr, ref id);
			}

			BerechnungAuszugMwSt();
			double zahlung = BetragFeld(EAuszugZahlung.Text);
			double steuer = BetragFeld(ESteuerEur.Text);
			double brutto = RGSteuerart.ItemIndex == 0 ? zahlung : zahlung + steuer;
			if (zahlung != 0 || SysUtils.Trim(EAuszugKonto1_1.Text) != "")
			{
				saldo = AuszugZeileBuchen(bankId, vorgangId, police, SysUtils.Trim(EAuszugKonto1_1.Text), SysUtils.Trim(ComBAuszugArt.Text), brutto,
					brutto - steuer, SysUtils.Trim(ESteuerPro.Text), steuer, "0", "0", "0", saldo, belegNr, internNr);
				letzteInternNr = internNr;
				id = "1";
				internNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref internNr, ref id);
			}
			double provision = BetragFeld(EAuszugProvEUR.Text);
			if (SysUtils.Trim(EAuszugProvKontoNR.Text) != "" && provision != 0)
			{
				double provSteuer = BetragFeld(EAuszugKontoMwstEUR.Text);
				double provBrutto = RGSteuerartProv.ItemIndex == 0 ? provision : provision + provSteuer;
				saldo = AuszugZeileBuchen(bankId, vorgangId, police, SysUtils.Trim(EAuszugProvKontoNR.Text), SysUtils.Trim(ComBAuszugArt2.Text), provBrutto,
					provBrutto - provSteuer, SysUtils.Trim(ESteuerProProv.Text), provSteuer, SysUtils.Trim(EAuszugProv.Text), SysUtils.Trim(EAuszugProvEUR.Text),
					SysUtils.Trim(EAuszugProvNetto.Text), saldo, belegNr, internNr);
				letzteInternNr = internNr;
				id = "1";
				internNr = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref internNr, ref id);
			}

			dm.ADOQall.SQL.Clear();
			dm.ADOQall.SQL.Add("Update \"BANK\" set \"SALDO\"=:SALDO where \"BANK_ID_PK\"=:BANK_ID");
			dm.ADOQall.Parameters.ParamByName("SALDO").Value = BetragSql(saldo);
			dm.ADOQall.Parameters.ParamByName("BANK_ID").Value = bankId;
			dm.ADOQall.ExecSQL();
			// The stored internal number is the last one used, as the postings leave it.
			dm.ADOQall.SQL.Clear();
			dm.ADOQall.SQL.Add("Update \"VERWALTUNG_PARAMETER\" set \"BELEG_NR_KREIS\"=:BELEG_NR,\"INTERN_NR_KREIS\"=:INTERN_NR where \"PARAMETER_ID_PK\"='1'");
			dm.ADOQall.Parameters.ParamByName("BELEG_NR").Value = belegNr;
			dm.ADOQall.Parameters.ParamByName("INTERN_NR").Value = letzteInternNr;
			dm.ADOQall.ExecSQL();

			// The booking's or cash sale's paid amounts follow the new line, as Auszug_Loeschen
			// refreshes them after a delete.
			string benutzer = User;
			if (vorgangId != "")
			{
				VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangBetraegeAktualisieren(ref benutzer, ref vorgangId);
			}
			else if (police != "")
			{
				BarverkaufModul.Units.BarverkaufModul.BarverkaufHauptmodul.BarverkaufBetraegeAktuallisieren(ref benutzer, ref police);
			}
			// With EAuszug_ID still empty, IAbbrechenClick returns to the statement list, whose
			// OnShow reloads it.
			IAbbrechenClick(Sender);
		}

		/// <summary>One line of BANK_AUSZUG; returns the balance after it.</summary>
		double AuszugZeileBuchen(string bankId, string vorgangId, string police, string konto, string art, double betrag, double netto, string mwstPro,
			double mwst, string provPro, string provEur, string provNetto, double saldo, string belegNr, string internNr)
		{
			var q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			bool einnahme = art == "Einnahmen";
			saldo = einnahme ? saldo + betrag : saldo - betrag;
			q.SQL.Clear();
			q.SQL.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"VORGANG_ID_FK\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"AUSGABE\",\"SALDO\",\"TEXT\",\"NOTIZ\",\"POLICE\",");
			q.SQL.Add("\"MWST_PRO\",\"MWST_EUR\",\"BETRAG_NETTO\",\"PROV_PRO\",\"PROV_EUR\",\"NETTO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
			q.SQL.Add("values (:BANK_ID,:VORGANG_ID,:KD_ID,'',:KONTO,:DATUM,:ART,:BETRAG,:EINNAHME,:AUSGABE,:SALDO,:TEXT,:NOTIZ,:POLICE,");
			q.SQL.Add(":MWST_PRO,:MWST_EUR,:NETTO_BETRAG,:PROV_PRO,:PROV_EUR,:NETTO,:AUSZUG_NR,:AUSZUG_BLATT,:USER_ID,:BELEG_NR,:INTERN_NR)");
			q.Parameters.ParamByName("BANK_ID").Value = bankId;
			// Left empty without a booking: Auszug_Loeschen refreshes the booking of any non-empty id.
			q.Parameters.ParamByName("VORGANG_ID").Value = vorgangId;
			q.Parameters.ParamByName("KD_ID").Value = SysUtils.Trim(EAuszugVorgangKD_ID.Text);
			q.Parameters.ParamByName("KONTO").Value = konto;
			q.Parameters.ParamByName("DATUM").Value = SysUtils.Trim(EAuszug.Text);
			q.Parameters.ParamByName("ART").Value = art;
			q.Parameters.ParamByName("BETRAG").Value = BetragSql(betrag);
			q.Parameters.ParamByName("EINNAHME").Value = einnahme ? BetragSql(betrag) : "0";
			q.Parameters.ParamByName("AUSGABE").Value = einnahme ? "0" : BetragSql(betrag);
			q.Parameters.ParamByName("SALDO").Value = BetragSql(saldo);
			q.Parameters.ParamByName("TEXT").Value = SysUtils.Trim(EAuszugText.Text);
			q.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(EAuszugNotiz.Text);
			q.Parameters.ParamByName("POLICE").Value = police;
			q.Parameters.ParamByName("MWST_PRO").Value = BetragSql(BetragFeld(mwstPro));
			q.Parameters.ParamByName("MWST_EUR").Value = BetragSql(mwst);
			q.Parameters.ParamByName("NETTO_BETRAG").Value = BetragSql(netto);
			q.Parameters.ParamByName("PROV_PRO").Value = BetragSql(BetragFeld(provPro));
			q.Parameters.ParamByName("PROV_EUR").Value = BetragSql(BetragFeld(provEur));
			q.Parameters.ParamByName("NETTO").Value = BetragSql(BetragFeld(provNetto));
			q.Parameters.ParamByName("AUSZUG_NR").Value = SysUtils.Trim(EAuszugAuszugNR.Text);
			q.Parameters.ParamByName("AUSZUG_BLATT").Value = SysUtils.Trim(EAuszugBlatt.Text);
			q.Parameters.ParamByName("USER_ID").Value = User;
			q.Parameters.ParamByName("BELEG_NR").Value = belegNr;
			q.Parameters.ParamByName("INTERN_NR").Value = internNr;
			q.ExecSQL();
			return saldo;
		}

		/// <summary>
		/// Account of the chart. The rate is the number in ComBKontenrahmenSteuer ("USt. 19%"
		/// gives 19), the way TSBuchhaltungAuszugShow reads ComBSteuer; type and evaluation are the
		/// ids their combos' OnSelect put into EKontorahmenKontoart_ID and EAuswertung_ID. The
		/// account number is fixed once the account exists (IBearbeitenClick leaves it locked).
		/// </summary>
		public void KontenrahmenSpeichern(object Sender)
		{
			string steuer = SysUtils.Trim(ComBKontenrahmenSteuer.Text);
			int prozent = steuer.IndexOf('%');
			string mwst = prozent > 4 ? SysUtils.Trim(steuer.Substring(4, prozent - 4)) : "0";
			var q = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			q.SQL.Clear();
			if (SysUtils.Trim(EKontenrahmen_ID.Text) == "")
			{
				q.SQL.Add("Insert into \"BANK_KONTENRAHMEN\" (\"KONTO_NR\",\"NAME\",\"MWST_PRO\",\"SKR\",\"ART\",\"NOTIZ\",\"KONTOART_ID_FK\",\"AUSWERTUNG_GUV_ID_FK\",\"GESPERRT\",\"0_KONTO\",\"BARVERKAUF_ANZEIGEN\",\"KONTO_ANZEIGEN\")");
				q.SQL.Add("values (:KONTO_NR,:NAME,:MWST_PRO,:SKR,:ART,:NOTIZ,:KONTOART,:AUSWERTUNG,:GESPERRT,:NULL_KONTO,:BARVERKAUF,'')");
				q.Parameters.ParamByName("KONTO_NR").Value = SysUtils.Trim(EKontenrahmenKontoNR.Text);
			}
			else
			{
				q.SQL.Add("Update \"BANK_KONTENRAHMEN\" set \"NAME\"=:NAME,\"MWST_PRO\"=:MWST_PRO,\"SKR\"=:SKR,\"ART\"=:ART,\"NOTIZ\"=:NOTIZ,\"KONTOART_ID_FK\"=:KONTOART,");
				q.SQL.Add("\"AUSWERTUNG_GUV_ID_FK\"=:AUSWERTUNG,\"GESPERRT\"=:GESPERRT,\"0_KONTO\"=:NULL_KONTO,\"BARVERKAUF_ANZEIGEN\"=:BARVERKAUF where \"BANK_KONTENRAHMEN_ID_PK\"=:ID");
				q.Parameters.ParamByName("ID").Value = SysUtils.Trim(EKontenrahmen_ID.Text);
			}
			q.Parameters.ParamByName("NAME").Value = SysUtils.Trim(EKontenrahmenBezeichnung.Text);
			q.Parameters.ParamByName("MWST_PRO").Value = mwst.Replace(',', '.');
			q.Parameters.ParamByName("SKR").Value = SysUtils.Trim(EKontenrahmenSKR.Text);
			q.Parameters.ParamByName("ART").Value = SysUtils.Trim(CBKontenrahmenArt.Text);
			q.Parameters.ParamByName("NOTIZ").Value = SysUtils.Trim(EKontenrahmenNotiz.Text);
			q.Parameters.ParamByName("KONTOART").Value = SysUtils.Trim(EKontorahmenKontoart_ID.Text);
			q.Parameters.ParamByName("AUSWERTUNG").Value = SysUtils.Trim(EAuswertung_ID.Text);
			q.Parameters.ParamByName("GESPERRT").Value = CBKontoSperren.Checked ? "X" : "";
			q.Parameters.ParamByName("NULL_KONTO").Value = CBKontoart_0_Konto.Checked ? "X" : "";
			q.Parameters.ParamByName("BARVERKAUF").Value = CBBarverkaufAnzeigen.Checked ? "X" : "";
			q.ExecSQL();
			IAbbrechenClick(Sender);
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
		}

		/// <summary>
		/// Account type of a category: a new type (EKontoart_ID emptied by INeuClick) goes to
		/// the category selected in DBGridKategorie, as DSKategorieDataChange lists its types; an
		/// existing one only gets its new name.
		/// </summary>
		public void KontoartSpeichern(object Sender)
		{
			var dm = Datenmodul.Units.Datenmodul.DataModule1;
			dm.ADOQall.SQL.Clear();
			if (SysUtils.Trim(EKontoart_ID.Text) == "")
			{
				dm.ADOQall.SQL.Add("Insert into \"BANK_KONTOART\" (\"KATEGORIE_ID_FK\",\"KONTOART_NAME\") values (:KATEGORIE_ID,:NAME)");
				dm.ADOQall.Parameters.ParamByName("KATEGORIE_ID").Value = SysUtils.Trim(DBGridKategorie.get_Fields(0).Text);
			}
			else
			{
				dm.ADOQall.SQL.Add("Update \"BANK_KONTOART\" set \"KONTOART_NAME\"=:NAME where \"KONTOART_ID_PK\"=:KONTOART_ID");
				dm.ADOQall.Parameters.ParamByName("KONTOART_ID").Value = SysUtils.Trim(EKontoart_ID.Text);
			}
			dm.ADOQall.Parameters.ParamByName("NAME").Value = SysUtils.Trim(EKontoart.Text);
			dm.ADOQall.ExecSQL();
			IAbbrechenClick(Sender);
			// The types' list keeps the category it was filtered to.
			dm.ADODSKontoart.Active = false;
			dm.ADODSKontoart.Active = true;
		}
	}
}

/*
 * Books a cash sale's service fee into the bank statement table after the fact. Settings come
 * first from VERWALTUNG_PARAMETER: the target account, the booking accounts, and the document and
 * internal number counters. The last statement of that account then gives the statement number,
 * sheet and running balance. Up to four BANK_AUSZUG rows follow: the fee as an expense, the share
 * kept by percentage Berueck as income, a tax row, and the remainder. After the balance changes,
 * BANK.SALDO is updated, and the advanced counters are written back last. The shared queries
 * ADOQAllgemain, ADOQall and ADOQuery1 are used in turns, so the order in which they are reused
 * matters.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace BarverkaufServiceentgeltNachbuchen
{
	/// <summary>
	/// Data module holding the booking routine and the constructors that forward to TDataModule.
	/// </summary>
	public class TBarverkauf_Serviceentgelt_Nachbuchen : Borland.Vcl.TDataModule
	{
		/// <summary>
		/// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
		/// it's becomes it''s. Null yields an empty literal, which is why locals left unset below
		/// are written as ''.
		/// </summary>
		private static string SqlText(string Wert)
		{
			if (Wert == null)
				return "";
			return Wert.Replace("'", "''");
		}
		/// <summary>
		/// Every argument is text, and amounts are parsed with StrToFloat where arithmetic is
		/// needed. Entgelt, MwSt and a nonzero Berueck must therefore be numbers StrToFloat
		/// accepts. Berueck acts as a percentage and also picks the income account, and MwStArt
		/// picks the tax rate and tax account.
		/// </summary>
		public void BarverkaufNachbuchenHinzu(ref string MwSt, ref string Entgelt, ref string Police, ref string Berueck, ref string MwStPro, ref string MwStArt, ref string Bar_ID, ref string KD_ID)
		{
			TStrings InsertZeilen;
			TStrings UpdateZeilen;
			TStrings ZusatzZeilen;
			TStrings RestZeilen;
			// Today's date in the short date format. Its year is later cut out with Substring(6),
			// so the format must put the year from position 6 on, as in dd.mm.yyyy.
			string Datum = SysUtils.Trim(SysUtils.DateToStr(SysUtils.Now()));
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// The fields below are read by position, so the indexes must keep matching the order
			// of this select list. Only the first record is read.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"""ZAHLUNG_VERANSTALTER_KT_ID_FK"",
    ""ZAHLUNG_KUNDE_ID_FK"",
    ""INKASSO_PROV_MWST_KONTO_ID_FK"",
    ""INKASSO_PROV_KONTO_ID_FK"",
    ""ABZIEH_VORST_VOLL_KONTO_ID_FK"",
    ""ABZIEH_VORST_HALB_KONTO_ID_FK"",
    ""UST_VOLL"",
    ""UST_HALB"",
    ""SERVICEENTGELT_100"",
    ""SERVICEENTGELT_25"",
    ""SERVICEENTGELT_5"",
    ""UMBUCHUNGSKONTO"",
    ""SERVICEENTGELT_0"",
    ""UST_16"",
    ""VST_16"" from ""VERWALTUNG_PARAMETER""");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string Kostenrechnung_KD_ID_FK = default(string),
				Kostenrechnung_KD_ID_FK1 = default(string);
			// Column 0 becomes the KONTENRAHMEN of the expense row written further down.
			string Proverlust_MwSt_id = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			string Ust_volle = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text);
			string USt_16 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text);
			string Ust_halbe = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text);
			string se_100 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text);
			string se_25 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text);
			string se_5 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text);
			// UMBUCHUNGSKONTO is the bank account id used for every inserted row and every SALDO
			// update.
			string Konto_KD_ID_FK = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text);
			string se_0 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"""BELEG_NR_KREIS"" from ""VERWALTUNG_PARAMETER""");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string Proverl_Betrag = default(string),
				Proverluste = default(string),
				proverlust_Brutto = default(string),
				proverlust_MwSt = default(string),
				proverlust_Nettobetrag = default(string),
				provverlust_Nto_Ohne_proverl = default(string),
				Proverlusten_Kontorahmen = default(string),
				BuchkontoProverluste = default(string),
				Bankauszug_Intklammernr = default(string);
			string Belegkreis = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
			// Checks whether the stored BELEG_NR_KREIS already appears as a BELEG_NR. The answer
			// becomes the flag "0" or "1" handed to IdBerechnen, with Proverluste reused as the
			// flag variable. This runs on ADOQall, so ADOQAllgemain stays free for the next query.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select "+@"""BELEG_NR"" from ""BANK_AUSZUG"" where ""BELEG_NR""='"+SqlText(Belegkreis)+@"'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
			string Belegkreis_neu = default(string),
				neu = default(string);
			if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount==0)
			 {
				Proverluste = "0";
			}
			else
			 {
				Proverluste = "1";
			}
			// IdBerechnen receives the stored number and the flag by ref. Its result is the
			// BELEG_NR of every row written here and is stored back into BELEG_NR_KREIS at the
			// end.
			Belegkreis_neu = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(
				ref Belegkreis, ref Proverluste);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"""INTERN_NR_KREIS"" from ""VERWALTUNG_PARAMETER""");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// An empty or "0" INTERN_NR_KREIS starts internal numbering at 1. Otherwise the next
			// number comes from IdBerechnen with flag "1".
			if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "")!=0 && Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), "0")!=0)
			 {
				Bankauszug_Intklammernr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				Proverluste = "1";
				neu = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(
					ref Bankauszug_Intklammernr, ref Proverluste);
			}
			else
			 {
				neu = "1";
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Finds the account's latest statement by its highest primary key. Max returns one row
			// even when nothing matches, with an empty text, so emptiness rather than RecordCount
			// decides whether a statement exists.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"Max(""AUSZUG_ID_PK"") Auszug_ID from ""BANK_AUSZUG"" where ""BANK_ID_FK""='"+SqlText(Konto_KD_ID_FK)+@"'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			string Auszug_ID = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
			if (Borland.Delphi.Units.System.CompareStr(Auszug_ID, "")!=0)
			 {
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"""AUSZUG_NR"",
    ""AUSZUG_BLATT"",
    ""DATUM"" from ""BANK_AUSZUG"" where ""AUSZUG_ID_PK""='"+SqlText(Auszug_ID)+@"'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Takes the year from the statement date, the text from position 6 on and trimmed,
				// so dd.mm.yyyy gives yyyy.
				string Bank_Auszug_Jahr = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text.Substring(6));
				string Jahr = Datum.Substring(6);
				Kostenrechnung_KD_ID_FK = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				Kostenrechnung_KD_ID_FK1 = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				// In a new year the statement number restarts at "0001" on sheet 1. Without any
				// earlier statement both values stay null and are written as empty literals.
				if (SysUtils.StrToInt(Jahr) > SysUtils.StrToInt(Bank_Auszug_Jahr))
				 {
					Kostenrechnung_KD_ID_FK = "0001";
					Kostenrechnung_KD_ID_FK1 = "1";
				}
			}
			// kontostand_alt is the running balance carried through all inserts. It starts from
			// the latest statement's SALDO, or 0.
			string kontostand_alt = "0";
			if (Borland.Delphi.Units.System.CompareStr(Auszug_ID, "")!=0)
			 {
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"""SALDO"" from ""BANK_AUSZUG"" where ""AUSZUG_ID_PK""='"+SqlText(Auszug_ID)+@"'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount!=0)
				 {
					kontostand_alt = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
				}
				else
				 {
					kontostand_alt = "0";
				}
			}
			else
			 {
				kontostand_alt = "0";
			}
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Loads the service rows of the cash sale. This result stays open until the final
			// parameter update. Only field 2, ENTGELT, of its current record is read, for the
			// remainder further down. The queries in between use ADOQall and ADOQuery1, which
			// leaves this result untouched.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+@"""LEISTUNG_SERVICEENTGELT"".""NAME"",
    ""BARVERKAUF_SERVICE_RELATION"".""SERVICEENTGELT_ID_FK"",
    ""BARVERKAUF_SERVICE_RELATION"".""ENTGELT"",
    ""BARVERKAUF_SERVICE_RELATION"".""SERVICEENTGELT_MWST"",
    ""LEISTUNG_SERVICEENTGELT"".""MWST_SATZ"",
    ""LEISTUNG_SERVICEENTGELT"".""PRO_BERUECKSICHTIGEN"" from ""BARVERKAUF_SERVICE_RELATION"",""LEISTUNG_SERVICEENTGELT"" Where (""BARVERKAUF_SERVICE_RELATION"".""SERVICEENTGELT_ID_FK"" = ""LEISTUNG_SERVICEENTGELT"".""LEISTUNG_SERVICEENTGELT_ID_PK"") and (""BARVERKAUF_ID_FK""='"+SqlText(SysUtils.Trim(Bar_ID))+"')");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// The expense row's BETRAG stays 0, and the fee itself goes into its AUSGABE column.
			proverlust_Nettobetrag = "0";
			// The balance first drops by the whole fee. Example: SALDO 100 and Entgelt 20 give 80.
			kontostand_alt = SysUtils.FloatToStr(SysUtils.StrToFloat(kontostand_alt) - SysUtils.StrToFloat(
				   SysUtils.Trim(Entgelt))
				  );
			TADOQuery AbfrageAusgabe = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			InsertZeilen = AbfrageAusgabe.SQL;
			InsertZeilen.Clear();
			// All four inserts use the same 21 columns in the same order. Each VALUES list must
			// match it position for position, and ZAHLUNGSART_ID_FK is always written as ''.
			InsertZeilen.Add("Insert into "+@"""BANK_AUSZUG"" (""BANK_ID_FK"",""POLICE"",""KD_ID_FK"",""ZAHLUNGSART_ID_FK"",""KONTENRAHMEN_ID_FK"",""DATUM"",""EINNAHME_AUSGABE"",""BETRAG"",""EINNAHME"",""SALDO"",""TEXT"",""NOTIZ""");
			InsertZeilen.Add(@",""AUSGABE"",""MWST_PRO"",""AUSZUG_NR"",""AUSZUG_BLATT"",""BETRAG_NETTO"",""MWST_EUR"",""USER_ID_FK"",""BELEG_NR"",""INTERN_NR"")");
			// Replace(',', '.') turns a comma decimal, as FloatToStr may produce, into a dot for
			// the SQL text, so 79,5 becomes 79.5.
			InsertZeilen.Add("VALUES ('"+SqlText(Konto_KD_ID_FK)+"'"+","+"'"+SqlText(Police)+"'"+","+"'"+SqlText(KD_ID)+"'"+","+"'"+""+"'"+","+
				   "'"+SqlText(Proverlust_MwSt_id)+"'"+","+"'"+SqlText(Datum)+"'"+","+"'"+"Ausgaben"+"'"+","+"'"+SqlText(proverlust_Nettobetrag.Replace(',', '.'))+"'"+
				   ",'"+"0"+@"','"+SqlText(kontostand_alt.Replace(',', '.'))+"'"+
				   ","+"'"+"Serviceentgelt"+"'"+","+"'"+"Serviceentgelt"+"'"+","+"'"+SqlText(Entgelt.Replace(',', '.'))+@"'"+","+"'"+"0"+"'"+
				   ","+"'"+SqlText(Kostenrechnung_KD_ID_FK)+@"'"+","+"'"+SqlText(Kostenrechnung_KD_ID_FK1)+@"'"+
			  ","+"'"+"0"+@"'"+","+"'"+"0"+@"'"+","+"'"+SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User)+@"'"+
				 ","+"'"+SqlText(Belegkreis_neu)+@"'"+","+"'"+SqlText(neu)+"'"+")");
			AbfrageAusgabe.ExecSQL();
			// The internal number advances once the expense row is stored.
			neu = SysUtils.IntToStr(SysUtils.StrToInt(neu) + 1);
			TADOQuery AbfrageSaldo = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			UpdateZeilen = AbfrageSaldo.SQL;
			UpdateZeilen.Clear();
			// Writes the reduced balance to the account's BANK row so it matches the SALDO of the
			// row just inserted.
			UpdateZeilen.Add("Update "+@"""BANK"""+" Set "+@"""SALDO"""+"='"+SqlText(kontostand_alt.Replace(',', '.'))+"'"+" where "+@"""BANK_ID_PK"""+"="+"'"+SqlText(Konto_KD_ID_FK)+"'");
			AbfrageSaldo.ExecSQL();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select "+@"""DATUM"" from ""VORGANG_BARVERKAUF"" where ""BARVERKAUF_ID_PK""='"+SqlText(Bar_ID)+"'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
			// The sale's own date, not today's, selects the VAT rates below.
			string Datum_akt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
			// Picks the newest MWST_SAETZE entry dated on or before the sale date. The comparison
			// is done by the database against the date given as a text literal.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select "+@"Max(""MWST_ID_PK"") from ""MWST_SAETZE"" where "+@"""DATUM"""+" <= '"+SqlText(Datum_akt)+"'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
			string Mwst_max = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select"+@"""MWST_VOLL"",""MWST_HALB"" from ""MWST_SAETZE"" where ""MWST_ID_PK"" = '"+SqlText(Mwst_max)+"'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
			// With a nonzero Berueck the fee is split. Example: Entgelt 20 and Berueck 25 give
			// Proverl_Betrag 5. With MwSt 0.8 that leaves Proverluste 4.2, which becomes the
			// income row's BETRAG_NETTO.
			if (Borland.Delphi.Units.System.CompareStr(Berueck, "0")!=0)
			 {
				Proverl_Betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Entgelt)) * SysUtils.StrToFloat(Berueck) / 100);
				proverlust_MwSt = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(MwSt)));
				Proverluste = SysUtils.FloatToStr(SysUtils.StrToFloat(Proverl_Betrag) - SysUtils.StrToFloat(
					   proverlust_MwSt)
					  );
				// MwStArt selects the rate written as MWST_PRO and the tax account. A VOLL rate of
				// exactly "16" uses the UST_16 account. KEINE leaves the tax account null, and any
				// other value leaves proverlust_Brutto null, so the Replace call on it in the
				// income insert throws.
				if (Borland.Delphi.Units.System.CompareStr(MwStArt, "VOLL")==0)
				 {
					proverlust_Brutto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
					if (Borland.Delphi.Units.System.CompareStr(proverlust_Brutto, "16")==0)
					 {
						BuchkontoProverluste = USt_16;
					}
					else
					 {
						BuchkontoProverluste = Ust_volle;
					}
				 }
				 else					if (Borland.Delphi.Units.System.CompareStr(MwStArt, "HALB")==0)
					 {
					proverlust_Brutto = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
					BuchkontoProverluste = Ust_halbe;
				 }
				 else					if (Borland.Delphi.Units.System.CompareStr(MwStArt, "KEINE")==0)
					 {
					proverlust_Brutto = "0";
				}
				// The remainder is the first service row's ENTGELT minus the booked share. With
				// ENTGELT 20 and share 5 it is 15.
				provverlust_Nto_Ohne_proverl = SysUtils.FloatToStr(SysUtils.StrToFloat(
					   SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)
					  ) - SysUtils.StrToFloat(Proverl_Betrag));
			}
			 else			{
				// With Berueck "0" the whole fee is income with no tax, so gross, net and
				// remainder all equal Entgelt.
				Proverl_Betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(
					   SysUtils.Trim(Entgelt)
					  )
					 );
				proverlust_MwSt = "0,00";
				Proverluste = Proverl_Betrag;
				proverlust_Brutto = "0";
				provverlust_Nto_Ohne_proverl = Proverl_Betrag;
			}
			// The balance rises by the share, so 80 + 5 gives 85 in the example.
			kontostand_alt = SysUtils.FloatToStr(SysUtils.StrToFloat(kontostand_alt) + SysUtils.StrToFloat(
				   SysUtils.Trim(Proverl_Betrag)
				  )
				 );
			// The income account follows the trimmed Berueck. Any value other than 100, 25, 5 or 0
			// leaves it null, which is written as ''.
			if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Berueck), "100")==0)
			 {
				Proverlusten_Kontorahmen = se_100;
			}
			 else			if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Berueck), "25")==0)
				 {
				Proverlusten_Kontorahmen = se_25;
			 }
			 else				if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Berueck), "5")==0)
				 {
				Proverlusten_Kontorahmen = se_5;
			 }
			 else				if (Borland.Delphi.Units.System.CompareStr(SysUtils.Trim(Berueck), "0")==0)
				 {
				Proverlusten_Kontorahmen = se_0;
			}
			TADOQuery AbfrageEinnahme = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			InsertZeilen = AbfrageEinnahme.SQL;
			InsertZeilen.Clear();
			// Income row: BETRAG and EINNAHME hold the share, MWST_PRO the rate, BETRAG_NETTO the
			// net part, MWST_EUR the tax amount, and SALDO the raised balance.
			InsertZeilen.Add("Insert into "+@"""BANK_AUSZUG"" (""BANK_ID_FK"",""POLICE"",""KD_ID_FK"",""ZAHLUNGSART_ID_FK"",""KONTENRAHMEN_ID_FK"",""DATUM"",""EINNAHME_AUSGABE"",""BETRAG"",""EINNAHME"",""SALDO"",""TEXT"",""NOTIZ""");
			InsertZeilen.Add(@",""AUSGABE"",""MWST_PRO"",""AUSZUG_NR"",""AUSZUG_BLATT"",""BETRAG_NETTO"",""MWST_EUR"",""USER_ID_FK"",""BELEG_NR"",""INTERN_NR"")");
			InsertZeilen.Add("VALUES ('"+SqlText(Konto_KD_ID_FK)+"'"+","+"'"+SqlText(Police)+"'"+","+"'"+SqlText(KD_ID)+"'"+","+"'"+""+"'"+","+
				   "'"+SqlText(Proverlusten_Kontorahmen)+"'"+","+"'"+SqlText(Datum)+"'"+","+"'"+"Einnahmen"+"'"+","+"'"+SqlText(Proverl_Betrag.Replace(',', '.'))+@"'"+
				   ","+"'"+SqlText(Proverl_Betrag.Replace(',', '.'))+"'"+","+"'"+SqlText(kontostand_alt.Replace(',', '.'))+@"'"+
				   ","+"'"+"Serviceentgelt"+"'"+","+"'"+"Serviceentgelt"+"'"+","+"'"+"0"+"'"+","+"'"+SqlText(proverlust_Brutto.Replace(',', '.'))+@"'"+
				   ","+"'"+SqlText(Kostenrechnung_KD_ID_FK)+@"'"+","+"'"+SqlText(Kostenrechnung_KD_ID_FK1)+@"'"+","+"'"+SqlText(Proverluste.Replace(',', '.'))+@"'"+","+"'"+SqlText(proverlust_MwSt.Replace(',', '.'))+"'"+
				   ","+"'"+SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User)+@"'"+","+"'"+SqlText(Belegkreis_neu)+@"'"+","+"'"+SqlText(neu)+"'"+")");
			AbfrageEinnahme.ExecSQL();
			// Tax row, written only when Berueck is nonzero. It repeats the share as BETRAG, puts
			// the tax amount into EINNAHME and books it to the tax account chosen above. The
			// balance is not changed for it.
			if (Borland.Delphi.Units.System.CompareStr(Berueck, "0")!=0)
			 {
				TADOQuery AbfrageMwSt = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
				ZusatzZeilen = AbfrageMwSt.SQL;
				ZusatzZeilen.Clear();
				ZusatzZeilen.Add("Insert into "+@"""BANK_AUSZUG"" (""BANK_ID_FK"",""POLICE"",""KD_ID_FK"",""ZAHLUNGSART_ID_FK"",""KONTENRAHMEN_ID_FK"",""DATUM"",""EINNAHME_AUSGABE"",""BETRAG"",""EINNAHME"",""SALDO"",""TEXT"",""NOTIZ""");
				ZusatzZeilen.Add(@",""AUSGABE"",""MWST_PRO"",""AUSZUG_NR"",""AUSZUG_BLATT"",""BETRAG_NETTO"",""MWST_EUR"",""USER_ID_FK"",""BELEG_NR"",""INTERN_NR"")");
				ZusatzZeilen.Add("VALUES ('"+SqlText(Konto_KD_ID_FK)+"'"+","+"'"+SqlText(Police)+"'"+","+"'"+SqlText(KD_ID)+"'"+","+"'"+""+"'"+","+
					   "'"+SqlText(BuchkontoProverluste)+"'"+","+"'"+SqlText(Datum)+"'"+","+"'"+"Einnahmen"+"'"+","+"'"+SqlText(Proverl_Betrag.Replace(',', '.'))+"'"+
					   ","+"'"+SqlText(proverlust_MwSt.Replace(',', '.'))+"'"+","+"'"+SqlText(kontostand_alt.Replace(',', '.'))+"'"+
					   ","+"'"+"Serviceentgelt"+"'"+","+"'"+"Serviceentgelt"+"'"+","+"'"+"0"+"'"+","+"'"+SqlText(proverlust_Brutto.Replace(',', '.'))+@"'"+","+"'"+SqlText(Kostenrechnung_KD_ID_FK)+@"'"+","+"'"+SqlText(Kostenrechnung_KD_ID_FK1)+@"'"+
					   ","+"'"+"0"+"'"+","+"'"+"0"+"'"+","+"'"+SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User)+@"'"+","+"'"+SqlText(Belegkreis_neu)+@"'"+","+"'"+SqlText(neu)+"'"+")");
				AbfrageMwSt.ExecSQL();
				// The internal number advances again after the tax row.
				neu = SysUtils.IntToStr(SysUtils.StrToInt(neu) + 1);
			}
			TADOQuery AbfrageSaldo2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
			UpdateZeilen = AbfrageSaldo2.SQL;
			UpdateZeilen.Clear();
			// Stores the balance after the share, whether or not a tax row was written.
			UpdateZeilen.Add("Update "+@"""BANK"""+" Set "+@"""SALDO"""+"='"+SqlText(kontostand_alt.Replace(',', '.'))+"'"+" where "+@"""BANK_ID_PK"""+"="+"'"+SqlText(Konto_KD_ID_FK)+"'");
			AbfrageSaldo2.ExecSQL();
			if (Borland.Delphi.Units.System.CompareStr(Berueck, "0")!=0)
			 {
				// Adds the remainder: 85 + 15 gives 100 in the example. This returns the balance
				// to its start whenever ENTGELT equals the Entgelt argument.
				kontostand_alt = SysUtils.FloatToStr(SysUtils.StrToFloat(kontostand_alt) + SysUtils.StrToFloat(
					   SysUtils.Trim(provverlust_Nto_Ohne_proverl)
					  )
					 );
				// Berueck 100 books no remainder row and makes no further SALDO update, so the sum
				// computed just above is not written anywhere.
				if (Borland.Delphi.Units.System.CompareStr(Berueck, "100")!=0)
				 {
					TADOQuery AbfrageRest = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					RestZeilen = AbfrageRest.SQL;
					RestZeilen.Clear();
					RestZeilen.Add("Insert into "+@"""BANK_AUSZUG"" (""BANK_ID_FK"",""POLICE"",""KD_ID_FK"",""ZAHLUNGSART_ID_FK"",""KONTENRAHMEN_ID_FK"",""DATUM"",""EINNAHME_AUSGABE"",""BETRAG"",""EINNAHME"",""SALDO"",""TEXT"",""NOTIZ""");
					RestZeilen.Add(@",""AUSGABE"",""MWST_PRO"",""AUSZUG_NR"",""AUSZUG_BLATT"",""BETRAG_NETTO"",""MWST_EUR"",""USER_ID_FK"",""BELEG_NR"",""INTERN_NR"")");
					// The remainder is booked as income to the SERVICEENTGELT_0 account, with no
					// tax rate or amount.
					RestZeilen.Add("VALUES ('"+SqlText(Konto_KD_ID_FK)+"'"+","+"'"+SqlText(Police)+"'"+","+"'"+SqlText(KD_ID)+"'"+","+"'"+""+"'"+","+
						   "'"+SqlText(se_0)+"'"+","+"'"+SqlText(Datum)+"'"+","+"'"+"Einnahmen"+"'"+","+"'"+SqlText(provverlust_Nto_Ohne_proverl.Replace(',', '.'))+"'"+
						   ","+"'"+SqlText(provverlust_Nto_Ohne_proverl.Replace(',', '.'))+"'"+","+"'"+SqlText(kontostand_alt.Replace(',', '.'))+"'"+
						   ","+"'"+"Serviceentgelt"+"'"+","+"'"+"Serviceentgelt"+"'"+","+"'"+"0"+"'"+","+"'"+"0"+"'"+","+"'"+SqlText(Kostenrechnung_KD_ID_FK)+@"'"+","+"'"+SqlText(Kostenrechnung_KD_ID_FK1)+@"'"+","+"'"+"0"+"'"+","+"'"+"0"+"'"+","+"'"+SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User)+@"'"+","+"'"+SqlText(Belegkreis_neu)+@"'"+","+"'"+SqlText(neu)+"'"+")");
					AbfrageRest.ExecSQL();
					TADOQuery AbfrageSaldo3 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					UpdateZeilen = AbfrageSaldo3.SQL;
					UpdateZeilen.Clear();
					UpdateZeilen.Add("Update "+@"""BANK"""+" Set "+@"""SALDO"""+"='"+SqlText(kontostand_alt.Replace(',', '.'))+"'"+
						   " where "+@"""BANK_ID_PK"""+"="+"'"+SqlText(Konto_KD_ID_FK)+"'");
					AbfrageSaldo3.ExecSQL();
				}
			}
			// Writes the new document and internal counters into parameter row 1 after all
			// inserts. Reusing ADOQAllgemain here drops the service-row result, which is no longer
			// needed.
			TADOQuery AbfrageParameter = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			ZusatzZeilen = AbfrageParameter.SQL;
			ZusatzZeilen.Clear();
			ZusatzZeilen.Add("Update "+@"""VERWALTUNG_PARAMETER"""+" Set "+@"""BELEG_NR_KREIS"""+"='"+SqlText(Belegkreis_neu)+"'"+
				   ", "+@"""INTERN_NR_KREIS"""+"="+@"'"+SqlText(neu)+@"'"+
				  " where "+@"""PARAMETER_ID_PK"""+"="+"'"+"1"+"'");
			AbfrageParameter.ExecSQL();
		}
		public TBarverkauf_Serviceentgelt_Nachbuchen(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
		}
		/// <summary>
		/// Exposed under the Delphi identifier CreateNew. Dummy and a are passed to the base
		/// constructor unchanged.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TBarverkauf_Serviceentgelt_Nachbuchen(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] Borland.Vcl.TCreateNewDataModule a)
			: base(AOwner, Dummy, a)
		{
		}

		/// <summary>
		/// Metaclass for this data module, exposed through the static Instance.
		/// </summary>
		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				// Ties the metaclass to this data module type through its runtime type handle.
				FInstanceTypeHandle = typeof(TBarverkauf_Serviceentgelt_Nachbuchen).TypeHandle;
			}
		}
	}
}

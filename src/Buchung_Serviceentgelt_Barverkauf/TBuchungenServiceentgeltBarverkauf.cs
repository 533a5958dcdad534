/*
 * Books the service fees of one cash sale as rows on the bank account named in UMBUCHUNGSKONTO. It
 * reads the selected statement entry from the main form and account ids and number counters from
 * VERWALTUNG_PARAMETER. It takes statement number, sheet and running balance from that account's
 * latest BANK_AUSZUG row. It then inserts one expense row for the summed fees and one to three
 * income rows per fee, keeping BANK.SALDO in step. All SQL runs through the shared queries of
 * DataModule1, reused by swapping their SQL text. The counters are written back to
 * VERWALTUNG_PARAMETER at the end.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Buchung_Serviceentgelt_Barverkauf
{
	/// <summary>
	/// Holds no state of its own: the booking method reads the main form and reads and writes the
	/// database through DataModule1.
	/// </summary>
	[TUnitNameAttribute("Buchung_Serviceentgelt_Barverkauf")]
	public class TBuchungenServiceentgeltBarverkauf : TDataModule
	{
		/// <summary>
		/// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so a'b
		/// becomes a''b; null yields an empty string, so the literal becomes ''.
		/// </summary>
		private static string SqlText(string Wert)
		{
			if (Wert == null)
			{
				return "";
			}
			return Wert.Replace("'", "''");
		}

		/// <summary>
		/// Builds every SQL statement by string concatenation and runs it in sequence. The fee
		/// result set opened in ADOQAllgemain must stay untouched between the summing loop and the
		/// booking loop, because the second loop rewinds and walks it again.
		/// </summary>
		public void ServiceentgeltBuchenBarverkauf()
		{
			TStrings Q, Q2, Q3, Q4;
			TADOQuery tempVar, tempVar2;
			// ext1 to ext4 are scratch values reused across steps: ext1 is first the receipt
			// counter, then the latest statement id, then each fee's booked amount; ext4 is the
			// running internal number.
			string ZELLE, Belegnr, Bankid, Kundenid, KtnrMwstUst, KtnrMwstVst, UstHoch, UstHalb, ext1, ext2, ext3, ext4;
			string ServiceUstDEUC, KtoSUstDEUC, ServiceUstDE, KtoSUstDE, Umbuchungskonto;
			string ServiceUstAT2, KtoSUstAT, ZahlungInhaberKtId;
			string ID, ID2;
			string ServiceWert, ServiceWertMwst, ServiceKonto = default, AuszugAuszugNr, Buchungstext;
			string IDWertMwst, ServiceKtOld, ServiceKt = default, ServiceKt2 = default, UStSatz, DayDate, DayMonth, MwstHalb;
			string AuszugNr, AuszugBlatt, Saldo;

			// ZELLE is written into the DATUM column of every inserted row, and its text from the
			// seventh character on is compared further down.
			ZELLE = Hauptformular.Units.Hauptformular.FHauptformular.EAuszug.Text.Trim();
			AuszugNr = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugAuszugNR.Text.Trim();
			AuszugBlatt = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugBlatt.Text.Trim();
			Belegnr = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugDocument_ID.Text.Trim();
			ID2 = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugDocumentNR.Text.Trim();
			Bankid = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugBank_ID.Text.Trim();
			Kundenid = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugVorgangKD_ID.Text.Trim();


			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add
			("Select \"ZAHLUNG_VERANSTALTER_KT_ID_FK\", \"ZAHLUNG_KUNDE_ID_FK\",\"INKASSO_PROV_MWST_KONTO_ID_FK\",\"INKASSO_PROV_KONTO_ID_FK\",\"ABZIEH_VORST_VOLL_KONTO_ID_FK\",\"ABZIEH_VORST_HALB_KONTO_ID_FK\",")	;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add
			("\"UST_VOLL\",\"UST_HALB\",\"SERVICEENTGELT_100\",\"SERVICEENTGELT_25\",\"SERVICEENTGELT_5\",\"UMBUCHUNGSKONTO\",\"SERVICEENTGELT_0\",\"UST_16\",\"VST_16\" from \"VERWALTUNG_PARAMETER\"" );
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;

			ZahlungInhaberKtId = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
			
			// Fields are read by position in the select list above, so the variable names do not
			// follow the column names. Index 4 is ABZIEH_VORST_VOLL_KONTO_ID_FK, 6 UST_VOLL, 7
			// UST_HALB, 8 to 10 SERVICEENTGELT_100/_25/_5, 11 UMBUCHUNGSKONTO, 12
			// SERVICEENTGELT_0, 13 UST_16 and 14 VST_16. Reordering the select list changes which
			// account each later row is booked to.
			KtoSUstDE = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text.Trim();
			KtoSUstAT = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text.Trim();
			KtoSUstDEUC = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text.Trim();
			KtnrMwstUst = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text.Trim();
			KtnrMwstVst = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text.Trim();
			UstHoch = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text.Trim();
			UstHalb = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text.Trim();
			Umbuchungskonto = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text.Trim();
			ServiceUstAT2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text.Trim();
			ServiceUstDEUC = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text.Trim();
			ServiceUstDE = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(14).Text.Trim();
			
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
			// Takes the id of the account's newest statement row; Max over no rows returns one row
			// with an empty value, which the check below turns into "0".
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + Umbuchungskonto + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
			
			if(SysUtils.CompareStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text,"") != 0)
			{
				AuszugAuszugNr = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
			}
			else
			{
				AuszugAuszugNr = "0";
			}
			
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"BELEG_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"" );
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
			

			ext1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
			
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active =false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear() ;
			// Checks whether a statement row already carries the current BELEG_NR_KREIS value;
			// ext2 becomes "1" if so and "0" if not.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"BELEG_NR\" from \"BANK_AUSZUG\" where \"BELEG_NR\"='"+ext1+"'" );
			Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active =true;

			if(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
			{
				ext2 = "0";
			}
			else
			{
				ext2 = "1";
			}
			
			// ID is the receipt number given to every row inserted below and written back as the
			// new BELEG_NR_KREIS; ext1 and ext2 go in by reference.
			ID = ID_Berechnung.Units.ID_Berechnung.IdBerechnung . IdBerechnen(ref ext1, ref ext2);

			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"INTERN_NR_KREIS\" from \"VERWALTUNG_PARAMETER\"" );
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
			
			// An empty or "0" INTERN_NR_KREIS makes ext4 start at "1"; otherwise IdBerechnen
			// derives it from the stored value with flag "1".
			if(SysUtils.CompareStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim(),"") != 0 && SysUtils.CompareStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim(),"0") != 0)
			{
				ext3 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
				ext2 = "1";
				ext4 = ID_Berechnung.Units.ID_Berechnung.IdBerechnung . IdBerechnen(ref ext3, ref ext2);
			}
			else
			{
				ext4 = "1";
			}
			
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"BANK_ID_FK\"='" + Umbuchungskonto + "'");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
			
			ext1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
			
			// When the account has an earlier row, statement number and sheet come from it instead
			// of the form, unless the form value is newer.
			if(SysUtils.CompareStr(ext1,"") != 0)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSZUG_NR\",\"AUSZUG_BLATT\",\"DATUM\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + ext1 + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
			
			
			
				// Both texts are cut from the seventh character on and parsed by StrToInt. A text
				// shorter than six characters or a non-integer tail raises an exception before
				// anything is written.
				ServiceWert = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text.Substring(6).Trim();
				
				Buchungstext = ZELLE.Substring(6);
				
				// A larger form value restarts numbering at statement "0001", sheet "1"; an equal
				// or smaller one keeps the newest row's number and sheet.
				if(SysUtils.StrToInt(Buchungstext) > SysUtils.StrToInt(ServiceWert))
				{
					AuszugNr = "0001";
					AuszugBlatt = "1";
				}
				else
				{
					AuszugNr = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
					AuszugBlatt = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text.Trim();
				}
			}
			
			// Saldo is the running account balance, taken from the newest statement row or "0"
			// when there is none; every insert below stores it and copies it to BANK.SALDO.
			Saldo = "0";
			if(SysUtils.CompareStr(ext1,"") != 0)
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"SALDO\" from \"BANK_AUSZUG\" where \"AUSZUG_ID_PK\"='" + ext1 + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
				
				if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
				{
					Saldo = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
				}
				else
				{
					Saldo = "0";
				}
			}
			else
			{
				Saldo = "0";
			}
			
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =false;
			
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear() ;
			// Column positions used below: 2 ENTGELT, 3 SERVICEENTGELT_MWST, 4 MWST_SATZ, 5
			// PRO_BERUECKSICHTIGEN. The join yields one row per fee linked to the cash sale.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LEISTUNG_SERVICEENTGELT\".\"NAME\", \"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\", \"BARVERKAUF_SERVICE_RELATION\".\"ENTGELT\",\"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_MWST\",\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\"," );
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\" from \"BARVERKAUF_SERVICE_RELATION\",\"LEISTUNG_SERVICEENTGELT\" Where (\"BARVERKAUF_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and (\"BARVERKAUF_ID_FK\"='" + SqlText(SysUtils.Trim(Belegnr)) + "'" + ")");

			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active =true;
			
			IDWertMwst = "0";
			ServiceKtOld = "0";
			
			// With no linked fees, nothing is booked, but the counters are still written back at
			// the end.
			if(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0)
			{
				while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
				{
					// Sums ENTGELT over all fees into ServiceKtOld. A "0" total takes the row's
					// value directly, which equals adding it to zero. Fees of 10 and 5,5 give
					// "10", then "15,5", with FloatToStr using the locale decimal separator.
					if(SysUtils.CompareStr(ServiceKtOld,"0") == 0)
					{
						IDWertMwst = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)));
						ServiceKtOld = IDWertMwst;
					}
					else
					{
						IDWertMwst = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)));
						ServiceKtOld = SysUtils.FloatToStr((SysUtils.StrToFloat(IDWertMwst) + SysUtils.StrToFloat(ServiceKtOld)));
					}
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
					
				// The whole fee total leaves the balance in one expense row; the per-fee income
				// rows below add the same amounts back.
				Saldo = SysUtils.FloatToStr((SysUtils.StrToFloat(Saldo) - SysUtils.StrToFloat(SysUtils.Trim(ServiceKtOld))));
				
				tempVar = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
				Q = tempVar.SQL;
				Q.Clear();
				Q.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
				Q.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
				// Replace(',','.') turns the locale decimal comma into the dot SQL expects. The
				// expense row books the total as BETRAG and AUSGABE, with EINNAHME and the tax
				// columns "0", on the ZAHLUNG_VERANSTALTER_KT_ID_FK account.
				Q.Add("VALUES ('" + Umbuchungskonto + "'" + "," + "'" + SqlText(ID2) + "'" + "," + "'" + SqlText(Kundenid) + "'" + "," + "''" + "," + "'" + ZahlungInhaberKtId + "'" + "," + "'" + SqlText(ZELLE) + "'" + "," + "'" + "Ausgaben" + "'" + "," + "'" +ServiceKtOld.Replace(',','.') + "'");
				Q.Add(",'0','" + Saldo.Replace(',','.') + "'" + "," + "'"+ "Serviceentgelt" + "'" + "," + "'" +"Serviceentgelt" + "'" + "," + "'" + ServiceKtOld.Replace(',','.') + "'" + "," + "'" + "0" + "'" + "," + "'" + SqlText(AuszugNr) + "'" + "," + "'" + SqlText(AuszugBlatt) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'"+ "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'"+  "," + "'" + ID + "'" + "," + "'" + ext4 + "'" +")");
				tempVar.ExecSQL();

				tempVar = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
				Q2 = tempVar.SQL;
				Q2.Clear();
				Q2.Add("Update \"BANK\" Set \"SALDO\"='" + Saldo.Replace(',','.') + "'" + " where \"BANK_ID_PK\"=" + "'" + Umbuchungskonto + "'");
				tempVar.ExecSQL();
				//Add Service fee
				ServiceKtOld = "0";
				IDWertMwst = "0";
				
				// Tax rates are read through ADOQuery1 so that ADOQAllgemain keeps the fee rows
				// for the second pass.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active  = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select \"DATUM\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_ID_PK\"='"+SqlText(Belegnr)+"'" );
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active  = true;
				
				DayDate = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);	
				
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active  = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				// Picks the newest rate row dated on or before the sale date; its MWST_VOLL and
				// MWST_HALB stay loaded in ADOQuery1 for the whole loop.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select Max(\"MWST_ID_PK\") from \"MWST_SAETZE\" where \"DATUM\" <= '" + DayDate + "'" );
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active  = true;
				
				DayMonth = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
				
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active  = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add("Select\"MWST_VOLL\",\"MWST_HALB\" from \"MWST_SAETZE\" where \"MWST_ID_PK\" = '" + DayMonth + "'" );
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active  = true;

				// Rewinds to the first fee, since the summing loop left the cursor at Eof.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.First();
				while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
				{
					// Internal numbers per fee: starting from N, the income row and its tax row
					// get N+1 and the third row N+2; the next fee starts at N+3. A fee with
					// PRO_BERUECKSICHTIGEN "0" uses one number only.
					ext4 = SysUtils.IntToStr(SysUtils.StrToInt(ext4) + 1);
					// MwstHalb holds PRO_BERUECKSICHTIGEN, the percentage of the fee booked as the
					// first portion.
					MwstHalb = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text);
					
					UStSatz = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
					
					if(SysUtils.CompareStr(MwstHalb,"0") != 0)
					{
						// Splits the fee. ENTGELT 20 with percentage 25 gives ext1 = 5; with
						// SERVICEENTGELT_MWST 0,8 the net amount ServiceWertMwst is 4,2.
						// ServiceWert, the remaining 15, is set below.
						ext1 = SysUtils.FloatToStr((SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) * SysUtils.StrToFloat(MwstHalb) / 100));
						
						IDWertMwst = SysUtils.FloatToStr(SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)));
					
						ServiceWertMwst = SysUtils.FloatToStr((SysUtils.StrToFloat(ext1) - SysUtils.StrToFloat(IDWertMwst)));
						
						// ServiceKt is the rate from the matched MWST_SAETZE row. VOLL books tax
						// to the UST_16 column's account when that rate reads "16", else to
						// UST_VOLL's; HALB books to UST_HALB's; KEINE leaves rate "0".
						if(SysUtils.CompareStr(UStSatz,"VOLL") == 0)
						{
							ServiceKt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
							if(SysUtils.CompareStr(ServiceKt,"16") == 0)
							{
								ServiceKt2 = ServiceUstDEUC;
							}
							else
							{
								ServiceKt2 = KtoSUstDEUC;
							}
						}
						else if(SysUtils.CompareStr(UStSatz,"HALB") == 0)
						{
							ServiceKt = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
							ServiceKt2 = KtnrMwstUst;
						}
						else if( SysUtils.CompareStr(UStSatz,"KEINE") == 0)
						{
							ServiceKt = "0";
						}
						
						ServiceWert = SysUtils.FloatToStr((SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) - SysUtils.StrToFloat(ext1)));
					}
					else
					{	
						// A zero percentage books the whole fee as one income row with no tax
						// share.
						ext1 = SysUtils.FloatToStr((SysUtils.StrToFloat(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))));
						IDWertMwst = "0,00";
						ServiceWertMwst = ext1;
						ServiceKt = "0";
						ServiceWert = ext1;
					}
					
					// Adds the first portion to the balance before it is stored in the rows below.
					Saldo = SysUtils.FloatToStr((SysUtils.StrToFloat(Saldo) + SysUtils.StrToFloat(SysUtils.Trim(ext1))));

					// The income account follows the percentage: "100", "25", "5" and "0" map to
					// the SERVICEENTGELT_100, _25, _5 and _0 accounts; any other value keeps the
					// account from the previous fee.
					if(SysUtils.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text),"100") == 0)
					{
						ServiceKonto = KtnrMwstVst;
					}									
					else if(SysUtils.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text),"25") == 0)
					{
						ServiceKonto = UstHoch;
					}
					else if(SysUtils.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text),"5") == 0)
					{
						ServiceKonto = UstHalb;
					}
					else if(SysUtils.CompareStr(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text),"0") == 0)
					{
						ServiceKonto = ServiceUstAT2;
					}
					
					tempVar = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					Q = tempVar.SQL;
					Q.Clear();
					Q.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
					Q.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
					// Income row for the first portion: BETRAG and EINNAHME are ext1, MWST_PRO the
					// rate, BETRAG_NETTO the net amount and MWST_EUR the tax.
					Q.Add("VALUES ('" + Umbuchungskonto + "'" + "," + "'" + SqlText(ID2) + "'" + "," + "'" + SqlText(Kundenid) + "'" + "," + "''" + "," + "'" + ServiceKonto + "'" + "," + "'" + SqlText(ZELLE) + "'" + "," + "'" + "Einnahmen" + "'" + "," + "'" + ext1.Replace(',','.') + "'");
					Q.Add(",'" + ext1.Replace(',','.') + "'" + "," + "'" + Saldo.Replace(',','.') + "'" + "," + "'"+ "Serviceentgelt" + "'" + "," + "'" +"Serviceentgelt" + "'" + "," + "'" + "0" + "'" + "," + "'" + ServiceKt.Replace(',','.') + "'"+ "," + "'" + SqlText(AuszugNr) + "'" + "," + "'" + SqlText(AuszugBlatt) + "'" + "," + "'" + ServiceWertMwst.Replace(',','.') + "'" + "," + "'" + IDWertMwst.Replace(',','.') + "'"+  "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'"+  "," + "'" + ID + "'" + "," + "'" + ext4 + "'" + ")");
					tempVar.ExecSQL();
					
					// Tax row on the tax account: BETRAG ext1 and EINNAHME the tax amount, with
					// the same balance and internal number as the income row.
					if(SysUtils.CompareStr(MwstHalb,"0") != 0)
					{
						tempVar = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
						Q2 = tempVar.SQL;
						Q2.Clear();
						Q2.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
						Q2.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
						Q2.Add("VALUES ('" + Umbuchungskonto + "'" + "," + "'" + SqlText(ID2) + "'" + "," + "'" + SqlText(Kundenid) + "'" + "," + "''" + "," + "'" + ServiceKt2 + "'" + "," + "'" + SqlText(ZELLE) + "'" + "," + "'" + "Einnahmen" + "'" + "," + "'" + ext1.Replace(',','.') + "'");
						Q2.Add(",'" + IDWertMwst.Replace(',','.') + "'" + "," + "'" + Saldo.Replace(',','.') + "'" + "," + "'"+ "Serviceentgelt" + "'" + "," + "'" +"Serviceentgelt" + "'" + "," + "'" + "0" + "'" + "," + "'" + ServiceKt.Replace(',','.') + "'"+ "," + "'" + SqlText(AuszugNr) + "'" + "," + "'" + SqlText(AuszugBlatt) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'"+  "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'"+  "," + "'" + ID + "'" + "," + "'" + ext4 + "'" + ")");
						tempVar.ExecSQL();
						ext4 = SysUtils.IntToStr(SysUtils.StrToInt(ext4) + 1);
					}
					
					tempVar2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					Q = tempVar2.SQL;
					Q.Clear();
					Q.Add("Update \"BANK\" Set \"SALDO\"='" + Saldo.Replace(',','.') + "'" + " where \"BANK_ID_PK\"=" + "'" + Umbuchungskonto + "'");
					tempVar2.ExecSQL();

					// The remainder comes back into the balance. At 100 percent ServiceWert is 20
					// - 20*100/100 = 0, so the balance is unchanged and no third row is written.
					// With 25 percent the fee returns 5 + 15 = 20, matching what the expense row
					// removed.
					if(SysUtils.CompareStr(MwstHalb,"0") != 0)
					{
						Saldo = SysUtils.FloatToStr((SysUtils.StrToFloat(Saldo) + SysUtils.StrToFloat(SysUtils.Trim(ServiceWert))));
						if(SysUtils.CompareStr(MwstHalb,"100") != 0)
						{
							tempVar = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
							Q3 = tempVar.SQL;
							Q3.Clear();
							Q3.Add("Insert into \"BANK_AUSZUG\" (\"BANK_ID_FK\",\"POLICE\",\"KD_ID_FK\",\"ZAHLUNGSART_ID_FK\",\"KONTENRAHMEN_ID_FK\",\"DATUM\",\"EINNAHME_AUSGABE\",\"BETRAG\",\"EINNAHME\",\"SALDO\",\"TEXT\",\"NOTIZ\"");
							Q3.Add(",\"AUSGABE\",\"MWST_PRO\",\"AUSZUG_NR\",\"AUSZUG_BLATT\",\"BETRAG_NETTO\",\"MWST_EUR\",\"USER_ID_FK\",\"BELEG_NR\",\"INTERN_NR\")");
							// Third row books the remainder ServiceWert on the SERVICEENTGELT_0
							// account with rate "0".
							Q3.Add("VALUES ('" + Umbuchungskonto + "'" + "," + "'" + SqlText(ID2) + "'" + "," + "'" + SqlText(Kundenid) + "'" + "," + "''" + "," + "'" + ServiceUstAT2 + "'" + "," + "'" + SqlText(ZELLE) + "'" + "," + "'" + "Einnahmen" + "'" + "," + "'" + ServiceWert.Replace(',','.') + "'");
							Q3.Add(",'" + ServiceWert.Replace(',','.') + "'" + "," + "'" + Saldo.Replace(',','.') + "'" + "," + "'"+ "Serviceentgelt" + "'" + "," + "'" +"Serviceentgelt" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'"+ "," + "'" + SqlText(AuszugNr) + "'" + "," + "'" + SqlText(AuszugBlatt) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'"+  "," + "'" + SqlText(Hauptformular.Units.Hauptformular.FHauptformular.User) + "'"+  "," + "'" + ID + "'" + "," + "'" + ext4 + "'" +")");
						
							tempVar.ExecSQL();

							tempVar2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
							Q4 = tempVar2.SQL;
							Q4.Clear();
							Q4.Add("Update \"BANK\" Set \"SALDO\"='" + Saldo.Replace(',','.') + "'" + " where \"BANK_ID_PK\"=" + "'" + Umbuchungskonto + "'");
							tempVar2.ExecSQL();
						}
					}					
					
					// Resets per-fee values so a KEINE or unmatched MWST_SATZ row starts with rate
					// "0".
					ext1 = "0";
					ServiceWertMwst = "0";
					IDWertMwst = "0";
					ServiceKt = "0";
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
			}

			tempVar2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
			Q = tempVar2.SQL;
			Q.Clear();
			// Stores the used receipt number and the last internal number in the parameter row
			// with id '1', so the next booking continues from them.
			Q.Add("Update \"VERWALTUNG_PARAMETER\" Set \"BELEG_NR_KREIS\"='" + ID + "'" +  ", \"INTERN_NR_KREIS\"=" + "'" + ext4 + "'" + " where \"PARAMETER_ID_PK\"="+ "'" +"1"+ "'");
			tempVar2.ExecSQL();
			
			// Returns the cursor to the statement text field.
			TWinControl TempControl = Hauptformular.Units.Hauptformular.FHauptformular.EAuszugText;
			TempControl.SetFocus();

		}
		/// <summary>
		/// Forces the static constructor of the Buchung_Serviceentgelt_Barverkauf unit type to run
		/// before this class is first used.
		/// </summary>
		static TBuchungenServiceentgeltBarverkauf()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Buchung_Serviceentgelt_Barverkauf.Units.Buchung_Serviceentgelt_Barverkauf).TypeHandle);
		}

		/// <param name="AOwner"></param>
		public TBuchungenServiceentgeltBarverkauf(Component AOwner) : base(AOwner)
		{
		}

		/// <param name="AOwner"></param>
		/// <param name="Dummy">Just here to differentiate the constructors.</param>
		[TIdentifierAttribute("CreateNew")]
		public TBuchungenServiceentgeltBarverkauf(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue((TCreateNewDataModule)0)] TCreateNewDataModule a) : base(AOwner, Dummy, a)
		{
		}

		/// <summary>
		/// Describes this data module class by recording its runtime type handle in
		/// FInstanceTypeHandle; Instance is created once, when Meta is first initialized.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TBuchungenServiceentgeltBarverkauf).TypeHandle;
			}
		}
	}
}

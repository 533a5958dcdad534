/*
 * Copies one VORGANG row under a newly allocated ID and then shows the copy in a stored-procedure
 * result list. Vorgang_Dupl reads the ID counter from VERWALTUNG_PARAMETER and has
 * TIDBerechnung.IdBerechnen advance it when that ID is already in VORGANG. It writes the counter
 * back, then inserts the copied VORGANG row, one VORGANG_REISENDE row and one VORGANG_ZAHLUNGEN
 * row under the new ID. All SQL runs through the shared queries ADOQAllgemain and ADOQall on
 * DataModule1, so each step clears and refills their SQL text before running it. Every
 * database-sourced value is passed through SqlText before it is spliced into the SQL.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Duplizierung
{
	namespace Units
	{
		/// <summary>
		/// Unit-level holder for the shared TDuplizierung reference; as a static field of class
		/// type it stays null until something assigns it.
		/// </summary>
		[Borland.Delphi.TUnitNameAttribute("Duplizierung")]
		public sealed class Duplizierung
		{
			public static TDuplizierung Duplizieren;
		}
	}
	
	[Borland.Delphi.TUnitNameAttribute("Duplizierung")]
	public class TDuplizierung : Borland.Vcl.TDataModule
	{
		/// <summary>
		/// Forces the unit holder's static initialization to run before any member of TDuplizierung
		/// is used.
		/// </summary>
		static TDuplizierung()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Duplizierung.Units.Duplizierung).TypeHandle);
		}
		public TDuplizierung(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TDuplizierung(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] Int32 Dummy, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCreateNewDataModule)0)] Borland.Vcl.TCreateNewDataModule a):base(AOwner, Dummy, a)
		{
		}
		/// <summary>
		/// Escapes a value for use inside a single-quoted SQL literal by doubling each quote, so
		/// O'Brien becomes O''Brien. A null value is returned unchanged as null.
		/// </summary>
		private static System.String SqlText(System.String wert)
		{
			if (wert == null)
			{
				return wert;
			}
			return wert.Replace("'", "''");
		}
		/// <summary>
		/// Vorgang_ID names the source row to copy. It is read but never assigned, so the caller
		/// gets no new ID back through this ref parameter. The new ID exists only in the database
		/// and in the stored-procedure parameter.
		/// </summary>
		public void Vorgang_Dupl(ref System.String Vorgang_ID)
		{
			{
				// Reads the stored ID counter from the first row of VERWALTUNG_PARAMETER. The
				// update below writes only the row with PARAMETER_ID_PK '1', so a single parameter
				// row is assumed.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				System.String Vorgang_ID_alt = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
				// Checks whether the stored ID is already used by a VORGANG row.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"VORGANG_ID_PK\" from \"VORGANG\" where \"VORGANG_ID_PK\"='" + SqlText(Vorgang_ID_alt) + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
				System.String aNR2 = new string('\0', 1);
				// "0" tells IdBerechnen to reuse the stored ID unchanged, because no VORGANG row
				// has it yet; "1" makes it compute the next number.
				if (Datenmodul.Units.Datenmodul.DataModule1.ADOQall.RecordCount == 0)
				{
					aNR2 = "0";
				} 
				else
				{
					aNR2 = "1";
				}
				// Example: the counter holds "00000123" and a VORGANG row with that ID exists, so
				// aNR2 is "1" and ID_kl becomes "00000124". If no such row exists, ID_kl is
				// "00000123" itself.
				System.String ID_kl = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref Vorgang_ID_alt, ref aNR2);
				{
					// dum1 is the same object as ADOQAllgemain, not a second query. Every later
					// use of dum1, dum2 or dum3 therefore overwrites the SQL text of the previous
					// step.
					Borland.Vcl.TADOQuery dum1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					dum1.SQL.Clear();
					// The counter is written back before the copy is inserted. The next call then
					// starts from ID_kl and finds it used in VORGANG.
					dum1.SQL.Add("Update \"VERWALTUNG_PARAMETER\" Set \"VORGANG_ID_FK\"='" + SqlText(ID_kl) + "'" + " where \"PARAMETER_ID_PK\" ='1'");
					dum1.ExecSQL();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Clear();
					// Loads the source row. The fields below are read by position, so they depend
					// on the column order of VORGANG.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.SQL.Add("Select * from \"VORGANG\" where \"VORGANG_ID_PK\"='" + SqlText(Vorgang_ID) + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Active = true;
					System.String kundeId = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(2).Text);
					System.String reisetyp = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(3).Text);
					System.String vom = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(4).Text);
					System.String bis = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(5).Text);
					System.String dauer = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(6).Text);
					System.String personen = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(7).Text);
					System.String zielAb = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(8).Text);
					System.String zielZiel = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(9).Text);
					// These columns are not copied but reset. There are no documents and no
					// appointment, status is "1" and invoice number is "0", and the completion,
					// credit-note, offer, cancellation and archive columns are left empty.
					System.String unterlageEingang = "";
					System.String unterlageAusgang = "";
					System.String status = "1";
					System.String termin = "";
					System.String buchungsart = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(14).Text);
					System.String benutzer = Hauptformular.Units.Hauptformular.FHauptformular.User;
					// DATUM and ANGELEGT_ZAHL-style time below come from the current clock,
					// converted by DateToStr and TimeToStr with the machine's locale settings, not
					// from the source row.
					System.String datum = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now().Date());
					System.String notiz = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(17).Text);
					System.String rechnungsNr = "0";
					System.String anzahlung = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(19).Text);
					System.String umsatz = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQall.Fields.get_Fields(20).Text);
					System.String AABGESCHLOSSEN = new string('\0', 1);
					System.String AGUTSCHRIFT_NR = new string('\0', 1);
					System.String AANGEBOT_NR = new string('\0', 1);
					System.String ASTORNO_NR = new string('\0', 1);
					AABGESCHLOSSEN = "";
					AGUTSCHRIFT_NR = "";
					AANGEBOT_NR = "";
					ASTORNO_NR = "";
					Borland.Delphi.TDateTime zeit = new Borland.Delphi.TDateTime();
					zeit = Borland.Vcl.Units.SysUtils.Now().Time();
					dum1.SQL.Clear();
					// The column list spans two SQL.Add calls and must stay in the same order as
					// the values added after it. Note that UMSATZ comes before USER_ID_FK and
					// ANZAHLUNG here, unlike the order in which the fields were read.
					dum1.SQL.Add("Insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\",\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"NOTIZ\",");
					dum1.SQL.Add("\"RECHNUNGS_NR\",\"UMSATZ\",\"USER_ID_FK\",\"ANZAHLUNG\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ANGEBOT_NR\",\"STORNO_NR\",\"ARCHIV\",\"ANGELEGT_ZEIT\")");
					dum1.SQL.Add("VALUES ('" + SqlText(ID_kl) + "'" + "," + "'" + SqlText(kundeId) + "'" + "," + "'" + SqlText(reisetyp) + "'" + "," + "'" + SqlText(vom) + "'" + "," + "'" + SqlText(bis) + "'" + "," + "'" + SqlText(dauer) + "'" + ",");
					dum1.SQL.Add("'" + SqlText(personen) + "'" + "," + "'" + SqlText(zielAb) + "'" + "," + "'" + SqlText(zielZiel) + "'" + "," + "'" + unterlageEingang + "'" + "," + "'" + unterlageAusgang + "'" + "," + "'" + status + "'" + "," + "'" + termin + "'" + ",");
					// Only the down payment gets its commas turned into dots, so "150,50" is
					// stored as "150.50".
					dum1.SQL.Add("'" + SqlText(buchungsart) + "'" + "," + "'" + datum + "'" + "," + "'" + SqlText(notiz) + "'" + "," + "'" + rechnungsNr + "'" + "," + "'" + SqlText(umsatz) + "'" + "," + "'" + SqlText(benutzer) + "'" + "," + "'" + SqlText(anzahlung.Replace(',', '.')) + "'" + "," + "'" + AABGESCHLOSSEN + "'" + "," + "'" + AGUTSCHRIFT_NR + "'" + "," + "'" + AANGEBOT_NR + "'" + "," + "'" + ASTORNO_NR + "'" + "," + "'" + "" + "'" + "," + "'" + Borland.Vcl.Units.SysUtils.TimeToStr(zeit) + "'" + ")");
					dum1.ExecSQL();
					// Customer names are fetched by the copied KD_ID_FK. They must be read into
					// locals before dum2 reuses the same query for the insert.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME1\",\"NAME2\" From \"KUNDE\" where \"KD_ID_PK\"='" + SqlText(kundeId) + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					System.String kdName1 = new string('\0', 1);
					System.String kdName2 = new string('\0', 1);
					kdName1 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
					kdName2 = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
					{
						Borland.Vcl.TADOQuery dum2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						dum2.SQL.Clear();
						// The copy gets exactly one traveller, numbered "01", taken from the
						// customer's own names. Any travellers of the source transaction are not
						// copied.
						dum2.SQL.Add("Insert into \"VORGANG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_ID_FK\",\"NR_REISENDE\",\"NAME1\",\"NAME2\")");
						dum2.SQL.Add("VALUES ('" + SqlText(ID_kl) + "'" + "," + "'" + SqlText(kundeId) + "'" + "," + "'" + "01" + "'" + "," + "'" + SqlText(kdName1) + "'" + "," + "'" + SqlText(kdName2) + "'" + ")");
						dum2.ExecSQL();
					}
					{
						Borland.Vcl.TADOQuery dum3 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						dum3.SQL.Clear();
						// The payment row for the copy starts with every amount set to "0",
						// independent of the source's payments.
						dum3.SQL.Add("Insert into \"VORGANG_ZAHLUNGEN\" (\"VORGANG_ID_FK\",\"VERANSTALTER_ZAHLUNG\",\"VERANSTALTER_RESTZAHLUNG\",\"ZAHLUNG\",\"ANZAHLUNG\",\"PREIS\",\"INKASSO\",\"RESTZAHLUNG\")");
						dum3.SQL.Add("VALUES ('" + SqlText(ID_kl) + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + "," + "'" + "0" + "'" + ")");
						dum3.ExecSQL();
					}
				}
				System.String lFID = "VORGANG_ID";
				{
					// Reopens the list procedure for the new ID. It is closed first so the changed
					// VORGANG_ID parameter takes effect on reopen.
					Borland.Vcl.TADOStoredProc liste = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
					liste.Active = false;
					liste.Parameters.ParamByName(lFID).Value = ID_kl;
					liste.Prepared = true;
					liste.Active = true;
					// Rebinds the data source so controls using DSProc_VORGAN_LISTE show the
					// procedure's result for the copy.
					Datenmodul.Units.Datenmodul.DataModule1.DSProc_VORGAN_LISTE.DataSet = Datenmodul.Units.Datenmodul.DataModule1.ADOStoredProc_Vorgang_Liste_Rueck;
				}
			}
		}

		/// <summary>
		/// Metaclass object whose constructor stores the type handle of TDuplizierung, tying this
		/// metaclass to that type.
		/// </summary>
		public new class Meta : Borland.Vcl.TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TDuplizierung).TypeHandle;
			}
		}
	}
}

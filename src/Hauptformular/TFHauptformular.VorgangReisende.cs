/*
 * Manages the list of travellers (VORGANG_REISENDE rows) for one booking case on the main form,
 * plus three tab and grid handlers that pass a mode string to other units. TSReisendeShow works
 * out the case ID from whichever view flag is set and loads that case's customer. It makes sure
 * the customer has a KUNDE_AP row with ID '0' and is entered as the first traveller, then opens
 * the two DataModule1 datasets behind the candidate grid and the traveller grid. The add and
 * delete handlers read the case ID back from the LVorgang caption that TSReisendeShow writes,
 * change VORGANG_REISENDE through the shared ADOQAllgemain query, and reopen ADODSVorgangReisende
 * so the grid shows the change. SQL is built by string concatenation, and values taken from the
 * form or from query results go through SqlMaskieren.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Borland.Vcl;
using Borland.Vcl.Units;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

using Borland.Delphi;

namespace Hauptformular
{
	/// <summary>
	///Hauptformular
	/// </summary>
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		public void TSUnterkunftShow(object Sender)
		{
			string Wahl;
			Wahl = "DetailAzeigen";
			// Wahl is passed by ref, so the called method receives the mode string and may also
			// change it.
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAnzeigen(ref Wahl);
		}
		public void DBGridLeistungsartDblClick(object Sender)
		{
			string Wahl;
			Wahl = "Zuordnen";
			// A double click on the service type grid asks the service type unit to assign the
			// selected entry, using the "Zuordnen" mode string.
			VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartZuordnen(ref Wahl);
		}
		public void TSReisezielShow(object Sender)
		{
			string Wahl;
			Wahl = "Aunzeigen";
			// Passes the mode string by ref to the destination unit's display routine.
			VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAnzeigen(ref Wahl);
		}
		/// <summary>
		/// Adds the person selected in DBGridVorgangAP as a new traveller of the current case,
		/// numbering it one past the highest existing NR_REISENDE, then reloads the traveller grid.
		/// </summary>
		public void BitBtnVorgangReisendeHinuzufuegenClick(object Sender)
		{
			int i;
			int n = 0;
			int k;
			int Stelle;
			string KDID = String.Empty;
			string APID;
			string Name1;
			string KD_AP_ID = String.Empty;
			string blVorgID_FK;
			// Field indexes 1 to 4 match the order KD_AP_ID_PK, NAME1, NAME2, KD_ID_FK that
			// TSReisendeShow selects for ADODSVorgangReisendeAP. A KD_AP_ID_PK of "0" is the row
			// TSReisendeShow creates for the customer, so that traveller is linked by customer ID,
			// and any other row is linked by its KUNDE_AP ID.
			if ((SysUtils.Trim(DBGridVorgangAP.get_Fields(1).Text) == "0"))
			{
				KDID = DBGridVorgangAP.get_Fields(4).Text;
			} 
			else
			{
				KD_AP_ID = DBGridVorgangAP.get_Fields(1).Text;
			} 
			blVorgID_FK = SysUtils.Trim(LVorgang.Caption);
			// TSReisendeShow sets the caption to "Vorgang: " plus the ID. Dropping the first 8
			// characters ("Vorgang:") and trimming leaves the ID. A caption shorter than 8
			// characters makes Substring throw.
			blVorgID_FK = SysUtils.Trim(blVorgID_FK.Substring(8));
			Name1 = DBGridVorgangAP.get_Fields(2).Text;
			// The value of field 3 goes into the NAME2 column of the insert below.
			APID = DBGridVorgangAP.get_Fields(3).Text;
			// The dataset has to be closed before CommandText changes and reopened afterwards to
			// run the new query.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Active = false;
			// An aggregate query without GROUP BY returns one row even when the case has no
			// travellers yet. In that case the max is NULL and its field text comes back empty.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.CommandText = ("Select max(\"NR_REISENDE\") \"NR\" from\"VORGANG_REISENDE\" where \"VORGANG_ID_FK\" ='" + SqlMaskieren(blVorgID_FK)) + "'";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Active = true;
			int RecordCount = Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.RecordCount;
			string bl_NR_REISENDE;
			string bl_NR_REISENDE_neu = String.Empty;
			string SubStr = String.Empty;
			if ((RecordCount != 0))
			{
				bl_NR_REISENDE = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAuswaehlen.Fields.get_Fields(0).Text);
				int Laenge;
				int Zaehl;
				// An empty maximum means no numbered traveller exists yet, so the numbering starts
				// at "01".
				if ((!String.IsNullOrEmpty(bl_NR_REISENDE)))
				{
					Stelle = SysUtils.Trim(bl_NR_REISENDE).Length;
					Laenge = Stelle;
					if ((Stelle > 0))
					{
						do
						{
							bl_NR_REISENDE = bl_NR_REISENDE.Remove((Stelle - 1), 1).Insert((Stelle - 1), bl_NR_REISENDE[(Stelle - 1)].ToString());
							Stelle--;
						}  while(!((Stelle <= 0)));
					} 
					// Walks n from 1 to the length of the value and keeps SubStr as the value with
					// at most one leading zero removed. Because the loop stops before n reaches
					// the length plus one, index 1 is read only when the value has at least two
					// characters.
					k = 1;
					i = Laenge;
					n = k;
					if ((i >= n))
					{
						i++;
						do
						{
							// Example: "07" fails at n = 1 because the first digit is 0, then
							// matches at n = 2 and gives SubStr "7". "12" matches at n = 1 and
							// gives "12".
							if (((n == 1) && (SysUtils.StrToInt(bl_NR_REISENDE[0].ToString()) != 0)) || ((n == 2) && (SysUtils.StrToInt(bl_NR_REISENDE[0].ToString()) == 0) && (SysUtils.StrToInt(bl_NR_REISENDE[1].ToString()) != 0)))
							{
								Zaehl = (n - 1);
								SubStr = bl_NR_REISENDE.Substring(Zaehl);
							} 
							n++;
						}  while(!((n == i)));
					} 
					// The stripped number is incremented and padded back to two digits: "07" gives
					// 7 + 1 = 8, which becomes "08", and "09" gives 10, which stays "10". The
					// result is only digits from IntToStr, so it is concatenated without masking.
					SubStr = SysUtils.IntToStr((SysUtils.StrToInt(SysUtils.Trim(SubStr)) + 1));
					int SubStrLaenge;
					SubStrLaenge = SubStr.Length;
					if ((SubStrLaenge == 1))
					{
						bl_NR_REISENDE_neu = ("0" + SubStr);
					} 
					else
					{
						if ((SubStrLaenge > 1))
						{
							bl_NR_REISENDE_neu = SubStr;
						} 
					} 
				} 
				else
				{
					bl_NR_REISENDE_neu = "01";
				} 
				// Checks the same selected-row test as at the start of the method to pick the
				// foreign key column: KD_ID_FK for the customer's own row, KD_AP_FK for any other
				// contact.
				if ((SysUtils.Trim(DBGridVorgangAP.get_Fields(1).Text) == "0"))
				{
					TADOQuery DataModule1_ADOQAllgemain;
					DataModule1_ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					TStrings Lines;
					Lines = DataModule1_ADOQAllgemain.SQL;
					Lines.Clear();
					Lines.Add("Insert into \"VORGANG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_ID_FK\",\"NR_REISENDE\",\"NAME1\",\"NAME2\")");
					// ADOQAllgemain is shared by every handler here, so its SQL lines are cleared
					// before the INSERT is added and run with ExecSQL.
					Lines.Add("VALUES ('" + SqlMaskieren(blVorgID_FK) + "'" + "," + "'" + SqlMaskieren(KDID) + "'" + "," + "'" + bl_NR_REISENDE_neu + "'" + "," + "'" + SqlMaskieren(Name1) + "'" + "," + "'" + SqlMaskieren(APID) + "')");
					DataModule1_ADOQAllgemain.ExecSQL();
				} 
				else
				{
					TADOQuery DataModule1_ADOQAllgemain_0;
					DataModule1_ADOQAllgemain_0 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
					TStrings Lines_0;
					Lines_0 = DataModule1_ADOQAllgemain_0.SQL;
					Lines_0.Clear();
					// Identical to the customer branch except that the contact's KUNDE_AP ID is
					// stored in KD_AP_FK.
					Lines_0.Add("Insert into \"VORGANG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_AP_FK\",\"NR_REISENDE\",\"NAME1\",\"NAME2\")");
					Lines_0.Add("VALUES ('" + SqlMaskieren(blVorgID_FK) + "'" + "," + "'" + SqlMaskieren(KD_AP_ID) + "'" + "," + "'" + bl_NR_REISENDE_neu + "'" + "," + "'" + SqlMaskieren(Name1) + "'" + "," + "'" + SqlMaskieren(APID) + "')");
					DataModule1_ADOQAllgemain_0.ExecSQL();
				} 
			} 
			// Reopens the traveller dataset filtered on this case so the grid shows the new row.
			// Its column order (ID, KD_ID_FK, KD_AP_FK, NAME1, NAME2) is what the delete handler
			// relies on.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.CommandText = ("Select \"VORGANG_REISENDE_ID_PK\",\"KD_ID_FK\",\"KD_AP_FK\",\"NAME1\",\"NAME2\" from \"VORGANG_RE" +
			"ISENDE\" where \"VORGANG_ID_FK\"='" + SqlMaskieren(blVorgID_FK)) + "'";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = true;
		}
		/// <summary>
		/// Deletes the traveller row selected in DBGridVorgangReisende by its primary key, then
		/// reloads the grid for the case named in LVorgang.
		/// </summary>
		public void BitBtnVorgangReisendeLoeschenClick(object Sender)
		{
			string LoescheID;
			string KD_Id;
			string KD_AP_Id;
			string blVorgID_FK;
			// Field 0 is VORGANG_REISENDE_ID_PK in the column order of ADODSVorgangReisende.
			LoescheID = SysUtils.Trim(DBGridVorgangReisende.get_Fields(0).Text);
			KD_Id = SysUtils.Trim(DBGridVorgangReisende.get_Fields(1).Text);
			KD_AP_Id = SysUtils.Trim(DBGridVorgangReisende.get_Fields(2).Text);
			blVorgID_FK = SysUtils.Trim(LVorgang.Caption);
			blVorgID_FK = SysUtils.Trim(blVorgID_FK.Substring(8));
			// With an empty grid the ID is empty, so no DELETE runs and only the reload happens.
			if ((!String.IsNullOrEmpty(LoescheID)))
			{
				TADOQuery DataModule1_ADOQAllgemain;
				DataModule1_ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
				TStrings Lines;
				Lines = DataModule1_ADOQAllgemain.SQL;
				Lines.Clear();
				Lines.Add(("Delete from \"VORGANG_REISENDE\"where \"VORGANG_REISENDE_ID_PK\" ='" + SqlMaskieren(LoescheID)) + "'");
				DataModule1_ADOQAllgemain.ExecSQL();
			} 
			// Reloads the traveller grid so the deleted row disappears. The case ID comes from the
			// caption set by TSReisendeShow, just as in the add handler.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.CommandText = ("Select \"VORGANG_REISENDE_ID_PK\",\"KD_ID_FK\",\"KD_AP_FK\",\"NAME1\",\"NAME2\" from \"VORGANG_RE" +
			"ISENDE\" where \"VORGANG_ID_FK\"='" + SqlMaskieren(blVorgID_FK)) + "'";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = true;
		}
		/// <summary>
		/// Runs when the travellers tab is shown. It finds the current case, loads the customer and
		/// lookup lists, fills the two grids, and marks this tab as the active view.
		/// </summary>
		public void TSReisendeShow(object Sender)
		{
			int i;
			int n = 0;
			int Stelle;
			int Ende;
			string VorgangID = String.Empty;
			// Picks the source of the case ID from the first view flag that is set. These flags
			// are reset below, so on a later call, unless other code sets a flag first, the ID
			// comes from the case list grid.
			if ((Vorgang))
			{
				VorgangID = SysUtils.Trim(EVorgangBuchungsNR.Text);
			} 
			else
			{
				if ((Leistung_Liste))
				{
					VorgangID = SysUtils.Trim(LVorgang2.Caption);
					// The ID follows the first ':' in the caption. With no ':' IndexOf returns -1,
					// so Substring(0) keeps the whole trimmed caption.
					VorgangID = SysUtils.Trim(VorgangID.Substring((VorgangID.IndexOf(':') + 1)));
				} 
				else
				{
					if ((Vorgang_Leistung))
					{
						VorgangID = SysUtils.Trim(LVorgang3.Caption);
						VorgangID = SysUtils.Trim(VorgangID.Substring((VorgangID.IndexOf(':') + 1)));
					} 
					else
					{
						if ((Abfahrt_Liste))
						{
							VorgangID = SysUtils.Trim(LVorgang4.Caption);
							VorgangID = SysUtils.Trim(VorgangID.Substring((VorgangID.IndexOf(':') + 1)));
						} 
						else
						{
							if ((Abfahrt_Detail))
							{
								VorgangID = SysUtils.Trim(LVorgang5.Caption);
								VorgangID = SysUtils.Trim(VorgangID.Substring((VorgangID.IndexOf(':') + 1)));
							} 
							else
							{
								VorgangID = SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
							} 
						} 
					} 
				} 
			} 
			// Both grid datasets are closed first. With an empty case ID they stay closed and both
			// grids show nothing.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = false;
			string bl_KD_ID_FK;
			string vorname;
			string nachname;
			string bl_KD_ID_PK;
			string bl_NR_REISENDE;
			string bl_NR_REISENDE_neu = String.Empty;
			string SubStr = String.Empty;
			if ((!String.IsNullOrEmpty(VorgangID)))
			{
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The case is looked up in VORGANG first and in VORGANG_ARCHIV only if the first
				// query returns no row. The same fallback is used for the closed flag below.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add((("Select \"KD_ID_FK\" from \"VORGANG\" where (\"VORGANG_ID_P" +
				"K\"='") + SqlMaskieren(VorgangID)) + "'"+
				")");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0))
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select \"KD_ID_FK\" from \"VORGANG_ARCHIV\" where (\"VORGANG_ID_PK\"='" + SqlMaskieren(VorgangID)) + "'"+
					")");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				} 
				bl_KD_ID_FK = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				// Written in the "Vorgang: " format that the add and delete handlers cut with
				// Substring(8).
				LVorgang.Caption = ("Vorgang: " + VorgangID);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add((("Select \"VORGANG_ABGESCHLOSSEN\"" +
				" from \"VORGANG\" where \"VORGANG_ID_PK\"='") + SqlMaskieren(VorgangID)) + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0))
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add((("Select \"VORGANG_ABGESCHLOSSE" +
					"N\"" +
					" from \"VORGANG_ARCHIV\" where \"VORGANG_ID_PK\"='") + SqlMaskieren(VorgangID)) + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				} 
				// A VORGANG_ABGESCHLOSSEN value of "X" disables adding, deleting and the third
				// traveller button. Any other value, including empty, enables them again.
				if ((SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) == "X"))
				{
					BitBtnVorgangReisendeHinuzufuegen.Enabled = false;
					BitBtnVorgangReisendeLoeschen.Enabled = false;
					BitBtnVorgangReisendeAlle.Enabled = false;
				} 
				else
				{
					BitBtnVorgangReisendeHinuzufuegen.Enabled = true;
					BitBtnVorgangReisendeLoeschen.Enabled = true;
					BitBtnVorgangReisendeAlle.Enabled = true;
				} 
				// Clears every view flag and search flag except VorgangReisende and
				// VorgangReisendeSuchen, so later handlers see the travellers tab as the active
				// view.
				Filiale = false;
				Kunde_Detail = false;
				Kunde_AP = false;
				Kunde_Notiz = false;
				Unterkunft = false;
				Termin = false;
				Vorgang = false;
				Veranstalter_AP = false;
				Veranstalter = false;
				Veranstalter_Detail = false;
				Bank = false;
				Auszug_Detail = false;
				Parameter = false;
				Kunde_Liste = false;
				Vorgang_Liste = false;
				Vorgang_Leistung = false;
				VorgangReisende = true;
				Veranstalter_Liste = false;
				Veranstalter_Prov = false;
				LeistungsartDetail = false;
				ReisezielDetail = false;
				UntekunftListe = false;
				Leistung_Liste = false;
				Mitarbeiter_Liste = false;
				Kontenrahmen = false;
				AuszugListe = false;
				startpanel = false;
				Barverkauf = false;
				Serviceentgelt = false;
				Mitarbeiter_Detail = false;
				Barverkauf_Liste = false;
				KontorahmenKategorie = false;
				VorgangAnzeigen = false;
				VorgangAbbrechen = false;
				Abfahrt_Liste = false;
				Abfahrt_Detail = false;
				ParamUStVoll = false;
				ParamUStHalb = false;
				ParamEntgelt100 = false;
				ParamEntgelt25 = false;
				ParamEntgelt5 = false;
				ParamEntgeltSteuerfrei = false;
				ParamUmbuchungskonto = false;
				Hauptformular.Units.Hauptformular.FHauptformular.RGVorgangArchiv.Visible = false;
				VorgangSuchen = false;
				Kundensuche = false;
				KundeAPSuche = false;
				Kunde_Liste = false;
				Leistung_Suchen = false;
				VeranstalterSuchen = false;
				VeranstalterAPSuchen = false;
				LeistungsartSuchen = false;
				ReisezielSuchen = false;
				UnterkunftSuchen = false;
				MitarbeiterSuchen = false;
				FilialeSuchen = false;
				TerminSuchen = false;
				BarverkaufSuchen = false;
				BankSuchen = false;
				KontenrahmenSuchen = false;
				AuszugSuchen = false;
				VorgangReisendeSuchen = true;
				VorgangSuchenDetail = false;
				UnterkunftVerwaltungSuchen = false;
				// Offers NAME and VORNAME as search columns, with NAME preselected and the search
				// text cleared.
				ComBSuche.Items.Clear();
				ComBSuche.Items.Add("NAME");
				ComBSuche.Items.Add("VORNAME");
				ComBSuche.Text = "NAME";
				ESuchen.Text = "";
				EVorgangAPKD_ID.Text = "";
				EVorgangAPKD_ID.Text = bl_KD_ID_FK;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Reads NAME1, NAME2 and NAME3 of the case's customer. When both names are empty,
				// the NAME3 value is used as the label and as the name stored below.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add((("Select \"NAME1\",\"NAME2\",\"NAME" +
				"3\"" +
				" from \"KUNDE\" where \"KD_ID_PK\"='") + SqlMaskieren(bl_KD_ID_FK)) + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				vorname = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				nachname = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				bl_KD_ID_PK = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				if ((String.IsNullOrEmpty(vorname) && String.IsNullOrEmpty(nachname)))
				{
					LVorgangKunde.Caption = ("Kunde: " + bl_KD_ID_PK);
				} 
				else
				{
					LVorgangKunde.Caption = ((("Kunde: " + vorname) + ", ") + nachname);
				} 
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Looks for the customer's own contact row, the KUNDE_AP row with KD_AP_ID_PK '0'.
				// It is created if missing, so the customer appears in the candidate grid and the
				// add handler can recognise it by that "0".
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(((((("Select * from \"KUNDE_AP\" where \"KD_ID_FK\"='" + SqlMaskieren(bl_KD_ID_FK)) + "'") + " and \"KD_AP_ID_PK\"=") + "'") + "0") + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				int RecordCount;
				int Zaehl;
				if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0))
				{
					if ((String.IsNullOrEmpty(vorname) && String.IsNullOrEmpty(nachname)))
					{
						TADOQuery DataModule1_ADOQAllgemain;
						DataModule1_ADOQAllgemain = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						TStrings Lines;
						Lines = DataModule1_ADOQAllgemain.SQL;
						Lines.Clear();
						Lines.Add("Insert into \"KUNDE_AP\" (\"KD_AP_ID_PK\",\"KD_ID_FK\",\"ANREDE\",\"TITEL\",\"NAME1\")");
						// The new row gets ANREDE '1' and TITEL '1' and stores the NAME3 value as
						// NAME1, because this branch runs only when both customer names are empty.
						Lines.Add("VALUES ('0'" + "," + "'" + SqlMaskieren(bl_KD_ID_FK) + "'" + "," + "'" + "1" + "'" + "," + "'" + "1" + "'" + "," + "'" + SqlMaskieren(bl_KD_ID_PK) + "'" + ")");
						DataModule1_ADOQAllgemain.ExecSQL();
					} 
					else
					{
						TADOQuery DataModule1_ADOQAllgemain_0;
						DataModule1_ADOQAllgemain_0 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						TStrings Lines_0;
						Lines_0 = DataModule1_ADOQAllgemain_0.SQL;
						Lines_0.Clear();
						Lines_0.Add("Insert into \"KUNDE_AP\" (\"KD_AP_ID_PK\",\"KD_ID_FK\",\"ANREDE\",\"TITEL\",\"NAME1\",\"NAME2\")");
						Lines_0.Add("VALUES ('0'" + "," + "'" + SqlMaskieren(bl_KD_ID_FK) + "'" + "," + "'" + "1" + "'" + "," + "'" + "1" + "'" + "," + "'" + SqlMaskieren(vorname) + "'" + "," + "'" + SqlMaskieren(nachname) + "'" + ")");
						DataModule1_ADOQAllgemain_0.ExecSQL();
					} 
				} 
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select * from \"VORGANG_REISENDE\" where \"VORGANG_ID_FK\"='" + SqlMaskieren(VorgangID)) + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				RecordCount = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
				// Only a case with no travellers at all gets the customer added automatically as
				// the first traveller. Reopening the tab does not add it again.
				if ((RecordCount == 0))
				{
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// This branch runs only when the case has no travellers, so the max is NULL,
					// its text is empty, and the number used is "01". The stripping and increment
					// steps follow the same rules as in the add handler.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(("Select max(\"NR_REISENDE\") \"NR\" from\"VORGANG_REISENDE\" where \"VORGANG_ID_FK\" ='" + SqlMaskieren(VorgangID)) + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					RecordCount = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount;
					if ((RecordCount != 0))
					{
						bl_NR_REISENDE = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
						if ((!String.IsNullOrEmpty(SysUtils.Trim(bl_NR_REISENDE))))
						{
							Stelle = SysUtils.Trim(bl_NR_REISENDE).Length;
							i = Stelle;
							if ((Stelle > 0))
							{
								do
								{
									bl_NR_REISENDE = bl_NR_REISENDE.Remove((Stelle - 1), 1).Insert((Stelle - 1), bl_NR_REISENDE[(Stelle - 1)].ToString());
									Stelle--;
								}  while(!((Stelle <= 0)));
							} 
							n = 1;
							Ende = i;
							if ((Ende >= n))
							{
								Ende++;
								do
								{
									if (((n == 1) && (SysUtils.StrToInt(bl_NR_REISENDE[0].ToString()) != 0)) || ((n == 2) && (SysUtils.StrToInt(bl_NR_REISENDE[0].ToString()) == 0) && (SysUtils.StrToInt(bl_NR_REISENDE[1].ToString()) != 0)))
									{
										Zaehl = (n - 1);
										SubStr = bl_NR_REISENDE.Substring(Zaehl);
									} 
									n++;
								}  while(!((n == Ende)));
							} 
							SubStr = SysUtils.IntToStr((SysUtils.StrToInt(SysUtils.Trim(SubStr)) + 1));
							int SubStrLaenge;
							SubStrLaenge = SubStr.Length;
							if ((SubStrLaenge == 1))
							{
								bl_NR_REISENDE_neu = ("0" + SubStr);
							} 
						} 
						else
						{
							bl_NR_REISENDE_neu = "01";
						} 
						// The customer is stored with KD_ID_FK and without KD_AP_FK, using the
						// same name choice as for the KUNDE_AP row above.
						if ((String.IsNullOrEmpty(vorname) && String.IsNullOrEmpty(nachname)))
						{
							TADOQuery DataModule1_ADOQAllgemain_1;
							DataModule1_ADOQAllgemain_1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
							TStrings Lines_1;
							Lines_1 = DataModule1_ADOQAllgemain_1.SQL;
							Lines_1.Clear();
							Lines_1.Add("Insert into \"VORGANG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_ID_FK\",\"NR_REISENDE\",\"NAME1\")");
							Lines_1.Add("VALUES ('" + SqlMaskieren(VorgangID) + "'" + "," + "'" + SqlMaskieren(bl_KD_ID_FK) + "'" + "," + "'" + bl_NR_REISENDE_neu + "'" + "," + "'" + SqlMaskieren(bl_KD_ID_PK) + "'" + ")");
							DataModule1_ADOQAllgemain_1.ExecSQL();
						} 
						else
						{
							TADOQuery DataModule1_ADOQAllgemain_2;
							DataModule1_ADOQAllgemain_2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
							TStrings Lines_2;
							Lines_2 = DataModule1_ADOQAllgemain_2.SQL;
							Lines_2.Clear();
							Lines_2.Add("Insert into \"VORGANG_REISENDE\" (\"VORGANG_ID_FK\",\"KD_ID_FK\",\"NR_REISENDE\",\"NAME1\",\"NAME2\")");
							Lines_2.Add("VALUES ('" + SqlMaskieren(VorgangID) + "'" + "," + "'" + SqlMaskieren(bl_KD_ID_FK) + "'" + "," + "'" + bl_NR_REISENDE_neu + "'" + "," + "'" + SqlMaskieren(vorname) + "'" + "," + "'" + SqlMaskieren(nachname) + "'" + ")");
							DataModule1_ADOQAllgemain_2.ExecSQL();
						} 
					} 
				} 
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// Fills the salutation combo box from KUNDEN_ANREDE, trimming each value, in the
				// order the query returns them. The title list below is filled the same way.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_ANREDE_ID_PK\",\"KUNDEN_ANREDE\" from \"KUNDEN_ANREDE\"");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				ComBVorgangAPAnrede.Items.Clear();
				while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
				{
					ComBVorgangAPAnrede.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KUNDEN_ANREDE").AsString));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				} 
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDEN_TITEL_ID_PK\",\"KUNDEN_TITEL\" from \"KUNDEN_TITEL\"");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				ComBVorgangAPTitel.Items.Clear();
				while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
				{
					ComBVorgangAPTitel.Items.Add(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KUNDEN_TITEL").AsString));
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				} 
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = false;
				// The candidate grid lists the customer's KUNDE_AP rows whose ADRESSE_VERWENDEN is
				// NULL or empty, so it includes the '0' row created above. The column order here
				// sets the field indexes that the add handler reads.
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.CommandText = (((("Select \"LF_NR\",\"KD_AP_ID_PK\",\"NAME1\",\"NAME2\",\"KD_ID_FK\" fr" +
				"om \"KUNDE_AP\" where \"KD_ID_FK\"='") + SqlMaskieren(bl_KD_ID_FK)) + "'") + " and (\"ADRESSE_VERWENDEN\" is NULL or \"ADRESSE_VERWENDEN\"='')");
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisendeAP.Active = true;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = false;
				// Opened last, so the traveller grid already includes any customer row inserted
				// above.
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.CommandText = ("Select \"VORGANG_REISENDE_ID_PK\",\"KD_ID_FK\",\"KD_AP_FK\",\"NAME1" +
				"\",\"NAME2\" from \"VORGANG_REISENDE\" where \"VORGANG_ID_FK\"='" + SqlMaskieren(VorgangID)) + "'";
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangReisende.Active = true;
			} 
		}
		/// <summary>
		/// Prepares a value for a single-quoted SQL literal by doubling each apostrophe. For
		/// example, O'Neil becomes O''Neil, and null becomes an empty string.
		/// </summary>
		private static string SqlMaskieren(string Wert)
		{
			if ((Wert == null))
			{
				return String.Empty;
			} 
			return Wert.Replace("'", "''");
		}
	}
}

/*
 * Moves closed case rows between the VORGANG table and VORGANG_ARCHIV in both directions, building
 * each SQL statement as text and passing every value through SqlWert. Archiving copies the closed
 * rows of a date range into the archive, then deletes from VORGANG every ID that the archive holds
 * for that range. Restoring copies archive rows back into VORGANG and then deletes archive rows.
 * Both methods read through the shared data module's ADOQAllgemain and send each write through
 * ADOQall, so the reading cursor stays open while statements run. Failures on single rows are
 * caught and written to files in an ErrorLog folder, and at the end the two list datasets are
 * reopened and a status label on the main form is set.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.VclInterop;
using Borland.Vcl.Windows;

namespace VorgangArchivieren
{
	/// <summary>
	/// A data module with no fields of its own; both public methods reach the shared data module
	/// and the main form through their static instances and work only on their components.
	/// </summary>
	[TUnitName("VorgangArchivieren")]
	public class TVorgangArchivieren: TDataModule
	{
		#region Methods
		
		/// <summary>
		/// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
		/// it's becomes it''s. Null is returned unchanged, and C# string concatenation treats null
		/// as empty, so a null value ends up as '' in the statement.
		/// </summary>
		private static string SqlWert(string Wert)
		{
			if ( Wert == null )
				return Wert;
			return Wert.Replace( "'", "''" );
		}
		
		/// <summary>
		/// Archives the cases whose DATUM lies between the trimmed DatumVon and DatumBis, both ends
		/// included, and whose VORGANG_ABGESCHLOSSEN is 'X'. Both bounds go in as quoted text, so
		/// their format must be one the database accepts for comparison with DATUM. The ref
		/// parameters are only read here, never assigned.
		/// </summary>
		public void VorgangArchiv_VorgangArchivieren(ref string DatumVon, ref string DatumBis)
		{
			TStrings IqCommand;
			TStringList Log = null;
			int Count;
			TADOQuery IqUpdate;
			string IqSql, IqData;
			// The working directory at call time is the base for the log files that are deleted
			// below.
			string altVerzeichnis = System.IO.Directory.GetCurrentDirectory();
			string Verzeichnis;
			if ( ! SysUtils.DirectoryExists( "Pfad\\ErrorLog" ) )
			{
				Verzeichnis = altVerzeichnis + "\\ErrorLog";
				SysUtils.ForceDirectories( Verzeichnis );
			}
			// Old log files are removed first, so after the run they hold only this run's
			// failures. Both phases add to the same Log list, and each save writes the whole list,
			// so the delete log also repeats any insert failures logged before it.
			SysUtils.DeleteFile( altVerzeichnis + "\\ErrorLog\\VorgangArchivInsert.log" );
			SysUtils.DeleteFile( altVerzeichnis + "\\ErrorLog\\VorgangDelete.log" );
			Log = new TStringList();
			Hauptformular.Units.Hauptformular.FHauptformular.LVorgangArchivierung.Caption = "";
			// The select lists 26 columns in a fixed order, 18 here and 8 in IqData. The loop
			// below reads them by index 0 to 25, so adding or moving a column means shifting every
			// get_Fields index and the INSERT column list to match.
			IqSql = "Select \"LF_NR\",\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\",\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"USER_ID_FK\",\"NOTIZ\"";
			IqData = ",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ARCHIV\",\"ANGEBOT_NR\",\"STORNO_NR\" from \"VORGANG\" where (\"VORGANG\".\"DATUM\" >= '" + SqlWert( SysUtils.Trim( DatumVon ) ) + "'" +
			" and \"VORGANG\".\"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( DatumBis ) ) + "\'" + ") and (\"VORGANG_ABGESCHLOSSEN\"=" + "'X'" + ")";

			// The query is deactivated before its SQL is replaced and reopened afterwards, which
			// runs the new statement and puts the cursor on the first row.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(IqSql + IqData);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// Count starts at twice the number of selected rows. It rises by one after each insert
			// attempt and each delete attempt, and each new value is copied into the progress bar.
			Count = ( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount * 2 );
			Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = 0;
			while (  ! Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
			{
				// Each field's display text is trimmed, so leading and trailing blanks are not
				// carried into the archive row. Every value, numbers and dates included, is then
				// written as quoted text.
				string varVCUL2LF_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text );
				string varVCULVORGANG_ID_PK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text );
				string varVCULKD_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text );
				string varVCULREISETYP_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text );
				string varVCULVOM = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text );
				string varVCULBIS = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text );
				string varVCULDAUER = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text );
				string varVCULPERSONEN = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text );
				string varVCULREISEZIEL_ID_FK_AB = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text );
				string varVCULREISEZIEL_ID_FK_ZIE = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text );
				string varVCULUNTERLAGE_EINGANG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text );
				string varVCULUNTERLAGE_AUSGANG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text );
				string varVCULVORGANG_STATUS_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text );
				string varVCULTERMIN_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text );
				string varVCULBUCHUNGSART = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(14).Text );
				string varVCULDATUM = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(15).Text );
				string varVCULUSER_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(16).Text );
				string varVCULNOTIZ = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(17).Text );
				string varVCULRECHNUNGS_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(18).Text );
				string varVCULANZAHLUNG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(19).Text );
				string varVCULUMSATZ = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(20).Text );
				string varVCULVORGANG_ABGESCHLOSSEN = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(21).Text );
				string varVCULGUTSCHRIFT_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(22).Text );
				string varVCULARCHIV = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(23).Text );
				string varVCULANGEBOT_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(24).Text );
				string varVCULSTORNO_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(25).Text );

				// Only the insert is guarded. When it throws, the failure is logged and the loop
				// still moves on to the next row, so one bad row does not stop the others.
				try
				{
					// ADOQall is a single shared component, and its SQL list is cleared before
					// each statement. The whole INSERT has to be rebuilt for every row, or lines
					// from the previous statement would remain.
					IqUpdate = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					IqCommand = IqUpdate.SQL;
					IqCommand.Clear();
					// The archive insert names all 26 columns, LF_NR included, 10 on this line and
					// 16 on the next. They match the 26 values that follow, in the same order.
					IqCommand.Add( "Insert into \"VORGANG_ARCHIV\" (\"LF_NR\",\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\"," );
					IqCommand.Add( "\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"USER_ID_FK\",\"NOTIZ\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ARCHIV\",\"ANGEBOT_NR\",\"STORNO_NR\")" );
					IqCommand.Add( "VALUES ('" + SqlWert( varVCUL2LF_NR ) + "'" + "," + "\'" + SqlWert( varVCULVORGANG_ID_PK ) + "\'" + "," + "\'" + SqlWert( varVCULKD_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULREISETYP_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULVOM ) + "\'" + "," + "\'" + SqlWert( varVCULBIS ) + "\'" + "," + "\'" + SqlWert( varVCULDAUER ) + "\'" + "," + "\'" + SqlWert( varVCULPERSONEN ) + "\'" + "," + "\'" + SqlWert( varVCULREISEZIEL_ID_FK_AB ) + "\'" + "," + "\'" + SqlWert( varVCULREISEZIEL_ID_FK_ZIE ) + "\'" + "," + "\'" + SqlWert( varVCULUNTERLAGE_EINGANG ) + "\'" + "," + "\'" + SqlWert( varVCULUNTERLAGE_AUSGANG ) + "\'" + "," + "\'" + SqlWert( varVCULVORGANG_STATUS_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULTERMIN_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULBUCHUNGSART ) + "\'" );
					// ARCHIV gets the constant 'X' instead of the value that was read, so every
					// row copied to the archive is flagged, whatever it held before.
					IqCommand.Add( ",'" + SqlWert( varVCULDATUM ) + "'" + "," + "\'" + SqlWert( varVCULUSER_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULNOTIZ ) + "\'" + "," + "\'" + SqlWert( varVCULRECHNUNGS_NR ) + "\'" + "," + "\'" + SqlWert( varVCULANZAHLUNG ) + "\'" + "," + "\'" + SqlWert( varVCULUMSATZ ) + "\'" + "," + "\'" + SqlWert( varVCULVORGANG_ABGESCHLOSSEN ) + "\'" + "," + "\'" + SqlWert( varVCULGUTSCHRIFT_NR ) + "\'" + "," + "\'" + "X" + "\'" + "," + "\'" + SqlWert( varVCULANGEBOT_NR ) + "\'" + "," + "\'" + SqlWert( varVCULSTORNO_NR ) + "\'" + ")" );
					IqUpdate.ExecSQL();
				}
				catch( Exception E )
				{
					// The list is saved right after each addition, so the file is current even if
					// the run stops later.
					Log.Add( "Vorgang: " + varVCULVORGANG_ID_PK + " - " + E.Message );
					Log.SaveToFile( "ErrorLog\\VorgangArchivInsert.log" );
				}

				Count = Count + 1;
				Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = Count;
				// Advancing the cursor is what ends the loop; without Next, Eof never becomes
				// true.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}
			
			// The second phase selects the IDs that the archive holds for the same date range.
			// These include IDs archived in earlier runs, not only the rows copied just now, and
			// each one is then deleted from VORGANG.
			IqSql = "Select \"VORGANG_ID_PK\" from \"VORGANG_ARCHIV\" where (\"DATUM\" >= '" + SqlWert( SysUtils.Trim( DatumVon ) ) + "'" +
			" and \"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( DatumBis ) ) + "\'" + ")";

			// ADOQAllgemain is reused for the ID list; the earlier result set has already been
			// fully read, so closing it here loses nothing.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(IqSql);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			
			while (  ! Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
			{
				string varVCULVORGANG_ID_PK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text );

				try
				{
					TADOQuery varqALL = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
					TStrings varqALLSQLasText = varqALL.SQL;
					varqALLSQLasText.Clear();
					// The delete matches on VORGANG_ID_PK only, using the trimmed ID read from the
					// archive.
					varqALLSQLasText.Add( "Delete From \"VORGANG\" where \"VORGANG_ID_PK\"=" + "\'" + SqlWert( varVCULVORGANG_ID_PK ) + "\'" );
					varqALL.ExecSQL();
				}
				catch( Exception E )
				{
					// Delete failures go to a separate file name, but the list is shared, so
					// earlier insert failures appear in it too.
					Log.Add( "Vorgang: " + varVCULVORGANG_ID_PK + " - " + E.Message );
					Log.SaveToFile( "ErrorLog\\VorgangDelete.log" );
				}

				Count = Count + 1;
				Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = Count;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}
			// The log list is released once both phases are done; the remaining steps only refresh
			// the views.
			Log.Free();
			// The live-table view is reopened for VORGANG joined with KUNDE on KD_ID_FK. Its range
			// comes from the form's EArchivVon and EArchivBis edits, not from the method's
			// parameters, and it has no filter on VORGANG_ABGESCHLOSSEN.
			IqSql = "Select \"VORGANG\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG\".\"DATUM\", \"VORGANG\".\"VOM\", \"VORGANG\".\"BIS\"" ;
			IqData = "from \"VORGANG\",\"KUNDE\" Where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and(\"VORGANG\".\"DATUM\" >= '" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text ) ) + "'" +
			" and \"VORGANG\".\"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text ) ) + "\'" + ")";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.CommandText = IqSql + IqData;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = true;

			// The archive view is reopened the same way for VORGANG_ARCHIV, so both grids show the
			// range after the move.
			IqSql = "Select \"VORGANG_ARCHIV\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG_ARCHIV\".\"DATUM\", \"VORGANG_ARCHIV\".\"VOM\", \"VORGANG_ARCHIV\".\"BIS\"" ;
			IqData = "from \"VORGANG_ARCHIV\",\"KUNDE\" Where (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG_ARCHIV\".\"DATUM\" >= '" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text ) ) + "'" +
			" and \"VORGANG_ARCHIV\".\"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text ) ) + "\'" + ")";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.CommandText = IqSql + IqData;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active = true;
			Hauptformular.Units.Hauptformular.FHauptformular.LVorgangArchivierung.Caption = "Archivierung abgeschlossen!";
		}
		
		/// <summary>
		/// Restores archived cases into VORGANG. With CBVorgangArchivAW unchecked, only the case
		/// whose ID equals Vorgang_ID is restored. With it checked, every archive case whose DATUM
		/// lies in the form's EArchivVon to EArchivBis range is restored one by one. In that case
		/// Vorgang_ID is overwritten with each ID in turn, so the caller gets the last one back, or
		/// an empty string if none matched.
		/// </summary>
		public void VorgangArchiv_VorgangHerstellen(ref string Vorgang_ID)
		{
			TStrings IqCommand;
			int Count;
			TStringList Log = null;
			TADOQuery IqUpdate;
			string IqSql, IqData;
			// The 26 row values are declared at method level because both branches fill and use
			// them.
			string varVCUL2LF_NR;
			string varVCULVORGANG_ID_PK;
			string varVCULKD_ID_FK;
			string varVCULREISETYP_ID_FK;
			string varVCULVOM;
			string varVCULBIS;
			string varVCULDAUER;
			string varVCULPERSONEN;
			string varVCULREISEZIEL_ID_FK_AB;
			string varVCULREISEZIEL_ID_FK_ZIE;
			string varVCULUNTERLAGE_EINGANG;
			string varVCULUNTERLAGE_AUSGANG;
			string varVCULVORGANG_STATUS_ID_FK;
			string varVCULTERMIN_ID_FK;
			string varVCULBUCHUNGSART;
			string varVCULDATUM;
			string varVCULUSER_ID_FK;
			string varVCULNOTIZ;
			string varVCULRECHNUNGS_NR;
			string varVCULANZAHLUNG;
			string varVCULUMSATZ;
			string varVCULVORGANG_ABGESCHLOSSEN;
			string varVCULGUTSCHRIFT_NR;
			string varVCULARCHIV;
			string varVCULANGEBOT_NR;
			string varVCULSTORNO_NR;
			string altVerzeichnis = System.IO.Directory.GetCurrentDirectory();
			string Verzeichnis;
			// An ErrorLog folder under the working directory is created when the check fails, so
			// the log files can be saved into it.
			if ( ! SysUtils.DirectoryExists( "Pfad\\ErrorLog" ) )
			{
				Verzeichnis = altVerzeichnis + "\\ErrorLog";
				SysUtils.ForceDirectories( Verzeichnis );
			}
			// The restore logs use their own file names, separate from those of the archive run.
			SysUtils.DeleteFile( altVerzeichnis + "\\ErrorLog\\VorgangHerstellenInsert.log" );
			SysUtils.DeleteFile( altVerzeichnis + "\\ErrorLog\\VorgangHerstellenDelete.log" );
			Log = new TStringList();
			Hauptformular.Units.Hauptformular.FHauptformular.LVorgangArchivierung.Caption = "";
			// Single-case mode, used when the checkbox is not ticked.
			if (  ! Hauptformular.Units.Hauptformular.FHauptformular.CBVorgangArchivAW.Checked )
			{
				IqSql = "Select \"LF_NR\",\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\",\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"USER_ID_FK\",\"NOTIZ\"";
				// Reads the full archive row or rows for the given ID, with the same 26 columns
				// and index order as the archive select.
				IqData = ",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ARCHIV\",\"ANGEBOT_NR\",\"STORNO_NR\" from \"VORGANG_ARCHIV\" where (\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"='" + SqlWert( Vorgang_ID ) + "'" + ")";
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(IqSql + IqData);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				Count = ( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount * 2 );
				Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = 0;
				while (  ! Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
				{
					varVCUL2LF_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text );
					varVCULVORGANG_ID_PK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text );
					varVCULKD_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text );
					varVCULREISETYP_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text );
					varVCULVOM = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text );
					varVCULBIS = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text );
					varVCULDAUER = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text );
					varVCULPERSONEN = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text );
					varVCULREISEZIEL_ID_FK_AB = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text );
					varVCULREISEZIEL_ID_FK_ZIE = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text );
					varVCULUNTERLAGE_EINGANG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text );
					varVCULUNTERLAGE_AUSGANG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text );
					varVCULVORGANG_STATUS_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text );
					varVCULTERMIN_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text );
					varVCULBUCHUNGSART = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(14).Text );
					varVCULDATUM = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(15).Text );
					varVCULUSER_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(16).Text );
					varVCULNOTIZ = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(17).Text );
					varVCULRECHNUNGS_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(18).Text );
					varVCULANZAHLUNG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(19).Text );
					varVCULUMSATZ = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(20).Text );
					varVCULVORGANG_ABGESCHLOSSEN = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(21).Text );
					varVCULGUTSCHRIFT_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(22).Text );
					varVCULARCHIV = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(23).Text );
					varVCULANGEBOT_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(24).Text );
					varVCULSTORNO_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(25).Text );
					try
					{
						IqUpdate = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
						IqCommand = IqUpdate.SQL;
						IqCommand.Clear();
						// The insert into VORGANG names 25 columns and leaves out LF_NR, so the
						// value read at index 0 is not written back. The 14 values on the first
						// VALUES line and the 11 on the second follow this column order.
						IqCommand.Add( "Insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\"," );
						IqCommand.Add( "\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"USER_ID_FK\",\"NOTIZ\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ARCHIV\",\"ANGEBOT_NR\",\"STORNO_NR\")" );
						IqCommand.Add( "VALUES ('" + SqlWert( varVCULVORGANG_ID_PK ) + "'" + "," + "\'" + SqlWert( varVCULKD_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULREISETYP_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULVOM ) + "\'" + "," + "\'" + SqlWert( varVCULBIS ) + "\'" + "," + "\'" + SqlWert( varVCULDAUER ) + "\'" + "," + "\'" + SqlWert( varVCULPERSONEN ) + "\'" + "," + "\'" + SqlWert( varVCULREISEZIEL_ID_FK_AB ) + "\'" + "," + "\'" + SqlWert( varVCULREISEZIEL_ID_FK_ZIE ) + "\'" + "," + "\'" + SqlWert( varVCULUNTERLAGE_EINGANG ) + "\'" + "," + "\'" + SqlWert( varVCULUNTERLAGE_AUSGANG ) + "\'" + "," + "\'" + SqlWert( varVCULVORGANG_STATUS_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULTERMIN_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULBUCHUNGSART ) + "\'" );
						// The restored row is also given ARCHIV = 'X', the same constant the
						// archiving insert writes.
						IqCommand.Add( ",'" + SqlWert( varVCULDATUM ) + "'" + "," + "\'" + SqlWert( varVCULUSER_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULNOTIZ ) + "\'" + "," + "\'" + SqlWert( varVCULRECHNUNGS_NR ) + "\'" + "," + "\'" + SqlWert( varVCULANZAHLUNG ) + "\'" + "," + "\'" + SqlWert( varVCULUMSATZ ) + "\'" + "," + "\'" + SqlWert( varVCULVORGANG_ABGESCHLOSSEN ) + "\'" + "," + "\'" + SqlWert( varVCULGUTSCHRIFT_NR ) + "\'" + "," + "\'" + "X" + "\'" + "," + "\'" + SqlWert( varVCULANGEBOT_NR ) + "\'" + "," + "\'" + SqlWert( varVCULSTORNO_NR ) + "\'" + ")" );
						IqUpdate.ExecSQL();
					}
					catch( Exception E )
					{
						Log.Add( "Vorgang: " + varVCULVORGANG_ID_PK + " - " + E.Message );
						// Insert failures in either restore mode go to the same restore-insert log
						// file.
						Log.SaveToFile( "ErrorLog\\VorgangHerstellenInsert.log" );
					}
					Count = Count + 1;
					Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = Count;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
				}
				IqSql = "Select \"VORGANG_ID_PK\" from \"VORGANG\" where (\"VORGANG_ID_PK\" >= '" + SqlWert( Vorgang_ID ) + "'" + ")";
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(IqSql);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				// Each ID that is returned is deleted from VORGANG_ARCHIV on its own, and a
				// failure is logged and the loop continues.
				while (  ! Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
				{
					varVCULVORGANG_ID_PK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text );
					try
					{
						TADOQuery varqALL = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
						TStrings varqALLSQLasText = varqALL.SQL;
						varqALLSQLasText.Clear();
						varqALLSQLasText.Add( "Delete From \"VORGANG_ARCHIV\" where \"VORGANG_ID_PK\"=" + "\'" + SqlWert( varVCULVORGANG_ID_PK ) + "\'" );
						varqALL.ExecSQL();
					}
					catch( Exception E )
					{
						Log.Add( "Vorgang: " + varVCULVORGANG_ID_PK + " - " + E.Message );
						// Delete failures are saved to the restore-delete file, together with all
						// earlier entries in the shared list.
						Log.SaveToFile( "ErrorLog\\VorgangHerstellenDelete.log" );
					}
					Count = Count + 1;
					Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = Count;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
					IqSql = "Select \"VORGANG\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG\".\"DATUM\", \"VORGANG\".\"VOM\", \"VORGANG\".\"BIS\"" ;
					IqData = "from \"VORGANG\",\"KUNDE\" Where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and(\"VORGANG\".\"VORGANG_ID_PK\" = '" + SqlWert( Vorgang_ID ) + "'" + ")";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.CommandText = IqSql + IqData;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = true;
				}
			}
			else
			{
				// Range mode. ADOQuery1 holds the list of archive IDs in the range, so
				// ADOQAllgemain can be reopened for each case without losing the position in the
				// outer list.
				IqSql = "Select \"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"";
				IqData = "from \"VORGANG_ARCHIV\" Where (\"VORGANG_ARCHIV\".\"DATUM\" >= '" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text ) ) + "'" +
				" and \"VORGANG_ARCHIV\".\"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text ) ) + "\'" + ")";
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.SQL.Add(IqSql + IqData);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Active = true;
				// Vorgang_ID is cleared first, so an empty range hands back an empty string to the
				// caller.
				Vorgang_ID = "";
				while (  !Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Eof )
				{
					// The current archive ID becomes Vorgang_ID, and every query in this iteration
					// is built from it.
					Vorgang_ID = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text );
					IqSql = "Select \"LF_NR\",\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\",\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"USER_ID_FK\",\"NOTIZ\"";
					IqData = ",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ARCHIV\",\"ANGEBOT_NR\",\"STORNO_NR\" from \"VORGANG_ARCHIV\" where (\"VORGANG_ARCHIV\".\"VORGANG_ID_PK\"='" + SqlWert( Vorgang_ID ) + "'" + ")";
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(IqSql + IqData);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// Count and the progress bar are reset for each case, so the bar shows
					// progress within the current case, not across the whole range.
					Count = ( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount * 2 );
					Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = 0;
					// Same copy step as in single-case mode: read 26 columns, insert 25 of them
					// into VORGANG, log failures and continue.
					while (  ! Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
					{
						varVCUL2LF_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text );
						varVCULVORGANG_ID_PK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text );
						varVCULKD_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text );
						varVCULREISETYP_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text );
						varVCULVOM = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text );
						varVCULBIS = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text );
						varVCULDAUER = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text );
						varVCULPERSONEN = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text );
						varVCULREISEZIEL_ID_FK_AB = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text );
						varVCULREISEZIEL_ID_FK_ZIE = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text );
						varVCULUNTERLAGE_EINGANG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text );
						varVCULUNTERLAGE_AUSGANG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text );
						varVCULVORGANG_STATUS_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text );
						varVCULTERMIN_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text );
						varVCULBUCHUNGSART = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(14).Text );
						varVCULDATUM = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(15).Text );
						varVCULUSER_ID_FK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(16).Text );
						varVCULNOTIZ = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(17).Text );
						varVCULRECHNUNGS_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(18).Text );
						varVCULANZAHLUNG = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(19).Text );
						varVCULUMSATZ = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(20).Text );
						varVCULVORGANG_ABGESCHLOSSEN = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(21).Text );
						varVCULGUTSCHRIFT_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(22).Text );
						varVCULARCHIV = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(23).Text );
						varVCULANGEBOT_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(24).Text );
						varVCULSTORNO_NR = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(25).Text );
						try
						{
							IqUpdate = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
							IqCommand = IqUpdate.SQL;
							IqCommand.Clear();
							IqCommand.Add( "Insert into \"VORGANG\" (\"VORGANG_ID_PK\",\"KD_ID_FK\",\"REISETYP_ID_FK\",\"VOM\",\"BIS\",\"DAUER\",\"PERSONEN\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\"," );
							IqCommand.Add( "\"UNTERLAGE_EINGANG\",\"UNTERLAGE_AUSGANG\",\"VORGANG_STATUS_ID_FK\",\"TERMIN_ID_FK\",\"BUCHUNGSART\",\"DATUM\",\"USER_ID_FK\",\"NOTIZ\",\"RECHNUNGS_NR\",\"ANZAHLUNG\",\"UMSATZ\",\"VORGANG_ABGESCHLOSSEN\",\"GUTSCHRIFT_NR\",\"ARCHIV\",\"ANGEBOT_NR\",\"STORNO_NR\")" );
							IqCommand.Add( "VALUES ('" + SqlWert( varVCULVORGANG_ID_PK ) + "'" + "," + "\'" + SqlWert( varVCULKD_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULREISETYP_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULVOM ) + "\'" + "," + "\'" + SqlWert( varVCULBIS ) + "\'" + "," + "\'" + SqlWert( varVCULDAUER ) + "\'" + "," + "\'" + SqlWert( varVCULPERSONEN ) + "\'" + "," + "\'" + SqlWert( varVCULREISEZIEL_ID_FK_AB ) + "\'" + "," + "\'" + SqlWert( varVCULREISEZIEL_ID_FK_ZIE ) + "\'" + "," + "\'" + SqlWert( varVCULUNTERLAGE_EINGANG ) + "\'" + "," + "\'" + SqlWert( varVCULUNTERLAGE_AUSGANG ) + "\'" + "," + "\'" + SqlWert( varVCULVORGANG_STATUS_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULTERMIN_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULBUCHUNGSART ) + "\'" );
							IqCommand.Add( ",'" + SqlWert( varVCULDATUM ) + "'" + "," + "\'" + SqlWert( varVCULUSER_ID_FK ) + "\'" + "," + "\'" + SqlWert( varVCULNOTIZ ) + "\'" + "," + "\'" + SqlWert( varVCULRECHNUNGS_NR ) + "\'" + "," + "\'" + SqlWert( varVCULANZAHLUNG ) + "\'" + "," + "\'" + SqlWert( varVCULUMSATZ ) + "\'" + "," + "\'" + SqlWert( varVCULVORGANG_ABGESCHLOSSEN ) + "\'" + "," + "\'" + SqlWert( varVCULGUTSCHRIFT_NR ) + "\'" + "," + "\'" + "X" + "\'" + "," + "\'" + SqlWert( varVCULANGEBOT_NR ) + "\'" + "," + "\'" + SqlWert( varVCULSTORNO_NR ) + "\'" + ")" );
							IqUpdate.ExecSQL();
						}
						catch( Exception E )
						{
							Log.Add( "Vorgang: " + varVCULVORGANG_ID_PK + " - " + E.Message );
							Log.SaveToFile( "ErrorLog\\VorgangHerstellenInsert.log" );
						}
						Count = Count + 1;
						Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = Count;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
					}
					IqSql = "Select \"VORGANG_ID_PK\" from \"VORGANG\" where (\"VORGANG_ID_PK\" >= '" + SqlWert( Vorgang_ID ) + "'" + ")";
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(IqSql);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// For each returned ID, the matching archive row is deleted through ADOQall,
					// just as in single-case mode.
					while (  ! Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof )
					{
						varVCULVORGANG_ID_PK = SysUtils.Trim( Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text );
						try
						{
							TADOQuery varqALL = Datenmodul.Units.Datenmodul.DataModule1.ADOQall;
							TStrings varqALLSQLasText = varqALL.SQL;
							varqALLSQLasText.Clear();
							varqALLSQLasText.Add( "Delete From \"VORGANG_ARCHIV\" where \"VORGANG_ID_PK\"=" + "\'" + SqlWert( varVCULVORGANG_ID_PK ) + "\'" );
							varqALL.ExecSQL();
						}
						catch( Exception E )
						{
							Log.Add( "Vorgang: " + varVCULVORGANG_ID_PK + " - " + E.Message );
							Log.SaveToFile( "ErrorLog\\VorgangHerstellenDelete.log" );
						}
						Count = Count + 1;
						Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = Count;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
					}
					// The outer cursor moves only after the inner copy and delete loops are done,
					// which ends the loop once every archive ID in the range has been handled.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQuery1.Next();
				}
				// After range mode, the live view shows the closed VORGANG rows in the form's date
				// range joined with KUNDE.
				IqSql = "Select \"VORGANG\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG\".\"DATUM\", \"VORGANG\".\"VOM\", \"VORGANG\".\"BIS\"" ;
				IqData = "from \"VORGANG\",\"KUNDE\" Where (\"VORGANG\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and(\"VORGANG\".\"VORGANG_ABGESCHLOSSEN\" = 'X')and (\"VORGANG\".\"DATUM\" >= '" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text ) ) + "'" +
				" and \"VORGANG\".\"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text ) ) + "\'" + ")";
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.CommandText = IqSql + IqData;
				Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivOri.Active = true;
			}
			// This is reached by both branches; the log list is released before the views are
			// refreshed.
			Log.Free();
			// The archive view is reopened for the form's date range, so rows removed from the
			// archive disappear from it.
			IqSql = "Select \"VORGANG_ARCHIV\".\"VORGANG_ID_PK\", \"KUNDE\".\"NAME1\", \"KUNDE\".\"NAME2\", \"KUNDE\".\"NAME3\", \"VORGANG_ARCHIV\".\"DATUM\", \"VORGANG_ARCHIV\".\"VOM\", \"VORGANG_ARCHIV\".\"BIS\"" ;
			IqData = "from \"VORGANG_ARCHIV\",\"KUNDE\" Where (\"VORGANG_ARCHIV\".\"KD_ID_FK\"=\"KUNDE\".\"KD_ID_PK\") and (\"VORGANG_ARCHIV\".\"DATUM\" >= '" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivVon.Text ) ) + "'" +
			" and \"VORGANG_ARCHIV\".\"DATUM\" <= " + "\'" + SqlWert( SysUtils.Trim( Hauptformular.Units.Hauptformular.FHauptformular.EArchivBis.Text ) ) + "\'" + ")";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.CommandText = IqSql + IqData;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVorgangArchivArchiv.Active = true;
			// The status label and progress bar are reset, and the checkbox is cleared, so the
			// next restore starts in single-case mode unless it is ticked again.
			Hauptformular.Units.Hauptformular.FHauptformular.LVorgangArchivierung.Caption = "Wiederherstellung abgeschlossen!";
			Hauptformular.Units.Hauptformular.FHauptformular.PBArchivierung.Position = 0;
			Hauptformular.Units.Hauptformular.FHauptformular.CBVorgangArchivAW.Checked = false;
		}
		
		#endregion
		
		#region Construction and Destruction
		
		/// <summary>
		/// Passes the owner on to the data module base constructor and does nothing else.
		/// </summary>
		public TVorgangArchivieren(System.ComponentModel.Component AOwner): base(AOwner)
		{
		}
		
		/// <summary>
		/// The CreateNew variant forwards the owner, Dummy and component state to the matching base
		/// constructor without changes.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TVorgangArchivieren(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TComponentState)), In] TComponentState a): base(AOwner, Dummy, a)
		{
		}
		#endregion
		/// <summary>
		/// RunClassConstructor makes the class constructor of
		/// VorgangArchivieren.Units.VorgangArchivieren run before this type's members are used.
		/// </summary>
		static TVorgangArchivieren()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VorgangArchivieren.Units.VorgangArchivieren).TypeHandle);
		}

		/// <summary>
		/// Meta derives from TDataModule.Meta, and its constructor stores the type handle of
		/// TVorgangArchivieren in FInstanceTypeHandle. The static Instance field creates one such
		/// object when Meta is first used.
		/// </summary>
		public new class Meta : TDataModule.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TVorgangArchivieren).TypeHandle;
			}
		}
	}
}

/*
 * Drives the customer and credit card parts of the main form: it loads one customer record into
 * the customer edit fields, keeps the type-ahead lookup grids and the grid sort order in step with
 * user input, and creates, changes and deletes the customer's credit card rows. Most database work
 * shares the single query DataModule1.ADOQAllgemain, and each use closes it, replaces its SQL and
 * reopens or executes it, so a result must be read before the next use. The credit card handlers
 * expect IKreditkarteClick to run first, since it sets KdNummer, fills the card type combo and
 * loads ADODSKundeKreditkarte. Neu and Bearbeiten unlock the card fields, and Speichern or
 * Loeschen writes the change, locks the fields again and reloads the card list.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using Microsoft.Office.Interop.Word;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Loads the customer whose key is typed in EVorgangKundeNR into the customer tab and then
		/// shows that tab. The tab is shown even when no row is found, in which case the customer
		/// fields keep whatever they held before.
		/// </summary>
		public void Image13Click(object Sender)
		{
		   string TEXT1=null;
		   VorgangKDNR="";
		   VorgangKundeDetails=true;
		   Kunde_Detail=true;
		   ADODataSet1.Active=false;
		   TEXT1=EVorgangKundeNR.Text.Trim();
		   VorgangKDNR=EVorgangKundeNR.Text.Trim();
		   PVorgangsverwaltung2.Visible=false;
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=false;
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
		   // The column order in this SELECT fixes the field indexes read below: index 0 is LF_NR,
		   // 1 is KD_ID_PK and so on up to 21 for ANREDE, so adding or moving a column shifts
		   // every get_Fields call.
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select"+"\""+"LF_NR"+"\","+"\""+"KD_ID_PK"+"\","+"\""+"KUNDE_SEIT"+"\","+"\""+"TITEL"+"\","+"\""+"NAME1"+"\","+"\""+"NAME2"+"\","+"\""+"STRASSE"+"\","+"\""+"LAND"+"\","+"\""+"PLZ"+"\","+"\""+"ORT"+"\","+"\""+"TEL_PRIVAT"+"\","+"\""+"TEL_FIRMA"+"\","+"\""+"FAX"+"\","+"\""+"GEB_DATUM"+"\","+"\""+"EMAIL"+"\","+"\""+"MOBIL"+"\","+"\""+"INTERNET"+"\","+"\""+"GEB_ORT"+"\","+"\""+"ERSTELL_DATUM"+"\","+"\""+"MARKETING"+"\","+"\""+"NAME3"+"\","+"\""+"ANREDE"+"\""+"from"+"\""+"KUNDE"+"\""+"where "+"\""+"KD_ID_PK"+"\" ='"+SqlText(VorgangKDNR)+"'");
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=true;

		   if (Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount!=0) 
		   {
			 // All columns go into locals first because the title, salutation and country lookups
			 // below reuse ADOQAllgemain and replace this result set.
			 string TEXT2=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();  //LFNr
			 string TEXT3=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text.Trim();  //KundenNr
			 string TEXT4=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text.Trim();  //SeitDatum
			 string TEXT5=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text.Trim();  //Titel
			 string TEXT6=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text.Trim();  //Name1
			 string TEXT7=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(5).Text.Trim();  //Name2
			 string TEXT8=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(6).Text.Trim();  //Straße
			 string TEXT9=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(7).Text.Trim();  //Land
			 string TEXT10=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(8).Text.Trim(); //Plz
			 string TEXT11=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(9).Text.Trim(); //Ort
			 string TEXT12=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(10).Text.Trim();  //Tel.P
			 string TEXT13=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(11).Text.Trim();  //Tel.F
			 string TEXT14=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(12).Text.Trim(); //Fax
			 string TEXT15=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(13).Text.Trim(); //GebDatum
			 string TEXT16=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(14).Text.Trim(); //email
			 string TEXT17=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(15).Text.Trim(); //Mobil
			 string TEXT18=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(16).Text.Trim(); //Internet
			 string TEXT19=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(17).Text.Trim(); //GebOrt
			 string TEXT20=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(18).Text.Trim(); //ErstellDat
			 string TEXT21=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(19).Text.Trim(); //Marketing
			 // Index 20 is the NAME3 column, which is shown in the EKundeFirma field.
			 string TEXT22=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(20).Text.Trim(); //Firma
			 string TEXT23=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(21).Text.Trim(); //ANREDE



			   EKundeLF_NR.Text=TEXT2;
			   EKundeNummer.Text=TEXT3;
			   EKundeName1.Text=TEXT6;
			   EKundeVorname.Text=TEXT7;
			   EKundeFirma.Text=TEXT22;
			   EKundeStrasse.Text=TEXT8;
			   EKundePlz.Text=TEXT10;
			   ComBKundeOrt.Text=TEXT11;
			   EKundeTelefonPrivat.Text=TEXT12;
			   EKundeTelefonFirma.Text=TEXT13;
			   EKundeTelefax.Text=TEXT14;
			   EKundeEmail.Text=TEXT16;
			   EKundeMobil.Text=TEXT17;
			   EKundeInternet.Text=TEXT18;
			   // An empty KUNDE_SEIT value is shown as today's date, formatted by DateToStr.
			   if (TEXT4!="")
			   {
			   EKundeSeit.Text=TEXT4.Trim();
			   }
			   else
			   {
			   EKundeSeit.Text=Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
			   }
			   if (TEXT20!="")
			   {
			   EKundeDatum.Text=TEXT20.Trim();
			   }
			   else
			   {
			   EKundeDatum.Text=Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Now());
			   }
			   // An empty birth date leaves EKundeGebDatum unchanged, so a value from an earlier
			   // customer can stay in the field.
			   if (TEXT15!="")
			   {
			   EKundeGebDatum.Text=TEXT15.Trim();
			   }
			   // The marketing box is checked for any non-empty MARKETING value and cleared only
			   // when the trimmed value is empty.
			   if (TEXT21=="")
			   {
				CBKundeMarketing.Checked=false;
			   }
			   else
			   {
			   CBKundeMarketing.Checked=true;
			   }
			   // TITEL holds a key into KUNDEN_TITEL, so the stored id is replaced by its display
			   // text before it goes into the combo. ANREDE and LAND below are resolved the same
			   // way.
			   if (Borland.Vcl.Units.SysUtils.Trim(TEXT5)!="")
			   {
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+"\""+"KUNDEN_TITEL"+"\" from "+"\""+"KUNDEN_TITEL"+"\""+" where "+"\""+"KUNDEN_TITEL_ID_PK"+"\""+"="+"'"+SqlText(Borland.Vcl.Units.SysUtils.Trim(TEXT5))+"'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=true;
				ComBKundeTitel.Text=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
			   }
			   if (Borland.Vcl.Units.SysUtils.Trim(TEXT23)!="")
			   {
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+"\""+"KUNDEN_ANREDE"+"\" from "+"\""+"KUNDEN_ANREDE"+"\""+" where "+"\""+"KUNDEN_ANREDE_ID_PK"+"\""+"="+"'"+SqlText(Borland.Vcl.Units.SysUtils.Trim(TEXT23))+"'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=true;
				ComBKundeAnrede.Text=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
			   }
			   if (Borland.Vcl.Units.SysUtils.Trim(TEXT9)!="")
			   {
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+"\""+"LAND_BZG"+"\" from "+"\""+"VORGANG_LAND"+"\""+" where "+"\""+"LAND_ID_PK"+"\""+"="+"'"+SqlText(Borland.Vcl.Units.SysUtils.Trim(TEXT9))+"'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=true;
				ComBKundeLand.Text=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text.Trim();
			   }
		    }
		  // Set whether or not a customer was found.
		  VorgangAbbrechen=true;

		  PCKunden.ActivePage=TSKunde;
		  PKunden.Visible=true;
		  TSKunde.Show();

		}
		/// <summary>
		/// Toggles the sort of the contact grid when a column title is clicked. Example: with Sort
		/// "NAME1 ASC", clicking NAME1 finds the name at position 1 and no " DESC", so the sort
		/// becomes "NAME1 DESC". A second click finds " DESC" and goes back to "NAME1 ASC", and
		/// clicking any other column starts at ASC.
		/// </summary>
		public void DBGridAnsprechpartnerTitleClick(Borland.Vcl.TColumn Column)
		{
		  if (DBGridAnsprechpartner.DataSource.DataSet is Borland.Vcl.TCustomADODataSet)
		  {
		  Borland.Vcl.TCustomADODataSet DataSet = (DBGridAnsprechpartner.DataSource.DataSet as Borland.Vcl.TCustomADODataSet);
		  // Pos is 1-based and returns 0 when the text is absent. The test only checks that the
		  // current sort string starts with the field name.
		  if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName,DataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC",DataSet.Sort) == 0 )
		   {
		    DataSet.Sort=Column.Field.FieldName+" DESC";
		   }
		  else
		   {
		    DataSet.Sort=Column.Field.FieldName+" ASC";
		   }
		  }
		}
		/// <summary>
		/// Runs on every key release in Edit2 and requeries KUNDEN_MERKMAL. The typed text acts as
		/// a prefix filter, and the list is reloaded after each keystroke.
		/// </summary>
		public void Edit2KeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
		   newKundeKundentypInhalt=Edit2.Text.Trim();
		   // Non-empty text gives a LIKE 'text%' filter with no ORDER BY. Empty text shows the
		   // whole table sorted by KUNDEN_MERKMAL, so clearing the box restores the full list.
		   if (newKundeKundentypInhalt!="")
		   {
		   string Left="Select "+"\""+"KUNDEN_MERKMAL_ID_PK"+"\""+","+"\""+"KUNDEN_MERKMAL"+"\""+" from "+"\""+"KUNDEN_MERKMAL"+"\"";
		   string Right="where "+"\""+"KUNDEN_MERKMAL"+"\""+" Like "+"'"+SqlText(newKundeKundentypInhalt)+"%"+"'";
		   ADODataSet16.Active=false;
		   ADODataSet16.CommandText=(Left+Right);
		   ADODataSet16.Active=true;
		   // The data source is bound again after each reopen so the grid shows the new command's
		   // rows.
		   DataSource16.DataSet=ADODataSet16;
		   }
		   else
		   {
		   string Left="Select "+"\""+"KUNDEN_MERKMAL_ID_PK"+"\""+","+"\""+"KUNDEN_MERKMAL"+"\""+" from "+"\""+"KUNDEN_MERKMAL"+"\""+" order By "+"\""+"KUNDEN_MERKMAL"+"\""+" ASC";
		   ADODataSet16.Active=false;
		   ADODataSet16.CommandText=(Left);
		   ADODataSet16.Active=true;
		   DataSource16.DataSet=ADODataSet16;
		   }
		}
		/// <summary>
		/// Same type-ahead pattern as Edit2KeyUp, applied to KUNDEN_REISETYP and its NAME column
		/// through ADODataSet18.
		/// </summary>
		public void Edit3KeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
		   newKundeReisetypInhalt=Edit3.Text.Trim();
		   if (newKundeReisetypInhalt!="")
		   {
		   string Left="Select "+"\""+"KUNDEN_REISETYP_ID_PK"+"\""+","+"\""+"NAME"+"\""+" from "+"\""+"KUNDEN_REISETYP"+"\"";
		   string Right="where "+"\""+"NAME"+"\""+" Like "+"'"+SqlText(newKundeReisetypInhalt)+"%"+"'";
		   ADODataSet18.Active=false;
		   ADODataSet18.CommandText=(Left+Right);
		   ADODataSet18.Active=true;
		   DataSource18.DataSet=ADODataSet18;
		   }
		   else
		   {
		   string Left="Select "+"\""+"KUNDEN_REISETYP_ID_PK"+"\""+","+"\""+"NAME"+"\""+" from "+"\""+"KUNDEN_REISETYP"+"\""+" order By "+"\""+"NAME"+"\""+" ASC";
		   ADODataSet18.Active=false;
		   ADODataSet18.CommandText=(Left);
		   ADODataSet18.Active=true;
		   DataSource18.DataSet=ADODataSet18;
		   }
		}
		/// <summary>
		/// Deletes the card whose key is in EKundeKreditkarte_ID, locks the card fields and reloads
		/// the card list. With an empty key nothing is deleted, and the edit fields keep their text
		/// in every case.
		/// </summary>
		public void IKreditkarteLoeschenClick(object Sender)
		{
			 Borland.Vcl.TADOQuery DataSetis;
			 Borland.Vcl.TStrings SQLis;
			 string newKundeNummer=EKundeNummer.Text.Trim();
			 if (!string.IsNullOrEmpty(EKundeKreditkarte_ID.Text))
			 {
				DataSetis=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
				SQLis=DataSetis.SQL;
				SQLis.Clear();
				SQLis.Add("Delete from "+"\""+"KUNDE_KREDITKARTE"+"\""+"where "+"\""+"KD_KREDITKARTE_ID_PK"+"\""+"="+"'"+SqlText(EKundeKreditkarte_ID.Text)+"'");
				DataSetis.ExecSQL();
			 }
		   EKundeKreditkarteNR.Enabled=false;
		   EKundeKreditkartePruef.Enabled=false;
		   EKundeKreditkarteGueltig.Enabled=false;
		   EKundeKreditkartePin.Enabled=false;
		   ComBKundeKreditkarteTyp.Enabled=false;
		   EKundeKreditkarteInhaber.Enabled=false;

		   // The list query joins cards to KUNDE_KREDIT_TYP, so a card appears only if its
		   // KREDITKARTENTYP matches an existing KREDIT_TYP_ID_PK. Here the customer comes from
		   // the current EKundeNummer text.
		   string Left="Select "+"\""+"KD_KREDITKARTE_ID_PK"+"\""+","+"\""+"KREDITKARTEN_NR"+"\""+","+"\""+"PRUEFSUMME"+"\""+","+"\""+"GUELTIG_BIS"+"\""+","+"\""+"PIN"+"\""+","+"\""+"KUNDE_KREDIT_TYP"+"\""+"."+"\""+"CODE"+"\""+","+"\""+"INHABER"+"\""+" from "+"\""+"KUNDE_KREDITKARTE"+"\""+","+"\""+"KUNDE_KREDIT_TYP"+"\"";
		   string Right=" where ("+"\""+"KUNDE_KREDITKARTE"+"\""+"."+"\""+"KREDITKARTENTYP"+"\""+"="+"\""+"KUNDE_KREDIT_TYP"+"\""+"."+"\""+"KREDIT_TYP_ID_PK"+"\""+") and("+"\""+"KD_ID_FK"+"\""+" ='"+SqlText(newKundeNummer)+"'"+")";
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Active=false;
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.CommandText=(Left+Right);
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Active=true;
		}
		/// <summary>
		/// Saves the card in the edit fields: it inserts a row when EKundeKreditkarte_ID is empty
		/// and otherwise updates the row with that key. Afterwards the fields are locked and
		/// cleared, so a save that follows without Neu or Bearbeiten inserts a row.
		/// </summary>
		public void IKreditkartespeichernClick(object Sender)
		{
			 Borland.Vcl.TStrings SQLis;
			 Borland.Vcl.TADOQuery DataSetis;
			 Borland.Vcl.TADOQuery DataSetq;
			 Borland.Vcl.TStrings SQLq;
			 string newKreditkarteID=EKundeKreditkarte_ID.Text.Trim();
			 string newKreditkartenNr=EKundeKreditkarteNR.Text.Trim();
			 string newKreditkartenPruef=EKundeKreditkartePruef.Text.Trim();
			 string newKreditkartenGueltig=EKundeKreditkarteGueltig.Text.Trim();
			 string newKreditkartenPin=EKundeKreditkartePin.Text.Trim();
			 string newKreditkartenTyp=ComBKundeKreditkarteTyp.Text.Trim();
			 string newKundeNummer=EKundeNummer.Text.Trim();
			 string newKundeInhaber=EKundeKreditkarteInhaber.Text.Trim();
			 // Empty text fields are stored as a single space, so every column in the INSERT or
			 // UPDATE receives a non-empty string.
			 if (newKreditkartenNr=="")
			 {
			   newKreditkartenNr=" ";
			 }
			 if (newKreditkartenPruef=="")
			 {
			   newKreditkartenPruef=" ";
			 }
			 if (newKreditkartenGueltig=="")
			 {
			   newKreditkartenGueltig=" ";
			 }
			 if (newKreditkartenPin=="")
			 {
			   newKreditkartenPin=" ";
			 }
			 // An empty type becomes "0", which skips the code lookup and is stored as the type
			 // key "0". Such a card shows in the reloaded list only if KUNDE_KREDIT_TYP has a row
			 // with key 0.
			 if (newKreditkartenTyp=="")
			 {
			   newKreditkartenTyp="0";
			 }
			 if (newKundeInhaber=="")
			 {
			   newKundeInhaber=" ";
			 }
			 // The combo shows CODE values, and this lookup swaps the chosen code for its
			 // KREDIT_TYP_ID_PK before writing. Example: a selected code whose type row has key 3
			 // is saved as "3".
			 if (newKreditkartenTyp!="0")
			 {
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+"\""+"KREDIT_TYP_ID_PK"+"\""+" from "+"\""+"KUNDE_KREDIT_TYP"+"\""+" where "+"\""+"CODE"+"\""+" ='"+SqlText(newKreditkartenTyp)+"'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=true;
				newKreditkartenTyp=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
			 }
			 // The hidden ID field decides between insert and update, and only one of the two
			 // branches runs.
			 if (newKreditkarteID=="")
			 {
				DataSetis=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
				SQLis=DataSetis.SQL;
				SQLis.Clear();
				SQLis.Add("Insert into "+"\""+"KUNDE_KREDITKARTE"+"\""+" ("+"\""+"KD_ID_FK"+"\""+","+"\""+"KREDITKARTEN_NR"+"\""+","+"\""+"PRUEFSUMME"+"\""+","+"\""+"GUELTIG_BIS"+"\""+","+"\""+"KREDITKARTENTYP"+"\""+","+"\""+"PIN"+"\""+","+"\""+"INHABER"+"\""+")");
				SQLis.Add("VALUES ("+"'"+SqlText(newKundeNummer)+"'"+","+"'"+SqlText(newKreditkartenNr)+"'"+","+"'"+SqlText(newKreditkartenPruef)+"'"+","+"'"+SqlText(newKreditkartenGueltig)+"'"+","+"'"+SqlText(newKreditkartenTyp)+"'"+","+"'"+SqlText(newKreditkartenPin)+"'"+","+"'"+SqlText(newKundeInhaber)+"'"+")");
				DataSetis.ExecSQL();
			 }
			 if (newKreditkarteID!="")
			 {
				DataSetq=Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
				SQLq=DataSetq.SQL;
				SQLq.Clear();
				SQLq.Add("Update "+"\""+"KUNDE_KREDITKARTE"+"\""+" Set "+"\""+"KREDITKARTEN_NR"+"\""+"="+"'"+SqlText(newKreditkartenNr)+"'"+","+"\""+"PRUEFSUMME"+"\""+"="+"'"+SqlText(newKreditkartenPruef)+"'"+","+"\""+"GUELTIG_BIS"+"\""+"="+"'"+SqlText(newKreditkartenGueltig)+"'"+","+"\""+"KREDITKARTENTYP"+"\""+"="+"'"+SqlText(newKreditkartenTyp)+"'"+","+"\""+"PIN"+"\""+"="+"'"+SqlText(newKreditkartenPin)+"'"+","+"\""+"INHABER"+"\""+"="+"'"+SqlText(newKundeInhaber)+"'"+"where "+"\""+"KD_KREDITKARTE_ID_PK"+"\""+"="+"'"+SqlText(newKreditkarteID)+"'");
				DataSetq.ExecSQL();
			 }
		   EKundeKreditkarteNR.Enabled=false;
		   EKundeKreditkartePruef.Enabled=false;
		   EKundeKreditkarteGueltig.Enabled=false;
		   EKundeKreditkartePin.Enabled=false;
		   ComBKundeKreditkarteTyp.Enabled=false;
		   EKundeKreditkarteInhaber.Enabled=false;
		   // Clearing the ID here makes the next save an insert unless a card is selected or
		   // Bearbeiten is used.
		   EKundeKreditkarte_ID.Text="";
		   EKundeKreditkarteNR.Text="";
		   EKundeKreditkartePruef.Text="";
		   EKundeKreditkarteGueltig.Text="";
		   EKundeKreditkartePin.Text="";
		   ComBKundeKreditkarteTyp.Text="";
		   EKundeKreditkarteInhaber.Text="";

		   string Left="Select "+"\""+"KD_KREDITKARTE_ID_PK"+"\""+","+"\""+"KREDITKARTEN_NR"+"\""+","+"\""+"PRUEFSUMME"+"\""+","+"\""+"GUELTIG_BIS"+"\""+","+"\""+"PIN"+"\""+","+"\""+"KUNDE_KREDIT_TYP"+"\""+"."+"\""+"CODE"+"\""+","+"\""+"INHABER"+"\""+" from "+"\""+"KUNDE_KREDITKARTE"+"\""+","+"\""+"KUNDE_KREDIT_TYP"+"\"";
		   // This reload filters by KdNummer, which IKreditkarteClick captured when the panel was
		   // opened, and not by the current EKundeNummer text.
		   string Right=" where ("+"\""+"KUNDE_KREDITKARTE"+"\""+"."+"\""+"KREDITKARTENTYP"+"\""+"="+"\""+"KUNDE_KREDIT_TYP"+"\""+"."+"\""+"KREDIT_TYP_ID_PK"+"\""+") and("+"\""+"KD_ID_FK"+"\""+" ='"+SqlText(KdNummer)+"'"+")";
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Active=false;
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.CommandText=(Left+Right);
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Active=true;
		}
		/// <summary>
		/// Unlocks the card fields for editing. The ID field is kept, so a following save updates
		/// the existing row.
		/// </summary>
		public void IKreditkarteBearbeitenClick(object Sender)
		{
		   EKundeKreditkarteNR.Enabled=true;
		   EKundeKreditkartePruef.Enabled=true;
		   EKundeKreditkarteGueltig.Enabled=true;
		   EKundeKreditkartePin.Enabled=true;
		   ComBKundeKreditkarteTyp.Enabled=true;
		   EKundeKreditkarteInhaber.Enabled=true;
		}
		/// <summary>
		/// Unlocks and empties the card fields. The ID is cleared as well, so a following save
		/// inserts a row.
		/// </summary>
		public void IKreditkarteNeuClick(object Sender)
		{
		   EKundeKreditkarteNR.Enabled=true;
		   EKundeKreditkartePruef.Enabled=true;
		   EKundeKreditkarteGueltig.Enabled=true;
		   EKundeKreditkartePin.Enabled=true;
		   ComBKundeKreditkarteTyp.Enabled=true;
		   EKundeKreditkarteInhaber.Enabled=true;
		   EKundeKreditkarte_ID.Text="";
		   EKundeKreditkarteNR.Text="";
		   EKundeKreditkartePruef.Text="";
		   EKundeKreditkarteGueltig.Text="";
		   EKundeKreditkartePin.Text="";
		   ComBKundeKreditkarteTyp.Text="";
		   EKundeKreditkarteInhaber.Text="";
		}
		/// <summary>
		/// Opens the credit card panel for the customer shown on the form. It sets the section
		/// flags so only the card flag is true, hides the other customer panels, stores the
		/// customer keys, loads the card list and fills the type combo.
		/// </summary>
		public void IKreditkarteClick(object Sender)
		{
		   KUNDE_KFZ=false;
		   KUNDE_REISEPASSDATEN=false;
		   KUNDE_BANKDATEN=false;
		   KUNDE_KREDITKARTE=true;
		   PKundentyp.Visible=false;
		   PReisetyp.Visible=false;
		   PReisepass.Visible=false;
		   PFahrzeuge.Visible=false;
		   PBankdaten.Visible=false;
		   PKundeKundenhistorie.Visible=false;
		   PKreditkarte.Visible=true;
		   // KdNummer and KD_LFNR are kept for later handlers; IKreditkartespeichernClick uses
		   // KdNummer to reload the list.
		   KdNummer=EKundeNummer.Text.Trim();
		   KD_LFNR=EKundeLF_NR.Text.Trim();

		   string Left="Select "+"\""+"KD_KREDITKARTE_ID_PK"+"\""+","+"\""+"KREDITKARTEN_NR"+"\""+","+"\""+"PRUEFSUMME"+"\""+","+"\""+"GUELTIG_BIS"+"\""+","+"\""+"PIN"+"\""+","+"\""+"KUNDE_KREDIT_TYP"+"\""+"."+"\""+"CODE"+"\""+","+"\""+"INHABER"+"\""+" from "+"\""+"KUNDE_KREDITKARTE"+"\""+","+"\""+"KUNDE_KREDIT_TYP"+"\""+" ";
		   string Right="where ("+"\""+"KUNDE_KREDITKARTE"+"\""+"."+"\""+"KREDITKARTENTYP"+"\""+"="+"\""+"KUNDE_KREDIT_TYP"+"\""+"."+"\""+"KREDIT_TYP_ID_PK"+"\""+") and("+"\""+"KD_ID_FK"+"\""+" ='"+SqlText(KdNummer)+"'"+")";
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Active=false;
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.CommandText=(Left+Right);
		   Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Active=true;
		   // An empty key in the first row is taken as the sign that the customer has no cards,
		   // and in that case the card fields are cleared so no values from a previous customer
		   // remain.
		   if(Datenmodul.Units.Datenmodul.DataModule1.ADODSKundeKreditkarte.Fields.get_Fields(0).Text.Trim()=="")
		   {
			   EKundeKreditkarte_ID.Text="";
			   EKundeKreditkarteNR.Text="";
			   EKundeKreditkartePruef.Text="";
			   EKundeKreditkarteGueltig.Text="";
			   EKundeKreditkartePin.Text="";
			   ComBKundeKreditkarteTyp.Text="";
			   EKundeKreditkarteInhaber.Text="";
		   }
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=false;
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+"\""+"KREDIT_TYP_ID_PK"+"\""+","+"\""+"CODE"+"\""+" from "+"\""+"KUNDE_KREDIT_TYP"+"\"");
		   Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active=true;
		   // The combo is cleared before it is filled, so opening the panel again does not
		   // duplicate entries. Every CODE in KUNDE_KREDIT_TYP is added in the order the query
		   // returns them.
		   ComBKundeKreditkarteTyp.Items.Clear();
		   while(!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
		   {
			ComBKundeKreditkarteTyp.Items.Add(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("CODE").AsString.Trim());
            Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
		   }
		}
		/// <summary>
		/// Same ascending and descending title-click toggle as DBGridAnsprechpartnerTitleClick,
		/// applied to DBGrid1.
		/// </summary>
		public void DBGrid1TitleClick(Borland.Vcl.TColumn Column)
		{
		  if (DBGrid1.DataSource.DataSet is Borland.Vcl.TCustomADODataSet)
		  {
		  Borland.Vcl.TCustomADODataSet DataSet = (DBGrid1.DataSource.DataSet as Borland.Vcl.TCustomADODataSet);
		  if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName,DataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC",DataSet.Sort) == 0 )
		   {
		    DataSet.Sort=Column.Field.FieldName+" DESC";
		   }
		  else
		   {
		    DataSet.Sort=Column.Field.FieldName+" ASC";
		   }
		  }
		}
		/// <summary>
		/// Asks for a yes or no confirmation and closes the main form instance FHauptformular only
		/// on Yes. No leaves the program running.
		/// </summary>
		public void IBeendenClick(object Sender)
		{
		 DialogResult BoBeenden=MessageBox.Show("Programm ohne Namen beenden?","Programm ohne Namen",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question);
		 if(BoBeenden==DialogResult.Yes)
		 {Hauptformular.Units.Hauptformular.FHauptformular.Close();}
		}
	}
}

/*
 * Event handlers for the main form: they format and check typed input, flip the sort order of
 * several ADO-backed grids when a column title is clicked, and disable edit fields when their
 * "Abbrechen" action fires. They also open a case from a grid row and prepare the
 * chart-of-accounts tab. Many handlers set or clear mode flags that the form shares with the other
 * handlers. Database access goes through the shared query ADOQAllgemain and the data set
 * ADODSKontenrahmen on DataModule1. That is why each reuse closes the query, replaces its SQL and
 * then reopens it.
 */
using System;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Formats the departure field as HH:MM while the user types, since this runs on each key
		/// release. Key codes 8, 37 and 39 skip all formatting. When two characters have been
		/// typed, the hours are checked and a colon is appended. From three characters on, the part
		/// after the colon is checked as minutes, or a colon is inserted if there is none. All
		/// comparisons are ordinal string comparisons, done character by character. For two-digit
		/// values this matches numeric order, so "25" is rejected against "24" while "24" and "09"
		/// pass.
		/// </summary>
		public void EFlugdatenAbKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Xpos,PP;
			string Stunden, Minuten;
			// Xpos is the trimmed length measured before any change made below. So in the same key
			// event where the colon is appended, the three-character block further down is not
			// reached.
			Xpos = (Borland.Vcl.Units.SysUtils.Trim(EFlugdatenAb.Text)).Length;
			if ((Key.ToString() != "8") && (Key.ToString() != "37") && (Key.ToString() != "39"))
			{
				if (Xpos == 2)
				{
					// Hours above "24" clear the field and return at once, so the minute checks
					// are not run on the rejected input.
					if ((string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(EFlugdatenAb.Text), "24") > 0))
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Stunden gößer 24!");
						EFlugdatenAb.Text = "";
						EFlugdatenAb.SetFocus();
						return;
					}
					else{
						// Appending the colon here means the user types only digits; "12" becomes
						// "12:".
						EFlugdatenAb.Text = Borland.Vcl.Units.SysUtils.Trim(EFlugdatenAb.Text) + ":";
						EFlugdatenAb.SelStart = Xpos + 2;
					}
				}
				else if ((Key.ToString() != "37") && (Key.ToString() != "39"))
						{
							// Keeps the caret just past the end of the trimmed text so that the
							// next digit is appended.
							EFlugdatenAb.SelStart = Xpos + 1;
						}
				if (Xpos >= 3)
				{
					Stunden = Borland.Vcl.Units.SysUtils.Trim(EFlugdatenAb.Text);
					// Pos is 1-based and returns 0 when there is no colon. Because of that,
					// Substring(PP) starts right after the colon, e.g. "12:75" gives PP = 3 and
					// Minuten = "75".
					PP = Borland.Delphi.Units.System.Pos(":", Borland.Vcl.Units.SysUtils.Trim(EFlugdatenAb.Text));
					Minuten = Stunden.Substring(PP);
					
					if ((string.CompareOrdinal(Minuten, "59") > 0))
					{
						Borland.Vcl.Units.Dialogs.ShowMessage("Minuten gößer 59!");
						// Keeps only the first three characters, the hours and the colon ("12:75"
						// becomes "12:"), so the user can type the minutes again.
						EFlugdatenAb.Text = Stunden.Substring(0, 3);
						EFlugdatenAb.SetFocus();
						EFlugdatenAb.SelStart = 4;
					}
					else if (PP == 0)
						 {
							// With no colon in the text, one is inserted after the first two
							// characters. For example, "1234" fails the minutes test because '1'
							// sorts before '5', then becomes "12:34" here.
							EFlugdatenAb.Text = Stunden.Substring(0, 2) + ":" + Stunden.Substring(2);
							EFlugdatenAb.SetFocus();
							EFlugdatenAb.SelStart = 5;
						  }
				}
			}
		}
		
		/// <summary>
		/// Normalises the down-payment text to two decimal places when the field loses focus. Input
		/// without a comma gets ",00" appended before it is parsed. For example, "150" becomes
		/// "150,00", is parsed as 150 and is written back as the trimmed "%8.2f" result. StrToFloat
		/// follows the current decimal separator and raises a conversion error for text it cannot
		/// parse. In that case the field is left unchanged.
		/// </summary>
		public void EVorgangAnzahlungExit(object Sender)
		{
			int Komma;
			string Anzahlung;
			Anzahlung = Borland.Vcl.Units.SysUtils.Trim(EVorgangAnzahlung.Text);
			Komma = Borland.Delphi.Units.System.Pos(",", Borland.Vcl.Units.SysUtils.Trim(Anzahlung));
			if (Komma == 0)
			{
				Anzahlung = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Anzahlung) + ",00") }));
			}
			// This second formatting pass runs in both branches. Text that already had a comma is
			// parsed and padded to two decimals here.
			Anzahlung = Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Anzahlung) });
			EVorgangAnzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Anzahlung);
		}
		
		/// <summary>
		/// Toggles the sort order of the branch grid's ADO data set on a title click. Data sets of
		/// other types are left alone. If the current Sort starts with the clicked field name and
		/// contains no " DESC", the order becomes descending. Otherwise it becomes ascending. For
		/// example, "NAME ASC" becomes "NAME DESC" on a click on NAME, then "NAME ASC" on the next
		/// click. A click on KONTO_NR instead gives "KONTO_NR ASC".
		/// </summary>
		public void DBGridFilialeTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridFiliale.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridFiliale.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Same ascending/descending toggle as the branch grid, applied to the employee grid's ADO
		/// data set.
		/// </summary>
		public void DBGridMitarbeiterTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridMitarbeiter.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridMitarbeiter.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Only disables the vehicle input fields and the rental-car checkbox. Their contents are
		/// not cleared.
		/// </summary>
		public void IKundeFahrzeugAbbrechenClick(object Sender)
		{
			EFahrzeugFahrzeugtyp.Enabled = false;
			EFahrzeugKennzeichen.Enabled = false;
			EFahrzeugHoehe.Enabled = false;
			EFahrzeugBreite.Enabled = false;
			EFahrzeugLaenge.Enabled = false;
			CBMietwagen.Enabled = false;
		}
		
		/// <summary>
		/// Disables the three passport fields and leaves the values they hold in place.
		/// </summary>
		public void IKundeReisepassdatenAbbrechenClick(object Sender)
		{
			EReisepassNummer.Enabled = false;
			EReisepassAusstellungsort.Enabled = false;
			EReisepass.Enabled = false;
		}
		
		/// <summary>
		/// Disables the credit-card fields, including the card-type combo box. Their contents are
		/// kept.
		/// </summary>
		public void IKreditkarteAbbrechenClick(object Sender)
		{
			EKundeKreditkarteNR.Enabled = false;
			EKundeKreditkartePruef.Enabled = false;
			EKundeKreditkarteGueltig.Enabled = false;
			EKundeKreditkartePin.Enabled = false;
			ComBKundeKreditkarteTyp.Enabled = false;
			EKundeKreditkarteInhaber.Enabled = false;
		}
		
		/// <summary>
		/// Disables the customer bank-data fields. No value is reset.
		/// </summary>
		public void IKundeBankdatenAbbrechenClick(object Sender)
		{
			EBank1.Enabled = false;
			EBankKonto1.Enabled = false;
			EBankBlz1.Enabled = false;
			EBankBIC1.Enabled = false;
			EBankIBAN1.Enabled = false;
			EBankInhaber.Enabled = false;
		}
		
		/// <summary>
		/// Checks, when the country box loses focus, that its trimmed text exists as LAND_BZG in
		/// VORGANG_LAND. The query is closed before its SQL is replaced and is reopened afterwards.
		/// The value is passed as the parameter :LAND_BZG rather than concatenated into the SQL
		/// text. If no row matches, the user is told, the box is emptied and focus returns to it so
		/// that a valid code can be entered.
		/// </summary>
		public void ComBBarKundeLandExit(object Sender)
		{
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select " + '"' + "LAND_ID_PK" + '"' + " from " + '"' + "VORGANG_LAND" + '"' + " where " + '"' + "LAND_BZG" + '"' + " =:LAND_BZG");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("LAND_BZG").Value = Borland.Vcl.Units.SysUtils.Trim(ComBBarKundeLand.Text);
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0))
			{
				Borland.Vcl.Units.Dialogs.ShowMessage("Kürzel " + Borland.Vcl.Units.SysUtils.Trim(ComBBarKundeLand.Text) + " existiert nicht!");
				ComBBarKundeLand.Text = "";
				ComBBarKundeLand.SetFocus();
			}
		}
		
		/// <summary>
		/// Hands the cancel action to VerwaltungLeistungBankAbbrechen with the mode string
		/// "LeistungBankAbbrechen", passed by ref.
		/// </summary>
		public void IUnterkunftBankdatenAbbrechenClick(object Sender)
		{
			string Objekt = "LeistungBankAbbrechen";
			VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungBankAbbrechen(ref Objekt);
		}
		
		/// <summary>
		/// Same sort toggle, for the travel-type grid.
		/// </summary>
		public void DBGridReisetypTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridReisetyp.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridReisetyp.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Same sort toggle, for the organiser-commission grid.
		/// </summary>
		public void DBGridVeranstalterProvisionTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridVeranstalterProvision.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridVeranstalterProvision.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Disables the organiser bank fields. Their values remain.
		/// </summary>
		public void IVeranstalterBankAbbrechenClick(object Sender)
		{
			EVeranstalterBankname.Enabled = false;
			EVeranstalterKonto_NR.Enabled = false;
			EVeranstalterBLZ.Enabled = false;
			EVeranstalterBIC.Enabled = false;
			EVeranstalterIBAN.Enabled = false;
		}
		
		/// <summary>
		/// Same sort toggle, for the characteristics grid.
		/// </summary>
		public void DBGridMerkmaleTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridMerkmale.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridMerkmale.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Calls the travel-type routine VerwaltungReisetypSpeichern with the string "Abbrechen".
		/// It does not call a separate cancel method.
		/// </summary>
		public void IKundenreisetypAbbrechenClick(object Sender)
		{
			string Dummy2 = "Abbrechen";
			VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypSpeichern(ref Dummy2);
		}
		
		/// <summary>
		/// Passes "Abbrechen" by ref to VerwaltungMerkmalAbbrechen.
		/// </summary>
		public void IKundenmerkmaleAbbrechenClick(object Sender)
		{
			string Dummy1 = "Abbrechen";
			VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalAbbrechen(ref Dummy1);
		}
		
		/// <summary>
		/// Disables only the bus ticket number field.
		/// </summary>
		public void IBusTicketAbbrechenClick(object Sender)
		{
			EBusTicketNR.Enabled = false;
		}
		
		/// <summary>
		/// Disables the flight ticket number and the file-key checkbox.
		/// </summary>
		public void IFlugdatenTicketAbbrechenClick(object Sender)
		{
			EFlugdatenTicketNr.Enabled = false;
			CBFlugdatenFilekey.Enabled = false;
		}
		
		/// <summary>
		/// Disables every bus-data input. It also clears BusdatenBearbeiten, the flag that records
		/// whether bus data is being edited.
		/// </summary>
		public void IBusAbbrechenClick(object Sender)
		{
			EBusNach1.Enabled = false;
			EBusNach2.Enabled = false;
			EBusVon1.Enabled = false;
			EBusVon2.Enabled = false;
			EBusAn.Enabled = false;
			EBusAb.Enabled = false;
			EBusDatum.Enabled = false;
			IBusVon.Enabled = false;
			IBusNach.Enabled = false;
			IBusFahrzeug.Enabled = false;
			ComBBusAb.Enabled = false;
			ComBBusAn.Enabled = false;
			ComBBusAbfahrtsort.Enabled = false;
			EBusTransportmittel.Enabled = false;
			BusdatenBearbeiten = false;
		}
		
		/// <summary>
		/// Disables every flight-data input and clears FlugdatenBearbeiten, in the same way as
		/// IBusAbbrechenClick does for bus data.
		/// </summary>
		public void IFlugdatenAbbrechenClick(object Sender)
		{
			EFlugdatenNach1.Enabled = false;
			EFlugdatenNach2.Enabled = false;
			EFlugdatenVon1.Enabled = false;
			EFlugdatenVon2.Enabled = false;
			CBFlugdatenRueck.Enabled = false;
			CBFlugdatenHin.Enabled = false;
			EFlugdatenAn.Enabled = false;
			EFlugdatenAb.Enabled = false;
			EFlugdaten.Enabled = false;
			EFlugdatenFlug.Enabled = false;
			IFlugdatenVon.Enabled = false;
			IFlugdatenNach.Enabled = false;
			ComBFlugdatenAb.Enabled = false;
			ComBFlugdatenAn.Enabled = false;
			ComBFlugdatenKlasse.Enabled = false;
			FlugdatenBearbeiten = false;
		}
		
		/// <summary>
		/// Same sort toggle, for the bus-data grid.
		/// </summary>
		public void DBGridBusdatenTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridBusdaten.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridBusdaten.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Same sort toggle, for the flight-data grid.
		/// </summary>
		public void DBGridFlugdatenTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridFlugdaten.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridFlugdaten.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Same sort toggle, for the bank-statement grid.
		/// </summary>
		public void DBGridBankAuszugTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridBankAuszug.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridBankAuszug.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Same sort toggle, for the accounting bank grid.
		/// </summary>
		public void DBGridBuchhaltungBankTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridBuchhaltungBank.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridBuchhaltungBank.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Closing this form also closes FStartformular.
		/// </summary>
		public void FormClose(object Sender, ref Borland.Vcl.TCloseAction Action)
		{
			Anmeldung.Units.Anmeldung.FStartformular.Close();
		}
		
		/// <summary>
		/// Same sort toggle, for the cash-sale list grid.
		/// </summary>
		public void DBGridBarverkaufListeTitleClick(Borland.Vcl.TColumn Column)
		{
			if ((DBGridBarverkaufListe.DataSource.DataSet is Borland.Vcl.TCustomADODataSet))
			{
				Borland.Vcl.TCustomADODataSet QClient;
				QClient = DBGridBarverkaufListe.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;

				if ((Borland.Delphi.Units.System.Pos(Column.Field.FieldName, QClient.Sort) == 1) && (Borland.Delphi.Units.System.Pos(" DESC", QClient.Sort) == 0))
				{
					QClient.Sort = Column.Field.FieldName + " DESC";
				}
				else
				{
					QClient.Sort = Column.Field.FieldName + " ASC";
				}
			}
		}
		
		/// <summary>
		/// Opens the case whose number is in column 1 of the clicked row. A blank cell does
		/// nothing. The mode flags and TerminVorgang_ID are set first, and then the customer panel
		/// is hidden and the case tab is shown. Only after that is VorgangAnzeigen called with
		/// "nicht Suchen" and the case number.
		/// </summary>
		public void DBGKundeVorgangDblClick(object Sender)
		{
			if ((Borland.Vcl.Units.SysUtils.Trim(DBGKundeVorgang.get_Fields(1).Text) != ""))
			{
				KundeVorgangAnzeigen2 = true;
				VorgangAnzeigen = false;
				VonTermin = false;
				Kunde_Liste = false;
				TerminVorgang_ID = Borland.Vcl.Units.SysUtils.Trim(DBGKundeVorgang.get_Fields(1).Text);
				string Vorgangsnummer = Borland.Vcl.Units.SysUtils.Trim(DBGKundeVorgang.get_Fields(1).Text);
				PKunden.Visible = false;
				Vorgang = true;
				PVorgangsverwaltung2.Visible = true;
				Vorgang_Liste = false;
				PCVorgangsverwaltung.ActivePage = TSVorgang;
				string Such = "nicht Suchen";
				VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref Vorgangsnummer, ref Such);
			}
		}
		
		/// <summary>
		/// Like DBGKundeVorgangDblClick, but it sets KundeVorgangAnzeigen instead of
		/// KundeVorgangAnzeigen2 and clears more flags. It also copies the customer's surname and
		/// first name from the detail fields into KName and KVorname before the case is shown.
		/// </summary>
		public void DBGridKundenhistorieDblClick(object Sender)
		{
			if ((Borland.Vcl.Units.SysUtils.Trim(DBGridKundenhistorie.get_Fields(1).Text) != ""))
			{
				KundeVorgangAnzeigen = true;
				VorgangAnzeigen = false;
				VonTermin = false;
				Kunde_Detail = false;
				VorgangKundeDetails = false;
				VorgangAbbrechen = false;
				Kunde_Liste = false;
				TerminVorgang_ID = Borland.Vcl.Units.SysUtils.Trim(DBGridKundenhistorie.get_Fields(1).Text);
				string Vorgangsnummer = Borland.Vcl.Units.SysUtils.Trim(DBGridKundenhistorie.get_Fields(1).Text);
				PKunden.Visible = false;
				Vorgang = true;
				KName = Borland.Vcl.Units.SysUtils.Trim(EKundeName1.Text);
				KVorname = Borland.Vcl.Units.SysUtils.Trim(EKundeVorname.Text);
				PVorgangsverwaltung2.Visible = true;
				Vorgang_Liste = false;
				PCVorgangsverwaltung.ActivePage = TSVorgang;
				string Such = "nicht Suchen";
				VorgangHauptmodul.Units.VorgangHauptmodul.Vorgang_Hauptmodul.VorgangAnzeigen(ref Vorgangsnummer, ref Such);
			}
		}
		
		/// <summary>
		/// Prepares the chart-of-accounts tab each time it is shown. It clears the shared mode and
		/// search flags and sets only Kontenrahmen and KontenrahmenSuchen. It resets the search box
		/// to NUMMER/BEZEICHNUNG, then reloads the account list and the three lookup combo boxes.
		/// </summary>
		public void TSKontenrahmenShow(object Sender)
		{
			bool WStorno;
			// WStorno is only a constant true here. The test below therefore amounts to checking
			// whether BarverkaufKonto is false.
			WStorno = true;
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
			VorgangReisende = false;
			Veranstalter_Liste = false;
			Veranstalter_Prov = false;
			LeistungsartDetail = false;
			ReisezielDetail = false;
			UntekunftListe = false;
			Leistung_Liste = false;
			Mitarbeiter_Liste = false;
			Kontenrahmen = true;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			KontorahmenKategorie = false;
			Kundensuche = false;
			VeranstalterSuchen = false;
			VorgangSuchen = false;
			KundeAPSuche = false;
			Leistung_Suchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = false;
			FilialeSuchen = false;
			TerminSuchen = false;
			BarverkaufSuchen = false;
			BankSuchen = false;
			KontenrahmenSuchen = true;
			AuszugSuchen = false;
			VorgangSuchenDetail = false;
			UnterkunftVerwaltungSuchen = false;
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NUMMER");
			ComBSuche.Items.Add("BEZEICHNUNG");
			ComBSuche.Text = "BEZEICHNUNG";
			ESuchen.Text = "";

			string MPW, MWPWW;
			// When BarverkaufKonto is false, all accounts are listed. Otherwise only accounts
			// marked BARVERKAUF_ANZEIGEN = 'X' are listed. Both queries join BANK_KONTENRAHMEN to
			// BANK_KONTOART and AUSWERTUNG_GUV through their foreign keys. Both exclude
			// KONTO_ANZEIGEN = 'X' and sort by KONTO_NR.
			if ((Borland.Vcl.Units.SysUtils.Trim(ESuchen.Text) == ""))
			{
				if (BarverkaufKonto != WStorno)
				{
					MPW="Select "+'"'+"BANK_KONTENRAHMEN_ID_PK"+'"'+", "+'"'+"NAME"+'"'+", "+'"'+"MWST_PRO"+'"'+", "+'"'+"KONTO_NR"+'"'+", "+'"'+"SKR"+'"'+", "+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"ART"+'"'+", "+'"'+"NOTIZ"+'"'+","+'"'+"BANK_KONTOART"+'"'+"."+'"'+"KONTOART_NAME"+'"'+","+'"'+"BANK_KONTOART"+'"'+"."+'"'+"KONTOART_ID_PK"+'"'+","+'"'+"AUSWERTUNG_GUV"+'"'+"."+'"'+"AUSWERTUNG_GUV_NAME"+'"'+","+'"'+"AUSWERTUNG_GUV"+'"'+"."+'"'+"AUSWERTUNG_GUV_ID_PK"+'"'+"";
					MWPWW=","+'"'+"GESPERRT"+'"'+"," + '"'+"0_KONTO"+'"' +" from "+'"'+"BANK_KONTENRAHMEN"+'"'+","+'"'+"BANK_KONTOART"+'"'+","+'"'+"AUSWERTUNG_GUV"+'"'+" Where ("+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"KONTOART_ID_FK"+'"'+" = "+'"'+"BANK_KONTOART"+'"'+"."+'"'+"KONTOART_ID_PK"+'"'+") and ("+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"AUSWERTUNG_GUV_ID_FK"+'"'+" = "+'"'+"AUSWERTUNG_GUV"+'"'+"."+'"'+"AUSWERTUNG_GUV_ID_PK"+'"'+")";
					string WString = "and ("+'"'+"KONTO_ANZEIGEN"+'"' + "<> 'X') order by "+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"KONTO_NR"+'"';
					Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
					// The command text is assembled from three pieces: the column list, the
					// FROM/join clause and the filter with ORDER BY. The same pieces are reused in
					// the branch below, where only the filter differs.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = MPW+MWPWW+WString;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
				}
				else
				{
					MPW="Select "+'"'+"BANK_KONTENRAHMEN_ID_PK"+'"'+", "+'"'+"NAME"+'"'+", "+'"'+"MWST_PRO"+'"'+", "+'"'+"KONTO_NR"+'"'+", "+'"'+"SKR"+'"'+", "+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"ART"+'"'+", "+'"'+"NOTIZ"+'"'+","+'"'+"BANK_KONTOART"+'"'+"."+'"'+"KONTOART_NAME"+'"'+","+'"'+"BANK_KONTOART"+'"'+"."+'"'+"KONTOART_ID_PK"+'"'+","+'"'+"AUSWERTUNG_GUV"+'"'+"."+'"'+"AUSWERTUNG_GUV_NAME"+'"'+","+'"'+"AUSWERTUNG_GUV"+'"'+"."+'"'+"AUSWERTUNG_GUV_ID_PK"+'"'+"";
					MWPWW=","+'"'+"GESPERRT"+'"'+"," + '"'+"0_KONTO"+'"' +" from "+'"'+"BANK_KONTENRAHMEN"+'"'+","+'"'+"BANK_KONTOART"+'"'+","+'"'+"AUSWERTUNG_GUV"+'"'+" Where ("+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"KONTOART_ID_FK"+'"'+" = "+'"'+"BANK_KONTOART"+'"'+"."+'"'+"KONTOART_ID_PK"+'"'+") and ("+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"AUSWERTUNG_GUV_ID_FK"+'"'+" = "+'"'+"AUSWERTUNG_GUV"+'"'+"."+'"'+"AUSWERTUNG_GUV_ID_PK"+'"'+")";
					string WString = "and ("+'"'+"BARVERKAUF_ANZEIGEN"+'"'+"='X')"+"and ("+'"'+"KONTO_ANZEIGEN"+'"'+"<> 'X') order by "+'"'+"BANK_KONTENRAHMEN"+'"'+"."+'"'+"KONTO_NR"+'"';
					Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.CommandText = MPW+MWPWW+WString;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSKontenrahmen.Active = true;
				}
			}
			 
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Fills the category combo box from BANK_KATEGORIE. The list is cleared first so that
			// showing the tab again does not add the names twice.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+'"'+"KATEGORIE_NAME"+'"'+" from "+'"'+"BANK_KATEGORIE"+'"');
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			 ComBKontorahmenKategorie.Items.Clear();
			while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
			{
				 ComBKontorahmenKategorie.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("KATEGORIE_NAME").AsString));
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}

			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Fills the evaluation combo box with the trimmed AUSWERTUNG_GUV names in the same
			// way.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+'"'+"AUSWERTUNG_GUV_NAME"+'"'+" from "+'"'+"AUSWERTUNG_GUV"+'"');
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			 ComBAuswertung.Items.Clear();
			while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
			{
				 ComBAuswertung.Items.Add(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.FieldByName("AUSWERTUNG_GUV_NAME").AsString));
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}

			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			// Builds the tax list from MWST_SAETZE, ordered oldest DATUM first. Each row adds its
			// full and its reduced rate, first as "USt." entries followed by "USt. 0%", then as
			// "VSt." entries followed by "VSt. 0%". For example, two rows give 2×2+1 = 5 USt
			// entries and 5 VSt entries, 10 items in total.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select "+'"'+"MWST_VOLL"+'"'+","+'"'+"MWST_HALB"+'"'+" from "+'"'+"MWST_SAETZE"+'"' + " order by "+'"'+"DATUM"+'"'+" ASC");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			ComBKontenrahmenSteuer.Items.Clear();
			while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
			{
				ComBKontenrahmenSteuer.Items.Add("USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "%");
				ComBKontenrahmenSteuer.Items.Add("USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}
			ComBKontenrahmenSteuer.Items.Add("USt. 0%");
			// Rewinds the already open result so that the same rows are read a second time for the
			// VSt entries without running the query again.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.First();
			while (!(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Eof))
			{
				ComBKontenrahmenSteuer.Items.Add("VSt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "%");
				ComBKontenrahmenSteuer.Items.Add("VSt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + "%");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Next();
			}
			ComBKontenrahmenSteuer.Items.Add("VSt. 0%");
			// Rewinds again so that the default shown is the full rate of the first row, which is
			// the oldest DATUM given the ascending order.
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.First();
			ComBKontenrahmenSteuer.Text = "USt. " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text) + "%";
		}
	}
}

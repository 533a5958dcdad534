/*
 * Event handlers of the main form cover the employee list, choosing a chart-of-accounts entry for
 * a parameter, the tickets of a bus booking, the vehicles of a customer and a destination lookup.
 * Most handlers read edit boxes, build SQL text and send inserts, updates and deletes through the
 * shared DataModule1.ADOQAllgemain query. They then refresh the visible grid by closing a dataset,
 * giving it new command text and reopening it. Form-wide flags carry state between handlers:
 * BusKFZ and BusKD_ID link the bus form to the vehicle panel, and the Param flags record which
 * parameter an account choice is for. The vehicle panel returns data to the bus fields only after
 * IBusFahrzeugClick has run, and a ticket can only be saved once EBus_ID holds a value.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using VerwaltungReiseziele.Units;
using static Datenmodul.Units.Datenmodul;

namespace Hauptformular {
	public partial class TFHauptformular : TForm {

		/// <summary>
		/// Switches the search panel into employee-list mode: every search and view flag listed
		/// here is cleared except Mitarbeiter_Liste and MitarbeiterSuchen, so handlers that branch
		/// on these flags treat the next search as an employee search.
		/// </summary>
		public void TSListeMitarbeiterShow(Object Sender)	{
			Mitarbeiter_Liste = true;
			Kundensuche = false;
			VeranstalterSuchen = false;
			VorgangSuchen = false;
			KundeAPSuche = false;
			Leistung_Suchen = false;
			VeranstalterAPSuchen = false;
			LeistungsartSuchen = false;
			ReisezielSuchen = false;
			UnterkunftSuchen = false;
			MitarbeiterSuchen = true;
			FilialeSuchen = false;
			TerminSuchen = false;
			BarverkaufSuchen = false;
			BankSuchen = false;
			KontenrahmenSuchen = false;
			AuszugSuchen = false;
			VorgangReisendeSuchen = false;
			UnterkunftVerwaltungSuchen = false;
			AuszugListe = false;
			startpanel = false;
			TerminVorgangAnzeigen = false;
			VorgangAnzeigen = false;
			Mitarbeiter_Detail = false;
			KontorahmenKategorie = false;
			VorgangAbbrechen = false;
			Abfahrt_Liste = false;
			Abfahrt_Detail = false;
			VorgangSuchenDetail = false;

			// The search combo offers only one column, so NAME is both the single item and the
			// preselected text.
			ComBSuche.Items.Clear();
			ComBSuche.Items.Add("NAME");
			ComBSuche.Text = "NAME";
			ESuchen.Text = "";

			// ESuchen was cleared on the line above, so this condition is always true and the full
			// employee list is loaded every time the sheet is shown.
			if (SysUtils.Trim(ESuchen.Text) == "")
			{
				//SuchText
				String s_MitarbeiterSuchText;


				// Joins employee, branch and salutation through WHERE conditions, so an employee
				// without a matching branch or salutation row does not appear; rows are ordered by
				// descending ID, highest ID first.
				s_MitarbeiterSuchText = "Select \"MITARBEITER_ID_PK\"," +
					"\"VERWALTUNG_FILIALE\".\"NAME1\" FILIALE,"+
					"\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\"," +
					"\"VERWALTUNG_MITARBEITER\".\"NAME1\"," +
					"\"VERWALTUNG_MITARBEITER\".\"NAME2\"," +
					"\"VERWALTUNG_MITARBEITER\".\"MITARBEITER_ANZEIGEN\"";

				s_MitarbeiterSuchText = s_MitarbeiterSuchText + 
					"from \"VERWALTUNG_MITARBEITER\",\"VERWALTUNG_FILIALE\",\"KUNDEN_ANREDE\" " +
					"Where (\"VERWALTUNG_MITARBEITER\".\"FILIALE_ID_FK\"=\"VERWALTUNG_FILIALE\".\"FILIALE_ID_PK\")";

				s_MitarbeiterSuchText = s_MitarbeiterSuchText +
					"and (\"VERWALTUNG_MITARBEITER\".\"ANREDE_ID_FK\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\") " +
					"order by \"MITARBEITER_ID_PK\" DESC";
				
					
				// The dataset is closed before its command text is replaced and reopened
				// afterwards, so the new query runs; the data source is then pointed at it so the
				// grid shows these rows.
				DataModule1.ADODSMitarbeiter.Active = false;
				DataModule1.ADODSMitarbeiter.CommandText = s_MitarbeiterSuchText;
				DataModule1.ADODSMitarbeiter.Active = true;
				DataModule1.DSMitarbeiter.DataSet = DataModule1.ADODSMitarbeiter;
			}

		}

		/// <summary>
		/// Each of the six account-choice handlers sets its own Param flag, sets Kontenrahmen,
		/// hides the parameter panel and loads the same account query; they differ only in the flag
		/// they set.
		/// </summary>
		public void IVorstHalbClick(Object Sender)	{
			 ParamVorstHalb = true;
			 Kontenrahmen = true;
			 PParameter.Visible = false;
			 String s_SQLQuery;

			 // Accounts are joined to their account type and to their profit-and-loss evaluation
			 // group and ordered by account number; an account missing either link is left out.
			 s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"" ;

			 DataModule1.ADODSKontenrahmen.Active = false;
			 DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			 DataModule1.ADODSKontenrahmen.Active = true;
			 PKontenrahmen.Visible =true;
		}

		/// <summary>
		/// Same steps as IVorstHalbClick, but the flag set is ParamVorstVoll.
		/// </summary>
		public void IVorstVollClick(Object Sender)	{
			 ParamVorstVoll = true;
			 Kontenrahmen = true;
			 PParameter.Visible = false;
			 String s_SQLQuery;

			 s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"" ;

			 DataModule1.ADODSKontenrahmen.Active = false;
			 DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			 DataModule1.ADODSKontenrahmen.Active = true;
			 PKontenrahmen.Visible =true;
		}

		/// <summary>
		/// Same steps as IVorstHalbClick, but the flag set is ParamProv.
		/// </summary>
		public void IProvClick(Object Sender)	{
			 ParamProv = true;
			 Kontenrahmen = true;
			 PParameter.Visible = false;
			 String s_SQLQuery;

			 s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"" ;

			 DataModule1.ADODSKontenrahmen.Active = false;
			 DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			 DataModule1.ADODSKontenrahmen.Active = true;
			 PKontenrahmen.Visible =true;
		}

		/// <summary>
		/// Same steps as IVorstHalbClick, but the flag set is ParemPovMwst.
		/// </summary>
		public void IProvMwStClick(Object Sender)	{
			 ParemPovMwst = true;
			 Kontenrahmen = true;
			 PParameter.Visible = false;
			 String s_SQLQuery;

			 s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"" ;

			 DataModule1.ADODSKontenrahmen.Active = false;
			 DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			 DataModule1.ADODSKontenrahmen.Active = true;
			 PKontenrahmen.Visible =true;
		}

		/// <summary>
		/// Same steps as IVorstHalbClick, but the flag set is ParamKu.
		/// </summary>
		public void IZahlungKundeClick(Object Sender)	{
			 ParamKu = true;
			 Kontenrahmen = true;
			 PParameter.Visible = false;
			 String s_SQLQuery;

			 s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"" ;

			 DataModule1.ADODSKontenrahmen.Active = false;
			 DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			 DataModule1.ADODSKontenrahmen.Active = true;
			 PKontenrahmen.Visible =true;
		}

		/// <summary>
		/// Same steps as IVorstHalbClick, but the flag set is ParemVer.
		/// </summary>
		public void IZahlungVerClick(Object Sender)	{
			 ParemVer = true;
			 Kontenrahmen = true;
			 PParameter.Visible = false;
			 String s_SQLQuery;

			 s_SQLQuery = "Select \"BANK_KONTENRAHMEN_ID_PK\", \"NAME\", \"MWST_PRO\", \"KONTO_NR\", \"SKR\", \"ART\", \"NOTIZ\"," +
						  "\"BANK_KONTOART\".\"KONTOART_NAME\",\"BANK_KONTOART\".\"KONTOART_ID_PK\"" +
						  ",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_NAME\",\"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\"" +
						  ",\"GESPERRT\",\"0_KONTO\"" +
						  "from \"BANK_KONTENRAHMEN\",\"BANK_KONTOART\",\"AUSWERTUNG_GUV\" " +
						  "Where (\"BANK_KONTENRAHMEN\".\"KONTOART_ID_FK\" = \"BANK_KONTOART\".\"KONTOART_ID_PK\") " +
						  "and (\"BANK_KONTENRAHMEN\".\"AUSWERTUNG_GUV_ID_FK\" = \"AUSWERTUNG_GUV\".\"AUSWERTUNG_GUV_ID_PK\") order by \"KONTO_NR\"" ;

			 DataModule1.ADODSKontenrahmen.Active = false;
			 DataModule1.ADODSKontenrahmen.CommandText = s_SQLQuery;
			 DataModule1.ADODSKontenrahmen.Active = true;
			 PKontenrahmen.Visible =true;
		}

		/// <summary>
		/// Deletes the ticket whose ID is in EBusTicket_ID and reloads the ticket list of the bus
		/// in EBus_ID.
		/// </summary>
		public void IBusTicketLoeschenClick(Object Sender)	{
			TADOQuery ADOQDelete_Ticket;
			TStrings Del_SQL;

			String s_VORGANG_BUS_TICKET_ID_PK;
			String s_VORGANG_BUS_ID;

			s_VORGANG_BUS_TICKET_ID_PK = SysUtils.Trim(EBusTicket_ID.Text);
			s_VORGANG_BUS_ID = SysUtils.Trim(EBus_ID.Text);

			// With an empty ticket ID nothing is deleted, but the number field is still cleared
			// and the list still reloaded below.
			if(s_VORGANG_BUS_TICKET_ID_PK != "")
			{
				// ADOQAllgemain is shared by every write in this form, so its SQL list is cleared
				// before each new statement is added.
				ADOQDelete_Ticket = DataModule1.ADOQAllgemain;
				Del_SQL = ADOQDelete_Ticket.SQL;
				Del_SQL.Clear();
				Del_SQL.Add("Delete from \"VORGANG_BUS_TICKET\" Where \"VORGANG_BUS_TICKET_ID_PK\"='" + SqlText(s_VORGANG_BUS_TICKET_ID_PK) + "'");
				ADOQDelete_Ticket.ExecSQL();
			}


			// EBusTicket_ID is left as it was; only the number field is emptied and locked.
			EBusTicketNR.Text="";
			EBusTicketNR.Enabled=false;
			DataModule1.ADODSBusTicket.Active=false;
			DataModule1.ADODSBusTicket.CommandText = "Select \"VORGANG_BUS_TICKET_ID_PK\",\"TICKET_NR\" From \"VORGANG_BUS_TICKET\" where \"VORGANG_BUS_ID_FK\"='" + SqlText(s_VORGANG_BUS_ID) + "'";
			DataModule1.ADODSBusTicket.Active=true;
		}

		/// <summary>
		/// Saves the ticket number: an empty EBusTicket_ID inserts a new ticket row for the bus in
		/// EBus_ID, otherwise the row with that ID gets the new number.
		/// </summary>
		public void IBusTicketSpeichernClick(Object Sender)	{
			TStrings sql3;
			TADOQuery ADOQInsert_Ticket;TStrings Ins_SQL;


			String s_VORGANG_BUS_TICKET_ID_PK;
			String s_VORGANG_BUS_ID;
			String s_TICKET_NR;

			s_VORGANG_BUS_TICKET_ID_PK = SysUtils.Trim(EBusTicket_ID.Text);
			s_VORGANG_BUS_ID = SysUtils.Trim(EBus_ID.Text);
			s_TICKET_NR = SysUtils.Trim(EBusTicketNR.Text);

			// The checks run in order: the ticket number is required first, then a bus ID, because
			// a ticket row needs the bus as its foreign key.
			if(s_TICKET_NR == "")
			{
				Dialogs.ShowMessage("Dokumentennummer muß angegeben werden!");
				EBusTicketNR.SetFocus();
			}
			else if (s_VORGANG_BUS_ID == "")
			{
				Dialogs.ShowMessage("Bitte erst das Transportmittel abspeichern!");
				EBusTicketNR.SetFocus();
			}
			else
			{
				// The insert supplies only the bus link and the number, so the new ticket ID comes
				// from the database.
				if(s_VORGANG_BUS_TICKET_ID_PK == "")
				{
					ADOQInsert_Ticket = DataModule1.ADOQAllgemain;
					Ins_SQL = ADOQInsert_Ticket.SQL;
					Ins_SQL.Clear();
					Ins_SQL.Add("Insert into \"VORGANG_BUS_TICKET\" (\"VORGANG_BUS_ID_FK\",\"TICKET_NR\")");
					Ins_SQL.Add("VALUES ('" + SqlText(s_VORGANG_BUS_ID) + "'" + "," + "'" + SqlText(s_TICKET_NR) + "'" + ")");
					ADOQInsert_Ticket.ExecSQL();

				}
				else
				{
					sql3 = DataModule1.ADOQAllgemain.SQL;
					sql3.Clear();
					sql3.Add("Update \"VORGANG_BUS_TICKET\" Set \"TICKET_NR\"='" + SqlText(s_TICKET_NR) + "'" + "Where \"VORGANG_BUS_TICKET_ID_PK\"=" + "'" + SqlText(s_VORGANG_BUS_TICKET_ID_PK) + "'");
					DataModule1.ADOQAllgemain.ExecSQL();
				}
				// After either write the field is locked again and the grid is refreshed for the
				// same bus.
				EBusTicketNR.Enabled = false;
				DataModule1.ADODSBusTicket.Active=false;
				DataModule1.ADODSBusTicket.CommandText = "Select \"VORGANG_BUS_TICKET_ID_PK\",\"TICKET_NR\" From \"VORGANG_BUS_TICKET\" where \"VORGANG_BUS_ID_FK\"='" + SqlText(s_VORGANG_BUS_ID) + "'";
				DataModule1.ADODSBusTicket.Active=true;
			}
		}

		/// <summary>
		/// Only unlocks the number field; EBusTicket_ID keeps its value, so the next save updates
		/// that ticket.
		/// </summary>
		public void IBusTicketBearbeitenClick(Object Sender)	{
			EBusTicketNR.Enabled=true;
		}

		/// <summary>
		/// Clearing EBusTicket_ID makes the next IBusTicketSpeichernClick take the insert path.
		/// </summary>
		public void IBusTicketNeuClick(Object Sender)	{
			EBusTicketNR.Text="";
			EBusTicket_ID.Text="";
			EBusTicketNR.Enabled=true;
			EBusTicket_ID.Enabled=true;
		}

		/// <summary>
		/// Takes the double-clicked vehicle into the bus fields only when the vehicle panel was
		/// opened from the bus form (BusKFZ set in IBusFahrzeugClick). Grid columns, as the form
		/// file lists them: 0 ID, 1 type, 2 plate, 3 length, 4 height, 5 width.
		/// </summary>
		public void DBGridKundeFahrzeugDblClick(Object Sender)	{
			// Comparing with the local true is the same as testing BusKFZ directly.
			bool b_BusKFZ = true;
			if (BusKFZ == b_BusKFZ)
			{
				EBusFahrzeug_ID.Text=SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(0).Text);
				EBusKennzeichen.Text=SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(2).Text);
				EBusFahrzeugtyp.Text=SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(1).Text);
				EBusHoehe.Text=SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(4).Text);
				EBusBreite.Text=SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(5).Text);
				EBusLaenge.Text=SysUtils.Trim(Hauptformular.Units.Hauptformular.FHauptformular.DBGridKundeFahrzeug.get_Fields(3).Text);
				// The panel is closed, BusKFZ is reset and the bus form is shown again, so later
				// double-clicks outside the bus flow copy nothing.
				PKundeFahrzeug.Visible=false;
				BusKFZ = false;
				PVorgangsverwaltung2.Visible = true;
			}
		}

		/// <summary>
		/// Deletes the selected customer vehicle only when no bus booking refers to it, then
		/// reloads the customer's vehicles and locks the edit fields.
		/// </summary>
		public void IFahrzeugLoeschenClick(Object Sender)	{
			TADOQuery ADOQDelete_Auto;
			TStrings Del_SQL;

			String s_KD_ID_PK;
			s_KD_ID_PK = SysUtils.Trim(EFahrzeugKD_ID.Text);
			// With no vehicle selected, the usage check and delete are skipped but the list is
			// still refreshed.
			if (EKundeFahrzeug_ID.Text != "")
			{
				DataModule1.ADOQAllgemain.Active = false;
				DataModule1.ADOQAllgemain.SQL.Clear();
				// Counts VORGANG_BUS rows that point at this vehicle; for example one booking
				// using it gives RecordCount 1, shown as "1", so the delete is refused.
				DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_KFZ_ID_FK\" from \"VORGANG_BUS\" " +
					"where \"KD_KFZ_ID_FK\"='" + SqlText(EKundeFahrzeug_ID.Text) + "'");
				DataModule1.ADOQAllgemain.Active = true;
				String s_RecordCount;
				s_RecordCount = SysUtils.IntToStr(DataModule1.ADOQAllgemain.RecordCount);
				if (s_RecordCount != "0")
				{
					Dialogs.ShowMessage("Fahrzeug kann nicht gelöscht werden! Wird verwendet!");	
				}
				else
				{
					// The same shared query that just ran the SELECT is reused for the DELETE
					// after its SQL list is cleared.
					ADOQDelete_Auto = DataModule1.ADOQAllgemain;
					Del_SQL = ADOQDelete_Auto.SQL;
					Del_SQL.Clear();
					Del_SQL.Add("Delete from \"KUNDE_KFZ\"where \"KD_KFZ_ID_PK\"='" + SqlText(EKundeFahrzeug_ID.Text) +"'");
					ADOQDelete_Auto.ExecSQL();
				}
			}			
			
			
			// The list is reloaded for the customer in EFahrzeugKD_ID whether or not anything was
			// deleted.
			DataModule1.ADODSKundeFahrzeug.Active=false;
			DataModule1.ADODSKundeFahrzeug.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" " +
				"from \"KUNDE_KFZ\" where \"KD_ID_FK\" ='" + SqlText(s_KD_ID_PK) + "'";
			DataModule1.ADODSKundeFahrzeug.Active=true;

			EKundeFahrzeugtyp.Enabled = false;
			EKundeKennzeichen.Enabled = false;
			EKundeHoehe.Enabled = false;
			EKundeBreite.Enabled = false;
			EKundeLaenge.Enabled = false;
			CBKundeMietwagen.Enabled = false;
		}

		/// <summary>
		/// Validates the vehicle fields, fills defaults, then inserts or updates a KUNDE_KFZ row
		/// and reloads the customer's vehicle list.
		/// </summary>
		public void IFahrzeugSpeichernClick(Object Sender)	{
			TStrings sql2;
			TADOQuery ADOQInsert_Auto;TStrings Ins_SQL;
			TADOQuery ADOQUpdate_Auto;
			TStrings Up_SQL;

			String s_kennzeichen;
			String s_fahrzeugtyp;
			String s_hoehe;
			String s_breite;
			String s_laenge;
			String s_mietwagen;
			String s_KD_ID;
			
			s_kennzeichen = SysUtils.Trim(EKundeKennzeichen.Text);
			s_fahrzeugtyp = SysUtils.Trim(EKundeFahrzeugtyp.Text);
			s_hoehe = SysUtils.Trim(EKundeHoehe.Text);
			s_breite = SysUtils.Trim(EKundeBreite.Text);
			s_laenge = SysUtils.Trim(EKundeLaenge.Text);
			// With the second argument false, BoolToStr returns "-1" for true and "0" for false;
			// these are mapped to the stored markers below.
			s_mietwagen = SysUtils.BoolToStr(CBKundeMietwagen.Checked,false);
			s_KD_ID = SysUtils.Trim(EFahrzeugKD_ID.Text);

			// Only the plate is required; an empty plate stops the save before anything is
			// written.
			if (s_kennzeichen == "")
			{
				Dialogs.ShowMessage("Fahrzeugtyp muß angegeben werden!");
				EKundeFahrzeugtyp.SetFocus();
			}
			else
			{
				
				// An empty type becomes a single space and empty dimensions become "0", so every
				// column gets a value.
				if(s_fahrzeugtyp == "")
				{
					s_fahrzeugtyp = " ";
				}

				if(s_hoehe == "")
				{
					s_hoehe = "0";
				}

				if(s_breite == "")
				{
					s_breite = "0";
				}

				if(s_laenge == "")
				{
					s_laenge = "0";
				}

				// Example: a checked box gives "-1", stored as "X"; an unchecked box gives "0",
				// stored as a space. These are the only two results, so the value is written
				// without SqlText.
				if(s_mietwagen == "-1")
				{
					s_mietwagen = "X";
				}

				if(s_mietwagen == "0")
				{
					s_mietwagen = " ";
				}

				// An empty vehicle ID means insert. Otherwise the update is keyed by the same
				// EKundeFahrzeug_ID of this panel (EFahrzeugID belongs to the customer's own
				// vehicle panel and is not filled here).
				if(EKundeFahrzeug_ID.Text == "")
				{
					ADOQInsert_Auto = DataModule1.ADOQAllgemain;
					Ins_SQL = ADOQInsert_Auto.SQL;
					Ins_SQL.Clear();
					Ins_SQL.Add("Insert into \"KUNDE_KFZ\" (\"KD_ID_FK\",\"KENNZEICHEN\",\"FAHRZEUGTYP\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\")");
					Ins_SQL.Add("VALUES ('" + SqlText(s_KD_ID) + "'" + "," + "'" + SqlText(s_kennzeichen) + "'" + "," + "'" + SqlText(s_fahrzeugtyp) + "'" + "," +
																	"'" + SqlText(s_laenge) + "'" + "," + "'" + SqlText(s_breite) + "'" + "," + "'" + SqlText(s_hoehe) + "'" + "," +
																	"'" + s_mietwagen  + "'" + ")");
					ADOQInsert_Auto.ExecSQL();

				}
				else if (SysUtils.Trim(EKundeFahrzeug_ID.Text) != "")
				{
					sql2 = DataModule1.ADOQAllgemain.SQL;
					sql2.Clear();
					sql2.Add("Update \"KUNDE_KFZ\" Set \"KENNZEICHEN\"='" + SqlText(s_kennzeichen) + "'" + 
						",\"FAHRZEUGTYP\"=" + "'" + SqlText(s_fahrzeugtyp) + "'" + 
						",\"LAENGE\"=" + "'" + SqlText(s_laenge) + "'" + 
						",\"BREITE\"=" + "'" + SqlText(s_breite) + "'" + 
						",\"HOEHE\"=" + "'" + SqlText(s_hoehe) + "'" + 
						",\"MIETWAGEN\"=" + "'" + s_mietwagen + "'" +  
						"where \"KD_KFZ_ID_PK\"=" + "'" + SqlText(SysUtils.Trim(EKundeFahrzeug_ID.Text)) + "'");
					DataModule1.ADOQAllgemain.ExecSQL();
				}
				// Refreshes the grid for the customer in EFahrzeugKD_ID and locks the fields until
				// Bearbeiten or Neu is clicked.
				DataModule1.ADODSKundeFahrzeug.Active=false;
				DataModule1.ADODSKundeFahrzeug.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" " +
					"from \"KUNDE_KFZ\" where \"KD_ID_FK\" ='" + SqlText(s_KD_ID) + "'";
				DataModule1.ADODSKundeFahrzeug.Active=true;

				EKundeFahrzeugtyp.Enabled = false;
				EKundeKennzeichen.Enabled = false;
				EKundeHoehe.Enabled = false;
				EKundeBreite.Enabled = false;
				EKundeLaenge.Enabled = false;
				CBKundeMietwagen.Enabled = false;
			}
		}

		/// <summary>
		/// Unlocks the fields without clearing EKundeFahrzeug_ID, so a save after this updates the
		/// selected vehicle.
		/// </summary>
		public void IFahrzeugBearbeitenClick(Object Sender)	{
			EKundeFahrzeugtyp.Enabled = true;
			EKundeKennzeichen.Enabled = true;
			EKundeHoehe.Enabled = true;
			EKundeBreite.Enabled = true;
			EKundeLaenge.Enabled = true;
			CBKundeMietwagen.Enabled = true;
		}

		/// <summary>
		/// Empties every field and the vehicle ID so the next save inserts; the rental box starts
		/// unchecked, which is stored as a space.
		/// </summary>
		public void IFahrzeugNeuClick(Object Sender)	{
			EKundeFahrzeugtyp.Text = "";
			EKundeKennzeichen.Text = "";
			EKundeHoehe.Text = "";
			EKundeBreite.Text = "";
			EKundeLaenge.Text = "";
			CBKundeMietwagen.Checked = false;
			EKundeFahrzeug_ID.Text="";
			EKundeFahrzeugtyp.Enabled = true;
			EKundeKennzeichen.Enabled = true;
			EKundeHoehe.Enabled = true;
			EKundeBreite.Enabled = true;
			EKundeLaenge.Enabled = true;
			CBKundeMietwagen.Enabled = true;
		}

		/// <summary>
		/// Stores the customer ID from the panel in KdNummer, but filters the list by BusKD_ID;
		/// IBusFahrzeugClick sets both to the same value, so they agree when the panel was opened
		/// from the bus form.
		/// </summary>
		public void PKundeFahrzeugEnter(Object Sender)	{
			KdNummer = EFahrzeugKD_ID.Text;
			DataModule1.ADODSKundeFahrzeug.Active=false;
			DataModule1.ADODSKundeFahrzeug.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" " +
				"from \"KUNDE_KFZ\" where \"KD_ID_FK\" ='" + SqlText(BusKD_ID) + "'";
			DataModule1.ADODSKundeFahrzeug.Active=true;
		}

		/// <summary>
		/// Opens the vehicle panel for the bus customer; setting BusKFZ here is what lets
		/// DBGridKundeFahrzeugDblClick copy the chosen vehicle back and show the bus form again.
		/// </summary>
		public void IBusFahrzeugClick(Object Sender)	{
			BusKFZ = true;
			// The customer ID is copied to EFahrzeugKD_ID too, so saves and deletes on the panel
			// use the same customer as this list.
			BusKD_ID = EBusKD_ID.Text;
			EFahrzeugKD_ID.Text = BusKD_ID;
			PVorgangsverwaltung2.Visible = false;

			DataModule1.ADODSKundeFahrzeug.Active=false;
			DataModule1.ADODSKundeFahrzeug.CommandText = "Select \"KD_KFZ_ID_PK\",\"FAHRZEUGTYP\",\"KENNZEICHEN\",\"LAENGE\",\"BREITE\",\"HOEHE\",\"MIETWAGEN\",\"KD_KFZ_ID_PK\" " +
				"from \"KUNDE_KFZ\" where \"KD_ID_FK\" ='" + SqlText(BusKD_ID) + "'";
			DataModule1.ADODSKundeFahrzeug.Active=true;
			PKundeFahrzeug.Visible = true;
		}

		/// <summary>
		/// Prepares the search for a destination: two search columns with NAME preselected, an
		/// empty search text and ReisezielSuchen set; only the three other flags listed are
		/// cleared, so other search flags keep their values.
		/// </summary>
		public void IBusNachClick(Object Sender)	{
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
			Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
			Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
			String s_FeldTypID;
			// The identifier "BusNach" is passed by reference to the destination selection
			// routine.
			s_FeldTypID = "BusNach";
                        
			VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref s_FeldTypID);
		}
	}
}

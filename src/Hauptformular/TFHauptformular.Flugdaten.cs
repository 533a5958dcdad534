/*
 * Handles the flight and ticket part of the main form: it creates, edits and saves flight rows in
 * VORGANG_FLUG and ticket rows in VORGANG_FLUG_TICKET. Every database step reuses the one shared
 * query DataModule1.ADOQAllgemain, so each step resets it, sets its SQL and parameters, and then
 * runs it before the next step takes it over. Saving a flight writes the new key into
 * EFlugdaten_ID. A ticket can only be saved once that key is present, so the flight must be saved
 * first. The "Neu" handlers clear and unlock the inputs, and the save handlers lock them again and
 * reload the grid datasets ADODSFlugdaten and ADODSFlugTicket. The Von/Nach buttons set up the
 * shared search controls and open destination selection with a caller tag.
 */
using System;
using Borland.Vcl;

namespace	Hauptformular
{
	using Borland.Vcl.Units;

	public partial class TFHauptformular : TForm
	{
		/// <summary>
		/// Saves the ticket shown in the ticket inputs for the current flight. If
		/// EFlugdatenTicket_ID is empty it inserts a new row, otherwise it updates the row with
		/// that ID. It then locks the inputs and reloads the flight's ticket list.
		/// </summary>
		public void IFlugdatenTicketSpeichernClick(object Sender)
		{
			TStrings SQL;
			string EFlugdatenTicket_ID_Text, EFlugdatenTicketNr_Text, CBFlugdatenTicket_Text, EFlugdaten_ID_Text;
			TADOQuery _with2;
			TADOQuery _with3;
			EFlugdatenTicket_ID_Text = SysUtils.Trim(EFlugdatenTicket_ID.Text);
			EFlugdaten_ID_Text = SysUtils.Trim(EFlugdaten_ID.Text);
			EFlugdatenTicketNr_Text = SysUtils.Trim(EFlugdatenTicketNr.Text);
			// With false as its second argument, BoolToStr returns "-1" for checked and "0" for
			// unchecked. The two tests below turn these into the stored flag values "X" and " ".
			CBFlugdatenTicket_Text = SysUtils.BoolToStr(CBFlugdatenFilekey.Checked, false);
			if(CBFlugdatenTicket_Text == "-1")
				CBFlugdatenTicket_Text = "X";
			if(CBFlugdatenTicket_Text == "0")
				CBFlugdatenTicket_Text = " ";
			// The ticket number is checked before the flight ID, so an empty ticket number is
			// reported even when the flight is unsaved. In both cases nothing is written and focus
			// returns to the ticket number box.
			if(string.IsNullOrEmpty(EFlugdatenTicketNr_Text))
			{
				Dialogs.ShowMessage("Ticket-Nr. muß angegeben werden!");
				EFlugdatenTicketNr.SetFocus();
			}
			else
				if(string.IsNullOrEmpty(EFlugdaten_ID_Text))
				{
					Dialogs.ShowMessage("Bitte erst den Flug abspeichern!");
					EFlugdatenTicketNr.SetFocus();
				}
				else
				{
					// The hidden ticket ID chooses the path: empty means a new row, and any text
					// means an update of the row with that primary key.
					if(string.IsNullOrEmpty(EFlugdatenTicket_ID_Text))
					{
						// This is the shared general query, so its SQL text is cleared before the
						// new statement is added. Otherwise the lines from the last use would be
						// prepended.
						_with2 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						SQL = _with2.SQL;
						SQL.Clear();
						SQL.Add("Insert into \"VORGANG_FLUG_TICKET\""+
										 		   	    " (\"VORGANG_FLUG_ID_FK\",\"TICKET_NR\",\"FILEKEY\")");
						SQL.Add("VALUES (:VORGANG_FLUG_ID,:TICKET_NR,:FILEKEY)");
						// Parameters are assigned only after the SQL text is set, because
						// ParamByName finds the names parsed from the current text.
						_with2.Parameters.ParamByName("VORGANG_FLUG_ID").Value = EFlugdaten_ID_Text;
						_with2.Parameters.ParamByName("TICKET_NR").Value = EFlugdatenTicketNr_Text;
						_with2.Parameters.ParamByName("FILEKEY").Value = CBFlugdatenTicket_Text;
						_with2.ExecSQL();
					}
					else
					{
						_with3 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						SQL = _with3.SQL;
						SQL.Clear();
						SQL.Add("Update \"VORGANG_FLUG_TICKET\""+
										 	 	" Set \"TICKET_NR\"=:TICKET_NR"+
										 	 	",\"FILEKEY\"=:FILEKEY"+
												" Where \"VORGANG_FLUG_TICKET_ID_PK\"=:TICKET_ID");
						_with3.Parameters.ParamByName("TICKET_NR").Value = EFlugdatenTicketNr_Text;
						_with3.Parameters.ParamByName("FILEKEY").Value = CBFlugdatenTicket_Text;
						_with3.Parameters.ParamByName("TICKET_ID").Value = EFlugdatenTicket_ID_Text;
						_with3.ExecSQL();
					}
					// After either path the ticket inputs are disabled until "Bearbeiten" or "Neu"
					// enables them again.
					EFlugdatenTicketNr.Enabled = false;
					CBFlugdatenFilekey.Enabled = false;
					// The dataset is deactivated before its CommandText and parameter change, and
					// then reopened so the grid shows the ticket rows for this flight, including
					// the one just written.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.CommandText = "Select \"VORGANG_FLUG_TICKET_ID_PK\",\"TICKET_NR\",\"FILEKEY\" From \"VORGANG_FLUG_TICKET\" where \"VORGANG_FLUG_ID_FK\"=:VORGANG_FLUG_ID";
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Parameters.ParamByName("VORGANG_FLUG_ID").Value = EFlugdaten_ID_Text;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = true;
				}
		}
		
		/// <summary>
		/// Unlocks only the ticket number and filekey box. The ticket ID is kept, so the next save
		/// updates that existing ticket.
		/// </summary>
		public void IFlugdatenticketBearbeitenClick(object Sender)
		{
			EFlugdatenTicketNr.Enabled = true;
			CBFlugdatenFilekey.Enabled = true;
		}
		
		/// <summary>
		/// Clears the ticket ID along with the inputs. Because the ID is now empty, the next ticket
		/// save takes the insert path.
		/// </summary>
		public void IFlugdatenTicketNeuClick(object Sender)
		{
			EFlugdatenTicketNr.Enabled = true;
			CBFlugdatenFilekey.Enabled = true;
			EFlugdatenTicket_ID.Text = "";
			EFlugdatenTicketNr.Text = "";
			CBFlugdatenFilekey.Checked = false;
		}
		
		/// <summary>
		/// Saves the flight in the form for the current Vorgang. Empty EFlugdatenLF_NR means a new
		/// row, and any text means an update keyed on LF_NR. Von and Nach IDs are required, and the
		/// class code is turned into its key before either write. It then locks all flight inputs,
		/// clears FlugdatenBearbeiten and reloads the flight list.
		/// </summary>
		public void IFlugdatenSpeichernClick(object Sender)
		{
			TStrings SQL;
			TADOQuery _with1;
			TADOQuery _with3;
			string EFlugdaten_ID_Text, EFlugdatenVorgangID_Text, EFlugdatenNach_ID_Text, EFlugdatenVon_ID_Text, CBFlugdatenRueck_Text, CBFlugdatenHin_Text, EFlugdatenAn_Text, EFlugdatenAb_Text, EFlugdaten_Text, EFlugdatenFlug_Text, ComBFlugdatenKlasse_Text, EFlugdatenFlug_Text0, ComBFlugdatenAn_Text, ComBFlugdatenAb_Text, EFlugdatenLF_Nr_Text, Max_ID, Letzte_ID, Schritt, dsql;
			EFlugdaten_ID_Text = SysUtils.Trim(EFlugdaten_ID.Text);
			EFlugdatenVorgangID_Text = SysUtils.Trim(EFlugdatenVorgang_ID.Text);
			EFlugdatenNach_ID_Text = SysUtils.Trim(EFlugdatenNach_ID.Text);
			EFlugdatenVon_ID_Text = SysUtils.Trim(EFlugdatenVon_ID.Text);
			// Same mapping as for the ticket filekey: BoolToStr gives "-1" or "0", which becomes
			// "X" or " ".
			CBFlugdatenRueck_Text = SysUtils.BoolToStr(CBFlugdatenRueck.Checked, false);
			CBFlugdatenHin_Text = SysUtils.BoolToStr(CBFlugdatenHin.Checked, false);
			EFlugdatenAn_Text = SysUtils.Trim(EFlugdatenAn.Text);
			EFlugdatenAb_Text = SysUtils.Trim(EFlugdatenAb.Text);
			EFlugdaten_Text = SysUtils.Trim(EFlugdaten.Text);
			EFlugdatenFlug_Text = SysUtils.Trim(EFlugdatenFlug.Text);
			ComBFlugdatenKlasse_Text = ComBFlugdatenKlasse.Text;
			// This trimmed flight number is the value both the insert and the update write to
			// FLUG_NR.
			EFlugdatenFlug_Text0 = SysUtils.Trim(EFlugdatenFlug.Text);
			ComBFlugdatenAn_Text = SysUtils.Trim(ComBFlugdatenAn.Text);
			ComBFlugdatenAb_Text = SysUtils.Trim(ComBFlugdatenAb.Text);
			EFlugdatenLF_Nr_Text = SysUtils.Trim(EFlugdatenLF_NR.Text);
			if(CBFlugdatenRueck_Text == "-1")
				CBFlugdatenRueck_Text = "X";
			if(CBFlugdatenRueck_Text == "0")
				CBFlugdatenRueck_Text = " ";
			if(CBFlugdatenHin_Text == "-1")
				CBFlugdatenHin_Text = "X";
			if(CBFlugdatenHin_Text == "0")
				CBFlugdatenHin_Text = " ";
			if(string.IsNullOrEmpty(EFlugdatenFlug_Text))
				EFlugdatenFlug_Text = " ";
			// Von is checked before Nach, and only the hidden ID boxes count here, not the visible
			// text. An empty ID stops the save with a message and moves focus to the matching
			// visible box.
			if(string.IsNullOrEmpty(EFlugdatenVon_ID_Text))
			{
				Dialogs.ShowMessage("Von muß angegeben werden!");
				EFlugdatenVon1.SetFocus();
			}
			else
				if(string.IsNullOrEmpty(EFlugdatenNach_ID_Text))
				{
					Dialogs.ShowMessage("Nach muß angegeben werden!");
					EFlugdatenNach1.SetFocus();
				}
				else
				{
					// Empty time-reference texts are stored as a single space rather than an empty
					// string.
					if(string.IsNullOrEmpty(ComBFlugdatenAn_Text))
						ComBFlugdatenAn_Text = " ";
					if(string.IsNullOrEmpty(ComBFlugdatenAb_Text))
						ComBFlugdatenAb_Text = " ";
					// Times are cut to at most five characters, so "14:30:00" becomes "14:30" and
					// "9:15" stays "9:15". Empty values are left empty.
					if(!string.IsNullOrEmpty(EFlugdatenAn_Text))
						EFlugdatenAn_Text = EFlugdatenAn_Text.Substring(0,System.Math.Min(5,EFlugdatenAn_Text.Length));
					if(!string.IsNullOrEmpty(EFlugdatenAb_Text))
						EFlugdatenAb_Text = EFlugdatenAb_Text.Substring(0,System.Math.Min(5,EFlugdatenAb_Text.Length));
					// Finds the class key for the code typed in the class combo. The first field
					// of the result replaces the code, so KLASSE stores the key text rather than
					// the code.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_FLUG_KLASSE_ID_PK\""+
														" from \"VORGANG_FLUG_KLASSE\""+
														" where \"CODE\"=:CODE");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("CODE").Value = SysUtils.Trim(ComBFlugdatenKlasse_Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					ComBFlugdatenKlasse_Text = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
					// An empty LF_NR means this flight has never been saved, so a new key is built
					// and a row is inserted.
					if(string.IsNullOrEmpty(EFlugdatenLF_Nr_Text))
					{
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Reads the largest existing flight key. The next key is derived from it
						// rather than generated by the database.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select max(\"VORGANG_FLUG_ID_PK\") VORGANG_FLUG_ID_PK from \"VORGANG_FLUG\"");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// The max value is empty when VORGANG_FLUG has no rows. That case falls
						// through to the fixed first key below.
						if(!string.IsNullOrEmpty(SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)))
						{
							Letzte_ID = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
							Schritt = "1";
							// The last key and a step of "1" are handed to IdBerechnen, and its
							// result becomes the key for the new row.
							Max_ID = ID_Berechnung.Units.ID_Berechnung.IdBerechnung.IdBerechnen(ref Letzte_ID, ref Schritt);
						}
						else
							Max_ID = "010000";
						_with1 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						SQL = _with1.SQL;
						SQL.Clear();
						SQL.Add("Insert into \"VORGANG_FLUG\""+
										 		   " (\"VORGANG_ID_FK\",\"FLUG_NR\",\"TAG\"," +
										 		   "\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\"," +
										 		   "\"AB\",\"ABBZG\",\"AN\",\"ANBZG\",\"HIN\",\"RUECK\",\"KLASSE\",\"VORGANG_FLUG_ID_PK\")");
						// The VALUES list is spread over two Add calls. The query's SQL list joins
						// them into one statement, so the parameter order must match the column
						// list above.
						SQL.Add("VALUES (:VORGANG_ID"+
															 ",:FLUG_NR"+
															 ",:TAG"+
															 ",:REISEZIEL_AB"+
															 ",:REISEZIEL_ZIEL"+
															 ",:AB"+
															 ",:ABBZG");
						SQL.Add(",:AN"+
												",:ANBZG"+
												",:HIN"+
												",:RUECK"+
												",:KLASSE"+
												",:FLUG_ID"+
												")");
						_with1.Parameters.ParamByName("VORGANG_ID").Value = EFlugdatenVorgangID_Text;
						_with1.Parameters.ParamByName("FLUG_NR").Value = EFlugdatenFlug_Text0;
						_with1.Parameters.ParamByName("TAG").Value = EFlugdaten_Text;
						_with1.Parameters.ParamByName("REISEZIEL_AB").Value = EFlugdatenVon_ID_Text;
						_with1.Parameters.ParamByName("REISEZIEL_ZIEL").Value = EFlugdatenNach_ID_Text;
						_with1.Parameters.ParamByName("AB").Value = EFlugdatenAb_Text;
						_with1.Parameters.ParamByName("ABBZG").Value = ComBFlugdatenAb_Text;
						_with1.Parameters.ParamByName("AN").Value = EFlugdatenAn_Text;
						_with1.Parameters.ParamByName("ANBZG").Value = ComBFlugdatenAn_Text;
						_with1.Parameters.ParamByName("HIN").Value = CBFlugdatenHin_Text;
						_with1.Parameters.ParamByName("RUECK").Value = CBFlugdatenRueck_Text;
						_with1.Parameters.ParamByName("KLASSE").Value = ComBFlugdatenKlasse_Text;
						_with1.Parameters.ParamByName("FLUG_ID").Value = Max_ID;
						_with1.ExecSQL();
						// Writing the new key to the form makes the flight count as saved, which
						// IFlugdatenTicketSpeichernClick requires before it will store tickets.
						EFlugdaten_ID.Text = Max_ID;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// The insert does not supply LF_NR, so its value is read back by the new
						// key. Showing it in EFlugdatenLF_NR makes the next save of this flight
						// take the update path.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"LF_NR\" from \"VORGANG_FLUG\" where \"VORGANG_FLUG_ID_PK\"=:FLUG_ID");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("FLUG_ID").Value = Max_ID;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						EFlugdatenLF_NR.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
					}
					else
					{
						_with3 = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
						SQL = _with3.SQL;
						SQL.Clear();
						// The update is keyed on LF_NR, not on the primary key, and it leaves
						// VORGANG_ID_FK and the key unchanged.
						SQL.Add("Update \"VORGANG_FLUG\""+
										" Set \"FLUG_NR\"=:FLUG_NR"+
										",\"TAG\"=:TAG"+
										",\"REISEZIEL_ID_FK_AB\"=:REISEZIEL_AB"+
										",\"REISEZIEL_ID_FK_ZIEL\"=:REISEZIEL_ZIEL"+
										",\"AB\"=:AB"+
										",\"ABBZG\"=:ABBZG"+
										",");
						SQL.Add("\"AN\"=:AN"+
										",\"ANBZG\"=:ANBZG"+
										",\"HIN\"=:HIN"+
										",\"RUECK\"=:RUECK"+
										",\"KLASSE\"=:KLASSE"+
										" where \"LF_NR\"=:LF_NR");
						_with3.Parameters.ParamByName("FLUG_NR").Value = EFlugdatenFlug_Text0;
						_with3.Parameters.ParamByName("TAG").Value = EFlugdaten_Text;
						_with3.Parameters.ParamByName("REISEZIEL_AB").Value = EFlugdatenVon_ID_Text;
						_with3.Parameters.ParamByName("REISEZIEL_ZIEL").Value = EFlugdatenNach_ID_Text;
						_with3.Parameters.ParamByName("AB").Value = EFlugdatenAb_Text;
						_with3.Parameters.ParamByName("ABBZG").Value = ComBFlugdatenAb_Text;
						_with3.Parameters.ParamByName("AN").Value = EFlugdatenAn_Text;
						_with3.Parameters.ParamByName("ANBZG").Value = ComBFlugdatenAn_Text;
						_with3.Parameters.ParamByName("HIN").Value = CBFlugdatenHin_Text;
						_with3.Parameters.ParamByName("RUECK").Value = CBFlugdatenRueck_Text;
						_with3.Parameters.ParamByName("KLASSE").Value = ComBFlugdatenKlasse_Text;
						_with3.Parameters.ParamByName("LF_NR").Value = EFlugdatenLF_Nr_Text;
						_with3.ExecSQL();
					}
					// After a successful save all flight inputs and both destination pick buttons
					// are locked until "Bearbeiten" or "Neu" enables them.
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
					// Form-level flag that marks flight editing as finished;
					// IFlugdatenBearbeitenClick sets it back to true.
					FlugdatenBearbeiten = false;
					// The list query joins the destination table on the Ziel key to show the
					// destination name. It is filtered to the current Vorgang by parameter.
					dsql = "Select \"VORGANG_FLUG_ID_PK\",\"FLUG_NR\",\"VORGANG_REISEZIEL\".\"REISEZIEL\",\"TAG\",\"AB\",\"ABBZG\""+
						",\"AN\",\"ANBZG\",\"VORGANG_ID_FK\",\"VORGANG_FLUG\".\"LF_NR\" from \"VORGANG_FLUG\"";
					dsql = dsql+ "Left Join \"VORGANG_REISEZIEL\""+
						"on \"VORGANG_FLUG\".\"REISEZIEL_ID_FK_ZIEL\" = \"VORGANG_REISEZIEL\".\"VORGANG_REISEZIEL_ID_PK\"";
					dsql = dsql+ "where \"VORGANG_ID_FK\" = :VORGANG_ID";
					// The dataset must be inactive while CommandText and its parameter are
					// replaced, and reopening it refreshes the flight grid.
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.CommandText = dsql;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Parameters.ParamByName("VORGANG_ID").Value = EFlugdatenVorgangID_Text;
					Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Active = true;
				}
		}
		
		/// <summary>
		/// Sets FlugdatenBearbeiten and unlocks the same controls the save locks. LF_NR is kept, so
		/// the next save updates the existing row.
		/// </summary>
		public void IFlugdatenBearbeitenClick(object Sender)
		{
			FlugdatenBearbeiten = true;
			EFlugdatenNach1.Enabled = true;
			EFlugdatenNach2.Enabled = true;
			EFlugdatenVon1.Enabled = true;
			EFlugdatenVon2.Enabled = true;
			CBFlugdatenRueck.Enabled = true;
			CBFlugdatenHin.Enabled = true;
			EFlugdatenAn.Enabled = true;
			EFlugdatenAb.Enabled = true;
			EFlugdaten.Enabled = true;
			EFlugdatenFlug.Enabled = true;
			IFlugdatenVon.Enabled = true;
			IFlugdatenNach.Enabled = true;
			ComBFlugdatenAb.Enabled = true;
			ComBFlugdatenAn.Enabled = true;
			ComBFlugdatenKlasse.Enabled = true;
			EFlugdaten.SetFocus();
			EFlugdaten.SelectAll();
		}

		/// <summary>
		/// Prepares the form for a new flight in the Vorgang named in LVorgang5. It clears all
		/// inputs, including the flight key and LF_NR so the next save inserts, and empties the
		/// ticket list. It then presets date, Von and Nach from the Vorgang.
		/// </summary>
		public void IFlugdatenNeuClick(object Sender)
		{
			string VOM, BIS, ReiseZielID_AB, ReiseZielID_Ziel, aktuellerVorgang, Anzahl;
			EFlugdatenNach1.Text = "";
			EFlugdatenNach2.Text = "";
			EFlugdatenVon1.Text = "";
			EFlugdatenVon2.Text = "";
			CBFlugdatenRueck.Checked = false;
			CBFlugdatenHin.Checked = false;
			EFlugdatenAn.Text = "";
			EFlugdatenAb.Text = "";
			// Placeholder date only; it is replaced below by the Vorgang's VOM or BIS.
			EFlugdaten.Text = SysUtils.DateToStr(SysUtils.Now());
			EFlugdatenFlug.Text = "";
			ComBFlugdatenKlasse.Text = "";
			ComBFlugdatenAb.Text = "Ortszeiten";
			ComBFlugdatenAn.Text = "Ortszeiten";
			EFlugdaten_ID.Text = "";
			EFlugdatenLF_NR.Text = "";
			EFlugdatenTicketNr.Text = "";
			CBFlugdatenFilekey.Checked = false;
			EFlugdatenNach1.Enabled = true;
			EFlugdatenNach2.Enabled = true;
			EFlugdatenVon1.Enabled = true;
			EFlugdatenVon2.Enabled = true;
			CBFlugdatenRueck.Enabled = true;
			CBFlugdatenHin.Enabled = true;
			EFlugdatenAn.Enabled = true;
			EFlugdatenAb.Enabled = true;
			EFlugdaten.Enabled = true;
			EFlugdatenFlug.Enabled = true;
			IFlugdatenVon.Enabled = true;
			IFlugdatenNach.Enabled = true;
			ComBFlugdatenAb.Enabled = true;
			ComBFlugdatenAn.Enabled = true;
			ComBFlugdatenKlasse.Enabled = true;
			EFlugdaten.SetFocus();
			EFlugdaten.SelectAll();
			// Reopens the ticket list filtered on a flight key of '0', so the grid no longer shows
			// the tickets of the previous flight.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.CommandText = "Select \"VORGANG_FLUG_TICKET_ID_PK\",\"TICKET_NR\",\"FILEKEY\" From \"VORGANG_FLUG_TICKET\" where \"VORGANG_FLUG_ID_FK\"="+ "'"+ "0"+ "'";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugTicket.Active = true;
			// The Vorgang ID is the caption text after its first eight characters. Substring(8)
			// throws if the trimmed caption is shorter than eight characters.
			aktuellerVorgang = SysUtils.Trim(LVorgang5.Caption);
			aktuellerVorgang = SysUtils.Trim(aktuellerVorgang.Substring(8));
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VOM\",\"BIS\",\"REISEZIEL_ID_FK_AB\",\"REISEZIEL_ID_FK_ZIEL\" From \"VORGANG\" "+
										" where \"VORGANG_ID_PK\"= :VORGANG_ID");
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("VORGANG_ID").Value = aktuellerVorgang;
			Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
			// Fields are read by position from the select above: 0 = VOM, 1 = BIS, 2 =
			// REISEZIEL_ID_FK_AB, 3 = REISEZIEL_ID_FK_ZIEL.
			VOM = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			BIS = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
			ReiseZielID_AB = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
			ReiseZielID_Ziel = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
			// Counts the flights already listed for this Vorgang. If the list dataset is not open,
			// the count is taken as zero.
			if(Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.Active)
				Anzahl = SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADODSFlugdaten.RecordCount);
			else
				Anzahl = "0";
			// When flights already exist, the new one is preset as the way back: its date is BIS,
			// Von is the Vorgang's destination and Nach is its departure place. Each destination
			// lookup returns 0 = ID, 1 = CODE, 2 = REISEZIEL.
			if(Anzahl != "0")
			{
				EFlugdaten.Text = SysUtils.Trim(BIS);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIEL\" "+
											" where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = ReiseZielID_Ziel;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				EFlugdatenVon1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				EFlugdatenVon2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				EFlugdatenVon_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIEL\" "+
											" where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = ReiseZielID_AB;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				EFlugdatenNach1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				EFlugdatenNach2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				EFlugdatenNach_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			}
			else
			{
				// For the first flight of a Vorgang the date is VOM, Von is the departure place
				// and Nach is the destination. These are the same lookups as above with the
				// targets swapped.
				EFlugdaten.Text = SysUtils.Trim(VOM);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIEL\" "+
											" where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = ReiseZielID_Ziel;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				EFlugdatenNach1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				EFlugdatenNach2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				EFlugdatenNach_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_REISEZIEL_ID_PK\",\"CODE\",\"REISEZIEL\" From \"VORGANG_REISEZIEL\" "+
											" where \"VORGANG_REISEZIEL_ID_PK\"= :REISEZIEL_ID");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("REISEZIEL_ID").Value = ReiseZielID_AB;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				EFlugdatenVon1.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
				EFlugdatenVon2.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
				EFlugdatenVon_ID.Text = SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
			}
			EFlugdaten.SetFocus();
			EFlugdaten.SelectAll();
		}

		/// <summary>
		/// Sets up the shared search controls for a destination search: two search columns, default
		/// "NAME", and an empty search text. Only the ReisezielSuchen mode is enabled and the other
		/// search flags are cleared. It then opens destination selection.
		/// </summary>
		public void IFlugdatenNachClick(object Sender)
		{
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
			Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
			Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
			// The caller tag passed by reference to VerwaltungReisezielAuswahl; IFlugdatenVonClick
			// passes "FlugVon" instead.
			string herkunft = "FlugNach";
			VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref herkunft);
		}

		/// <summary>
		/// Same setup as IFlugdatenNachClick; only the tag passed to destination selection differs.
		/// </summary>
		public void IFlugdatenVonClick(object Sender)
		{
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("ABKÜRZUNG");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Add("NAME");
			Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "NAME";
			Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
			Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = true;
			Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchenDetail = false;
			Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
			string herkunft = "FlugVon";
			VerwaltungReiseziele.Units.VerwaltungReiseziele.VerwaltungReiseziel.VerwaltungReisezielAuswahl(ref herkunft);
		}

	}

}

/*
 * Event handlers of the main form that check or complete what the user typed once they leave a
 * box, switch between the operator's bank and travel-type panels, or pass key presses and clicks
 * on to other modules. Most handlers share one query, DataModule1.ADOQAllgemain, and use it the
 * same way: close it, replace its SQL, fill its parameters, reopen it and read RecordCount or the
 * first row. Each use therefore overwrites the result of the previous one. Land boxes reject
 * unknown codes and take the focus back. Destination and operator boxes swap the typed code for
 * the stored code, name and ID, and two commission boxes keep the euro amount and the percentage
 * in step with the total price.
 */
namespace Hauptformular {
    using System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using static Datenmodul.Units.Datenmodul;
    
    
    public partial class TFHauptformular : TForm {
        
        /// <summary>
        /// Links the travel type in the grid's current row to the operator whose ID is in
        /// EVeranstalter_ID, then reloads the operator's list of travel types. The select first
        /// looks for that exact pair, and the insert runs only when no such row exists and the ID
        /// is not empty. Clicking twice on the same type therefore adds no duplicate.
        /// </summary>
        public void BitBtnVeranstalterReisetypHinzufuegenClick(System.Object Sender) {
            int i;
            Borland.Vcl.TStrings SQL;
            Borland.Vcl.TADOQuery Q;
            string Reisetype;
            string SucheinVeranstalter = SysUtils.Trim(this.EVeranstalter_ID.Text);
            // The travel type ID is read from column 0 of the grid's current row.
            Reisetype = this.DBGridVeranstalterReisetypen.get_Fields(0).Text;
            // The shared query must be closed before its SQL text is replaced.
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add(("Select \"VA_REISETYP_RELATION_ID_PK\" from" + "\"VERANSTALTER_REISETYP_RELATION\" where \"REISETYP_ID_FK\" =:Reisetyp " 
                            + "and \"VERANSTALTER_ID_FK\"=:Veranstalter"));
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Reisetyp").Value = Reisetype;
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Veranstalter").Value = SucheinVeranstalter;
            DataModule1.ADOQAllgemain.Active = true;
            // RecordCount is 0 when the pair is not yet linked. Any higher count blocks the
            // insert.
            i = DataModule1.ADOQAllgemain.RecordCount;
            if (((SucheinVeranstalter != "") 
                        && (i == 0))) {
                // The same shared query is reused for the insert. The parameters are set again
                // after the new text is added because the parameter list follows the SQL text.
                Q = DataModule1.ADOQAllgemain;
                SQL = Q.SQL;
                SQL.Clear();
                SQL.Add("Insert into \"VERANSTALTER_REISETYP_RELATION\" (\"VERANSTALTER_ID_FK\",\"REISETYP_ID_FK\")");
                SQL.Add("VALUES (:Veranstalter,:Reisetyp)");
                Q.Parameters.ParamByName("Veranstalter").Value = SucheinVeranstalter;
                Q.Parameters.ParamByName("Reisetyp").Value = Reisetype;
                // ExecSQL runs the insert without opening a result set.
                Q.ExecSQL();
            }
            // The relation dataset is reloaded for the same operator so the new link shows up. It
            // runs even when nothing was inserted.
            DataModule1.ADODSVeranstalterReisetyp.Active = false;
            DataModule1.ADODSVeranstalterReisetyp.CommandText = ("Select \"VA_REISETYP_RELATION_ID_PK\", \"REISETYP_ID_FK\", \"NAME\" from \"VERANSTALTER_REISETYP_RELATION\"" + "Join \"KUNDEN_REISETYP\"" + "on \"VERANSTALTER_REISETYP_RELATION\".\"REISETYP_ID_FK\"=\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"" + "where \"VERANSTALTER_ID_FK\"=:Veranstalter");
            DataModule1.ADODSVeranstalterReisetyp.Parameters.ParamByName("Veranstalter").Value = SucheinVeranstalter;
            DataModule1.ADODSVeranstalterReisetyp.Active = true;
        }
        
        /// <summary>
        /// Shows the travel-type panel in place of the bank panel. Fills ADODataSet18 with every
        /// travel type sorted by name and loads the types already linked to the current operator.
        /// Unlike the bank handler, this one queries even when the operator ID is empty.
        /// </summary>
        public void IVeranstalterReisetypClick(System.Object Sender) {
            this.PVeranstalterBankdaten.Visible = false;
            this.PVeranstalterReisetyp.Visible = true;
            string SucheinVeranstalter = SysUtils.Trim(this.EVeranstalter_ID.Text);
            this.ADODataSet18.Active = false;
            this.ADODataSet18.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order By \"NAME\" ASC";
            this.ADODataSet18.Active = true;
            // DataSource18 is pointed at the freshly opened dataset so that controls bound to it
            // show the list.
            this.DataSource18.DataSet = this.ADODataSet18;
            DataModule1.ADODSVeranstalterReisetyp.Active = false;
            DataModule1.ADODSVeranstalterReisetyp.CommandText = ("Select \"VA_REISETYP_RELATION_ID_PK\", \"REISETYP_ID_FK\", \"NAME\" from \"VERANSTALTER_REISETYP_RELATION\"" + "Join \"KUNDEN_REISETYP\"" + "on \"VERANSTALTER_REISETYP_RELATION\".\"REISETYP_ID_FK\"=\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"" + "where \"VERANSTALTER_ID_FK\"=:Veranstalter");
            DataModule1.ADODSVeranstalterReisetyp.Parameters.ParamByName("Veranstalter").Value = SucheinVeranstalter;
            DataModule1.ADODSVeranstalterReisetyp.Active = true;
        }
        
        /// <summary>
        /// Shows the bank panel and loads that operator's bank rows. With an empty operator ID the
        /// bank dataset is not touched and keeps whatever it held before.
        /// </summary>
        public void IVeranstalterBankdatenClick(System.Object Sender) {
            this.PVeranstalterBankdaten.Visible = true;
            this.PVeranstalterReisetyp.Visible = false;
            string SucheinVeranstalter = SysUtils.Trim(this.EVeranstalter_ID.Text);
            if ((SucheinVeranstalter != "")) {
                DataModule1.ADODSVeranstalterBank.Active = false;
                DataModule1.ADODSVeranstalterBank.CommandText = ("Select \"VERANSTALTER_BANKDATEN_ID_PK\" ,\"BANKNAME\",\"KONTO_NR\",\"BLZ\",\"BIC\",\"IBAN\" from " + "\"VERANSTALTER_BANKDATEN\" where \"VERANSTALTER_ID_FK\"=:Veranstalter");
                DataModule1.ADODSVeranstalterBank.Parameters.ParamByName("Veranstalter").Value = SucheinVeranstalter;
                DataModule1.ADODSVeranstalterBank.Active = true;
            }
        }
        
        /// <summary>
        /// Every key release starts the travel-type search in the other module. The mode string
        /// "Suchen" is passed by reference, and Key and Shift are not used.
        /// </summary>
        public void EKundeReisetypSuchenKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            string wo = "Suchen";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungReisetypSuchen(ref wo);
        }
        
        /// <summary>
        /// Same pattern as the travel-type search, but it starts the feature search.
        /// </summary>
        public void EKundenMerkmalSucheKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            string wo = "Suchen";
            VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.VerwaltungMerkmalSuchen(ref wo);
        }
        
        /// <summary>
        /// Checks that the trimmed text exists as LAND_BZG in VORGANG_LAND. If no row matches, a
        /// message is shown, the box is emptied and focus goes back to it, so the user cannot leave
        /// with an unknown code. An empty box is not skipped and is looked up like any other value.
        /// </summary>
        public void ComBFilialeLandExit(System.Object Sender) {
            string Land = SysUtils.Trim(this.ComBFilialeLand.Text);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\" =:Land");
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Land").Value = Land;
            DataModule1.ADOQAllgemain.Active = true;
            // Only the count matters here; the LAND_ID_PK found is not read.
            if ((DataModule1.ADOQAllgemain.RecordCount == 0)) {
                Dialogs.ShowMessage(("Kürzel " 
                                + (Land + " existiert nicht!")));
                this.ComBFilialeLand.Text = "";
                this.ComBFilialeLand.SetFocus();
            }
        }
        
        /// <summary>
        /// Same Land check as the branch box, applied to the employee's country box.
        /// </summary>
        public void ComBMitarbeiterLandExit(System.Object Sender) {
            string Land = SysUtils.Trim(this.ComBMitarbeiterLand.Text);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\" =:Land");
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Land").Value = Land;
            DataModule1.ADOQAllgemain.Active = true;
            if ((DataModule1.ADOQAllgemain.RecordCount == 0)) {
                Dialogs.ShowMessage(("Kürzel " 
                                + (Land + " existiert nicht!")));
                this.ComBMitarbeiterLand.Text = "";
                this.ComBMitarbeiterLand.SetFocus();
            }
        }
        
        /// <summary>
        /// Same Land check, applied to the country box of the operator's contact person.
        /// </summary>
        public void ComBVeranstalterAP_LandExit(System.Object Sender) {
            string Land = SysUtils.Trim(this.ComBVeranstalterAP_Land.Text);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\" =:Land");
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Land").Value = Land;
            DataModule1.ADOQAllgemain.Active = true;
            if ((DataModule1.ADOQAllgemain.RecordCount == 0)) {
                Dialogs.ShowMessage(("Kürzel " 
                                + (Land + " existiert nicht!")));
                this.ComBVeranstalterAP_Land.Text = "";
                this.ComBVeranstalterAP_Land.SetFocus();
            }
        }
        
        /// <summary>
        /// Same Land check, applied to the operator's own country box.
        /// </summary>
        public void ComBVeranstalterLandExit(System.Object Sender) {
            string Land = SysUtils.Trim(this.ComBVeranstalterLand.Text);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\" =:Land");
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Land").Value = Land;
            DataModule1.ADOQAllgemain.Active = true;
            if ((DataModule1.ADOQAllgemain.RecordCount == 0)) {
                Dialogs.ShowMessage(("Kürzel " 
                                + (Land + " existiert nicht!")));
                this.ComBVeranstalterLand.Text = "";
                this.ComBVeranstalterLand.SetFocus();
            }
        }
        
        /// <summary>
        /// The check for the accommodation's country is handed to the services module, with the
        /// field key "Land" passed by reference.
        /// </summary>
        public void ComBUnterkunftLandExit(System.Object Sender) {
            string Wo = "Land";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungFelderPruefen(ref Wo);
        }
        
        /// <summary>
        /// Same Land check, applied to the country box of the customer's contact person.
        /// </summary>
        public void ComBKundeAPLandExit(System.Object Sender) {
            string Land = SysUtils.Trim(this.ComBKundeAPLand.Text);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\" =:Land");
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Land").Value = Land;
            DataModule1.ADOQAllgemain.Active = true;
            if ((DataModule1.ADOQAllgemain.RecordCount == 0)) {
                Dialogs.ShowMessage(("Kürzel " 
                                + (Land + " existiert nicht!")));
                this.ComBKundeAPLand.Text = "";
                this.ComBKundeAPLand.SetFocus();
            }
        }
        
        /// <summary>
        /// Same Land check, applied to the customer's own country box.
        /// </summary>
        public void ComBKundeLandExit(System.Object Sender) {
            string Land = SysUtils.Trim(this.ComBKundeLand.Text);
            DataModule1.ADOQAllgemain.Active = false;
            DataModule1.ADOQAllgemain.SQL.Clear();
            DataModule1.ADOQAllgemain.SQL.Add("Select \"LAND_ID_PK\" from \"VORGANG_LAND\" where \"LAND_BZG\" =:Land");
            DataModule1.ADOQAllgemain.Parameters.ParamByName("Land").Value = Land;
            DataModule1.ADOQAllgemain.Active = true;
            if ((DataModule1.ADOQAllgemain.RecordCount == 0)) {
                Dialogs.ShowMessage(("Kürzel " 
                                + (Land + " existiert nicht!")));
                this.ComBKundeLand.Text = "";
                this.ComBKundeLand.SetFocus();
            }
        }
        
        public void Image24Click(System.Object Sender) {
            return;
        }
        
        /// <summary>
        /// Printing is handed over completely to the print module.
        /// </summary>
        public void IDruckenClick(System.Object Sender) {
            Druckmodul.Units.Druckmodul.Druckmodul_Formular.FormularDrucken();
        }
        
        /// <summary>
        /// Passes the trimmed birth-date text to the checking module by reference and writes the
        /// trimmed result back into the box.
        /// </summary>
        public void EKundeGebDatumExit(System.Object Sender) {
            string zahl = SysUtils.Trim(this.EKundeGebDatum.Text);
            string ergebnis = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref zahl);
            this.EKundeGebDatum.Text = SysUtils.Trim(ergebnis);
        }
        
        /// <summary>
        /// Looks up the typed destination code in VORGANG_REISEZIEL. A blank box is left alone. On
        /// a match, the box is reset to the stored code and the name and ID boxes are filled from
        /// columns 1 and 2. With no match all three boxes are emptied.
        /// </summary>
        public void EBusNach1Exit(System.Object Sender) {
            bool wert = true;
            if ((SysUtils.Trim(this.EBusNach1.Text) != "")) {
                string suchRZ = SysUtils.Trim(this.EBusNach1.Text);
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add(("Select \"CODE\", \"REISEZIEL\"," + "\"VORGANG_REISEZIEL_ID_PK\" " + "from \"VORGANG_REISEZIEL\" " + "where \"CODE\"=:Code"));
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Code").Value = suchRZ;
                DataModule1.ADOQAllgemain.Active = true;
                // The count is turned into text and compared with "0", so any nonzero count counts
                // as a match. Only the first row is read.
                string anzRZ = SysUtils.IntToStr(DataModule1.ADOQAllgemain.RecordCount);
                if ((anzRZ != "0")) {
                    this.EBusNach1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.EBusNach2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    this.EBusNach_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                }
                else {
                    this.EBusNach1.Text = "";
                    this.EBusNach2.Text = "";
                    this.EBusNach_ID.Text = "";
                    // wert is true, so the warning and refocus happen only while
                    // PLeistungsartReiseziele is hidden. When that panel is visible, the boxes are
                    // still cleared but no message appears.
                    if (this.PLeistungsartReiseziele.Visible
                                != wert) {
                        Dialogs.ShowMessage("Reiseziel Nicht vorhanden!");
                        this.EBusNach1.SetFocus();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same destination lookup as EBusNach1Exit, filling the bus departure boxes EBusVon1,
        /// EBusVon2 and EBusVon_ID.
        /// </summary>
        public void EBusVon1Exit(System.Object Sender) {
            bool wert = true;
            if ((SysUtils.Trim(this.EBusVon1.Text) != "")) {
                string suchRZ = SysUtils.Trim(this.EBusVon1.Text);
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add(("Select \"CODE\", \"REISEZIEL\"," + "\"VORGANG_REISEZIEL_ID_PK\" " + "from \"VORGANG_REISEZIEL\" " + "where \"CODE\"=:Code"));
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Code").Value = suchRZ;
                DataModule1.ADOQAllgemain.Active = true;
                string anzRZ = SysUtils.IntToStr(DataModule1.ADOQAllgemain.RecordCount);
                if ((anzRZ != "0")) {
                    this.EBusVon1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.EBusVon2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    this.EBusVon_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                }
                else {
                    this.EBusVon1.Text = "";
                    this.EBusVon2.Text = "";
                    this.EBusVon_ID.Text = "";
                    if (this.PLeistungsartReiseziele.Visible
                                != wert) {
                        Dialogs.ShowMessage("Reiseziel Nicht vorhanden!");
                        this.EBusVon1.SetFocus();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same destination lookup, filling the flight arrival boxes EFlugdatenNach1,
        /// EFlugdatenNach2 and EFlugdatenNach_ID.
        /// </summary>
        public void EFlugdatenNach1Exit(System.Object Sender) {
            bool wert = true;
            if ((SysUtils.Trim(this.EFlugdatenNach1.Text) != "")) {
                string suchRZ = SysUtils.Trim(this.EFlugdatenNach1.Text);
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add(("Select \"CODE\", \"REISEZIEL\"," + "\"VORGANG_REISEZIEL_ID_PK\" " + "from \"VORGANG_REISEZIEL\" " + "where \"CODE\"=:Code"));
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Code").Value = suchRZ;
                DataModule1.ADOQAllgemain.Active = true;
                string anzRZ = SysUtils.IntToStr(DataModule1.ADOQAllgemain.RecordCount);
                if ((anzRZ != "0")) {
                    this.EFlugdatenNach1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.EFlugdatenNach2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    this.EFlugdatenNach_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                }
                else {
                    this.EFlugdatenNach1.Text = "";
                    this.EFlugdatenNach2.Text = "";
                    this.EFlugdatenNach_ID.Text = "";
                    if (this.PLeistungsartReiseziele.Visible
                                != wert) {
                        Dialogs.ShowMessage("Reiseziel Nicht vorhanden!");
                        this.EFlugdatenNach1.SetFocus();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same destination lookup, filling the flight departure boxes EFlugdatenVon1,
        /// EFlugdatenVon2 and EFlugdatenVon_ID.
        /// </summary>
        public void EFlugdatenVon1Exit(System.Object Sender) {
            bool wert = true;
            if ((SysUtils.Trim(this.EFlugdatenVon1.Text) != "")) {
                string suchRZ = SysUtils.Trim(this.EFlugdatenVon1.Text);
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add(("Select \"CODE\", \"REISEZIEL\"," + "\"VORGANG_REISEZIEL_ID_PK\" " + "from \"VORGANG_REISEZIEL\" " + "where \"CODE\"=:Code"));
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Code").Value = suchRZ;
                DataModule1.ADOQAllgemain.Active = true;
                string anzRZ = SysUtils.IntToStr(DataModule1.ADOQAllgemain.RecordCount);
                if ((anzRZ != "0")) {
                    this.EFlugdatenVon1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.EFlugdatenVon2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    this.EFlugdatenVon_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                }
                else {
                    this.EFlugdatenVon1.Text = "";
                    this.EFlugdatenVon2.Text = "";
                    this.EFlugdatenVon_ID.Text = "";
                    if (this.PLeistungsartReiseziele.Visible
                                != wert) {
                        Dialogs.ShowMessage("Reiseziel Nicht vorhanden!");
                        this.EFlugdatenVon1.SetFocus();
                    }
                }
            }
        }
        
        /// <summary>
        /// Turns a commission amount into a percentage of the total price: amount * 100 / total.
        /// For example, 50 on a total of 400 gives 12.50. An empty or zero total price leaves the
        /// percentage as it is.
        /// </summary>
        public void ELeistungProvisionEuroExit(System.Object Sender) {
            // An empty euro box leaves the percentage untouched.
            if ((SysUtils.Trim(this.ELeistungProvisionEuro.Text) != "")) {
                string quot;
                string zahlEuro = SysUtils.Trim(this.ELeistungProvisionEuro.Text);
                string zahlGP = SysUtils.Trim(this.ELeistungGesamtpreis.Text);
                // Checking for a zero total here prevents a division by zero in the next step.
                // StrToFloat raises on text that is not a number.
                if (((zahlGP == "") || (SysUtils.StrToFloat(zahlGP) == 0))) { return; }
                // The quotient is turned into a string and parsed back before formatting. Both
                // steps use the same conversion, so the value passes through as before.
                quot = SysUtils.FloatToStr(((SysUtils.StrToFloat(zahlEuro) * 100) 
                                / SysUtils.StrToFloat(zahlGP)));
                // "%8.2f" pads the number to eight characters with two decimals, and Trim removes
                // the leading spaces. For example, 12.5 becomes "   12.50" and then "12.50".
                this.ELeistungProvisionProzent.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(quot) }));
            }
        }
        
        /// <summary>
        /// Reverse of the euro handler: the euro amount is total * percent / 100. For example, a
        /// total of 400 at 12.5 percent gives 50, shown as "50.00". Only an empty total is checked,
        /// so a zero total gives 0.00 rather than leaving the box as it is.
        /// </summary>
        public void ELeistungProvisionProzentExit(System.Object Sender) {
            if ((SysUtils.Trim(this.ELeistungProvisionProzent.Text) != "")) {
                string zahlProz = SysUtils.Trim(this.ELeistungProvisionProzent.Text);
                string quot;
                string zahlGP = SysUtils.Trim(this.ELeistungGesamtpreis.Text);
                if ((zahlGP == "")) { return; }
                quot = SysUtils.FloatToStr(((SysUtils.StrToFloat(zahlGP) 
                                * SysUtils.StrToFloat(zahlProz)) 
                                / 100));
                this.ELeistungProvisionEuro.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(quot) }));
            }
        }
        
        /// <summary>
        /// Looks up the typed operator code in VERANSTALTER. On a match it fills the code, name and
        /// ID boxes from columns 0, 1 and 2.
        /// </summary>
        public void ELeistungVeranstalter1Exit(System.Object Sender) {
            bool wert = true;
            if ((SysUtils.Trim(this.ELeistungVeranstalter1.Text) != "")) {
                string suchV = SysUtils.Trim(this.ELeistungVeranstalter1.Text);
                DataModule1.ADOQAllgemain.Active = false;
                DataModule1.ADOQAllgemain.SQL.Clear();
                DataModule1.ADOQAllgemain.SQL.Add(("Select \"VERANST\", \"NAME1\",\"VERANSTALTER_ID_PK\" " + "from \"VERANSTALTER\" " + "where \"VERANST\"=:Veranst"));
                DataModule1.ADOQAllgemain.Parameters.ParamByName("Veranst").Value = suchV;
                DataModule1.ADOQAllgemain.Active = true;
                string anzV = SysUtils.IntToStr(DataModule1.ADOQAllgemain.RecordCount);
                if ((anzV != "0")) {
                    this.ELeistungVeranstalter1.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                    this.ELeistungVeranstalter2.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                    this.ELeistungVeranstalter_ID.Text = SysUtils.Trim(DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
                }
                else if (((this.PVorgangsverwaltung2.Visible == wert) 
                            && (this.Vorgang_Leistung == wert))) {
                    Dialogs.ShowMessage("Veranstalter Nicht vorhanden!");
                    this.ELeistungVeranstalter1.Text = "";
                    this.ELeistungVeranstalter2.Text = "";
                    this.ELeistungVeranstalter_ID.Text = "";
                    this.ELeistungVeranstalter1.SetFocus();
                }
            }
        }
    }
}

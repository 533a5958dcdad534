/*
 * Event handlers for the main form. They cover the price calculation for one service line with VAT
 * already included, date fields tidied on exit, keeping a trip's start date, end date and length
 * in days in step, looking up destination codes, toggling sort order on grid header clicks, and
 * tab pages that call into other modules when shown. The two code lookups share the data module's
 * general query ADOQAllgemain, which each lookup closes and refills. Whether a failed lookup is
 * reported depends on the form's Vorgang flag.
 */
namespace Hauptformular
{
    using System;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Vcl.Units;

    public partial class TFHauptformular : Borland.Vcl.TForm
    {
        /// <summary>
        /// Recomputes the VAT part and the total of a service line when the inclusive-VAT box is
        /// clicked. Count, fee and unit price come from the edits, and the two flat-rate boxes
        /// decide which amounts are multiplied by the count. Any field that does not hold a number
        /// makes StrToFloat raise a conversion error, which this handler does not catch.
        /// </summary>
        public void CBLeistungInklusiveMwStClick(System.Object Sender)
        {
            bool Wahr = true;
            // Turns off the plus-VAT mode and clears its result, so only the inclusive mode's
            // figures are shown after this click.
            this.CBLeistungPlusMwSt.Checked = false;
            this.ELeistungPlusMwSt2.Text = "";
            string Leistung_EP, Leistung_VTMWSt, Leistung_Gebuehr, Leistung_Zahl;
            Leistung_Gebuehr = Borland.Vcl.Units.SysUtils.Trim(ELeistungGebuehr.Text);
            Leistung_VTMWSt = Borland.Vcl.Units.SysUtils.Trim(EServiceMwSt.Text);
            Leistung_EP = Borland.Vcl.Units.SysUtils.Trim(ELeistungEinzelpreis.Text);
            Leistung_Zahl = Borland.Vcl.Units.SysUtils.Trim(ELeistungAnzahl.Text);
            // An empty count or a count of "0" becomes 1, both here and in the edit. Without this
            // a zero count would zero every multiplied amount.
            if (Borland.Delphi.Units.System.CompareStr(Leistung_Zahl, "") == 0 || Borland.Delphi.Units.System.CompareStr(Leistung_Zahl, "0") == 0)
            {
                Leistung_Zahl = "1";
                ELeistungAnzahl.Text = "1";
            };
            // Neither amount is flat, so the fee, the service VAT and the unit price are all
            // scaled by the count. Example: fee 5, price 50, count 2 gives fee 10 and price 100.
            if (!CBEPreisPauschal.Checked && !CBLeistungPauschal.Checked)
            {
                Leistung_Gebuehr = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Gebuehr) * Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Zahl)));
                Leistung_VTMWSt = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_VTMWSt) * Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Zahl)));
                Leistung_EP = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP) * Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Zahl)));
            };
            // Only the unit price is flat: the fee and service VAT are scaled by the count, but
            // the price is only converted to number text, so 50 stays 50 for any count.
            if (CBEPreisPauschal.Checked == Wahr && !CBLeistungPauschal.Checked)
            {
                Leistung_Gebuehr = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Gebuehr) * Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Zahl)));
                Leistung_VTMWSt = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_VTMWSt) * Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Zahl)));
                Leistung_EP = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP));
            };
            // Only the service is flat: the fee stays as entered and the unit price is scaled by
            // the count.
            if (!CBEPreisPauschal.Checked && CBLeistungPauschal.Checked == Wahr)
            {
                Leistung_Gebuehr = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Gebuehr));
                Leistung_EP = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP) * Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Zahl)));
            };
            // Both boxes checked: fee and unit price are kept as entered, only converted to number
            // text.
            if (CBEPreisPauschal.Checked == Wahr && CBLeistungPauschal.Checked == Wahr)
            {
                Leistung_Gebuehr = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Gebuehr));
                Leistung_EP = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP));
            };
            // From here on, Leistung_EP is the line's price amount and Leistung_Gebuehr its fee
            // amount, as chosen by the four cases above.
            Leistung_EP = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP));
            // Inclusive mode treats the price as gross. The net part is price × 100 / (100 +
            // rate), with the rate taken from ELeistungInklusiveMwSt1.
            if (CBLeistungInklusiveMwSt.Checked == Wahr)
            {
                Leistung_VTMWSt = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP) * 100.0d / (100.0d + Borland.Vcl.Units.SysUtils.StrToFloat(ELeistungInklusiveMwSt1.Text))));
                // The net amount is rounded to two decimals before the subtraction below, so net
                // plus VAT gives back the price exactly in cents. Example: price 100 at 19 gives
                // net 84.03, so VAT is 15.97.
                Leistung_VTMWSt = Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_VTMWSt) });
                // The VAT amount is the gross price minus the rounded net. The service VAT read at
                // the start is overwritten here.
                Leistung_VTMWSt = Borland.Vcl.Units.SysUtils.FloatToStr(checked(Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP) - Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_VTMWSt)));
                ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_VTMWSt) }));
                // The total is the price plus the fee, with no VAT added because it is already
                // inside the price. With the example above and fee 10, the total is 110.00. The
                // %8.2f padding is trimmed off before display.
                ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP) + Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Gebuehr) }));
                ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 0.0d }));
            };
            // Box unchecked: the inclusive VAT shows 0.00 and the total is still price plus fee.
            if (!CBLeistungInklusiveMwSt.Checked)
            {
                ELeistungInklusiveMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 0.0d }));
                ELeistungGesamtpreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_EP) + Borland.Vcl.Units.SysUtils.StrToFloat(Leistung_Gebuehr) }));
                ELeistungPlusMwSt2.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { 0.0d }));
            };
        }

        /// <summary>
        /// Passes the trimmed outgoing-document date to the check module's Datum_Erzeugen_Exit. It
        /// then writes the returned text, trimmed, back into the edit.
        /// </summary>
        public void EUnterlageAusgangExit(System.Object Sender)
        {
            string Datum;
            Datum = Borland.Vcl.Units.SysUtils.Trim(EUnterlageAusgang.Text);
            // The variable is passed by ref and also receives the return value. The return value
            // is what ends up in the field.
            Datum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref  Datum);
            EUnterlageAusgang.Text = Borland.Vcl.Units.SysUtils.Trim(Datum);
        }

        /// <summary>
        /// Does the same for the incoming-document date field. The text returned by
        /// Datum_Erzeugen_Exit replaces the entry.
        /// </summary>
        public void EUnterlage_EingangExit(System.Object Sender)
        {
            string Datum;
            Datum = Borland.Vcl.Units.SysUtils.Trim(EUnterlage_Eingang.Text);
            Datum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref  Datum);
            EUnterlage_Eingang.Text = Borland.Vcl.Units.SysUtils.Trim(Datum);
        }

        public void EVorgangDauerExit(System.Object Sender)
        {
            // The end date is the start date plus the duration in days. Example: start 01.07. with
            // duration 14 gives 15.07. A start that is not a date, such as an empty one, or a
            // duration that is not an integer leaves the end date as it is.
            try
            {
                EVorgangBis.Text = Borland.Vcl.Units.SysUtils.DateToStr(checked(Borland.Vcl.Units.SysUtils.StrToDate(EVorgangVom.Text) + (double) Borland.Vcl.Units.SysUtils.StrToInt(EVorgangDauer.Text)));
            }
            catch (Borland.Delphi.EConvertError)
            {
            }
        }

        /// <summary>
        /// The reverse of EVorgangDauerExit: it sets the duration from the two dates. Example:
        /// 01.07. to 15.07. gives 14. DaysBetween counts whole days without sign, so swapped dates
        /// also give 14.
        /// </summary>
        public void DTPVorgangBisExit(System.Object Sender)
        {
            Borland.Delphi.TDateTime Bis = default(Borland.Delphi.TDateTime);
            Borland.Delphi.TDateTime Von = default(Borland.Delphi.TDateTime);
            // Nothing catches a conversion error here, so an end or start date that cannot be
            // parsed raises an error out of this handler.
            Bis = Borland.Delphi.TDateTime.op_Implicit(Borland.Vcl.Units.SysUtils.StrToDate(EVorgangBis.Text));
            Von = Borland.Delphi.TDateTime.op_Implicit(Borland.Vcl.Units.SysUtils.StrToDate(EVorgangVom.Text));
            EVorgangDauer.Text = Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.DateUtils.DaysBetween(Borland.Delphi.TDateTime.op_Implicit(Bis), Borland.Delphi.TDateTime.op_Implicit(Von)));
        }

        /// <summary>
        /// Looks up the first destination code in VORGANG_REISEZIEL when the edit is left. A match
        /// fills in the code, the name and the key. An empty edit skips the lookup.
        /// </summary>
        public void EVorgang_Reiseziel1Exit(System.Object Sender)
        {
            bool Wahr = true;
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EVorgang_Reiseziel1.Text), "") != 0)
            {
                string Suchtext;
                Suchtext = Borland.Vcl.Units.SysUtils.Trim(EVorgang_Reiseziel1.Text);
                // The shared query has to be closed before its SQL and parameter change. Any
                // result it held for other code is lost here.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                // The entered code is passed as the CODE parameter, not pasted into the SQL text.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\", \"REISEZIEL\",\"VORGANG_REISEZIEL_ID_PK\" from \"VORGANG_REISEZIEL\" where \"CODE\"=:CODE");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("CODE").Value = Suchtext;
                ((TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                string Suchergebnis;
                // The record count is compared as text with "0". Any nonzero count takes the match
                // branch, which reads the first record.
                Suchergebnis = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
                if (Borland.Delphi.Units.System.CompareStr(Suchergebnis, "0") != 0)
                {
                    // Fields 0, 1 and 2 follow the select list order: CODE, REISEZIEL,
                    // VORGANG_REISEZIEL_ID_PK. Reordering the select breaks these assignments.
                    EVorgang_Reiseziel1.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                    EVorgang_Reiseziel2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text);
                    EVorgang_Reiseziel_ID.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text);
                }
                else
                {
                    // An unknown code is reported, cleared and refocused only while Vorgang is
                    // true. Otherwise the typed code stays as it is, and the name and key fields
                    // are not touched.
                    if (Vorgang == Wahr)
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Reiseziel Nicht vorhanden!");
                        EVorgang_Reiseziel1.Text = "";
                        EVorgang_Reiseziel2.Text = "";
                        EVorgang_Reiseziel_ID.Text = "";
                        EVorgang_Reiseziel1.SetFocus();
                    };
                };
            };
        }

        /// <summary>
        /// The same lookup against VORGANG_REISEZIEL for the departure code, filling EVorgang_Ab1,
        /// EVorgang_Ab2 and EVorgang_Ab_ID.
        /// </summary>
        public void EVorgang_Ab1Exit(System.Object Sender)
        {
            bool Wahr = true;
            if (Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EVorgang_Ab1.Text), "") != 0)
            {
                string Suchtext;
                Suchtext = Borland.Vcl.Units.SysUtils.Trim(EVorgang_Ab1.Text);
                // Reuses the same shared query as the destination lookup, so the two lookups
                // overwrite each other's result.
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"CODE\", \"REISEZIEL\",\"VORGANG_REISEZIEL_ID_PK\" from \"VORGANG_REISEZIEL\" where \"CODE\"=:CODE");
                Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("CODE").Value = Suchtext;
                ((TCustomADODataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Active = true;
                string Suchergebnis;
                Suchergebnis = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
                if (Borland.Delphi.Units.System.CompareStr(Suchergebnis, "0") != 0)
                {
                    EVorgang_Ab1.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(0).Text);
                    EVorgang_Ab2.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(1).Text);
                    EVorgang_Ab_ID.Text = Borland.Vcl.Units.SysUtils.Trim(((TDataSet)(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain)).Fields.get_Fields(2).Text);
                }
                else
                {
                    // As with the destination, the departure fields are cleared and focused only
                    // while Vorgang is true.
                    if (Vorgang == Wahr)
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("Reiseziel nicht vorhanden!");
                        EVorgang_Ab1.Text = "";
                        EVorgang_Ab2.Text = "";
                        EVorgang_Ab_ID.Text = "";
                        EVorgang_Ab1.SetFocus();
                    };
                };
            };
        }

        /// <summary>
        /// Clicking a header toggles the grid's sort on that column. This only happens when the
        /// grid's dataset is an ADO dataset; any other dataset is left unsorted.
        /// </summary>
        public void DBGridUnterkunftTitleClick(Borland.Vcl.TColumn Column)
        {
            if ((object)(DBGridUnterkunft.DataSource.DataSet) is TCustomADODataSet)
            {
                TCustomADODataSet SortDataSet;
                SortDataSet = (object)(DBGridUnterkunft.DataSource.DataSet) as TCustomADODataSet;
                // The sort turns descending only when the current Sort text starts with this field
                // name and contains no " DESC". Example: "NAME ASC" becomes "NAME DESC", and the
                // next click gives "NAME ASC". The test is a prefix test, so "NAME_KURZ ASC" also
                // counts as a match for NAME. An empty Sort falls to ascending.
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, SortDataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", SortDataSet.Sort) == 0)
                {
                    SortDataSet.Sort = Column.Field.FieldName + " DESC";
                }
                else
                {
                    SortDataSet.Sort = Column.Field.FieldName + " ASC";
                };
            };
        }

        /// <summary>
        /// When the accommodation tab is shown, "Anzeigen2" is passed by ref to
        /// VerwaltungLeistungAnzeigen.
        /// </summary>
        public void TSUnterkuenfteShow(System.Object Sender)
        {
            string Ziel;
            Ziel = "Anzeigen2";
            VerwaltungLeistungen.Units.VerwaltungLeistungen.VerwaltungLeistung.VerwaltungLeistungAnzeigen(ref  Ziel);
        }

        /// <summary>
        /// Same header-click sort toggle as above, for the destination grid.
        /// </summary>
        public void DBGridReisezielTitleClick(Borland.Vcl.TColumn Column)
        {
            if ((object)(DBGridReiseziel.DataSource.DataSet) is TCustomADODataSet)
            {
                TCustomADODataSet SortDataSet;
                SortDataSet = (object)(DBGridReiseziel.DataSource.DataSet) as TCustomADODataSet;
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, SortDataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", SortDataSet.Sort) == 0)
                {
                    SortDataSet.Sort = Column.Field.FieldName + " DESC";
                }
                else
                {
                    SortDataSet.Sort = Column.Field.FieldName + " ASC";
                };
            };
        }

        /// <summary>
        /// Same sort toggle, for the service-type grid: the first click on a column is ascending,
        /// and a repeat click on it is descending.
        /// </summary>
        public void DBGridLeistungsartTitleClick(Borland.Vcl.TColumn Column)
        {
            if ((object)(DBGridLeistungsart.DataSource.DataSet) is TCustomADODataSet)
            {
                TCustomADODataSet SortDataSet;
                SortDataSet = (object)(DBGridLeistungsart.DataSource.DataSet) as TCustomADODataSet;
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, SortDataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", SortDataSet.Sort) == 0)
                {
                    SortDataSet.Sort = Column.Field.FieldName + " DESC";
                }
                else
                {
                    SortDataSet.Sort = Column.Field.FieldName + " ASC";
                };
            };
        }

        /// <summary>
        /// When the service-type tab is shown, "Anzeigen" is passed by ref to
        /// VerwaltungLeistungsartAnzeigen.
        /// </summary>
        public void TSLeistungsartShow(System.Object Sender)
        {
            string Ziel;
            Ziel = "Anzeigen";
            VerwaltungLeistungsarten.Units.VerwaltungLeistungsarten.VerwaltungLeistungsart.VerwaltungLeistungsartAnzeigen(ref  Ziel);
        }

        /// <summary>
        /// Same sort toggle, for the organizer contact grid. Nothing happens if its dataset is not
        /// an ADO dataset.
        /// </summary>
        public void DBGridVeranstalterAPTitleClick(Borland.Vcl.TColumn Column)
        {
            if ((object)(DBGridVeranstalterAP.DataSource.DataSet) is TCustomADODataSet)
            {
                TCustomADODataSet SortDataSet;
                SortDataSet = (object)(DBGridVeranstalterAP.DataSource.DataSet) as TCustomADODataSet;
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, SortDataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", SortDataSet.Sort) == 0)
                {
                    SortDataSet.Sort = Column.Field.FieldName + " DESC";
                }
                else
                {
                    SortDataSet.Sort = Column.Field.FieldName + " ASC";
                };
            };
        }

        /// <summary>
        /// Same sort toggle, for the organizer list grid.
        /// </summary>
        public void DBGridListeVeranstalterTitleClick(Borland.Vcl.TColumn Column)
        {
            if ((object)(DBGridListeVeranstalter.DataSource.DataSet) is TCustomADODataSet)
            {
                TCustomADODataSet SortDataSet;
                SortDataSet = (object)(DBGridListeVeranstalter.DataSource.DataSet) as TCustomADODataSet;
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, SortDataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", SortDataSet.Sort) == 0)
                {
                    SortDataSet.Sort = Column.Field.FieldName + " DESC";
                }
                else
                {
                    SortDataSet.Sort = Column.Field.FieldName + " ASC";
                };
            };
        }

        /// <summary>
        /// Same sort toggle, for the grid of services on a trip. It uses the same prefix match on
        /// the field name as the other grids.
        /// </summary>
        public void DBGridVorgangLeistungenTitleClick(Borland.Vcl.TColumn Column)
        {
            if ((object)(DBGridVorgangLeistungen.DataSource.DataSet) is TCustomADODataSet)
            {
                TCustomADODataSet SortDataSet;
                SortDataSet = (object)(DBGridVorgangLeistungen.DataSource.DataSet) as TCustomADODataSet;
                if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, SortDataSet.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", SortDataSet.Sort) == 0)
                {
                    SortDataSet.Sort = Column.Field.FieldName + " DESC";
                }
                else
                {
                    SortDataSet.Sort = Column.Field.FieldName + " ASC";
                };
            };
        }
    }
}

/*
 * Recalculates the price fields of a service line from quantity, unit price, fee and VAT settings,
 * switches the main form to the statistics view, and maintains tour-type lists. The price handler
 * reads the edit fields and writes the rounded results back into them, so each run starts from
 * whatever the previous run left there. The tour-type handlers share the data module's general
 * query for inserts and deletes, then reopen the affected dataset so the grids show the new state.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		public void CBLeistungPauschalClick(object Sender)
		{
			bool ausgewaehlt = true;
			int kommaPosition;
			string betrag;
			string summe;
			string mwstBetrag;
			string bruttoBetrag;
			string serviceMwSt;
			// An empty or exactly "0" quantity is replaced by 1 in both the variable and the
			// field, so the later multiplications and the division by the quantity get 1 for these
			// inputs.
			string anzahl = SysUtils.Trim(this.ELeistungAnzahl.Text);
			if (anzahl == "" || anzahl == "0")
			{
				anzahl = "1";
				this.ELeistungAnzahl.Text = "1";
			}
			// The fee stays "0" when no fee is entered, so the totals built at 80 and 89 then add
			// nothing.
			string gebuehr = "0";
			// Without a unit price nothing is recalculated; only the quantity correction above can
			// have changed a field.
			if (SysUtils.Trim(this.ELeistungEinzelpreis.Text) != "")
			{
				// Pos returns 0 when the text has no comma; such a whole number gets ",00"
				// appended before parsing. Example: "12" becomes 12,00, and with quantity 3 the
				// amount is 36, or 12 when CBEPreisPauschal is checked.
				kommaPosition = Borland.Delphi.Units.System.Pos(",", SysUtils.Trim(this.ELeistungEinzelpreis.Text));
				if (kommaPosition == 0)
				{
					this.ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(this.ELeistungEinzelpreis.Text) + ",00") }));
					// A checked CBEPreisPauschal treats the unit price as a flat amount that is
					// not multiplied by the quantity.
					if (!this.CBEPreisPauschal.Checked)
						betrag = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(anzahl)));
					else
						betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text));
				}
				else
				{
					this.ELeistungEinzelpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) }));
					if (!this.CBEPreisPauschal.Checked)
						betrag = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text) * SysUtils.StrToFloat(anzahl)));
					else
						betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungEinzelpreis.Text));
					// Only this comma branch rounds the amount to two decimals; the other branch
					// keeps the plain FloatToStr text.
					betrag = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(betrag) }));
				}
				if (this.ELeistungGebuehr.Text != "")
				{
					gebuehr = SysUtils.Trim(this.ELeistungGebuehr.Text);
					serviceMwSt = SysUtils.Trim(this.EServiceMwSt.Text);
					// Unchecked, the fee and service VAT are multiplied by the quantity; checked,
					// the fee is taken as entered and the service VAT is divided by the quantity.
					// Example with quantity 2, fee 5 and service VAT 1,90: unchecked gives 10 and
					// 3,80, checked gives 5 and 0,95.
					if (!this.CBLeistungPauschal.Checked)
					{
						gebuehr = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(gebuehr) * SysUtils.StrToFloat(anzahl)));
						serviceMwSt = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(serviceMwSt) * SysUtils.StrToFloat(anzahl)));
					}
					else
					{
						gebuehr = SysUtils.FloatToStr(SysUtils.StrToFloat(this.ELeistungGebuehr.Text));
						serviceMwSt = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(this.EServiceMwSt.Text) / SysUtils.StrToFloat(anzahl)));
					}
					// The scaled service VAT is written back into its field, so the next call
					// scales the already scaled value again.
					this.EServiceMwSt.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(serviceMwSt) }));
					// The total is fee plus amount; a result without a comma gets ",00" appended
					// before it is formatted with two decimals.
					summe = SysUtils.Trim(SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(gebuehr) + SysUtils.StrToFloat(betrag))));
					kommaPosition = Borland.Delphi.Units.System.Pos(",", SysUtils.Trim(summe));
					if (kommaPosition == 0)
						summe = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(SysUtils.Trim(summe) + ",00") }));
					this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(summe) }));
				}
				else
				{
					this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(betrag) }));
				}
				// For prices that include VAT, the net is amount × 100 / (100 + rate), rounded to
				// two decimals by Format, and the VAT share is the amount minus that net. Example:
				// 119 at 19 gives net 100,00 and VAT 19,00; the total becomes amount plus fee and
				// the added-VAT field is zeroed.
				if (this.CBLeistungInklusiveMwSt.Checked == ausgewaehlt)
				{
					// Parsing and printing again gives the amount in FloatToStr form before it is
					// used in the VAT calculation.
					betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(betrag));
					mwstBetrag = SysUtils.FloatToStr(CheckFinite((SysUtils.StrToFloat(betrag) * 100.0) / (100 + SysUtils.StrToFloat(this.ELeistungInklusiveMwSt1.Text))));
					mwstBetrag = SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstBetrag) });
					mwstBetrag = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(betrag) - SysUtils.StrToFloat(mwstBetrag)));
					this.ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstBetrag) }));
					this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { (SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(gebuehr)) }));
					this.ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0.0 }));
				}
				// For VAT added on top, VAT is amount × rate / 100 and the total is amount plus
				// VAT plus fee. Example: 100 at 19 gives 19,00 and 119 plus fee. This block runs
				// after the inclusive one, so with both boxes checked its values are the ones left
				// in the fields.
				if (this.CBLeistungPlusMwSt.Checked == ausgewaehlt)
				{
					betrag = SysUtils.FloatToStr(SysUtils.StrToFloat(betrag));
					mwstBetrag = SysUtils.FloatToStr(CheckFinite((SysUtils.StrToFloat(betrag) * SysUtils.StrToFloat(this.ELeistungPlusMwSt1.Text)) / 100.0));
					this.ELeistungPlusMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { SysUtils.StrToFloat(mwstBetrag) }));
					bruttoBetrag = SysUtils.FloatToStr(CheckFinite(SysUtils.StrToFloat(betrag) + SysUtils.StrToFloat(mwstBetrag)));
					this.ELeistungGesamtpreis.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { (SysUtils.StrToFloat(bruttoBetrag) + SysUtils.StrToFloat(gebuehr)) }));
					this.ELeistungInklusiveMwSt2.Text = SysUtils.Trim(SysUtils.Format("%8.2f", new object[] { 0.0 }));
				}
			}
		}

		public void IStatistikClick(object Sender)
		{
			// Every other main panel is hidden and the statistics panel shown, and the search
			// flags below are all reset to false.
			this.PStartpanel.Visible = false;
			this.PKunden.Visible = false;
			this.PMerkmaleReisetypen.Visible = false;
			this.PVeranstalter.Visible = false;
			this.PBuchhaltungBuchhaltung.Visible = false;
			this.PKontenrahmen.Visible = false;
			this.PControlling.Visible = false;
			this.PKostenrahmen.Visible = false;
			this.PFiliale.Visible = false;
			this.PMitarbeiterverwaltung.Visible = false;
			this.PUnterkuenfte.Visible = false;
			this.PLeistungsartReiseziele.Visible = false;
			this.PTermine.Visible = false;
			this.PBarverkauf.Visible = false;
			this.PGebuehrenordnung.Visible = false;
			this.PMarketing2.Visible = false;
			this.PParameter.Visible = false;
			this.PKundeFahrzeug.Visible = false;
			this.PVorgangsverwaltung2.Visible = false;
			this.TerminVorgangAnzeigen = false;
			this.PBuchhaltungAuswertungen.Visible = false;
			this.PKundeVerwaltung.Visible = false;
			this.RGVorgangArchiv.Visible = false;
			this.PStatistikAuswertungen.Visible = true;
			this.VeranstalterSuchen = false;
			this.VorgangSuchen = false;
			this.Kundensuche = false;
			this.KundeAPSuche = false;
			this.Leistung_Suchen = false;
			this.VeranstalterAPSuchen = false;
			this.LeistungsartSuchen = false;
			this.ReisezielSuchen = false;
			this.UnterkunftSuchen = false;
			this.MitarbeiterSuchen = false;
			this.FilialeSuchen = false;
			this.TerminSuchen = false;
			this.BarverkaufSuchen = false;
			this.BankSuchen = false;
			this.KontenrahmenSuchen = false;
			this.AuszugSuchen = false;
			this.VorgangReisendeSuchen = false;
			this.VorgangSuchenDetail = false;
			this.UnterkunftVerwaltungSuchen = false;
			// The report list and description are cleared first so that repeated clicks do not add
			// the entries twice.
			this.LBStatistikAuswertungen.Items.Clear();
			this.MStatistikBeschreibung.Lines.Clear();
			// The first category is marked as chosen, matching the report list filled below.
			this.LBStatistikHauptkategorien.ItemIndex = 0;
			// Fourteen report names are added through the FHauptformular instance rather than
			// through this.
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Abreiseliste");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Ankunftsliste");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge nach Reisedatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge nach Buchungsdatum und Reisedatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge für Kunden");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Buchungsarten nach Reisedatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Buchungsarten nach Buchungsdatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Status nach Reisedatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Status nach Buchungsdatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Veranstalter nach Reisedatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Vorgänge Veranstalter nach Buchungsdatum");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Anzahl Vorgänge nach Buchungsdatum pro Mitarbeiter");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Anzahl Vorgänge nach Reisedatum pro Mitarbeiter");
			Hauptformular.Units.Hauptformular.FHauptformular.LBStatistikAuswertungen.Items.Add("Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum");
			// The description and parameter caption match the first report, and only the parameter
			// panel for the departure and arrival lists is made visible.
			this.MStatistikBeschreibung.Lines.Add("Beschreibung ür Abreiseliste folgt!");
			this.GBStatistikParameterAuswertungen.Caption = "Parameter Abreiseliste";
			this.PStatistikParameterAbreiseliste_Ankunftsliste.Visible = true;
			this.PStatistikVorgaengeBuchungsReisedatum.Visible = false;
			this.PParameterMitKunden.Visible = false;
			this.PParameterStatistikKontenblatt.Visible = false;
			this.PStatistikParameterBuchungsarten.Visible = false;
			this.PStatistikParameterVeranstalter.Visible = false;
		}

		/// <summary>
		/// Each key release runs a new query. A non-empty text filters by name prefix, since "%" is
		/// appended to the bound parameter; an empty text lists all tour types sorted by name,
		/// while the filtered list has no ORDER BY.
		/// </summary>
		public void EVeranstalterReisetypKeyUp(object Sender, ref ushort Key, TShiftState Shift)
		{
			string sqlBasis;
			string sqlBedingung;
			string suchtext = SysUtils.Trim(this.EVeranstalterReisetyp.Text);
			if (suchtext != "")
			{
				sqlBasis = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\"";
				sqlBedingung = "where \"NAME\" Like :NAME";
				// The dataset is closed before its command text changes and reopened to run the
				// new query.
				this.ADODataSet18.Active = false;
				this.ADODataSet18.CommandText = sqlBasis + sqlBedingung;
				this.ADODataSet18.Parameters.ParamByName("NAME").Value = suchtext + "%";
				this.ADODataSet18.Active = true;
				this.DataSource18.DataSet = this.ADODataSet18;
			}
			else
			{
				sqlBasis = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\" order By \"NAME\" ASC";
				this.ADODataSet18.Active = false;
				this.ADODataSet18.CommandText = sqlBasis;
				this.ADODataSet18.Active = true;
				this.DataSource18.DataSet = this.ADODataSet18;
			}
		}

		/// <summary>
		/// Inserts the trimmed name as a new tour type through the data module's shared query; its
		/// SQL is cleared first because that query object is reused. The code does not check
		/// whether the name already exists.
		/// </summary>
		public void BitBtnVeranstalterReisetypAddClick(object Sender)
		{
			if (SysUtils.Trim(this.EVeranstalterReisetyp.Text) != "")
			{
				Borland.Vcl.TStrings sql;
				Borland.Vcl.TADOQuery abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
				sql = abfrage.SQL;
				sql.Clear();
				sql.Add("Insert into \"KUNDEN_REISETYP\" (\"NAME\")");
				sql.Add("VALUES (:NAME)");
				abfrage.Parameters.ParamByName("NAME").Value = SysUtils.Trim(this.EVeranstalterReisetyp.Text);
				abfrage.ExecSQL();
			}
			// The list is reloaded unfiltered and unsorted and the edit field emptied, even when
			// nothing was inserted.
			this.ADODataSet18.Active = false;
			this.ADODataSet18.CommandText = "Select \"KUNDEN_REISETYP_ID_PK\",\"NAME\" from \"KUNDEN_REISETYP\"";
			this.ADODataSet18.Active = true;
			this.EVeranstalterReisetyp.Text = "";
		}

		public void BitBtnVeranstalterReisetypEntfernenClick(object Sender)
		{
			Borland.Vcl.TADOQuery abfrage;
			Borland.Vcl.TStrings sql;
			string veranstalterId = SysUtils.Trim(this.EVeranstalter_ID.Text);
			// The relation key is taken from the first field of the assigned grid's current row;
			// an empty value skips the delete but still refreshes the list.
			string relationId = this.DBGridVeranstalterReisetypenzugeordnet.get_Fields(0).Text;
			if (relationId != "")
			{
				abfrage = Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain;
				sql = abfrage.SQL;
				sql.Clear();
				// Only the relation between vendor and tour type is deleted; the tour type itself
				// remains.
				sql.Add("Delete from \"VERANSTALTER_REISETYP_RELATION\"where \"VA_REISETYP_RELATION_ID_PK\" = :ID");
				abfrage.Parameters.ParamByName("ID").Value = relationId;
				abfrage.ExecSQL();
			}
			// The assigned-types dataset is reopened for the vendor id in EVeranstalter_ID, joined
			// to the tour-type table to show each name.
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterReisetyp.Active = false;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterReisetyp.CommandText = "Select \"VA_REISETYP_RELATION_ID_PK\", \"REISETYP_ID_FK\", \"NAME\" from \"VERANSTALTER_REISETYP_RELATION\"" + "Join \"KUNDEN_REISETYP\"on \"VERANSTALTER_REISETYP_RELATION\".\"REISETYP_ID_FK\"=\"KUNDEN_REISETYP\".\"KUNDEN_REISETYP_ID_PK\"where \"VERANSTALTER_ID_FK\" = :VERANSTALTER_ID";
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterReisetyp.Parameters.ParamByName("VERANSTALTER_ID").Value = veranstalterId;
			Datenmodul.Units.Datenmodul.DataModule1.ADODSVeranstalterReisetyp.Active = true;
		}
	}
}

/*
 * Event handlers of the main form for bank statement entry, cash-sale lookup, the employee combo
 * boxes, screenshots and the marketing filter dates. EAuszugZahlungExit turns the entered payment
 * into an unsigned amount and reverses the booking direction when it carries a minus sign. It then
 * shows a preview balance built from the current balance, the tax that BerechnungAuszugMwSt leaves
 * in ESteuerEur and a commission. EAuszugDocumentNRExit looks a document number up in
 * VORGANG_BARVERKAUF, prefills the statement fields and may hand over to the service-fee booking
 * module. Every database step reuses the shared query DataModule1.ADOQAllgemain, closing it,
 * clearing its SQL and reopening it, which discards the previous result.
 */
using Borland.Delphi;
using System.Windows.Forms;
using System.Drawing;
using System;
using Borland.VclRtl;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.VclDbCtrls;
using System.Reflection.Emit;
using System.CodeDom;
using Borland.Delphi.Units;
using Screenshotmodul.Units;
using Datenmodul.Units;
using Hauptformular.Units;
using Funktionsmodul.Units;
using Buchung_Serviceentgelt_Barverkauf.Units;
using VerwaltungMarketing1.Units;

namespace Hauptformular
{
	public partial class TFHauptformular : Borland.Vcl.TForm
	{
		/// <summary>
		/// Recomputes the balance preview when the payment field loses focus. Example: saldo 1000,
		/// payment "-50", ComBAuszugArt "Einnahmen", both tax options at index 0, ComBAuszugArt2
		/// "Ausgaben", commission 5. The minus is stripped and the type becomes "Ausgaben", so
		/// Buchen = 1000 - 50 = 950, then Prov = 950 - 5 = 945, shown with two decimals in
		/// LSaldovorschau. Text that StrToFloat cannot parse, such as a non-numeric saldo caption,
		/// raises an exception before the preview is written.
		/// </summary>
		public void EAuszugZahlungExit(object Sender)
		{
			string Buchen = null;
			string Prov = null;
			string Auszug_Zahlung = null;
			
			// An empty payment counts as zero, so the arithmetic below always has a number to work
			// with.
			if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text), "") == 0))
			{
				Auszug_Zahlung = "0";
			}
			else
			{
				Auszug_Zahlung = Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text);
			}
			// Without a minus sign the direction stays as the user chose it; only surrounding
			// blanks are removed from the type text.
			if ((Auszug_Zahlung.IndexOf('-') == -1))
			{
				string auszugsart = Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt.Text);
				ComBAuszugArt.Text = auszugsart;
			}
			else
			{
				// Everything after the first minus is kept, so "-50" becomes "50". The field is
				// rewritten without the sign, so leaving it again does not reverse the type a
				// second time.
				Auszug_Zahlung = Auszug_Zahlung.Substring(Auszug_Zahlung.IndexOf('-') + 1);
				string auszugsart = Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt.Text);
				// A negative amount reverses the direction: "Ausgaben" becomes "Einnahmen", and
				// any other text, including "Einnahmen", becomes "Ausgaben".
				if ((Borland.Delphi.Units.System.CompareStr(auszugsart, "Ausgaben") == 0))
				{
					ComBAuszugArt.Text = "Einnahmen";
				}
				else
				{
					ComBAuszugArt.Text = "Ausgaben";
				}
				EAuszugZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Auszug_Zahlung) }));
			}
			// An empty commission field also counts as zero.
			if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EAuszugProvEUR.Text), "") == 0))
			{
				Prov = "0";
			}
			else
			{
				Prov = Borland.Vcl.Units.SysUtils.Trim(EAuszugProvEUR.Text);
			}
			string Aktueller_Saldo = Borland.Vcl.Units.SysUtils.Trim(LAktuellerSaldo.Caption);
			// The tax amount is read only after this call, so Steuer_Einnahme reflects whatever
			// BerechnungAuszugMwSt has just left in ESteuerEur for the current inputs.
			BerechnungAuszugMwSt();
			string Steuer_Einnahme = Borland.Vcl.Units.SysUtils.Trim(ESteuerEur.Text);
			// Income adds the payment to the current saldo and any other type subtracts it. With
			// RGSteuerart at any index other than 0, the tax amount is added or subtracted as
			// well.
			if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt.Text), "Einnahmen") == 0))
			{
				if (RGSteuerart.ItemIndex == 0)
				{
					Buchen = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Aktueller_Saldo) + Borland.Vcl.Units.SysUtils.StrToFloat(Auszug_Zahlung));
				}
				else
				{
					Buchen = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Aktueller_Saldo) + Borland.Vcl.Units.SysUtils.StrToFloat(Auszug_Zahlung) + Borland.Vcl.Units.SysUtils.StrToFloat(Steuer_Einnahme));
				}
				
			}
			else
			{
				if (RGSteuerart.ItemIndex == 0)
				{
					Buchen = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Aktueller_Saldo) - Borland.Vcl.Units.SysUtils.StrToFloat(Auszug_Zahlung)));
				}
				else
				{
					Buchen = Borland.Vcl.Units.SysUtils.FloatToStr((Borland.Vcl.Units.SysUtils.StrToFloat(Aktueller_Saldo) - Borland.Vcl.Units.SysUtils.StrToFloat(Auszug_Zahlung) - Borland.Vcl.Units.SysUtils.StrToFloat(Steuer_Einnahme)));
				}
			}
			///// provision eingabe
			string SteuerKonto_Provision = Borland.Vcl.Units.SysUtils.Trim(EAuszugKontoMwstEUR.Text);
			// The commission is applied on top of Buchen, not on the raw saldo. It has its own
			// direction from ComBAuszugArt2 and its own tax option RGSteuerartProv; a non-zero
			// index there also brings in EAuszugKontoMwstEUR.
			if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(ComBAuszugArt2.Text), "Einnahmen") == 0))
			{
				{
					if (RGSteuerartProv.ItemIndex == 0)
					{
						Prov = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Buchen) + (Borland.Vcl.Units.SysUtils.StrToFloat(Prov)));
					}
					else
					{
						Prov = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Buchen) + Borland.Vcl.Units.SysUtils.StrToFloat(Prov) + Borland.Vcl.Units.SysUtils.StrToFloat(SteuerKonto_Provision));
					}
				}
			}
			else
			{
				if (RGSteuerartProv.ItemIndex == 0)
				{
					Prov = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Buchen) - Borland.Vcl.Units.SysUtils.StrToFloat(Prov));
				}
				else
				{
					Prov = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Buchen) - Borland.Vcl.Units.SysUtils.StrToFloat(Prov) - Borland.Vcl.Units.SysUtils.StrToFloat(SteuerKonto_Provision));
				}
			}
			// Only the final value after both steps is displayed; neither intermediate result is
			// shown or stored.
			LSaldovorschau.Caption = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Prov)) }));
			Buchen = "0";
			Aktueller_Saldo = "0";
			Auszug_Zahlung = "0";
			Prov = "0";
			/// clear local strings
		}
		
		/// <summary> Screenshot beim Anklicken des entsprechenden Menüeintrages erzeugen </summary>
		
		public void Screenshot1Click(object Sender)
		{
			int Width = 0;
			int Hight = 0;
			// Passes the "NEIN" flag and the primary screen's size to GetScreenShot, with height
			// before width; other monitors are not measured.
			string Gesamtansicht = "NEIN";
			Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			Hight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
			Screenshotmodul.Units.Screenshotmodul.Screenshot_Formular.GetScreenShot(Gesamtansicht, Hight, Width);
		}

		/// <summary>
		/// Any key pressed in the employee box, navigation keys included, shows the warning and
		/// puts back the trimmed current text. Key itself is left unaltered.
		/// </summary>
		public void ComBBarMitarbeiterKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			string Mitarbeiter = Borland.Vcl.Units.SysUtils.Trim(ComBBarMitarbeiter.Text);
			Borland.Vcl.Units.Dialogs.ShowMessage("Mitarbeiter darf nicht entfernt oder erweitert werden!");
			ComBBarMitarbeiter.Text = Mitarbeiter;
		}

		/// <summary>
		/// Same guard for the appointment employee box.
		/// </summary>
		public void ComBTerminMitarbeiterKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			string Mitarbeiter = Borland.Vcl.Units.SysUtils.Trim(ComBTerminMitarbeiter.Text);
			Borland.Vcl.Units.Dialogs.ShowMessage("Mitarbeiter darf nicht entfernt oder erweitert werden!");
			ComBTerminMitarbeiter.Text = Mitarbeiter;
		}

		/// <summary>
		/// Same guard for the process employee box.
		/// </summary>
		public void ComBVorgangMitarbeiterKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			string Mitarbeiter = Borland.Vcl.Units.SysUtils.Trim(ComBVorgangMitarbeiter.Text);
			Borland.Vcl.Units.Dialogs.ShowMessage("Mitarbeiter darf nicht entfernt oder erweitert werden!");
			ComBVorgangMitarbeiter.Text = Mitarbeiter;
		}

		/// ############## Anlegung Kassenbuch zur Barverkaufsrechnung
		public void EAuszugDocumentNRExit(object Sender)
		{
			string Auszug_Dokument = null;
			string Volt_oder_Min = null;
			string Barverkauf_Id = null;
			string Defektfeststellung = null;
			DialogResult dialoganswer2 = new DialogResult();
			
			// Runs when the document number field is left; a blank field skips everything, so no
			// query is made.
			if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(EAuszugDocumentNR.Text), "") != 0))
			{
				Auszug_Dokument = Borland.Vcl.Units.SysUtils.Trim(EAuszugDocumentNR.Text);
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
				// The first query only resolves the document number (POLICE) to the cash-sale key
				// and its description. If several rows match, the first row of the result is used.
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"POLICE\",\"BARVERKAUF_ID_PK\",\"BEZEICHNUNG\" from \"VORGANG_BARVERKAUF\" where \"POLICE\"='" + SqlText(Auszug_Dokument) + "'");
				Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
				
				// An unknown number clears the field and puts focus back into it.
				if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0))
				{
					
					Borland.Vcl.Units.Dialogs.ShowMessage("Dokumentennummer nicht vorhanden!");
					EAuszugDocumentNR.Text = "";
					EAuszugDocumentNR.SetFocus();
				}
				else
				{
					// The amount fields are reset first, so values from an earlier document do not
					// stay visible.
					EAuszugRestzahlung.Text = "0,00";
					EAuszugZahlungErhalten.Text = "0,00";
					EAuszugReisepreis.Text = "0,00";
					EAuszugInkasso.Text = "0,00";
					EAuszugBuero.Text = "0,00";
					// Fields 1 and 2 must be read before the query is closed below, because
					// closing and reloading ADOQAllgemain discards this result.
					Barverkauf_Id = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
					string Beschreibung_Faelligkeit = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// The field order of this second result is used by index below: 0 PREIS, 1
					// ZAHLUNG, 2 ANZAHLUNG, 3 RESTZAHLUNG.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS\",\"ZAHLUNG\", \"ANZAHLUNG\", \"RESTZAHLUNG\" from \"VORGANG_BARVERKAUF\" where \"BARVERKAUF_ID_PK\"='" + SqlText(Barverkauf_Id) + "'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// Defektfeststellung holds the price formatted with two decimals. It feeds
					// EAuszugReisepreis and, when nothing is outstanding, EAuszugZahlungErhalten.
					Defektfeststellung = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) }));
					EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Defektfeststellung)) }));
					// The payment field is preset with the remaining amount (RESTZAHLUNG, field
					// 3); an empty one counts as 0.
					EAuszugZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloatDef(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), 0) }));
					// Only a RESTZAHLUNG text of exactly "0" counts as settled: the received
					// amount becomes the full price and the remainder field gets one colour. Any
					// other text shows ANZAHLUNG as received and gives the remainder field the
					// other colour.
					if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "0") == 0))
					{
						EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Defektfeststellung)) }));
						EAuszugRestzahlung.Color = (Borland.Vcl.TColor)0x00FF80;
					}
					else
					{
						EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) }));
						EAuszugRestzahlung.Color = (Borland.Vcl.TColor)0x4A4AFF;
					}
					
					// The type is preset to "Einnahmen"; only the negative-remainder branch below
					// changes it.
					ComBAuszugArt.Text = "Einnahmen";
					EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloatDef(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), 0) }));
					Volt_oder_Min = "0";
					// With a non-empty remainder, a negative preset payment such as -20 is
					// stripped to 20 and the type switched to "Ausgaben", as EAuszugZahlungExit
					// does for typed input. An empty remainder zeroes both the remainder and the
					// payment field.
					if ((Borland.Delphi.Units.System.CompareStr(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text), "") != 0))
					{
						Volt_oder_Min = Borland.Vcl.Units.SysUtils.Trim(EAuszugZahlung.Text);
						if (Volt_oder_Min.IndexOf('-') != -1)
						{
							Volt_oder_Min = Volt_oder_Min.Substring(Volt_oder_Min.IndexOf('-') + 1);
							ComBAuszugArt.Text = "Ausgaben";
							EAuszugZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%8.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Volt_oder_Min) }));
						}
					}
					else
					{
						EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
						EAuszugZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
					}
					
					// EAuszugVorgang and EAuszugVorgangKD_ID are emptied and the document and key
					// fields are set, so the statement line carries only this cash sale's
					// identifiers.
					EAuszugVorgang.Text = "";
					EAuszugVorgangKD_ID.Text = "";
					EAuszugDocumentNR.Text = Borland.Vcl.Units.SysUtils.Trim(Auszug_Dokument);
					EAuszugDocument_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Barverkauf_Id);
					EAuszugText.Text = Beschreibung_Faelligkeit;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
					// Looks for an existing BANK_AUSZUG line for this document with TEXT
					// 'Serviceentgelt'. If one exists, nothing more happens and no question is
					// asked.
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"POLICE\"='" + SqlText(Borland.Vcl.Units.SysUtils.Trim(Auszug_Dokument)) + "'" + " and \"TEXT\"='Serviceentgelt'");
					Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
					// if allready exist as booking ,then ask
					if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0))
					{
						
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
						// Only when no such line exists are the fees linked to this cash sale
						// read, with ENTGELT, MWST_SATZ and PRO_BERUECKSICHTIGEN. The four SQL.Add
						// calls together form one statement.
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"BARVERKAUF_SERVICE_RELATION\".\"ENTGELT\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
						
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From" + "  " + "\"BARVERKAUF_SERVICE_RELATION\"," + " " + "\"LEISTUNG_SERVICEENTGELT\",\"VORGANG_BARVERKAUF\",\"VORGANG_LEISTUNGEN\" where ");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("(\"VORGANG_BARVERKAUF\".\"BARVERKAUF_ID_PK\""+" "+"="+" " +"\"BARVERKAUF_SERVICE_RELATION\".\"BARVERKAUF_ID_FK\") and" + " " + "("+"\"BARVERKAUF_SERVICE_RELATION\"."+"\"SERVICEENTGELT_ID_FK\" ="+" "+"\"LEISTUNG_SERVICEENTGELT\"."+"\"LEISTUNG_SERVICEENTGELT_ID_PK\""+")");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and"+"(" + "\"VORGANG_BARVERKAUF\""+".\"BARVERKAUF_ID_PK\"="+"'" + SqlText(Barverkauf_Id) + "'"+")" + "");
						Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
						// The question appears only if at least one fee is linked; with none,
						// focus moves on as usual.
						if ((Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0))
						{
							// Either answer ends with focus on EAuszugKonto1_1 of the global
							// FHauptformular instance. Only Yes runs
							// ServiceentgeltBuchenBarverkauf first.
							dialoganswer2 = MessageBox.Show("Serviceentgelt für diesen Barverkauf jetzt verbuchen?", "Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
							if ((dialoganswer2 == DialogResult.Yes))
							{
								///   dann buchung ausgaenge
								Buchung_Serviceentgelt_Barverkauf.Units.Buchung_Serviceentgelt_Barverkauf.BuchungenServiceentgeltBarverkauf.ServiceentgeltBuchenBarverkauf();
								Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1.SetFocus();
							}
							else
							{
								Hauptformular.Units.Hauptformular.FHauptformular.EAuszugKonto1_1.SetFocus();
							}
							
						}
						
					}
					
				}
				
				
			}
		}

		/// ############ MARKETING
		public void TSMarketingShow(object Sender)
		{
			// The literal goes through a local variable because MarketingAnzeigen takes it by
			// reference; each call starts again from "Anzeigen".
			string Show = "Anzeigen";
			VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1.MarketingAnzeigen(ref Show);
		}

		public void EMarketingGebBisExit(object Sender)
		{
			// Leaving a date field hands its trimmed text to Datum_Erzeugen_Exit and writes back
			// the trimmed result.
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingGebBis.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingGebBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingGebBisKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			// On each key release, the current text and the key code as a decimal string go to
			// Datum_Erzeugen, which returns the new field text.
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingGebBis.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingGebBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			// The caret is placed at the length of the returned text, so typing continues at the
			// end; a null result gives position 0.
			EMarketingGebBis.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingGebVonExit(object Sender)
		{
			// Same exit handling for EMarketingGebVon.
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingGebVon.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingGebVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingGebVonKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			// Same key handling for EMarketingGebVon.
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingGebVon.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingGebVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingGebVon.SelStart = Anzahl_Zeichen;
		}

		/// <summary>
		/// The Rueck, Reisedatum, Buchung and Kunde date fields below repeat the same Exit and
		/// KeyUp pair, each bound to its own edit control. Changing one copy alone makes that field
		/// behave differently from the others.
		/// </summary>
		public void EMarketingRueckBisExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingRueckBis.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingRueckBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingRueckBisKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingRueckBis.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingRueckBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingRueckBis.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingRueckVonExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingRueckVon.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingRueckVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingRueckVonKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingRueckVon.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingRueckVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingRueckVon.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingReisedatumBisExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingReisedatumBis.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingReisedatumBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingReisedatumBisKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingReisedatumBis.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingReisedatumBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingReisedatumBis.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingReisedatumVonExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingReisedatumVon.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingReisedatumVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingReisedatumVonKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingReisedatumVon.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingReisedatumVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingReisedatumVon.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingBuchungBisExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingBuchungBis.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingBuchungBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingBuchungBisKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingBuchungBis.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingBuchungBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingBuchungBis.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingBuchungVonExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingBuchungVon.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingBuchungVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingBuchungVonKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingBuchungVon.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingBuchungVon.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingBuchungVon.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingKundeBisExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingKundeBis.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingKundeBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingKundeBisKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingKundeBis.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingKundeBis.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingKundeBis.SelStart = Anzahl_Zeichen;
		}

		/// <summary>
		/// Same exit handling for EMarketingKundeSeit.
		/// </summary>
		public void EMarketingKundeSeitExit(object Sender)
		{
			string Datumsfeld_Alt = Borland.Vcl.Units.SysUtils.Trim(EMarketingKundeSeit.Text);
			Datumsfeld_Alt = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Datumsfeld_Alt);
			EMarketingKundeSeit.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld_Alt);
		}

		public void EMarketingKundeSeitKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
			int Anzahl_Zeichen = 0;
			// Same key handling for EMarketingKundeSeit, with the caret placed after the returned
			// text.
			string Datumsfeld = Borland.Vcl.Units.SysUtils.Trim(EMarketingKundeSeit.Text);
			string Tasteneingabe = Key.ToString();
			Datumsfeld = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref Datumsfeld, ref Tasteneingabe);
			Anzahl_Zeichen = Datumsfeld?.Length ?? 0;
			EMarketingKundeSeit.Text = Borland.Vcl.Units.SysUtils.Trim(Datumsfeld);
			EMarketingKundeSeit.SelStart = Anzahl_Zeichen;
		}

		public void EMarketingPlzVonKeyUp(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
		{
		}

		//Veranstalter
		public void EMarketingVeranstalterExit(object Sender)
		{
			string Label = "Veranstalter";
			// MarketingVeranstalterAuswaehlenExit takes the label by reference and receives
			// "Veranstalter" on every exit.
			VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1.MarketingVeranstalterAuswaehlenExit(ref Label);
		}

		public void EMarketingReiseziel1Exit(object Sender)
		{
			string Label = "Reiseziel";
			// The same pattern for the destination field, passing "Reiseziel" to
			// MarketingReisezielAuswaehlen.
			VerwaltungMarketing1.Units.VerwaltungMarketing1.VerwaltungMarketing1_1.MarketingReisezielAuswaehlen(ref Label);
		}
	}
}

/*
 * Handles input and actions on the main form. Date edits are rewritten after every key release and
 * again when focus leaves them. Numeric edits drop non-digit keystrokes, and two free-text edits
 * lose quote and semicolon characters. Buttons read trimmed edit texts and pass them by reference
 * to report, lookup and duplication routines in other units. Which report runs depends on an exact
 * ordinal comparison of a group box caption, and only when the output-type radio group has index
 * 0. The Reisetyp lookup reuses the data module's shared ADOQAllgemain query, and the Barverkauf
 * menu click resets many form-level flags before showing its panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

namespace Hauptformular
{
  public partial class TFHauptformular : Borland.Vcl.TForm
  {
    /// <summary>
    /// Reads the four date edits and the caption first, then dispatches. Both branches call the
    /// same routine and differ only in the Art code, so the caption text alone decides which
    /// evaluation is requested.
    /// </summary>
    public void BtStatistikVBRClick(System.Object Sender)
    {
      string Auswahl = "";
      string Von = "";
      string Bis = "";
      string VRVon = "";
      string VRBis = "";
      Von = Borland.Vcl.Units.SysUtils.Trim(EStatistikVB_Von.Text);
      Bis = Borland.Vcl.Units.SysUtils.Trim(EStatistikVB_Bis.Text);
      VRVon = Borland.Vcl.Units.SysUtils.Trim(EStatistikVR_Von.Text);
      VRBis = Borland.Vcl.Units.SysUtils.Trim(EStatistikVR_Bis.Text);
      Auswahl = Borland.Vcl.Units.SysUtils.Trim(GBStatistikParameterAuswertungen.Caption);
      // Only output type 0 is handled here; any other index, including -1 when nothing is
      // selected, returns without calling anything.
      if (RGStatistikAusgabeart.ItemIndex == 0)
      {
        string Art;
        // Exact ordinal match against the trimmed caption, so any change in letters, case or inner
        // spacing of the group box caption makes neither branch fire and the click does nothing.
        if (string.CompareOrdinal(Auswahl, "Parameter Vorgänge nach Buchungsdatum und Reisedatum") == 0)
        {
          // Art is the only argument that differs between the two branches; the dates are passed
          // by ref, but these locals are not read again after the call.
          Art = "VBR";
          ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungVorgaengeNachReisedatum(ref Art, ref Von, ref Bis, ref VRVon, ref VRBis);
        }
        else
        {
          if (string.CompareOrdinal(Auswahl, "Parameter Zahlungsein/ausgänge Vorgänge nach Buchungsdatum und Reisedatum") == 0)
          {
            Art = "Zahlungen";
            ParameterAbreiseAnkunftslisteUnit.Units.ParameterAbreiseAnkunftslisteUnit.ParameterAbreise_Ankunftsliste.AuswertungVorgaengeNachReisedatum(ref Art, ref Von, ref Bis, ref VRVon, ref VRBis);
          }
        }
      }
    }

    /// <summary>
    /// On leaving the field the trimmed text is passed to Datum_Erzeugen_Exit and its trimmed
    /// result replaces the field text, so whatever form that routine returns is what
    /// BtStatistikVBRClick later reads.
    /// </summary>
    public void EStatistikVR_BisExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EStatistikVR_Bis.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EStatistikVR_Bis.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Runs after every key release: the trimmed text and the key code as a decimal string (for
    /// example "51") go to Datum_Erzeugen, whose result is written back trimmed. The caret is then
    /// placed at the length of the returned string so typing continues at its end.
    /// </summary>
    public void EStatistikVR_BisKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int C = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EStatistikVR_Bis.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      // Length is taken from the untrimmed return value, before the Trim below; a null return
      // counts as 0, which puts the caret at the start instead of throwing.
      C = DZeit == null ? 0 : DZeit.Length;
      EStatistikVR_Bis.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EStatistikVR_Bis.SelStart = C;
    }

    /// <summary>
    /// Same exit reformatting as EStatistikVR_BisExit, applied to EStatistikVR_Von.
    /// </summary>
    public void EStatistikVR_VonExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EStatistikVR_Von.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EStatistikVR_Von.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Same rewrite-and-caret pattern as EStatistikVR_BisKeyUp, applied to EStatistikVR_Von.
    /// </summary>
    public void EStatistikVR_VonKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int C = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EStatistikVR_Von.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      C = DZeit == null ? 0 : DZeit.Length;
      EStatistikVR_Von.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EStatistikVR_Von.SelStart = C;
    }

    /// <summary>
    /// Same exit reformatting as the other date edits, for EStatistikVB_Bis.
    /// </summary>
    public void EStatistikVB_BisExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EStatistikVB_Bis.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EStatistikVB_Bis.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Same rewrite-and-caret pattern as the other date edits; B is taken before trimming and is 0
    /// when the routine returns null.
    /// </summary>
    public void EStatistikVB_BisKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int B = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EStatistikVB_Bis.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      B = DZeit == null ? 0 : DZeit.Length;
      EStatistikVB_Bis.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EStatistikVB_Bis.SelStart = B;
    }

    /// <summary>
    /// Same exit reformatting as the other date edits, for EStatistikVB_Von.
    /// </summary>
    public void EStatistikVB_VonExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EStatistikVB_Von.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EStatistikVB_Von.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Same rewrite-and-caret pattern as the other date edits, for EStatistikVB_Von.
    /// </summary>
    public void EStatistikVB_VonKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int D = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EStatistikVB_Von.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      D = DZeit == null ? 0 : DZeit.Length;
      EStatistikVB_Von.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EStatistikVB_Von.SelStart = D;
    }

    public void Duplizieren1Click(System.Object Sender)
    {
      string V = "";
      DialogResult Result;
      // Nothing is duplicated unless the user answers Yes; No returns without calling anything.
      Result = MessageBox.Show("Wollen Sie den Vorgang wirklich duplizieren?", "Programm ohne Namen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (Result == DialogResult.Yes)
      {
        // The value passed on is the trimmed text of the field at index 1 in the grid's current
        // row, so the selected row decides which Vorgang is duplicated. Reordering the grid's
        // fields changes what is sent.
        V = Borland.Vcl.Units.SysUtils.Trim(DBGridVorgaenge_Liste.get_Fields(1).Text);
        Duplizierung.Units.Duplizierung.Duplizieren.Vorgang_Dupl(ref V);
      }
    }

    public void Programminfo1Click(System.Object Sender)
    {
      Programminfo.Units.Programminfo.Programm_Info.SolnoRia_Info();
    }

    public void BTABOPRClick(System.Object Sender)
    {
      bool Ba = false;
      string Auswahl = "";
      string VVon = "";
      string VBis = "";
      string KDNr = "";
      string Art = "";
      string Sort = "";
      // Ba is fixed to true, so the comparison below only asks whether the CBABVA box is checked.
      Ba = true;
      Auswahl = Borland.Vcl.Units.SysUtils.Trim(GBBuchhaltungAuswertungParameter.Caption);
      VVon = Borland.Vcl.Units.SysUtils.Trim(EABOPRVon.Text);
      VBis = Borland.Vcl.Units.SysUtils.Trim(EABOPRBis.Text);
      KDNr = Borland.Vcl.Units.SysUtils.Trim(EABKUOPR.Text);
      // A checked box gives Art "X" and an unchecked box an empty string; the callee receives one
      // of these two values.
      if (CBABVA.Checked == Ba)
      {
        Art = "X";
      }
      else
      {
        Art = "";
      }
      // Radio index 0 sorts by "Kunde"; every other index, including -1 when nothing is selected,
      // gives "RDatum".
      if (RGSortierung1.ItemIndex == 0)
      {
        Sort = "Kunde";
      }
      else
      {
        Sort = "RDatum";
      }
      if (RGStatistikAusgabeart.ItemIndex == 0)
      {
        // The doubled backslash is a C# escape, so the caption must contain a single backslash
        // between Kunde and Veranstalter for this branch to match.
        if (string.CompareOrdinal(Auswahl, "Parameter Offene Posten Kunde\\Veranstalter nach Reisetyp") == 0)
        {
          string Auswertung = "KundenVeranstalterOPR";
          // Both branches pass the same dates, Art and Sort; only the Auswertung key differs
          // between them.
          ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Auswertung, ref VVon, ref VBis, ref Art, ref Sort);
        }
        else
        {
          if (string.CompareOrdinal(Auswahl, "Parameter OP Direktinkasso nach Reisetyp") == 0)
          {
            string Auswertung = "OPDirektinkassoR";
            ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungOPListenAnzeigen(ref Auswertung, ref VVon, ref VBis, ref Art, ref Sort);
          }
        }
      }
    }

    public void PMerkmaleReisetypenExit(System.Object Sender)
    {
      // Leaving the Reisetyp panel clears this flag, so the state it marks does not outlast focus
      // on the panel.
      AuswertungOPReisetyp = false;
    }

    public void EABOPRExit(System.Object Sender)
    {
      bool Vo = false;
      string Reisetyp = "";
      string EL = "";
      // Vo is fixed to true, so the error path below runs only while the form field Vorgang is
      // true.
      Vo = true;
      // An empty or blank field skips the lookup entirely and leaves EABOPR_ID as it was.
      if (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.Trim(EABOPR.Text), "") != 0)
      {
        Reisetyp = Borland.Vcl.Units.SysUtils.Trim(EABOPR.Text);
        // ADOQAllgemain is a shared query on the data module. It is closed and its SQL cleared
        // before reuse, so any earlier statement and open result on it are discarded.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"NAME\",\"KUNDEN_REISETYP_ID_PK\" from \"KUNDEN_REISETYP\" where \"NAME\"=:Reisetyp");
        // The name is bound through the :Reisetyp parameter rather than concatenated into the SQL
        // text.
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Parameters.ParamByName("Reisetyp").Value = Reisetyp;
        Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // The count is turned into a string and compared to "0". Any positive count, including
        // more than one match, takes the found branch and uses the current (first) record's
        // columns.
        EL = Borland.Vcl.Units.SysUtils.IntToStr(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.RecordCount);
        if (string.CompareOrdinal(EL, "0") != 0)
        {
          // Field 0 is NAME and field 1 the key, matching the select list order. The edit gets the
          // stored name and EABOPR_ID gets the key.
          EABOPR.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
          EABOPR_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.Units.Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
        }
        else
        {
          // When Vorgang is false, an unknown name stays in the edit with no message and EABOPR_ID
          // unchanged.
          if (Vorgang == Vo)
          {
            Borland.Vcl.Units.Dialogs.ShowMessage("Reisetyp nicht vorhanden!");
            EABOPR.Text = "";
            EABOPR_ID.Text = "";
            // Focus returns to the emptied edit so the user has to enter the name again.
            EABOPR.SetFocus();
          }
        }
      }
    }

    public void IABOPRClick(System.Object Sender)
    {
      string BOPR = "";
      // "Auswahl" is the mode string handed to the Reisetyp management unit for this call.
      BOPR = "Auswahl";
      VerwaltungMerkmaleReisetypen.Units.VerwaltungMerkmaleReisetypen.VerwaltungMerkmalReisetyp.BuchhaltungAuswertungOPRReisetypAuswahl(ref BOPR);
    }

    /// <summary>
    /// Same exit reformatting as the statistics date edits, for the OP list's Bis date.
    /// </summary>
    public void EABOPRBisExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EABOPRBis.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EABOPRBis.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Same rewrite-and-caret pattern as the other date edits, for EABOPRBis.
    /// </summary>
    public void EABOPRBisKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int C = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EABOPRBis.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      C = DZeit == null ? 0 : DZeit.Length;
      EABOPRBis.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EABOPRBis.SelStart = C;
    }

    /// <summary>
    /// Same exit reformatting as the other date edits, for EABOPRVon.
    /// </summary>
    public void EABOPRVonExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EABOPRVon.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EABOPRVon.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Same rewrite-and-caret pattern as the other date edits, for EABOPRVon.
    /// </summary>
    public void EABOPRVonKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int C = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EABOPRVon.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      C = DZeit == null ? 0 : DZeit.Length;
      EABOPRVon.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EABOPRVon.SelStart = C;
    }

    public void EABKUOPRExit(System.Object Sender)
    {
      string KDNr = "";
      string Ausgabe = "";
      KDNr = Borland.Vcl.Units.SysUtils.Trim(EABKUOPR.Text);
      Ausgabe = "";
      // The customer number and an empty Ausgabe go by ref to the OP-list unit; this handler
      // neither reads Ausgabe afterwards nor changes EABKUOPR itself.
      ParameterBuchhaltungOPListen.Units.ParameterBuchhaltungOPListen.Parameter_BuchhaltungOPListen.AuswertungKundenNrOPRExit(ref KDNr, ref Ausgabe);
    }

    public void EParameterGesJahrBisKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      string J = "";
      string TI = "";
      J = Borland.Vcl.Units.SysUtils.Trim(EParameterGesJahrBis.Text);
      TI = Key.ToString();
      // Passes the trimmed year text and the key code as a decimal string. Unlike the date
      // handlers, nothing is written back to the edit here.
      ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.ParameterGesJahrBis(ref J, ref TI);
    }

    public void EParameterGesJahrBisExit(System.Object Sender)
    {
      string J = "";
      string Ausgabe = "";
      J = Borland.Vcl.Units.SysUtils.Trim(EParameterGesJahrBis.Text);
      Ausgabe = "";
      // Validation on exit is left to the callee; the by-ref Ausgabe starts empty and is not read
      // after the call.
      ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.ParameterGesJahrBisExit(ref J, ref Ausgabe);
    }

    public void EParameterGesJahrVonExit(System.Object Sender)
    {
      string I = "";
      string Ausgabe = "";
      I = Borland.Vcl.Units.SysUtils.Trim(EParameterGesJahrVon.Text);
      Ausgabe = "";
      // Same exit hand-off as EParameterGesJahrBisExit, for the Von year.
      ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.ParameterGesJahrVonExit(ref I, ref Ausgabe);
    }

    public void EParameterGesJahrVonKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      string I = "";
      string TI = "";
      I = Borland.Vcl.Units.SysUtils.Trim(EParameterGesJahrVon.Text);
      TI = Key.ToString();
      // Same key hand-off as EParameterGesJahrBisKeyUp, for the Von year.
      ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.ParameterGesJahrVon(ref I, ref TI);
    }

    public void EAuswertungBHGesJahrExit(System.Object Sender)
    {
      string I = "";
      string Ausgabe = "";
      I = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHGesJahr.Text);
      Ausgabe = "";
      // Same exit hand-off pattern, for the single fiscal-year edit of the accounting evaluation.
      ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungGesJahrExit(ref I, ref Ausgabe);
    }

    public void EAuswertungBHGesJahrKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      string I = "";
      string TI = "";
      I = Borland.Vcl.Units.SysUtils.Trim(EAuswertungBHGesJahr.Text);
      TI = Key.ToString();
      // Same key hand-off pattern, for the accounting fiscal-year edit.
      ParameterBuchhaltungBHAuswertungen.Units.ParameterBuchhaltungBHAuswertungen.Parameter_BuchhaltungBHAuswertungen.AuswertungBuchhaltungGesJahr(ref I, ref TI);
    }

    /// <summary>
    /// Same exit reformatting as the other date edits, for EStatistikDatum.
    /// </summary>
    public void EStatistikDatumExit(System.Object Sender)
    {
      string Einfuegen = "";
      string IDatum = "";
      Einfuegen = Borland.Vcl.Units.SysUtils.Trim(EStatistikDatum.Text);
      IDatum = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen_Exit(ref Einfuegen);
      EStatistikDatum.Text = Borland.Vcl.Units.SysUtils.Trim(IDatum);
    }

    /// <summary>
    /// Same rewrite-and-caret pattern as the other date edits, for EStatistikDatum.
    /// </summary>
    public void EStatistikDatumKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int C = 0;
      string EDatum = "";
      string TIDatum = "";
      string DZeit = "";
      EDatum = Borland.Vcl.Units.SysUtils.Trim(EStatistikDatum.Text);
      TIDatum = Key.ToString();
      DZeit = Funktionsmodul.Units.Funktionsmodul.FunktionenPruefmodul.Datum_Erzeugen(ref EDatum, ref TIDatum);
      C = DZeit == null ? 0 : DZeit.Length;
      EStatistikDatum.Text = Borland.Vcl.Units.SysUtils.Trim(DZeit);
      EStatistikDatum.SelStart = C;
    }

    public void Fernwartung1Click(System.Object Sender)
    {
      // Starts an external program by file name through the shell with the "open" verb and a shown
      // window. No parameters and no working directory are given.
      Borland.Vcl.Units.ShellAPI.ShellExecute(0, "open", "fastviewer.exe", "", "", Borland.Vcl.Units.Windows.SW_SHOW);
    }

    public void FormActivate(System.Object Sender)
    {
      Rectangle rc1 = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
      int YY = rc1.Width;
      int XX = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
    }

    public void EVorgangTextKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int I = 0;
      int J = 0;
      int K = 0;
      int L = 0;
      int M = 0;
      string EDatum = "";
      // The check runs only after one of these four key codes; a character entered by any other
      // key stays in the text until one of these keys is released.
      if (Key == 188 || Key == 191 || Key == 221 || Key == 50)
      {
        // Pos is 1-based and returns 0 when the character is absent, so a value above 0 means the
        // trimmed text contains it.
        I = Borland.Delphi.Units.System.Pos("\"", Borland.Vcl.Units.SysUtils.Trim(EVorgangText.Text));
        J = Borland.Delphi.Units.System.Pos("´", Borland.Vcl.Units.SysUtils.Trim(EVorgangText.Text));
        K = Borland.Delphi.Units.System.Pos("`", Borland.Vcl.Units.SysUtils.Trim(EVorgangText.Text));
        L = Borland.Delphi.Units.System.Pos(";", Borland.Vcl.Units.SysUtils.Trim(EVorgangText.Text));
        M = Borland.Delphi.Units.System.Pos("'", Borland.Vcl.Units.SysUtils.Trim(EVorgangText.Text));
        // Key code 221 forces the rewrite even when none of the five characters is present.
        if (I > 0 || J > 0 || K > 0 || L > 0 || M > 0 || Key == 221)
        {
          // Each of the five characters becomes a space. Example: text "abc;" trims to "abc;" and
          // becomes "abc ", length 4.
          EDatum = Borland.Vcl.Units.SysUtils.Trim(EVorgangText.Text);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "`", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "´", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "\"", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, ";", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "'", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EVorgangText.Text = EDatum;
          // The caret goes to Length - 1, before the last character; in the example it lands at 3,
          // just before the space that replaced the semicolon.
          EVorgangText.SelStart = EDatum.Length - 1;
        }
      }
    }

    /// <summary>
    /// Same detection and replacement as EVorgangTextKeyUp, except that the user is shown a message
    /// before the text is rewritten.
    /// </summary>
    public void EAuszugTextKeyUp(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      int I = 0;
      int J = 0;
      int K = 0;
      int L = 0;
      int M = 0;
      string EDatum = "";
      if (Key == 188 || Key == 191 || Key == 221 || Key == 50)
      {
        I = Borland.Delphi.Units.System.Pos("\"", Borland.Vcl.Units.SysUtils.Trim(EAuszugText.Text));
        J = Borland.Delphi.Units.System.Pos("´", Borland.Vcl.Units.SysUtils.Trim(EAuszugText.Text));
        K = Borland.Delphi.Units.System.Pos("`", Borland.Vcl.Units.SysUtils.Trim(EAuszugText.Text));
        L = Borland.Delphi.Units.System.Pos(";", Borland.Vcl.Units.SysUtils.Trim(EAuszugText.Text));
        M = Borland.Delphi.Units.System.Pos("'", Borland.Vcl.Units.SysUtils.Trim(EAuszugText.Text));
        if (I > 0 || J > 0 || K > 0 || L > 0 || M > 0 || Key == 221)
        {
          // The message is modal, so the text is only cleaned after the user closes it.
          Borland.Vcl.Units.Dialogs.ShowMessage("Es dar dieses Zeichen nicht verwendet werden!");
          EDatum = Borland.Vcl.Units.SysUtils.Trim(EAuszugText.Text);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "`", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "´", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "\"", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, ";", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EDatum = Borland.Vcl.Units.SysUtils.StringReplace(EDatum, "'", " ", Borland.Vcl.TReplaceFlags.rfReplaceAll | Borland.Vcl.TReplaceFlags.rfIgnoreCase);
          EAuszugText.Text = EDatum;
          EAuszugText.SelStart = EDatum.Length - 1;
        }
      }
    }

    public void IBarVKUntermenueClick(System.Object Sender)
    {
      // Every other module panel and the archive radio group are hidden before PBarverkauf is
      // shown, so only the cash-sale panel stays visible.
      myPanel.Visible = false;
      PKunden.Visible = false;
      PVorgangsverwaltung2.Visible = false;
      PMerkmaleReisetypen.Visible = false;
      PVeranstalter.Visible = false;
      PBuchhaltungBuchhaltung.Visible = false;
      PKontenrahmen.Visible = false;
      PControlling.Visible = false;
      PKostenrahmen.Visible = false;
      PFiliale.Visible = false;
      PMitarbeiterverwaltung.Visible = false;
      PUnterkuenfte.Visible = false;
      PLeistungsartReiseziele.Visible = false;
      PTermine.Visible = false;
      PGebuehrenordnung.Visible = false;
      PMarketing2.Visible = false;
      PParameter.Visible = false;
      PKundeFahrzeug.Visible = false;
      PStatistikAuswertungen.Visible = false;
      PBuchhaltungAuswertungen.Visible = false;
      PKundeVerwaltung.Visible = false;
      RGVorgangArchiv.Visible = false;
      PBarverkauf.Visible = true;
      // The form-level mode flags are all set to false except Barverkauf_Liste and, further down,
      // BarverkaufSuchen, which are set true. Flags listed twice get the same value both times, so
      // the order of the two blocks does not change the result.
      Filiale = false;
      Kunde_Detail = false;
      Kunde_AP = false;
      Kunde_Notiz = false;
      Unterkunft = false;
      Termin = false;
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
      Kontenrahmen = false;
      AuszugListe = false;
      startpanel = false;
      Serviceentgelt = false;
      Mitarbeiter_Detail = false;
      Barverkauf = false;
      Barverkauf_Liste = true;
      KontorahmenKategorie = false;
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
      VerwaltungBarAuswahl = false;
      Kunde_Notiz = false;
      Kunde_Liste = false;
      Vorgang = false;
      Vorgang_Liste = false;
      Unterkunft = false;
      Termin = false;
      Veranstalter_Detail = false;
      Veranstalter = false;
      Auszug_Detail = false;
      Parameter = false;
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
      BarverkaufSuchen = true;
      BankSuchen = false;
      KontenrahmenSuchen = false;
      AuszugSuchen = false;
      VorgangReisendeSuchen = false;
      AuszugListe = false;
      startpanel = false;
      TerminVorgangAnzeigen = false;
      VorgangAnzeigen = false;
      Barverkauf = false;
      Barverkauf_Liste = true;
      KontorahmenKategorie = false;
      VorgangAbbrechen = false;
      VorgangSuchenDetail = false;
      UnterkunftVerwaltungSuchen = false;
      // The tab is shown, then the search combo is cleared and refilled, so entries added by other
      // menus do not remain in it.
      TSBarverkaeufe.Show();
      ComBSuche.Items.Clear();
      ComBSuche.Items.Add("REISEDATUM");
      ComBSuche.Items.Add("DATUM");
      ComBSuche.Items.Add("KUNDENNAME");
      ComBSuche.Items.Add("KUNDENNAME Barv.");
      ComBSuche.Items.Add("PREIS");
      ComBSuche.Items.Add("DOKUMENTENNUMMER");
      ComBSuche.Items.Add("BARVERKAUF NR.");
      ComBSuche.Items.Add("AUSWAHL");
      // The default search column is KUNDENNAME, one of the items just added; the search edit is
      // emptied so no earlier search text carries over.
      ComBSuche.Text = "KUNDENNAME";
      ESuchen.Text = "";
    }

    public void REKD_NotizKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
    }

    public void DBGridKundeNotizTitleClick(Borland.Vcl.TColumn Column)
    {
      // Sorting applies only when the grid's dataset is an ADO dataset; for any other dataset a
      // title click does nothing.
      if (DBGridKundeNotiz.DataSource.DataSet is Borland.Vcl.TCustomADODataSet)
      {
        Borland.Vcl.TCustomADODataSet A2 = DBGridKundeNotiz.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;
        // Toggle rule: if the sort string starts with the clicked field name and has no " DESC",
        // switch to descending, otherwise ascending. Example: Sort "NAME ASC" and a click on NAME
        // give "NAME DESC"; a second click finds " DESC" and returns "NAME ASC"; clicking DATUM
        // while sorted by NAME gives "DATUM ASC".
        if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, A2.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", A2.Sort) == 0)
        {
          A2.Sort = Column.Field.FieldName + " DESC";
        }
        else
        {
          A2.Sort = Column.Field.FieldName + " ASC";
        }
      }
    }

    public void EParameterBelegNrKeyPress(System.Object Sender, ref char Key)
    {
      // Digit filter: backspace (code 8) passes, codes 48 to 57 ('0' to '9') pass, and any other
      // character is replaced by #0, which the edit discards. Example: 'a' (97) is dropped, '5'
      // (53) is kept.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void EParameterStornoNrKeyPress(System.Object Sender, ref char Key)
    {
      // Same digit-only filter as EParameterBelegNrKeyPress.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void EParameterGutschriftNrKeyPress(System.Object Sender, ref char Key)
    {
      // Same digit-only filter as EParameterBelegNrKeyPress.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void ERechnungNRKeyPress(System.Object Sender, ref char Key)
    {
      // Same digit-only filter as EParameterBelegNrKeyPress.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void EParameterAngebotNrKeyPress(System.Object Sender, ref char Key)
    {
      // Same digit-only filter as EParameterBelegNrKeyPress.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void EBuchungsNrKeyPress(System.Object Sender, ref char Key)
    {
      // Same digit-only filter as EParameterBelegNrKeyPress.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void EKundenNRKeyPress(System.Object Sender, ref char Key)
    {
      // Same digit-only filter as EParameterBelegNrKeyPress.
      var Input1 = Key;
      if (Input1 != 8)
      {
        if (Input1 < 48 || Input1 >= 58)
        {
          Key = '\0';
        }
      }
    }

    public void TSKundeNotizShow(System.Object Sender)
    {
      // Called each time the customer-note tab is shown, so this work repeats on every visit to
      // the tab rather than once.
      UKundeNotiz.Units.UKundeNotiz.UKunde_Notiz.Notiz_Detail();
    }

    public void DBGridVorgaenge_ListeTitleClick(Borland.Vcl.TColumn Column)
    {
      // Same ascending/descending toggle as DBGridKundeNotizTitleClick, applied to the Vorgang
      // list grid.
      if (DBGridVorgaenge_Liste.DataSource.DataSet is Borland.Vcl.TCustomADODataSet)
      {
        Borland.Vcl.TCustomADODataSet A2 = DBGridVorgaenge_Liste.DataSource.DataSet as Borland.Vcl.TCustomADODataSet;
        if (Borland.Delphi.Units.System.Pos(Column.Field.FieldName, A2.Sort) == 1 && Borland.Delphi.Units.System.Pos(" DESC", A2.Sort) == 0)
        {
          A2.Sort = Column.Field.FieldName + " DESC";
        }
        else
        {
          A2.Sort = Column.Field.FieldName + " ASC";
        }
      }
    }
  }
}

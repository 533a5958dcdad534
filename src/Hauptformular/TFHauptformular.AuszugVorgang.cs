/*
 * Handles leaving the booking-number field on the main form. The entered ID is padded to six
 * digits and checked against VORGANG, and the customer fields are filled. It then works out the
 * travel price, the collected ("Inkasso") amount net of service fees, the payment received from
 * bank statement lines, the office share and the remaining payment, and shows the organizer
 * payment and commission values. Last, it offers to book the service fees not yet booked. Three
 * shared data-module queries are used: ADOQAllgemain runs the main steps in turn, and ADOQall and
 * ADOQuery1 serve the nested lookups so the outer cursor does not move. Money values are carried
 * as strings and converted with StrToFloat/FloatToStr at each step.
 */
namespace Hauptformular {
  using Borland.Vcl;
  using Datenmodul.Units;
  using Buchung_Serviceentgelt.Units;

  public partial class TFHauptformular : TForm {
    /// <summary>
    /// Makes a value usable inside a single-quoted SQL literal by doubling each single quote, so
    /// O'Brien becomes O''Brien. A null value gives an empty string, which yields an empty literal
    /// ''. Every query below that embeds a form or field value passes it through here.
    /// </summary>
    private static string SqlQuote(string value) {
      if (value == null) {
        return "";
      }
      return value.Replace("'", "''");
    }

    /// <summary>
    /// Everything below is skipped when the trimmed input is empty. Every message, field update and
    /// SQL statement depends on the padded bookingId built first. Sender is not read.
    /// </summary>
    public void EAuszugVorgangExit(object Sender) {
      // Fixed true value compared with Auszug_Detail when deciding whether to report a missing
      // booking.
      bool detailFlag = true;
      int inputLength;
      System.Windows.Forms.DialogResult answer;
      string totalPrice, collectionSum, paymentTypeId;
      // Trimmed once here. An empty result skips the whole handler and leaves the form as it is.
      string bookingId = Borland.Vcl.Units.SysUtils.Trim(EAuszugVorgang.Text);
      string incomeSum, expenseSum, income = default(string), expense = default(string);
      if (!string.IsNullOrEmpty(bookingId)) {
        string remaining, lastStatementId, paymentAccountId, paymentReceived, itemPrice, customerId, feeAmount, feeTotal, fee, quantity, itemFee, itemFeeTotal, itemFeeValue, itemQuantity, serviceFeeSum, feeName, feeNames, bookingParam1, bookingParam2;
        // Length is taken from a second trim of the same value, with a null guard that treats null
        // as length 0.
        string trimmedId = Borland.Vcl.Units.SysUtils.Trim(bookingId);
        int trimmedLength;
        if (trimmedId == null) {
          trimmedLength = 0;
        } else {
          trimmedLength = trimmedId.Length;
        }
        inputLength = trimmedLength;
        // Left-pads IDs of 1 to 5 characters with zeros to six characters, e.g. "42" becomes
        // "000042". IDs of six or more characters are left unchanged.
        if (inputLength == 1) {
          bookingId = "00000" + bookingId;
        } else if (inputLength == 2) {
          bookingId = "0000" + bookingId;
        } else if (inputLength == 3) {
          bookingId = "000" + bookingId;
        } else if (inputLength == 4) {
          bookingId = "00" + bookingId;
        } else if (inputLength == 5) {
          bookingId = "0" + bookingId;
        }
        // Every query change follows this order: close, clear SQL, add text, reopen. The SQL of an
        // open dataset is not swapped in place, and the previous result is discarded each time.
        Datenmodul.DataModule1.ADOQAllgemain.Active = false;
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
        // Field 0 is the key, field 1 the customer key and field 2 the closed marker. These
        // indexes are read below.
        Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VORGANG_ID_PK\",\"KD_ID_FK\",\"VORGANG_ABGESCHLOSSEN\" from \"VORGANG\" where \"VORGANG_ID_PK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
        Datenmodul.DataModule1.ADOQAllgemain.Active = true;
        // The not-found message needs both an empty result and Auszug_Detail equal to true. With
        // Auszug_Detail false, an empty result falls through to the closed-marker test on the next
        // branch.
        if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount == 0 && Auszug_Detail == detailFlag) {
          Borland.Vcl.Units.Dialogs.ShowMessage("Vorgang nicht vorhanden!");
          EAuszugVorgang.Text = "";
          EAuszugVorgang.SetFocus();
        } else if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text) == "X") {
          Borland.Vcl.Units.Dialogs.ShowMessage("Vorgang kann nicht gebucht werden! Der Vorgang ist abgeschlossen!");
          EAuszugVorgang.Text = "";
          EAuszugVorgang.SetFocus();
        } else {
          // Only open bookings reach this point. The padded ID is written back so the field shows
          // the six-digit form that the queries use.
          EAuszugVorgangKD_ID.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
          EAuszugVorgang.Text = bookingId;
          Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          // The customer key is read again from a fresh query. The next step replaces
          // ADOQAllgemain's result, so the earlier row cannot be kept.
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KD_ID_FK\" from \"VORGANG\" where \"VORGANG_ID_PK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
          Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          customerId = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
          if (!string.IsNullOrEmpty(customerId)) {
            Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // Comma-separated tables with WHERE conditions act as inner joins. A customer whose
            // salutation or title key has no matching row returns no row. Fields: 0 NAME1, 1
            // NAME2, 2 salutation text, 3 title text.
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"KUNDE\".\"NAME1\",\"KUNDE\".\"NAME2\",\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\".\"KUNDEN_TITEL\" from \"KUNDE\",\"KUNDEN_ANREDE\",\"KUNDEN_TITEL\" where (\"KUNDE\".\"ANREDE\"=\"KUNDEN_ANREDE\".\"KUNDEN_ANREDE_ID_PK\")");
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Add(" and (\"KUNDE\".\"TITEL\"=\"KUNDEN_TITEL\".\"KUNDEN_TITEL_ID_PK\") and (\"KUNDE\".\"KD_ID_PK\"='" + SqlQuote(customerId) + "'" + ")");
            Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            DBEAuszugKDNR.Text = Borland.Vcl.Units.SysUtils.Trim(customerId);
            // "Auswahl" in the salutation or title lookup is shown as an empty field instead of
            // the stored text.
            if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text) == "Auswahl") {
              DBEAuszugAnrede.Text = "";
            } else {
              DBEAuszugAnrede.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text);
            }
            if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text) == "Auswahl") {
              DBEAuszugTitel.Text = "";
            } else {
              DBEAuszugTitel.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text);
            }
            DBEAuszugName.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
            DBEAuszugVorname.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
            // The statement text is NAME2, a space, then NAME1, each trimmed.
            EAuszugText.Text = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text) + " " + Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
          }
          Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          // Lists ENTGELT and ANZAHL for every service-fee relation attached to any item of this
          // booking. MWST_SATZ and PRO_BERUECKSICHTIGEN are selected but only fields 0 and 1 are
          // read.
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and(\"VORGANG\".\"VORGANG_ID_PK\"='" + SqlQuote(bookingId) + "'" + ")");
          Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          feeAmount = "0";
          feeTotal = "0";
          // feeTotal becomes the sum of ENTGELT × ANZAHL over these rows. An empty fee counts as 0
          // and an empty quantity as 1. For rows (10, 2) and (5, empty) the total is 20 and then
          // 25.
          if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0) {
            while (!Datenmodul.DataModule1.ADOQAllgemain.Eof) {
              fee = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
              quantity = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
              if (string.IsNullOrEmpty(fee)) {
                fee = "0";
              }
              if (string.IsNullOrEmpty(quantity)) {
                quantity = "1";
              }
              // While the running total is the string "0", the row amount replaces it. Otherwise
              // it is added. Both paths give the same sum because adding to zero changes nothing.
              if (feeTotal == "0") {
                feeAmount = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(fee)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(quantity)));
                feeTotal = feeAmount;
              } else {
                feeAmount = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(fee)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(quantity)));
                feeTotal = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(feeAmount) + Borland.Vcl.Units.SysUtils.StrToFloat(feeTotal));
              }
              Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
          }
          // All accumulators and display fields are reset to zero first. If the price sum below is
          // empty, the form still shows 0,00 and no old values remain from an earlier booking.
          collectionSum = "0";
          serviceFeeSum = "0";
          incomeSum = "0";
          expenseSum = "0";
          // The literal uses a comma as decimal mark, so parsing it depends on the current decimal
          // separator being a comma. "%10.2f" pads to width 10 with two decimals, and Trim strips
          // the leading spaces.
          EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
          Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          // Travel price is the SQL sum of PREIS1 over the booking's items. With no items the sum
          // is NULL, its text is empty, and the whole calculation block is skipped.
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Sum(\"PREIS1\") Gesamtpreis from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
          Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          // The outer test checks the raw text. The inner tests check the trimmed text and fall
          // back to 0,00.
          if (!string.IsNullOrEmpty(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) {
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))) {
              // totalPrice keeps the two-decimal formatted string. Later steps parse it again with
              // StrToFloat.
              totalPrice = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) }));
            } else {
              totalPrice = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
            }
            if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))) {
              EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) }));
            } else {
              EAuszugReisepreis.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
            }
            Datenmodul.DataModule1.ADOQAllgemain.Active = false;
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
            // The highest statement ID only tells whether any bank statement line exists for the
            // booking. Its value is not used further. Non-empty means the branch that includes
            // received payments, and empty means the branch below without them.
            Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select Max(\"AUSZUG_ID_PK\") Auszug_ID from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
            Datenmodul.DataModule1.ADOQAllgemain.Active = true;
            lastStatementId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text;
            if (!string.IsNullOrEmpty(lastStatementId)) {
              Datenmodul.DataModule1.ADOQAllgemain.Active = false;
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
              // Reads the account key from the first parameter row. Only statement lines booked
              // against this account count as customer payments.
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"ZAHLUNG_KUNDE_ID_FK\" from \"VERWALTUNG_PARAMETER\"");
              Datenmodul.DataModule1.ADOQAllgemain.Active = true;
              paymentAccountId = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
              Datenmodul.DataModule1.ADOQAllgemain.Active = false;
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"EINNAHME\",\"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='" + SqlQuote(bookingId) + "'" + "and \"KONTENRAHMEN_ID_FK\" =" + "'" + SqlQuote(paymentAccountId) + "'");
              Datenmodul.DataModule1.ADOQAllgemain.Active = true;
              // Sums EINNAHME and EXPENSE-side AUSGABE separately over the matching lines, with
              // empty values counting as 0. income starts as null, so the first row sets incomeSum
              // directly. Later rows add to it, because income is never empty again after the
              // first row.
              while (!Datenmodul.DataModule1.ADOQAllgemain.Eof) {
                if (string.IsNullOrEmpty(income)) {
                  income = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                  if (string.IsNullOrEmpty(income)) {
                    income = "0";
                  }
                  incomeSum = income;
                } else {
                  income = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text);
                  if (string.IsNullOrEmpty(income)) {
                    income = "0";
                  }
                  incomeSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(incomeSum) + Borland.Vcl.Units.SysUtils.StrToFloat(income));
                }
                if (string.IsNullOrEmpty(expense)) {
                  expense = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                  if (string.IsNullOrEmpty(expense)) {
                    expense = "0";
                  }
                  expenseSum = expense;
                } else {
                  expense = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text);
                  if (string.IsNullOrEmpty(expense)) {
                    expense = "0";
                  }
                  expenseSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(expenseSum) + Borland.Vcl.Units.SysUtils.StrToFloat(expense));
                }
                Datenmodul.DataModule1.ADOQAllgemain.Next();
              }
              // Payment received is income minus expense. For rows (100, empty) and (50, 20),
              // incomeSum is 150, expenseSum is 20 and the result is 130.
              paymentReceived = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(incomeSum) - Borland.Vcl.Units.SysUtils.StrToFloat(expenseSum));
              EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(paymentReceived) }));
              Datenmodul.DataModule1.ADOQAllgemain.Active = false;
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
              // Walks every item of the booking. Fields: 0 PREIS1, 1 payment type key, 2 item key.
              // The nested lookups use ADOQall and ADOQuery1 so this cursor keeps its position
              // until Next.
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
              Datenmodul.DataModule1.ADOQAllgemain.Active = true;
              while (!Datenmodul.DataModule1.ADOQAllgemain.Eof) {
                paymentTypeId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
                Datenmodul.DataModule1.ADOQall.Active = false;
                Datenmodul.DataModule1.ADOQall.SQL.Clear();
                // Looks up the short code of the item's payment type. Only items whose code trims
                // to exactly "Inkasso" add to the collected amount and its fees.
                Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(paymentTypeId)) + "'");
                Datenmodul.DataModule1.ADOQall.Active = true;
                if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text) == "Inkasso") {
                  if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))) {
                    // An empty price counts as 0,00. Otherwise the price is rounded to two
                    // decimals through the format string before being added.
                    itemPrice = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) }));
                  } else {
                    itemPrice = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
                  }
                  // Lists the service fees linked to this one item, filtered by the item key in
                  // field 2 of the outer row.
                  Datenmodul.DataModule1.ADOQuery1.Active = false;
                  Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) + "'" + ")");
                  Datenmodul.DataModule1.ADOQuery1.Active = true;
                  // itemFee and itemFeeTotal restart for each item. serviceFeeSum keeps growing
                  // across all Inkasso items of the booking.
                  itemFee = "0";
                  itemFeeTotal = "0";
                  if (Datenmodul.DataModule1.ADOQuery1.RecordCount != 0) {
                    while (!Datenmodul.DataModule1.ADOQuery1.Eof) {
                      itemFeeValue = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
                      itemQuantity = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
                      if (string.IsNullOrEmpty(itemFeeValue)) {
                        itemFeeValue = "0";
                      }
                      if (string.IsNullOrEmpty(itemQuantity)) {
                        itemQuantity = "1";
                      }
                      // Same first-row/add pattern as the booking-wide loop above. Empty fee
                      // counts as 0 and empty quantity as 1.
                      if (itemFeeTotal == "0") {
                        itemFee = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemFeeValue)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemQuantity)));
                        itemFeeTotal = itemFee;
                      } else {
                        itemFee = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemFeeValue)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemQuantity)));
                        itemFeeTotal = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(itemFee) + Borland.Vcl.Units.SysUtils.StrToFloat(itemFeeTotal));
                      }
                      // Each row's fee × quantity is added to the booking-wide service-fee sum
                      // that is later taken off the collected amount.
                      serviceFeeSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(serviceFeeSum) + Borland.Vcl.Units.SysUtils.StrToFloat(itemFee));
                      Datenmodul.DataModule1.ADOQuery1.Next();
                    }
                  }
                  // The collected total grows by the price of each Inkasso item. Items with other
                  // payment types add nothing.
                  collectionSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(collectionSum) + Borland.Vcl.Units.SysUtils.StrToFloat(itemPrice));
                }
                Datenmodul.DataModule1.ADOQAllgemain.Next();
              }
              // The string test "0" means no Inkasso amount was added. The collected amount is
              // shown net of service fees, and the office share is the travel price minus that net
              // amount. Example: price 1000, one Inkasso item 600 with a fee of 20 × 1 gives
              // collection 580 and office share 420.
              if (collectionSum != "0") {
                collectionSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(collectionSum) - Borland.Vcl.Units.SysUtils.StrToFloat(serviceFeeSum));
                EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(collectionSum)) }));
                remaining = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(totalPrice) - Borland.Vcl.Units.SysUtils.StrToFloat(collectionSum));
              } else {
                // Without collected items, the whole travel price is the office share.
                remaining = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(totalPrice));
              }
              EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(remaining)) }));
              // The remaining payment is the office share minus the payment received. Continuing
              // the example, 420 − 130 gives 290.
              remaining = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(remaining) - Borland.Vcl.Units.SysUtils.StrToFloat(paymentReceived));
              EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(remaining) }));
              Datenmodul.DataModule1.ADOQAllgemain.Active = false;
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
              // Reads the first payment row of the booking. PROVISION_EUR (field 2) goes to
              // DBEInkassoProv_Steuer and PROVISION_STEUERFREI (field 3) to DBEInkassoProv. Any
              // empty value is shown as 0,00.
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
              Datenmodul.DataModule1.ADOQAllgemain.Active = true;
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))) {
                DBEAuszugVeranstalterZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) }));
              } else {
                DBEAuszugVeranstalterZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))) {
                DBEAuszugVeranstalterRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) }));
              } else {
                DBEAuszugVeranstalterRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))) {
                DBEInkassoProv_Steuer.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) }));
              } else {
                DBEInkassoProv_Steuer.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text))) {
                DBEInkassoProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)) }));
              } else {
                DBEInkassoProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
            } else {
              // Branch for bookings without bank statement lines. The payment-received field keeps
              // its 0,00 reset and the collection is computed the same way as above.
              Datenmodul.DataModule1.ADOQAllgemain.Active = false;
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"PREIS1\", \"ZAHLUNGSART_ID_FK\",\"VORGANG_LEISTUNGEN_ID_PK\" from \"VORGANG_LEISTUNGEN\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
              Datenmodul.DataModule1.ADOQAllgemain.Active = true;
              while (!Datenmodul.DataModule1.ADOQAllgemain.Eof) {
                paymentTypeId = Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text;
                Datenmodul.DataModule1.ADOQall.Active = false;
                Datenmodul.DataModule1.ADOQall.SQL.Clear();
                Datenmodul.DataModule1.ADOQall.SQL.Add("Select \"ABKZ\" from \"ZAHLUNGSART\" where \"ZAHLUNGSART_ID_PK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(paymentTypeId)) + "'");
                Datenmodul.DataModule1.ADOQall.Active = true;
                if (Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQall.Fields.get_Fields(0).Text) == "Inkasso") {
                  Datenmodul.DataModule1.ADOQuery1.Active = false;
                  Datenmodul.DataModule1.ADOQuery1.SQL.Clear();
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\"");
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG_LEISTUNGEN\" where(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\")");
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
                  Datenmodul.DataModule1.ADOQuery1.SQL.Add("and(\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) + "'" + ")");
                  Datenmodul.DataModule1.ADOQuery1.Active = true;
                  itemFee = "0";
                  itemFeeTotal = "0";
                  if (Datenmodul.DataModule1.ADOQuery1.RecordCount != 0) {
                    while (!Datenmodul.DataModule1.ADOQuery1.Eof) {
                      itemFeeValue = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(0).Text);
                      itemQuantity = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQuery1.Fields.get_Fields(1).Text);
                      if (string.IsNullOrEmpty(itemFeeValue)) {
                        itemFeeValue = "0";
                      }
                      if (string.IsNullOrEmpty(itemQuantity)) {
                        itemQuantity = "1";
                      }
                      if (itemFeeTotal == "0") {
                        itemFee = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemFeeValue)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemQuantity)));
                        itemFeeTotal = itemFee;
                      } else {
                        itemFee = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemFeeValue)) * Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(itemQuantity)));
                        itemFeeTotal = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(itemFee) + Borland.Vcl.Units.SysUtils.StrToFloat(itemFeeTotal));
                      }
                      serviceFeeSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(serviceFeeSum) + Borland.Vcl.Units.SysUtils.StrToFloat(itemFee));
                      Datenmodul.DataModule1.ADOQuery1.Next();
                    }
                  }
                  // Here the raw price text is parsed with StrToFloatDef. An empty or unparsable
                  // price adds 0 instead of going through the formatted itemPrice.
                  collectionSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(collectionSum) + Borland.Vcl.Units.SysUtils.StrToFloatDef(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text), 0));
                }
                Datenmodul.DataModule1.ADOQAllgemain.Next();
              }
              // With nothing received, the remaining payment equals the office share. Both fields
              // get the travel price minus the net collected amount.
              if (collectionSum != "0") {
                collectionSum = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(collectionSum) - Borland.Vcl.Units.SysUtils.StrToFloat(serviceFeeSum));
                EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(collectionSum)) }));
                remaining = Borland.Vcl.Units.SysUtils.FloatToStr(Borland.Vcl.Units.SysUtils.StrToFloat(totalPrice) - Borland.Vcl.Units.SysUtils.StrToFloat(collectionSum));
                EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(remaining)) }));
                EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(remaining)) }));
              } else {
                // The office share and remaining payment both show the full travel price. The
                // organizer fields are set to 0,00 here and then replaced by the payment-row
                // values read just below.
                if (string.IsNullOrEmpty(totalPrice)) {
                  EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
                  EAuszugZahlungErhalten.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
                } else {
                  EAuszugRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(totalPrice)) }));
                  EAuszugBuero.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(totalPrice)) }));
                }
                EAuszugInkasso.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
                DBEAuszugVeranstalterZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
                DBEAuszugVeranstalterRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              // Same payment-row read as in the branch with statement lines, so both branches end
              // with identical organizer and commission fields.
              Datenmodul.DataModule1.ADOQAllgemain.Active = false;
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
              Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"VERANSTALTER_ZAHLUNG\", \"VERANSTALTER_RESTZAHLUNG\",\"PROVISION_EUR\",\"PROVISION_STEUERFREI\" from \"VORGANG_ZAHLUNGEN\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'");
              Datenmodul.DataModule1.ADOQAllgemain.Active = true;
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text))) {
                DBEAuszugVeranstalterZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(0).Text)) }));
              } else {
                DBEAuszugVeranstalterZahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text))) {
                DBEAuszugVeranstalterRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(1).Text)) }));
              } else {
                DBEAuszugVeranstalterRestzahlung.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text))) {
                DBEInkassoProv_Steuer.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(2).Text)) }));
              } else {
                DBEInkassoProv_Steuer.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
              if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text))) {
                DBEInkassoProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat(Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(3).Text)) }));
              } else {
                DBEInkassoProv.Text = Borland.Vcl.Units.SysUtils.Trim(Borland.Vcl.Units.SysUtils.Format("%10.2f", new object[] { Borland.Vcl.Units.SysUtils.StrToFloat("0,00") }));
              }
            }
          }
          Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("Select \"AUSGABE\" from \"BANK_AUSZUG\" where \"VORGANG_ID_FK\"='" + SqlQuote(Borland.Vcl.Units.SysUtils.Trim(bookingId)) + "'" + " and \"TEXT\"='Serviceentgelt'");
          Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          Datenmodul.DataModule1.ADOQAllgemain.Active = false;
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Clear();
          // Lists the names of service fees on this booking whose relation is not marked as
          // booked. Under SQL comparison rules a NULL VERBUCHT does not pass <> 'X', so only rows
          // with a non-null value other than X appear. The service-fee join condition appears
          // twice, which does not change the result.
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("select \"VORGANG_SERVICE_RELATION\".\"ENTGELT\",\"VORGANG_SERVICE_RELATION\".\"ANZAHL\" ,\"LEISTUNG_SERVICEENTGELT\".\"MWST_SATZ\",\"LEISTUNG_SERVICEENTGELT\".\"PRO_BERUECKSICHTIGEN\",\"LEISTUNG_SERVICEENTGELT\".\"NAME\"");
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("From  \"VORGANG_SERVICE_RELATION\", \"LEISTUNG_SERVICEENTGELT\",\"VORGANG\",\"VORGANG_LEISTUNGEN\" where (\"VORGANG\".\"VORGANG_ID_PK\"=\"VORGANG_LEISTUNGEN\".\"VORGANG_ID_FK\")");
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_LEISTUNGEN\".\"VORGANG_LEISTUNGEN_ID_PK\" = \"VORGANG_SERVICE_RELATION\".\"LEISTUNG_ID_FK\") and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\")");
          Datenmodul.DataModule1.ADOQAllgemain.SQL.Add("and (\"VORGANG_SERVICE_RELATION\".\"SERVICEENTGELT_ID_FK\" = \"LEISTUNG_SERVICEENTGELT\".\"LEISTUNG_SERVICEENTGELT_ID_PK\") and(\"VORGANG\".\"VORGANG_ID_PK\"='" + SqlQuote(bookingId) + "'" + ") and (\"VORGANG_SERVICE_RELATION\".\"VERBUCHT\" <> 'X')");
          Datenmodul.DataModule1.ADOQAllgemain.Active = true;
          if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0) {
            // The fee names are joined with carriage returns for the prompt. For names A and B the
            // text is "A\rB".
            feeNames = "";
            feeName = "";
            while (!Datenmodul.DataModule1.ADOQAllgemain.Eof) {
              if (string.IsNullOrEmpty(feeNames)) {
                feeName = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                feeNames = feeName;
              } else {
                feeName = Borland.Vcl.Units.SysUtils.Trim(Datenmodul.DataModule1.ADOQAllgemain.Fields.get_Fields(4).Text);
                feeNames = feeNames + "\r" + feeName;
              }
              Datenmodul.DataModule1.ADOQAllgemain.Next();
            }
            // The prompt appears only when such fees exist. Focus moves to EAuszugKonto1_1 only
            // after the prompt, whatever the answer.
            if (Datenmodul.DataModule1.ADOQAllgemain.RecordCount != 0) {
              answer = System.Windows.Forms.MessageBox.Show("Serviceentgelt für diesen Vorgang jetzt verbuchen?" + "\r" + feeNames, "Programm ohne Namen", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
              if (answer == System.Windows.Forms.DialogResult.Yes) {
                bookingParam1 = "";
                bookingParam2 = "";
                // Called with two empty strings passed by reference. The success message follows
                // once it returns, and the strings are not read afterwards.
                Buchung_Serviceentgelt.BuchungServiceentgelt.ServiceentgeltBuchen(ref bookingParam1, ref bookingParam2);
                Borland.Vcl.Units.Dialogs.ShowMessage("Serviceentgelte wurden verbucht!");
              } else {
                Borland.Vcl.Units.Dialogs.ShowMessage("Serviceentgelte werden nicht verbucht!");
              }
              EAuszugKonto1_1.SetFocus();
              EAuszugKonto1_1.SelectAll();
            }
          }
        }
      }
    }
  }
}

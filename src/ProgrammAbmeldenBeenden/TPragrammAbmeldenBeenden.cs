/*
 * Logs the current user out by returning the shared main form to its startup state and handing
 * control back to the login form. BenutzerAbmelden works directly on the global FHauptformular and
 * FStartformular instances, so both forms must already exist when it is called. It hides the
 * content panels, clears the flags that record which list, detail, edit and search views are open,
 * and empties the search controls. It then collapses the menu sub-items and moves the menu group
 * panels back to fixed positions. Finally it shows the login form with an empty password field and
 * hides the main form. The nested Meta class supplies the TDataModule metaclass data for this
 * type.
 */
using System.Windows.Forms;
using Borland.Vcl;


namespace ProgrammAbmeldenBeenden
{
  /// <summary>
  /// The attribute ties this class to the Delphi unit name it belongs to, alongside the VCL for
  /// .NET base classes it uses.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("ProgrammAbmeldenBeenden")]
  public class TPragrammAbmeldenBeenden : TDataModule
  {
    /// <summary>
    /// Standard owner constructor; AOwner is passed to TDataModule, which creates the module with
    /// that component as its owner.
    /// </summary>
    public TPragrammAbmeldenBeenden(System.ComponentModel.Component AOwner) : base(AOwner) {}
    
    /// <summary>
    /// CreateNew overload, exposed under that identifier to Delphi callers; Dummy defaults to 0
    /// and, like a, is passed unchanged to the base constructor.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TPragrammAbmeldenBeenden(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(default(TCreateNewDataModule)), System.Runtime.InteropServices.In] TCreateNewDataModule a) : base(AOwner, Dummy, a) {}
    
    /// <summary>
    /// Changes only shared UI state and does no session or database work itself; it can be called
    /// again without harm because every step assigns a fixed value.
    /// </summary>
    public void BenutzerAbmelden(ref string User)
    {
      // Hide every work-area panel first, so none of the last user's data stays on screen when the
      // next user logs in.
      Hauptformular.Units.Hauptformular.FHauptformular.PVorgangsverwaltung2.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PKunden.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PMerkmaleReisetypen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PVeranstalter.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltungBuchhaltung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PKontenrahmen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PControlling.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PKostenrahmen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PFiliale.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PMitarbeiterverwaltung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PUnterkuenfte.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PLeistungsartReiseziele.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PTermine.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PBarverkauf.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PGebuehrenordnung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PMarketing2.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PParameter.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.PKundeFahrzeug.Visible = false;
      // From here the form's boolean view and search flags are cleared, so after the next login
      // the main form treats no list, detail, edit or search view as open. Some flags are assigned
      // more than once in this sequence, and the last assignment to each one decides its value.
      Hauptformular.Units.Hauptformular.FHauptformular.TerminVorgangAnzeigen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
      // The start panel is made visible, so it is the only work-area panel shown once the main
      // form appears again.
      Hauptformular.Units.Hauptformular.FHauptformular.PStartpanel.Visible = true;
      Hauptformular.Units.Hauptformular.FHauptformular.startpanel = true;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Kundensuche = false;
      Hauptformular.Units.Hauptformular.FHauptformular.KundeAPSuche = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Leistung_Suchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterAPSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.ReisezielSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.MitarbeiterSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.FilialeSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.TerminSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.BarverkaufSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.BankSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.KontenrahmenSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.AuszugSuchen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
      Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Filiale = false;
      Hauptformular.Units.Hauptformular.FHauptformular.FilialeBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Detail = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Kunde_AP = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Notiz = false;
      Hauptformular.Units.Hauptformular.FHauptformular.KundeBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Unterkunft = false;
      Hauptformular.Units.Hauptformular.FHauptformular.UnterkunftBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Termin = false;
      Hauptformular.Units.Hauptformular.FHauptformular.TerminBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Vorgang = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangAbbrechen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_AP = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VeranstalterBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Detail = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Bank = false;
      Hauptformular.Units.Hauptformular.FHauptformular.BankBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Auszug_Detail = false;
      Hauptformular.Units.Hauptformular.FHauptformular.AuszugBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Parameter = false;
      Hauptformular.Units.Hauptformular.FHauptformular.ParameterBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Kunde_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Vorgang_Leistung = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangReisende = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Veranstalter_Prov = false;
      Hauptformular.Units.Hauptformular.FHauptformular.LeistungsartDetail = false;
      Hauptformular.Units.Hauptformular.FHauptformular.ReisezielDetail = false;
      Hauptformular.Units.Hauptformular.FHauptformular.UntekunftListe = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Kontenrahmen = false;
      Hauptformular.Units.Hauptformular.FHauptformular.AuszugListe = false;
      Hauptformular.Units.Hauptformular.FHauptformular.startpanel = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf = false;
      Hauptformular.Units.Hauptformular.FHauptformular.BarverkaufBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Serviceentgelt = false;
      Hauptformular.Units.Hauptformular.FHauptformular.ServiceentgeltBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Mitarbeiter_Detail = false;
      Hauptformular.Units.Hauptformular.FHauptformular.MitarbeiterBearbeiten = false;
      Hauptformular.Units.Hauptformular.FHauptformular.Barverkauf_Liste = false;
      Hauptformular.Units.Hauptformular.FHauptformular.KontorahmenKategorie = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangAnzeigen = false;
      // Empty the free-text search box and the search combo box, including its item list, so
      // earlier search terms and choices are not offered to the next user.
      Hauptformular.Units.Hauptformular.FHauptformular.ESuchen.Text = "";
      Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Text = "";
      Hauptformular.Units.Hauptformular.FHauptformular.ComBSuche.Items.Clear();
      // Hide the submenu entries under each menu group. The *Click flags placed between the groups
      // are reset together with that group's items, so each group starts collapsed.
      Hauptformular.Units.Hauptformular.FHauptformular.IMerkmale.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IVeranstalter.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.ILeistungsart.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IUnterkuenfte.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IGebuehrenordnung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.VorgangsverwaltungClick = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IKontenrahmen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IAuswertung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IControlling.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IKostenrahmen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.ICAuswertung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.BuchhaltungClick = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IUmsatzBuchungen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IUmsatzBarverkauf.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IKunden.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IBuchungen.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IStBarverkauf.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.StatistikClick = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IMitarbeiterverwaltung.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IFiliale.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.IParameter.Visible = false;
      Hauptformular.Units.Hauptformular.FHauptformular.EinstellungenClick = false;
      // Restore the stacked menu layout for the collapsed state. Each group panel sits at a fixed
      // Top offset: 39, 72, 105, 138 and 171 are 33 pixels apart, then 205 and 239 are 34 apart.
      // Expanding a group elsewhere can shift these panels, so they are reset here. Any new menu
      // group needs a matching position in this list.
      Hauptformular.Units.Hauptformular.FHauptformular.PBarVK.Top = 39;
      Hauptformular.Units.Hauptformular.FHauptformular.PKundenverwaltung.Top = 72;
      Hauptformular.Units.Hauptformular.FHauptformular.PMenueTermine.Top = 105;
      Hauptformular.Units.Hauptformular.FHauptformular.PBuchhaltung.Top = 138;
      Hauptformular.Units.Hauptformular.FHauptformular.PStatistiken.Top = 171;
      Hauptformular.Units.Hauptformular.FHauptformular.PMarketing.Top = 205;
      Hauptformular.Units.Hauptformular.FHauptformular.PGrundeinstellungen.Top = 239;
      // Bring the login form back. The password field is cleared after the form is shown, so the
      // last user's password is never filled in for the next login.
      Anmeldung.Units.Anmeldung.FStartformular.Visible = true;
      Anmeldung.Units.Anmeldung.FStartformular.Show();
      Anmeldung.Units.Anmeldung.FStartformular.EPasswort.Text = "";
      // The main form is hidden last, after the login form is already visible, so it stays off
      // screen until a new login makes it visible again.
      Hauptformular.Units.Hauptformular.FHauptformular.Visible = false;
    }
    
    public void ProgrammBeenden()
    {
    }

    /// <summary>
    /// Metaclass companion required by the VCL for .NET class model. It hides the base Meta, so
    /// class-reference code that asks this type for its Meta gets one that describes
    /// TPragrammAbmeldenBeenden instead of TDataModule.
    /// </summary>
    public new class Meta : TDataModule.Meta
    {
      /// <summary>
      /// Single shared metaclass object, created once when the type is initialised and exposed for
      /// class-reference lookups.
      /// </summary>
      public static new Meta Instance = new Meta();

      public Meta()
      {
        // Records the runtime type handle that the base Meta uses to identify which concrete class
        // it describes.
        FInstanceTypeHandle = typeof(TPragrammAbmeldenBeenden).TypeHandle;
      }
    }
  }
}

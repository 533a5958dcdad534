/*
 * Holds one shared reference to a TParameterAbreise_Ankunftsliste instance in a static field, so
 * other code can reach that object through the class name without passing it around.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;

using Datenmodul;
using Borland.Vcl.Units;
using Hauptformular;
using Reportformular;
using ZahlungenNachBuchungsdatumUndReisedatumUnit;
using AnkunftslisteUnit;
using AbreiselisteUnit;
using VorgaengeNachReisedatumUnit;
using VorgaengeNachBuchungsdatumUndReisedatumUnit;
using BuchungenNachReisedatumUnit;
using BuchungenNachBuchungsdatum3Unit;
using IATAListeUnit;
using UmsatzNachReisedatumMonatUnit;
using UmsatzNachBuchungsdatumMonatUnit;
using UmsatzMitarbeiterNachReisedatumUnit;
using UmsatzMitarbeiterNachBuchungsdatumUnit;
using UmsatzFilialeMitarbeiterNachReisedatumUnit;
using UmsatzFilialeMitarbeiterNachReisedatumGebuchtAmUnit;
using UmsatzFilialeMitarbeiterNachBuchungsdatumUnit;
using BudgetierungUnit;
using VergleichsUmsaetzeNachVeranstalterUnit;
using GeburtstagslisteUnit;
using GeburtstagslisteAPUnit;
using GeburtstagslisteAP_KDUnit;
using AnzahlVorgaengeNachBuchungsdatumMitarbeiterUnit;
using BudgetierungEingabedatumUnit;
using BudgetierungEingabedatumMitarbeiterUnit;
using AnzahlVorgaengeNachReisedatumMitarbeiterUnit;
using KundendatenNachFilialeUnit;
using KundendatenNachMarketingaktionUnit;

using Borland.Wrapper.CrystalDecisions.Windows.Forms.Units;
using Datenmodul.Units;
using ParameterAbreiseAnkunftslisteUnit.Units;


namespace ParameterAbreiseAnkunftslisteUnit {
namespace Units {
	/// <summary>
	/// Sealed and holding only a static member, the class carries no per-instance state, but
	/// instances can still be created because no constructor is declared to prevent it.
	/// </summary>
	public sealed class ParameterAbreiseAnkunftslisteUnit {
		/// <summary>
		/// The field is static and not initialized here, so it starts as null, and every reader
		/// sees the same reference; a read before any assignment yields null.
		/// </summary>
		public static TParameterAbreise_Ankunftsliste ParameterAbreise_Ankunftsliste;
	}
	

}
}

namespace ZahlungenNachBuchungsdatumUndReisedatumUnit
{
	using CrystalDecisions.CrystalReports.Engine;


	/// <summary>
	/// Strongly typed report class; its layout and fields come from the report definition, not from
	/// code here.
	/// </summary>
	public class ZahlungenNachBuchungsdatumUndReisedatum : ReportClass
	{
	}
}

/*
 * Declares a VCL form that holds a Crystal Reports viewer component and, when FormShow runs, lets
 * that viewer accept docked controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Vcl.Design.DesignEditors;
using Borland.Wrapper;

namespace Reportformular
{
	/// <summary>
	/// TForm1
	/// </summary>
	[TUnitName("Reportformular")]
	public class TForm1 : TForm
	{
		#region Component Designer variables
		public Borland.Wrapper.CrystalDecisions.Windows.Forms.TImpCrystalReportViewer ImpCrystalReportViewer1;
		#endregion
		#region Methods
		/// <summary>
		/// Sets DockSite on the viewer each time it is called; Sender is not used.
		/// </summary>
		public void FormShow(Object Sender)
		{
			ImpCrystalReportViewer1.DockSite = true;
		}

		#region Construction and Destruction
		public TForm1(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		#region [TIdentifier("CreateNew")]
		/// <summary>
		/// CreateNew variant that forwards its arguments to TForm without further setup.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TForm1(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue(TCreateNewForm.__a)] [System.Runtime.InteropServices.In] TCreateNewForm a) : base(AOwner, Dummy, a)
		{
		}
		#endregion
		#endregion
		#endregion

		/// <summary>
		/// Meta records the TForm1 type handle, with one static Instance created on type
		/// initialization.
		/// </summary>
		public new class Meta : TForm.Meta
		{
			public static new Meta Instance = new Meta();

			public Meta()
			{
				FInstanceTypeHandle = typeof(TForm1).TypeHandle;
			}
		}
	}
}

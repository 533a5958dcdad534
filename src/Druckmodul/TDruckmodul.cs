using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using CrystalDecisions.Windows.Forms;
using Druckmodul.Units;

namespace Druckmodul
{
	[TUnitName("Druckmodul")]
	public class TDruckmodul : TDataModule
	{
		static TDruckmodul()
		{
			// Forces the Druckmodul unit's static initialization to run before any TDruckmodul
			// member is used, so unit-level state exists when the module is created.
			RuntimeHelpers.RunClassConstructor(typeof(Druckmodul.Units.Druckmodul).TypeHandle);
		}

		public TDruckmodul(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Exposed under the Delphi name CreateNew; Dummy and a are passed unchanged to the
		/// TDataModule base constructor.
		/// </summary>
		[TIdentifier("CreateNew")]
        public TDruckmodul(System.ComponentModel.Component AOwner, System.Int32 Dummy = 0, [In] __nc9517ec8e1f70ab85f638fd0 a = 0)
            : base(AOwner, Dummy, a)
        {
        }
	}
}

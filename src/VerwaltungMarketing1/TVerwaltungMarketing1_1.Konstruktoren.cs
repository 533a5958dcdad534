/*
 * Supplies the data module's constructors and metaclass. The static constructor first runs the
 * static initializer of the VerwaltungMarketing1 unit class, and Meta binds its singleton to this
 * type's handle.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VerwaltungMarketing1
{
    [TUnitName("VerwaltungMarketing1")]
    public partial class TVerwaltungMarketing1_1 : TDataModule
    {
        static TVerwaltungMarketing1_1()
        {
            RuntimeHelpers.RunClassConstructor(typeof(VerwaltungMarketing1.Units.VerwaltungMarketing1).TypeHandle);
        }

        public TVerwaltungMarketing1_1(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// The CreateNew constructor passes its Dummy and mode arguments unchanged to the base
        /// class.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TVerwaltungMarketing1_1(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCreateNewDataModule)0)] TCreateNewDataModule a) : base(AOwner, Dummy, a)
        {
        }

        public new class Meta : TDataModule.Meta
        {
            /// <summary>
            /// One shared Meta instance, created when the class is first initialized.
            /// </summary>
            public static new Meta Instance = new Meta();

            public Meta()
            {
                FInstanceTypeHandle = typeof(TVerwaltungMarketing1_1).TypeHandle;
            }
        }
    }
}

// Stand-in for the VCL.NET runtime: namespaces that the project's files import but take no type from.
// A using of a namespace must find it, so each holds one empty type. Inside namespace Borland.Vcl these
// names (Graphics, Forms, Controls, Dialogs, ...) are namespaces: stub code there qualifies such names.

namespace Borland.Delphi.System { internal static class __Namespace { } }
namespace Borland.Delphi.SysInit { internal static class __Namespace { } }
namespace Borland.Delphi.Components { internal static class __Namespace { } }
namespace Borland.VclInterop { internal static class __Namespace { } }
namespace Borland.VclRtl { internal static class __Namespace { } }
namespace Borland.VclDbRtl { internal static class __Namespace { } }
namespace Borland.VclDbRtl.Units { internal static class __Namespace { } }
namespace Borland.VclDbCtrls { internal static class __Namespace { } }
namespace Borland.VclAdoDb { internal static class __Namespace { } }
namespace Borland.VclAdoDb.Units { internal static class __Namespace { } }
namespace Borland.VclDSnap { internal static class __Namespace { } }
namespace Borland.Vcl.Windows { internal static class __Namespace { } }
namespace Borland.Vcl.Windows.Libraries { internal static class __Namespace { } }
namespace Borland.Vcl.Classes { internal static class __Namespace { } }
namespace Borland.Vcl.Db { internal static class __Namespace { } }
namespace Borland.Vcl.Design.DesignEditors { internal static class __Namespace { } }
namespace Borland.Vcl.Designtime { internal static class __Namespace { } }
namespace Borland.Vcl.Variants { internal static class __Namespace { } }
namespace Borland.Vcl.Types { internal static class __Namespace { } }
namespace Borland.Vcl.SysUtils { internal static class __Namespace { } }
namespace Borland.Vcl.SysInit { internal static class __Namespace { } }
namespace Borland.Vcl.StdVcl { internal static class __Namespace { } }
namespace Borland.Vcl.StdCtrls { internal static class __Namespace { } }
namespace Borland.Vcl.Snap { internal static class __Namespace { } }
namespace Borland.Vcl.Messages { internal static class __Namespace { } }
namespace Borland.Vcl.Menus { internal static class __Namespace { } }
namespace Borland.Vcl.Mask { internal static class __Namespace { } }
namespace Borland.Vcl.Interfaces { internal static class __Namespace { } }
namespace Borland.Vcl.Grids { internal static class __Namespace { } }
namespace Borland.Vcl.Graphics { internal static class __Namespace { } }
namespace Borland.Vcl.Forms { internal static class __Namespace { } }
namespace Borland.Vcl.ExtCtrls { internal static class __Namespace { } }
namespace Borland.Vcl.Dialogs { internal static class __Namespace { } }
namespace Borland.Vcl.DbCtrls { internal static class __Namespace { } }
namespace Borland.Vcl.DBGrids { internal static class __Namespace { } }
namespace Borland.Vcl.Controls { internal static class __Namespace { } }
namespace Borland.Vcl.Consts { internal static class __Namespace { } }
namespace Borland.Vcl.Comobj { internal static class __Namespace { } }
namespace Borland.Vcl.ComCtrls { internal static class __Namespace { } }
namespace Borland.Vcl.ComConst { internal static class __Namespace { } }
namespace Borland.Vcl.Buttons { internal static class __Namespace { } }
namespace Borland.Vcl.AxCtrls { internal static class __Namespace { } }
namespace Borland.Vcl.AdoDB { internal static class __Namespace { } }
namespace Borland.Vcl.ADODB { internal static class __Namespace { } }

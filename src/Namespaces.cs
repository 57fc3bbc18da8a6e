// Namespaces imported by using directives that hold no type of their own.

namespace MIROZA.IC { }

namespace MIROZA.IC.HC32 { }

namespace MIROZA.P400Code { }

namespace MIROZA.P400Code.UpdateStatusCode { }

// Must hold no type named Utils (P400RemoteFile.cs uses MIROZA.SolleTro.Utils unqualified).
namespace MIROZA.P400Code.Utils { }

namespace MIROZA.CH55X { }

namespace MIROZA.OtherForm { }

namespace MIROZA.USBHID { }

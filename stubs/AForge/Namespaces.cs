// Stand-in for AForge.NET: namespaces that the program names only in `using` directives
// (AForge.Video, AForge.Video.DirectShow, AForge.Video.VFW, AForge.Math.Geometry, AForge.Controls).
// No type of these namespaces is used; a namespace exists for another assembly only if
// the stubs assembly contains a type in it, so each gets one internal, empty marker class.
// Internal types are enough: the C# compiler builds the namespaces of a referenced
// assembly from all its type definitions, public or not (checked with a net48 project).
// Note: because AForge.Math exists, code inside namespace AForge.* must write System.Math.

namespace AForge.Video
{
    internal static class AForgeVideoNamespaceMarker { }
}

namespace AForge.Video.DirectShow
{
    internal static class AForgeVideoDirectShowNamespaceMarker { }
}

namespace AForge.Video.VFW
{
    internal static class AForgeVideoVFWNamespaceMarker { }
}

namespace AForge.Math.Geometry
{
    internal static class AForgeMathGeometryNamespaceMarker { }
}

namespace AForge.Controls
{
    internal static class AForgeControlsNamespaceMarker { }
}

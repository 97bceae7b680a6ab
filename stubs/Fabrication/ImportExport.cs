// Stand-in for the Autodesk Fabrication API (the CAD host cannot be had here): the import/export namespace, which the add-in imports but does not use.
namespace Autodesk.Fabrication.ImportExport;

internal static class NamespaceMarker
{
}

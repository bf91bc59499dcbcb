// Stand-in for the namespace ExcelLibrary (a spreadsheet library not served by any registry).
// SelectReport only names it in a using directive; a namespace exists in C# once it holds a type.
namespace ExcelLibrary
{
    internal static class NamespaceStandIn
    {
    }
}

// Stand-in for the namespace C1.Win.C1Chart (ComponentOne chart, not served by any registry).
// SelectReport only names it in a using directive; a namespace exists in C# once it holds a
// type, so it holds one empty type.
namespace C1.Win.C1Chart
{
    internal static class NamespaceStandIn
    {
    }
}

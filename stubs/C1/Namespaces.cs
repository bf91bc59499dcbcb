// Stand-ins for the namespaces C1.Win.C1Chart and C1.Win.C1FlexGrid (ComponentOne chart and grid,
// not served by any registry). SelectReport only names them in using directives; a namespace
// exists in C# once it holds a type, so each holds one empty type.
namespace C1.Win.C1Chart
{
    internal static class NamespaceStandIn
    {
    }
}

namespace C1.Win.C1FlexGrid
{
    internal static class NamespaceStandIn
    {
    }
}

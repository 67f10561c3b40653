// Stand-in for the DotNetBarcode library: BraneTor names the namespace in a using and uses nothing from it.
// An empty namespace is not written into the assembly, so it holds one empty type.
namespace DotNetBarcode { internal static class NamespaceHolder { } }

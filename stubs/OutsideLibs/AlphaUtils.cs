// Stand-in for the AlphaUtils library: SoftItem names the namespace in a using and uses nothing from it.
// An empty namespace is not written into the assembly, so it holds one empty type.
namespace AlphaUtils { internal static class NamespaceHolder { } }

using Soneta.Types;

namespace SonetaAddon;

/// <summary>
/// Keeps a reference to Soneta.Types in the assembly.
/// </summary>
public static class EnsureSonetaTypesReferenceClass
{
    private static readonly FromTo EnsureSonetaTypesReferenceVariable;
}

// Stand-in for the obfuscator's runtime. It reveals no hidden text: DecryptStringResource gives
// a token that names the id, so equal ids give equal strings. DecryptAndVerify, an opaque
// predicate, gives per id the value under which the guarded code runs. TypeResolver resolves a
// type token to the type it names, the declaring type of the method that calls it (the one whose
// static constructor makes the licence check), whatever this build's token table holds.
namespace ProcessMemory
{
  /// <summary>Stand-in for the obfuscator's string and control-flow runtime.</summary>
  public static class ProcessMemoryPatcher
  {
    /// <summary>Returns a token for the hidden string <paramref name="id"/>, e.g. "#372224".</summary>
    public static string DecryptStringResource(int id)
    {
      return "#" + id;
    }

    /// <summary>The ids whose guarded code runs when the predicate is false (the call site returns on true).</summary>
    private static readonly int[] RunsOnFalse = { 4456, 4464, 4472, 4476, 4480, 4488, 4492 };

    /// <summary>The opaque predicate: the value under which the guarded code runs.</summary>
    public static bool DecryptAndVerify(int id)
    {
      return System.Array.IndexOf(RunsOnFalse, id) < 0;
    }
  }
}

namespace LicenseResources
{
  /// <summary>Stand-in for the obfuscator's type-token resolver.</summary>
  public static class TypeResolver
  {
    /// <summary>Resolves a type token to the type it names: the calling method's declaring type.</summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.RuntimeTypeHandle ResolveTypeHandle(int token)
    {
      return new System.Diagnostics.StackFrame(1).GetMethod().DeclaringType.TypeHandle;
    }
  }
}

using System.Reflection;
using System.Runtime.CompilerServices;

/// <summary>
/// Stores version and variable related to the built.
/// </summary>
internal sealed class ThisAssembly
{
    /// <summary>
    /// The major.minor.patch version from AssemblyVersion used by .NET assembly loader.
    /// </summary>
    internal const string AssemblyVersion = "4.2.0.0";
    /// <summary>
    /// The major.minor.patch version from AssemblyFileVersion.
    /// </summary>
    internal const string AssemblyFileVersion = "4.2.1";
    /// <summary>
    /// The major.minor.patch version from AssemblyInformationalVersion.
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.2.1-beta0";
    /// <summary>
    /// The AssemblyName
    /// </summary>
    internal const string AssemblyName = "SharpDX.Desktop";
    /// <summary>
    /// The AssemblyTitle.
    /// </summary>
    internal const string AssemblyTitle = "SharpDX.Desktop";
    /// <summary>
    /// The AssemblyConfiguration.
    /// </summary>
    internal const string AssemblyConfiguration = "Debug";
    /// <summary>
    /// The public key of the assembly.
    /// </summary>
    internal const string PublicKey = "002400000480000094000000060200000024000052534131000400000100010089244284366b707bf34f6c17b99c12eb8cf2929cf10397740d1ae123f4aece873b7a5246af2f3e2f9d011d483ac16bbb3e052a9bd2528c73b46a80c65cdc3494d265b04d3d6aa240c994415d456e4c6d05f27cea4715edd08e46805c1537cf8af48771f99e5fbbde6dc7965dc0c8fecf04e106e342e8a20013eddb448be5dbd6";
    /// <summary>
    /// The public key token of the assembly.
    /// </summary>
    internal const string PublicKeyToken = "625d9537be939091";
    /// <summary>
    /// The RootNamespace.
    /// </summary>
    internal const string RootNamespace = "SharpDX.Desktop";

    /// <summary>
    /// The private constructor keeps this class from being instantiated, so it only serves as a
    /// holder for const values. Because these are const strings, the compiler copies them into
    /// every caller at build time, so a caller compiled against an older build keeps the old values
    /// until it is rebuilt.
    /// </summary>
    private ThisAssembly()
    {
    }
}

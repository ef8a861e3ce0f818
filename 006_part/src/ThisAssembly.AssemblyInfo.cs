#pragma warning disable 1591

internal sealed class ThisAssembly
{
    /// <summary>
    /// Assembly version.
    /// </summary>
    internal const string AssemblyVersion = "4.2.0.0";

    /// <summary>
    /// Assembly file version.
    /// </summary>
    internal const string AssemblyFileVersion = "4.2.1";

    /// <summary>
    /// Assembly informational version.
    /// </summary>
    internal const string AssemblyInformationalVersion = "4.2.1-beta0";

    /// <summary>
    /// Assembly name.
    /// </summary>
    internal const string AssemblyName = "SharpDX.DirectSound";

    /// <summary>
    /// Assembly title.
    /// </summary>
    internal const string AssemblyTitle = "SharpDX.DirectSound";

    /// <summary>
    /// Assembly configuration.
    /// </summary>
    internal const string AssemblyConfiguration = "Debug";

    /// <summary>
    /// Public RSA key.
    /// </summary>
    internal const string PublicKey = "002400000480000094000000060200000024000052534131000400000100010089244284366b707bf34f6c17b99c12eb8cf2929cf10397740d1ae123f4aece873b7a5246af2f3e2f9d011d483ac16bbb3e052a9bd2528c73b46a80c65cdc3494d265b04d3d6aa240c994415d456e4c6d05f27cea4715edd08e46805c1537cf8af48771f99e5fbbde6dc7965dc0c8fecf04e106e342e8a20013eddb448be5dbd6";

    /// <summary>
    /// Public key token.
    /// </summary>
    internal const string PublicKeyToken = "625d9537be939091";

    /// <summary>
    /// Root namespace.
    /// </summary>
    internal const string RootNamespace = "SharpDX.DirectSound";

    private ThisAssembly()
    {
    }
}

#pragma warning restore 1591

namespace SharpDX.XInput
{
    /// <summary>
    /// Defines build information for this assembly.
    /// </summary>
    internal sealed class ThisAssembly
    {
        /// <summary>
        /// The assembly version (see below).
        /// </summary>
        internal const string AssemblyVersion = "4.2.0.0";

        /// <summary>
        /// The file version is computed from the major minor build (but not revision) of <see cref="AssemblyVersion"/>. Example: "3.1.2", or "3.1.2-beta4"
        /// </summary>
        internal const string AssemblyFileVersion = "4.2.1";

        /// <summary>
        /// The informational version is the <see cref="AssemblyFileVersion"/> with any pre-release part in it too. Example: "3.1.2", "3.1.2-beta4" or "3.1.0-299-g3c7cecc".
        /// </summary>
        internal const string AssemblyInformationalVersion = "4.2.1-beta0";

        /// <summary>
        /// The assembly name. Example: "SharpFont"
        /// </summary>
        internal const string AssemblyName = "SharpDX.XInput";

        /// <summary>
        /// The assembly title. Example: "SharpFont .NET Framework 4.0 library".
        /// </summary>
        internal const string AssemblyTitle = "SharpDX.XInput";

        /// <summary>
        /// The assembly configuration. Example: "Debug"
        /// </summary>
        internal const string AssemblyConfiguration = "Debug";

        /// <summary>
        /// The full strong-name public key as a hex string. It must stay in step with
        /// PublicKeyToken, because the token is derived from this key and changing one alone leaves
        /// them inconsistent.
        /// </summary>
        internal const string PublicKey = "002400000480000094000000060200000024000052534131000400000100010089244284366b707bf34f6c17b99c12eb8cf2929cf10397740d1ae123f4aece873b7a5246af2f3e2f9d011d483ac16bbb3e052a9bd2528c73b46a80c65cdc3494d265b04d3d6aa240c994415d456e4c6d05f27cea4715edd08e46805c1537cf8af48771f99e5fbbde6dc7965dc0c8fecf04e106e342e8a20013eddb448be5dbd6";

        /// <summary>
        /// Sixteen hex characters, that is eight bytes, taken from the SHA-1 hash of PublicKey as
        /// strong-name tokens are defined.
        /// </summary>
        internal const string PublicKeyToken = "625d9537be939091";

        /// <summary>
        /// The root namespace. Deprecated.
        /// </summary>
        internal const string RootNamespace = "SharpDX.XInput";

        /// <summary>
        /// The private constructor keeps this class from being instantiated, so it only serves as a
        /// holder for constants referenced as ThisAssembly.Name.
        /// </summary>
        private ThisAssembly()
        {
        }
    }
}

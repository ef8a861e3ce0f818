namespace SharpDX.WIC
{
    /// <summary>
    /// Describes the kind of webp frame properties.
    /// </summary>
    public enum WebpAnmfProperties
    {
        /// <summary>
        /// Frame duration.
        /// </summary>
        WebpAnmfFrameDuration = 1,
    }
}

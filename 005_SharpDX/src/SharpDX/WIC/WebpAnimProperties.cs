namespace SharpDX.WIC
{
    /// <summary>
    /// Describes the kind of webp image properties.
    /// </summary>
    public enum WebpAnimProperties
    {
        /// <summary>
        /// Loop count.
        /// </summary>
        WebpAnimLoopCount = 1,
    }
}

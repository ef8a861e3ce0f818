namespace SharpDX.WIC
{
    /// <summary>
    /// Describes the kind of heif properties.
    /// </summary>
    public enum HeifProperties
    {
        /// <summary>
        /// Orientation of the image, see EXIF Orientation Tag (0x0112).
        /// </summary>
        HeifOrientation = 1,
    }
}

namespace CoolPrintPreview {
    /// <summary>
    /// Zoom mode enumeration possible values
    /// </summary>
    internal enum ZoomMode {
        /// <summary>
        /// Default value is ActualSize, since it is zero.
        /// </summary>
        ActualSize,
        FullPage,
        PageWidth,
        TwoPages,
        Custom
    }
}

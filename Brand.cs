namespace DockSample {
    public enum Brand {
        /// <summary>
        /// Only one brand exists, so every default Brand value is TORRAVIO.
        /// </summary>
        TORRAVIO
    }
}

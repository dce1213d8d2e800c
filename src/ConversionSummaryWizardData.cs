namespace WizardData
{
    /// <summary>
    /// The Wizard data holder for the conversion summary page
    /// </summary>
    public class ConversionSummaryWizardData : WizardData
    {
        #region Variables

        // a holder for the conversion summary
        private string conversionSummary = string.Empty;
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the summary of the conversion.
        /// </summary>
        public string ConversionSummary
        {
            // The summary lives only for the session and is never persisted.
            get { return conversionSummary; }
            set { conversionSummary = value; }
        }

        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected override string Keybase
        {
            // An empty keybase is harmless here, since neither read nor write opens a key.
            get { return string.Empty; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the sub data items from the registry.
        /// </summary>
        public override void ReadFromRegistry()
        {
        }

        /// <summary>
        /// Writes the sub data items to the registry.
        /// </summary>
        public override void WriteToRegistry()
        {
        }

        #endregion
    }
}

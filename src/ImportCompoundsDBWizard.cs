namespace WizardData
{
    /// <summary>
    /// Used when Importing compounds from the openning function of the compounds database manager.
    /// </summary>
    public class ImportCompoundsDBWizard : ImportWizardData
    {
        #region Constructor and destructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportCompoundsDBWizard(bool showIonDetailsPage)
            : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportCompoundsDBWizard() : base()
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected override string Keybase
        {
            // This shares its keybase with ImportMSMethodsWizardData, so both wizards open the
            // same registry key.
            get { return "ImportMSMethodsWizardData"; }
        }

        /// <summary>
        /// Reads the member variables from the registry
        /// </summary>
        public override void ReadFromRegistry()
        {
            // The key is opened, and created if missing, but no value is read or written.
            GetRegKey();
        }

        /// <summary>
        /// Writes the member variables to the registry
        /// </summary>
        public override void WriteToRegistry()
        {
            GetRegKey();
        }

        #endregion
    }
}

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from MS methods
    /// </summary>
    public class ImportMSMethodsWizardData : ImportBaseFilesWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportMSMethodsWizardData(bool showIonDetailsPage, System.Text.RegularExpressions.Regex fileFilter)
            : base(showIonDetailsPage, fileFilter)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportMSMethodsWizardData()
            : base()
        {
        }

        #endregion 

        #region Members

        /// <summary>
        /// Gets the keybase used to store this wizards settings
        /// </summary>
        protected override string Keybase
        {
            // The same key as ImportCompoundsDBWizard, so CurrentPath and InstrumentTitle are
            // shared with it.
            get { return "ImportMSMethodsWizardData"; }
        }

        #endregion
    }
}

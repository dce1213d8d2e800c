using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from Instrument Vendor
    /// libraries.
    /// </summary>
    public class ImportNistLibraryWizardData : ImportBaseDirectoryWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportNistLibraryWizardData(bool showIonDetailsPage)
            : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportNistLibraryWizardData()
            : base()
        {
        }

        #endregion 

        #region Members

        /// <summary>
        /// mode to put the compounds and ions in, e.g. single analysis
        /// </summary>
        protected ImporterClassLibrary.LibraryImporter.IMPORT_MODE importMode;

        /// <summary>
        /// Gets the keybase used to store this wizards settings
        /// </summary>
        protected override string Keybase
        {
            // Only the directory name from the base class is persisted under this key.
            get { return "ImportNistLibraryWizardData"; }
        }

        /// <summary>
        /// Gets or sets the import mode.
        /// </summary>
        public ImporterClassLibrary.LibraryImporter.IMPORT_MODE ImportMode
        {
            get { return importMode; }
            set { importMode = value; }
        }

        #endregion
    }
}

using CompoundDatabaseClassLibrary;
using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from Masslynx libraries
    /// </summary>
    public class ImportMassLynxLibraryWizardData : ImportBaseFileWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportMassLynxLibraryWizardData(bool showIonDetailsPage) : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportMassLynxLibraryWizardData() : base()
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
            // Only the file name from the base class is persisted; the import mode is kept in
            // memory.
            get { return "ImportMassLynxLibraryWizardData"; }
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

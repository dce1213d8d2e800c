using System.Text.RegularExpressions;


namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from a quan Optimise directory
    /// </summary>
    public class ImportQuanOptimiseDirectoryWizardData : ImportBaseDirectoryWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportQuanOptimiseDirectoryWizardData(bool showIonDetailsPage, Regex fileFilter)
            : base(showIonDetailsPage, fileFilter)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportQuanOptimiseDirectoryWizardData(bool showIonDetailsPage)
            : base(showIonDetailsPage)
        {
        }
        
        /// <summary>
        /// Constructor
        /// </summary>
        public ImportQuanOptimiseDirectoryWizardData()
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
            // Each directory wizard has its own keybase, so its last directory is kept apart from
            // the others.
            get { return "ImportQuanOptimiseDirectoryWizardData"; }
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

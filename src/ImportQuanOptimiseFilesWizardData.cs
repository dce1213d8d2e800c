using System.Text.RegularExpressions;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from a quan Optimise files
    /// </summary>
    public class ImportQuanOptimiseFilesWizardData : ImportBaseFilesWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportQuanOptimiseFilesWizardData(bool showIonDetailsPage, Regex fileFilter)
            : base(showIonDetailsPage, fileFilter)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportQuanOptimiseFilesWizardData(bool showIonDetailsPage)
            : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ImportQuanOptimiseFilesWizardData()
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
            // CurrentPath and the instrument title are stored under this key, apart from the MS
            // methods wizard.
            get { return "ImportQuanOptimiseFilesWizardData"; }
        }

        #endregion
    }
}

using CompoundDatabaseClassLibrary;
using ConeVoltageConversionClassLibrary;
using Microsoft.Win32;
using UtilityClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing stuff from a single file.  Some methods of import
    /// for example a single MS Method, a single quan method, a library, require the user to select
    /// a file rather than a directory.
    /// </summary>
    public abstract class ImportBaseFileWizardData : ImportWizardData
    {
        #region Members

        /// <summary>
        /// Gets or sets the import filename
        /// </summary>
        public string ImportFileName
        {
            get { return importFileName; }
            set { importFileName = value; }
        }

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseFileWizardData(bool showIonDetailsPage) : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseFileWizardData() : base()
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the member variables from the registry
        /// </summary>
        public override void ReadFromRegistry()
        {
            RegistryKey key = GetRegKey();

            // The compound-only import and the full import with ion details keep separate stored
            // file names under the same keybase.
            if (showIonDetailsPage == true)
            {
                // This branch depends on showIonDetailsPage having been set before the base
                // constructor's read; through the parameterless constructor the flag is false and
                // no read runs.
                ImportFileName = GetString(key, "ImportFileName", "");
            }
            else
            {
                ImportFileName = GetString(key, "ImportFileNameCompoundsOnly", "");
            }
        }

        /// <summary>
        /// Writes the member variables from to the registry
        /// </summary>
        public override void WriteToRegistry()
        {
            RegistryKey key = GetRegKey();

            // An empty name is not written, so the stored name for that mode is kept. A null name
            // throws here.
            if (ImportFileName.Length > 0)
            {
                if (showIonDetailsPage == true)
                {
                    SetValue(key, "ImportFileName", ImportFileName);
                }
                else
                {
                    SetValue(key, "ImportFileNameCompoundsOnly", ImportFileName);
                }
            }
        }

        #endregion

        #region Class membership

        /// <summary>
        /// Import file name
        /// </summary>
        private string importFileName = "";

        #endregion
    }
}

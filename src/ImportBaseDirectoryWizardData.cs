using CompoundDatabaseClassLibrary;
using ConeVoltageConversionClassLibrary;
using Microsoft.Win32;
using MassSpectrometerClassLibrary;
using System.Text.RegularExpressions;
using UtilityClassLibrary;

namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing stuff from directories.  Some methods of import
    /// for example quan optimisation, instrument vendor libraries, require the user to select
    /// a directory rather than a file.
    /// </summary>
    public abstract class ImportBaseDirectoryWizardData : ImportWizardData
    {
        #region Members

        /// <summary>
        /// Gets or sets the import directory name
        /// </summary>
        public string ImportDirectoryName
        {
            // Only this path is persisted by this class; the instrument and the filter stay in
            // memory.
            get { return importDirectoryName; }
            set { importDirectoryName = value; }
        }

        /// <summary>
        /// Gets or sets the instrument that we are importing from.
        /// </summary>
        public MSInstrument SourceInstrument
        {
            // Taken from MSGlobals.CurrentInstrument when the object is created, not from the
            // registry.
            get { return sourceInstrument; }
            set { sourceInstrument = value; }
        }

        /// <summary>
        /// Gets or sets the regular expression that will choose specific files from
        /// the directory.
        /// </summary>
        public Regex FileFilter
        {
            get { return fileFilter; }
            set { fileFilter = value; }
        }

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseDirectoryWizardData(bool showIonDetailsPage, Regex fileFilter) : base(showIonDetailsPage)
        {
            // The registry read in the base constructor has already run when the filter is stored.
            this.fileFilter = fileFilter;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseDirectoryWizardData(bool showIonDetailsPage) : base(showIonDetailsPage)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        protected ImportBaseDirectoryWizardData() : base()
        {
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the member variables from the registry
        /// </summary>
        public override void ReadFromRegistry()
        {
            // GetRegKey uses the keybase of the most derived class, so each directory import keeps
            // its own path.
            RegistryKey key = GetRegKey();

            // When the field is missing the name becomes empty, and WriteToRegistry then skips
            // writing it.
            ImportDirectoryName = GetString(key, "ImportDirectoryName", "");
        }

        /// <summary>
        /// Writes the member variables from to the registry
        /// </summary>
        public override void WriteToRegistry()
        {
            RegistryKey key = GetRegKey();

            // An empty name is never written, so a cleared directory keeps the last stored one in
            // the registry. A null name throws here.
            if (ImportDirectoryName.Length > 0) 
            {
                SetValue(key, "ImportDirectoryName", ImportDirectoryName); 
            }
        }

        #endregion

        #region Class membership

        /// <summary>
        /// Import directory name
        /// </summary>
        private string importDirectoryName = "";

        /// <summary>
        /// The instrument that we are importing from.
        /// </summary>
        private MSInstrument sourceInstrument = MSGlobals.CurrentInstrument;

        /// <summary>
        /// The file filter regural expression.
        /// </summary>
        private Regex fileFilter = null;

        #endregion
    }
}

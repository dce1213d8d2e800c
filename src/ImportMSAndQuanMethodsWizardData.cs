namespace WizardData
{
    /// <summary>
    /// Specialised wizard data used when importing from separate MS and Quan methods
    /// </summary>
    public class ImportMSAndQuanMethodsWizardData : ImportWizardData
    {
        #region Constructor and destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showIonDetailsPage">flag indicating if the ion details page should be visible.</param>
        public ImportMSAndQuanMethodsWizardData(bool showIonDetailsPage)
            : base(showIonDetailsPage)
        {
        }

        #endregion 

        #region Members

        /// <summary>
        /// Gets the keybase used to store this wizards settings
        /// </summary>
        protected override string Keybase
        {
            // Both file names are stored under this key; the analysis and method names and the
            // instrument are not persisted.
            get { return "ImportMSAndQuanMethodsWizardData"; }
        }

        // analysis name to use (when importing into a new analysis)
        private string analysisName = "";

        /// <summary>
        /// Gets or sets the import analysis name.
        /// </summary>
        public string AnalysisName
        {
            get { return analysisName; }
            set { analysisName = value; }
        }

        // method name to associate with the analysis (when importing into a new analysis
        private string methodName = "";

        /// <summary>
        /// Gets or sets the import method name.
        /// </summary>
        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }

        // file name of the MS method source
        private string msMethodFileName = "";

        // file name of the quan method source
        private string quanMethodFileName = "";

        // source instrument type e.g. Ultima, Quattro Micro.
        private MassSpectrometerClassLibrary.MSInstrument sourceInstrument =
            MassSpectrometerClassLibrary.MSGlobals.CurrentInstrument;

        /// <summary>
        /// Gets or sets the import MS method file name.
        /// </summary>
        public string MSMethodFileName
        {
            get { return msMethodFileName; }
            set { msMethodFileName = value; }
        }

        /// <summary>
        /// Gets or sets the import quan method file name.
        /// </summary>
        public string QuanMethodFileName
        {
            get { return quanMethodFileName; }
            set { quanMethodFileName = value; }
        }

        /// <summary>
        /// Gets or sets the instrument that we are importing from.
        /// </summary>
        public MassSpectrometerClassLibrary.MSInstrument SourceInstrument
        {
            get { return sourceInstrument; }
            set { sourceInstrument = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the member variables from the registry
        /// </summary>
        public override void ReadFromRegistry()
        {
            // read the specialisations of this import method
            Microsoft.Win32.RegistryKey key = GetRegKey();

            // Missing fields give empty names; with the parameterless path not offered, this read
            // always runs at construction.
            MSMethodFileName = GetString(key, "MSMethodFileName", "");
            QuanMethodFileName = GetString(key, "QuanMethodFileName", "");
        }

        /// <summary>
        /// Writes the member variables from to the registry
        /// </summary>
        public override void WriteToRegistry()
        {
            // write the specialisations of this import method
            Microsoft.Win32.RegistryKey key = GetRegKey();

            // Each name is written only when non-empty, so clearing one keeps its stored value. A
            // null name throws here.
            if (MSMethodFileName.Length > 0)
            {
                SetValue(key, "MSMethodFileName", MSMethodFileName);
            }

            if (QuanMethodFileName.Length > 0)
            {
                SetValue(key, "QuanMethodFileName", QuanMethodFileName);
            }
        }

        #endregion
    }
}

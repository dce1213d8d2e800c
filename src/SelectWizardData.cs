/*
 * Abstract base holding the settings and results shared by the select wizards. Four values persist
 * through the registry methods: BaseName, ProjectName, CreateMethodMS and CreateMethodSample. The
 * three success flags start false, and the datasets and the MSMethodGenerator start null; none of
 * them are persisted, so they describe only the current run. Keybase is not overridden here, and
 * each subclass shown supplies its own. Subclasses either chain to these overrides, as
 * SelectAnalysisWizardData does, or repeat the same keys themselves, as SelectCompoundsWizardData
 * does.
 */
using UtilityClassLibrary;
using CompoundDatabaseClassLibrary;
using MSMethodClassLibrary;

namespace WizardData
{
	public abstract class SelectWizardData : WizardData
	{
		#region Members

		/// <summary>
		/// The strings start empty rather than null, so their properties return "" until something
		/// assigns them.
		/// </summary>
		private string baseName = "";
		private string projectName = "";
		private string summary = "";
		/// <summary>
		/// Both creation switches default to true, so a fresh instance has the MS and sample steps
		/// switched on before any registry read.
		/// </summary>
		private bool createMethodMS = true;
		/// <summary>
		/// The outcome flags are set only by callers, and nothing here resets them. A reused
		/// instance keeps the previous run's results until they are overwritten.
		/// </summary>
		private bool createMethodMSSuccess = false;
		private bool createMethodSample = true;
		private bool createQuanMethodSuccess = false;
		private bool createSampleListSuccess = false;
		private CompositeAnalysisDataSet analysisDataset;
		private CompositeCompoundDataSet compositeCompoundDataset;
		private MSMethodGenerator msMethodGenerator;
		private string msFileName = "";
		private string sampleListName = "";

		#endregion


        #region Properties

        public string BaseName { get { return this.baseName; } set { this.baseName = value; } }
        public string ProjectName { get { return this.projectName; } set { this.projectName = value; } }
        public string Summary { get { return this.summary; } set { this.summary = value; } }
        public bool CreateMethodMS { get { return this.createMethodMS; } set { this.createMethodMS = value; } }
        public bool CreateMethodSample { get { return this.createMethodSample; } set { this.createMethodSample = value; } }
        public bool CreateMethodMSSuccess { get { return this.createMethodMSSuccess; } set { this.createMethodMSSuccess = value; } }
        public bool CreateQuanMethodSuccess { get { return this.createQuanMethodSuccess; } set { this.createQuanMethodSuccess = value; } }
        public bool CreateSampleListSuccess { get { return this.createSampleListSuccess; } set { this.createSampleListSuccess = value; } }

        public CompositeAnalysisDataSet AnalysisDataset { get { return this.analysisDataset; } set { this.analysisDataset = value; } }
        public CompositeCompoundDataSet CompositeCompoundDataset { get { return this.compositeCompoundDataset; } set { this.compositeCompoundDataset = value; } }
        public MSMethodGenerator MSMethodGenerator { get { return this.msMethodGenerator; } set { this.msMethodGenerator = value; } }
        public string MsFileName { get { return this.msFileName; } set { this.msFileName = value; } }
        public string SampleListName { get { return this.sampleListName; } set { this.sampleListName = value; } }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// Reads and writes use identical key names in the same order. A new persisted property
        /// needs an entry in both methods, and also in SelectCompoundsWizardData, which repeats
        /// these keys instead of calling the base.
        /// </summary>
        public override void ReadFromRegistry()
        {
            Microsoft.Win32.RegistryKey key = GetRegKey();
            BaseName = GetString(key, "BaseName", BaseName);
            ProjectName = GetString(key, "ProjectName", ProjectName);
            CreateMethodMS = GetBool(key, "CreateMethodMS", CreateMethodMS);
            CreateMethodSample = GetBool(key, "CreateMethodSample", CreateMethodSample);
        }

        public override void WriteToRegistry()
        {
            Microsoft.Win32.RegistryKey key = GetRegKey();
            SetValue(key, "BaseName", BaseName);
            SetValue(key, "ProjectName", ProjectName);
            SetValue(key, "CreateMethodMS", CreateMethodMS);
            SetValue(key, "CreateMethodSample", CreateMethodSample);
        }

        #endregion
	}
}

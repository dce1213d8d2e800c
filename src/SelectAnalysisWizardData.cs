/*
 * Extends the shared select-wizard settings with a chosen analysis and its method data, and adds
 * two more persisted switches, CreateMethodLC and CreateMethodQuan. Both switches start true.
 */
using UtilityClassLibrary;
using CompoundDatabaseClassLibrary;
using MSMethodClassLibrary;
using Microsoft.Win32;

namespace WizardData
{
	public class SelectAnalysisWizardData : SelectWizardData
	{
		#region Members

		int analysisID;
		MethodsDataRow methodRow;
		MethodBlobsDataset methodBlobs;
		bool createMethodLC = true;
		bool createMethodQuan = true;

		/// <summary>
		/// Left null until assigned, unlike quanFileName, which starts empty. Readers of
		/// LcMethodNames must allow for null.
		/// </summary>
		string[] lcMethodNames;
		string quanFileName = "";

		#endregion

		#region Accessors

        protected override string Keybase
        {
            get
            {
                return "SelectAnalysis";
            }
        }

        public int AnalysisID { get { return this.analysisID; } set { this.analysisID = value; } }
        public MethodsDataRow MethodRow { get { return this.methodRow; } set { this.methodRow = value; } }
        public MethodBlobsDataset MethodBlobs { get { return this.methodBlobs; } set { this.methodBlobs = value; } }
        public bool CreateMethodLC { get { return this.createMethodLC; } set { this.createMethodLC = value; } }
        public bool CreateMethodQuan { get { return this.createMethodQuan; } set { this.createMethodQuan = value; } }

        public string[] LcMethodNames { get { return this.lcMethodNames; } set { this.lcMethodNames = value; } }
        public string QuanFileName { get { return this.quanFileName; } set { this.quanFileName = value; } }
		#endregion
        #region Virtual Methods

        /// <summary>
        /// Calls the base first, so BaseName, ProjectName, CreateMethodMS and CreateMethodSample
        /// load through SelectWizardData, then reads the two local switches. AnalysisID, the method
        /// data and the file names are not persisted.
        /// </summary>
        public override void ReadFromRegistry()
        {
            base.ReadFromRegistry();
            Microsoft.Win32.RegistryKey key = GetRegKey();
            CreateMethodLC = GetBool(key, "CreateMethodLC", CreateMethodLC);
            CreateMethodQuan = GetBool(key, "CreateMethodQuan", CreateMethodQuan);
        }

        /// <summary>
        /// Keeps the same split as ReadFromRegistry. A key written here but not read there, or read
        /// there but not written here, would not round-trip.
        /// </summary>
        public override void WriteToRegistry()
        {
            base.WriteToRegistry();
            Microsoft.Win32.RegistryKey key = GetRegKey();
            SetValue(key, "CreateMethodLC", CreateMethodLC);
            SetValue(key, "CreateMethodQuan", CreateMethodQuan);
        }

        #endregion
	}
}

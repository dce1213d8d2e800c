/*
 * Holds the state for a compound-selection flow: a run length persisted alongside the shared
 * select settings, a list of ion-details IDs, and one SummaryBuilder created per instance.
 */
using System.Collections.Generic;
using UtilityClassLibrary;
using CompoundDatabaseClassLibrary;
using MSMethodClassLibrary;
using Microsoft.Win32;

namespace WizardData
{
	public class SelectCompoundsWizardData : SelectWizardData
	{
		SummaryBuilder summaryBuilder = new SummaryBuilder();
		float runLength;
        /// <summary>
        /// Replaceable through the setter, including with null, so callers of IonDetailsIDs cannot
        /// assume a list exists.
        /// </summary>
        List<int> ionDetailsIDs = new List<int>();

        #region Accessors

        protected override string Keybase
        {
            get
            {
                return "SelectCompounds";
            }
        }

        public SummaryBuilder SummaryBuilder
		{
			get
			{
				return summaryBuilder;
			}
		}

        public List<int> IonDetailsIDs
		{
			get
			{
				return ionDetailsIDs;
			}
			set
			{
				ionDetailsIDs = value;
			}
		}

        public float RunLength { get { return this.runLength; } set { this.runLength = value; } }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// Does not call the base read. It repeats the base's four keys itself and adds RunLength,
        /// so a setting added to SelectWizardData.ReadFromRegistry is not loaded here unless it is
        /// added to this method too.
        /// </summary>
        public override void ReadFromRegistry()
        {
            Microsoft.Win32.RegistryKey key = GetRegKey();
            RunLength = GetFloat(key, "RunLength", RunLength);
            BaseName = GetString(key, "BaseName", BaseName);
            ProjectName = GetString(key, "ProjectName", ProjectName);
            CreateMethodMS = GetBool(key, "CreateMethodMS", CreateMethodMS);
            CreateMethodSample = GetBool(key, "CreateMethodSample", CreateMethodSample);
        }

        /// <summary>
        /// Mirrors ReadFromRegistry without calling the base, so the key list here has to be kept
        /// in step with both that method and SelectWizardData.WriteToRegistry.
        /// </summary>
        public override void WriteToRegistry()
        {
            Microsoft.Win32.RegistryKey key = GetRegKey();
            SetValue(key, "RunLength", RunLength);
            SetValue(key, "BaseName", BaseName);
            SetValue(key, "ProjectName", ProjectName);
            SetValue(key, "CreateMethodMS", CreateMethodMS);
            SetValue(key, "CreateMethodSample", CreateMethodSample);
        }

        #endregion
    }
}

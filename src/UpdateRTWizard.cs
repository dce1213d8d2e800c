using System;
using System.Collections.Generic;
using CompoundDatabaseClassLibrary;
using Microsoft.Win32;

namespace WizardData
{
    /// <summary>
    /// Settings and working data for updating retention times, with the mode of update and a slope
    /// and intercept pair whose defaults (1 and 0) leave a time unchanged.
    /// </summary>
    public class UpdateRTWizard : WizardData
    {
        public static float DefaultMValue = 1;
        public static float DefaultCValue = 0;

        public enum UpdateType
        {
            UT_EDIT_ONLY,
            UT_EDIT_AND_INTERPOLATE_LINEAR,
            UT_EDIT_AND_INTERPOLATE_POINTS_USE_LAST,
            UT_EDIT_AND_INTERPOLATE_POINTS_USE_FULL,
        }

        #region Members

        bool editingRTs = true;
        UpdateType updateType = UpdateType.UT_EDIT_AND_INTERPOLATE_LINEAR;
        List<CompoundRTContext> compoundRTs = new List<CompoundRTContext>();
        int analysisID;
        bool matchingChromatography;

        float mValue = DefaultMValue;
        float cValue = DefaultCValue;

        List<int> methodsModified = new List<int>();
        float rtThreshold = 10.0f;
        string rawFilePath;
        string quanFilePath;
        Dictionary<string, float> qldRTs = new Dictionary<string, float>();

        #endregion

        #region Nested Classes

        /// <summary>
        /// This class represents the old and new values for a compound retention times.
        /// </summary>
        public class CompoundRTContext
        {
            /// <summary>
            /// Raised from the NewRT setter after every assignment, even when the text could not be
            /// parsed and the value was kept.
            /// </summary>
            public delegate void RTChanged(CompoundRTContext ctx);

            string name;
            string oldRT;
            string newRT;
            /// <summary>
            /// Applied to every stored new time and to DeltaT; for example an entry of 5.1 is
            /// stored as "5.100".
            /// </summary>
            public static string RTFormat = "0.000";
            int quantitationDetailsID;

            public event RTChanged RTUpdated;

            /// <summary>
            /// Accessor for the compound
            /// </summary>
            public string CompoundName
            {
                get
                {
                    return name;
                }
            }

            /// <summary>
            /// Accessor for the old retention time value
            /// </summary>
            public string OldRT
            {
                get
                {
                    return oldRT;
                }
            }

            /// <summary>
            /// Accessor for the new retention time value
            /// </summary>
            public string NewRT
            {
                get
                {
                    return newRT;
                }
                // Text that does not parse keeps the previous NewRT, while null or empty text
                // clears it to null.
                set
                {
                    // see if this value can be converted to a float
                    if ((value != null) && (value.Length > 0))
                    {
                        try
                        {
                            // Parsed with the current culture, so the decimal separator the user
                            // enters must match the machine's settings.
                            float rt = float.Parse(value);
                            // format is ok, store formatted value
                            newRT = rt.ToString(RTFormat);
                        }
                        catch (FormatException)
                        {
                            // do not set the retention time, allow old value to remain.
                        }
                    }
                    else
                    {
                        newRT = null;
                    }

                    // signal an update.
                    if (RTUpdated != null)
                    {
                        RTUpdated(this);
                    }
                }
            }

            /// <summary>
            /// Accessor for the quantitation details id for the quantitation ion
            /// </summary>
            public int QuantitationDetailsID
            {
                get
                {
                    return quantitationDetailsID;
                }
                set
                {
                    quantitationDetailsID = value;
                }
            }

            /// <summary>
            /// Determines the difference between the new and old retention time.
            /// </summary>
            public string DeltaT
            {
                // Returns "0.00" when either time is missing or fails to parse, so a missing value
                // looks like no change; e.g. old "5.100" and new "5.350" give "0.250".
                get
                {
                    string result = "0.00";

                    // ensure that the new value can be converted to a float
                    try
                    {
                        if ((newRT != null) && (newRT.Length > 0) && (oldRT != null) && (oldRT.Length > 0))
                        {
                            float o = float.Parse(oldRT);
                            float n = float.Parse(newRT);
                            result = (n - o).ToString(RTFormat);
                        }
                    }
                    catch (FormatException)
                    {
                        // allow it to return its default
                    }

                    return result;
                }
            }

            /// <summary>
            /// Constructor for the context
            /// </summary>
            /// <param name="compoundName">Name of the compound whose ret. time will be updated.</param>
            /// <param name="oldRt">The current retention time for the compound as a formatted string</param>
            /// <param name="quantitationDetails">Quantitation details id for the quantitation ion.</param>
            public CompoundRTContext(string compoundName, string oldRt, int quantitationDetails)
            {
                name = compoundName;
                oldRT = oldRt;
                quantitationDetailsID = quantitationDetails;
            }
        }

        #endregion

        #region Accessors

        /// <summary>
        /// The way to identify this wizard's data in
        /// the registry
        /// </summary>
        protected override string Keybase
        {
            get
            {
                return "UpdateRT";
            }
        }

        /// <summary>
        /// Gets or sets a flag that signals that this
        /// wizard will edit the retention times.
        /// </summary>
        public bool EditingRTs
        {
            get
            {
                return editingRTs;
            }
            set
            {
                editingRTs = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of update to perform
        /// </summary>
        public UpdateType Type
        {
            get
            {
                return updateType;
            }
            set
            {
                updateType = value;
            }
        }

        /// <summary>
        /// Gets or sets the list of updated retention times.
        /// </summary>
        public List<CompoundRTContext> CompoundRTs
        {
            get
            {
                return compoundRTs;
            }
            set
            {
                compoundRTs = value;
            }
        }

        public int AnalysisID
        {
            get
            {
                return analysisID;
            }
            set
            {
                analysisID = value;
            }
        }

        public bool MatchingChromatography
        {
            get
            {
                return matchingChromatography;
            }
            set
            {
                matchingChromatography = value;
            }
        }

        public float MValue
        {
            get
            {
                return mValue;
            }
            set
            {
                mValue = value;
            }
        }

        public float CValue
        {
            get
            {
                return cValue;
            }
            set
            {
                cValue = value;
            }
        }


        public List<int> MethodsModified
        {
            get
            {
                return methodsModified;
            }
        }

        /// <summary>
        /// Each assignment writes the threshold to the registry at once, including the one made
        /// while reading settings.
        /// </summary>
        public float RTThreshold
        {
            get
            {
                return rtThreshold;
            }
            set
            {
                rtThreshold = value;
                WriteThreshold();
            }
        }

        public string RawFile
        {
            get
            {
                return rawFilePath;
            }
            set
            {
                rawFilePath = value;
            }
        }

        public string QuanFilePath
        {
            get
            {
                return quanFilePath;
            }
            set
            {
                quanFilePath = value;
            }
        }

		/// <summary>
		/// Gets or sets a map containing compound name
		/// and retention time for compounds read in from a QLD file.
		/// </summary>
		public Dictionary<string, float> QuanCompoundRTs
		{
			get
			{
				return qldRTs;
			}
			set
			{
				qldRTs = value;
			}
		}
        #endregion
        #region Virtual Methods

        /// <summary>
        /// Missing values keep the current fields, e.g. a threshold of 10 and the linear update
        /// type.
        /// </summary>
        public override void ReadFromRegistry()
        {
            Microsoft.Win32.RegistryKey key = GetRegKey();
            // Setting RTThreshold here also writes it straight back through WriteThreshold.
            RTThreshold = GetFloat(key, "RTThreshold", RTThreshold);
            // The enum is stored as its integer value, so reordering or inserting UpdateType
            // members changes what saved settings mean.
            Type = (UpdateType)GetInt(key, "Type", (int)Type);
            MatchingChromatography = GetBool(key, "MatchingChrom", MatchingChromatography);
        }

        public override void WriteToRegistry()
        {
            // The raw file path is written here but only read back by ReadRawFile, not by
            // ReadFromRegistry.
            WriteThreshold();
            WriteRawFile();
            Microsoft.Win32.RegistryKey key = GetRegKey();
            SetValue(key, "Type", (int)Type);
            SetValue(key, "MatchingChrom", MatchingChromatography);
        }

        #endregion

        /// <summary>
        /// The current RawFile is the default, so a missing registry value leaves the path
        /// unchanged.
        /// </summary>
        public void ReadRawFile()
        {
            Microsoft.Win32.RegistryKey key = GetRegKey();
            RawFile = GetString(key, "RawFile", RawFile);
        }

        public void WriteThreshold()
        {
            // commit settings to registry
            Microsoft.Win32.RegistryKey key = GetRegKey();
            SetValue(key, "RTThreshold", RTThreshold);
        }

        public void WriteRawFile()
        {
            // commit settings to registry
            Microsoft.Win32.RegistryKey key = GetRegKey();
			// A null or empty path is skipped, so the last saved path is kept rather than cleared.
			if ((RawFile != null) && (RawFile.Length > 0))
			{
				SetValue(key, "RawFile", RawFile);
			}
        }
    }
}

using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// The Wizard data holder for the Pre Conversion page
    /// </summary>
    public class PreConversionWizardData : ConversionStyleWizardData
    {
        #region Variables

        // the Conversion provider
        private ConversionProvider<ConeVoltageConversionItem> conversionProvider;

        // flag indicating if conversion is required
        private bool isConversionRequired = true;
        
        // a holder for the analysis summary
        private string analysisSummary = string.Empty;

        // a reference to the analysis data
        private ConversionAnalysisData<ConeVoltageConversionItem> conversionAnalysisData;

        // a holder for the conversion summary
        private string summaryHeader = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Conversion provider that will be used when conversion is required.
        /// </summary>
        public ConversionProvider<ConeVoltageConversionItem> ConversionProvider
        {
            // The inherited registry read and write are empty, so none of these settings outlive
            // the session.
            get { return conversionProvider; }
            set { conversionProvider = value; }
        }

        /// <summary>
        /// Gets or sets flag indicating if conversion is required.
        /// </summary>
        public bool IsConversionRequired
        {
            // Defaults to true, so conversion is assumed needed until a page clears the flag.
            get { return isConversionRequired; }
            set { isConversionRequired = value; }
        }

        /// <summary>
        /// Gets or sets the analysis summary.
        /// </summary>
        public string AnalysisSummary
        {
            get { return analysisSummary; }
            set { analysisSummary = value; }
        }

        /// <summary>
        /// Gets or sets a reference to the Conversion analysis holder object
        /// </summary>
        public ConversionAnalysisData<ConeVoltageConversionItem> ConversionAnalysisData
        {
            // Held by reference, so changes made through this property are seen by every holder of
            // the same analysis data.
            get { return conversionAnalysisData; }
            set { conversionAnalysisData = value; }
        }

        /// <summary>
        /// Gets or sets the header used for the summary.
        /// </summary>
        public string SummaryHeader
        {
            // This hides no base member; it is separate from the same-named property on
            // ConverterWizardData, and the two are not synchronised.
            get { return summaryHeader; }
            set { summaryHeader = value; }
        }

        #endregion
    }
}

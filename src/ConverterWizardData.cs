using System;
using System.Collections.Generic;

using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// The Wizard data holder for the Converter page
    /// </summary>
    public class ConverterWizardData : WizardData
    {
        #region Variables

        // the list of conversion items to convert
        private List<ConeVoltageConversionItem> conversionItems; 

        // a holder for the conversion summary
        private string summaryHeader = string.Empty;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the list of conversionItems that are being converted
        /// </summary>
        public List<ConeVoltageConversionItem> ConversionItems
        {
            // The list is shared by reference, so pages that change its items change them for
            // every holder of this object.
            get { return conversionItems; }
            set { conversionItems = value; }
        }

        /// <summary>
        /// Gets or sets the header used for the summary.
        /// </summary>
        public string SummaryHeader
        {
            get { return summaryHeader; }
            // Kept only in memory; the summary header is not written to the registry.
            set { summaryHeader = value; }
        }

        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected override string Keybase
        {
            // Nothing is persisted for this page, so the keybase is never used to open a key.
            get { return string.Empty; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Reads the sub data items from the registry.
        /// </summary>
        public override void ReadFromRegistry()
        {
        }

        /// <summary>
        /// Writes the sub data items to the registry.
        /// </summary>
        public override void WriteToRegistry()
        {
        }

        #endregion
    }
}

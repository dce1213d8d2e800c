using ConeVoltageConversionClassLibrary;

namespace WizardData
{
    /// <summary>
    /// The Wizard data holder for the conversion style page
    /// </summary>
    public class ConversionStyleWizardData : WizardData
    {
        // the conversion's configuration
        private Configuration configuration;

        /// <summary>
        /// Gets or sets the conversion's configuration
        /// </summary>
        public Configuration Configuration
        {
            // The configuration is held only for the session; ReadFromRegistry and WriteToRegistry
            // do not persist it.
            get { return configuration; }
            set { configuration = value; }
        }

        /// <summary>
        /// Gets a value representing the keybase string used to write out the information stored in this object.
        /// </summary>
        protected override string Keybase
        {
            // The empty keybase makes GetRegKey open the product's root key itself; the read and
            // write here do nothing, so the key is only touched if GetRegKey is called.
            get { return string.Empty; }
        }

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
    }
}

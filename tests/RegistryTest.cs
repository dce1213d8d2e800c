using Microsoft.Win32;
using MassSpectrometerClassLibrary;
using Xunit;

// The wizard data objects share one registry, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WizardData.Tests
{
    /// <summary>
    /// Starts each test from an empty product key, with two instruments listed as the program
    /// lists them and the first one current.
    /// </summary>
    public abstract class RegistryTest
    {
        protected const string ProductKey = "Software\\Velrevel\\CompoundDatabase";

        protected readonly MSInstrument first = new MSInstrument("First");
        protected readonly MSInstrument second = new MSInstrument("Second");

        protected RegistryTest()
        {
            Registry.LocalMachine.DeleteSubKeyTree(ProductKey, false);
            MSGlobals.AvailableInstruments.Clear();
            MSGlobals.AvailableInstruments.Add(first);
            MSGlobals.AvailableInstruments.Add(second);
            MSGlobals.CurrentInstrument = first;
        }
    }
}

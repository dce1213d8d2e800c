/*
 * Checks the other wizard data classes against a registry emptied by the base class before each
 * test: which selection and edit settings survive from one disposed instance to the next, which
 * are only defaults, and what the objects that store nothing compute. The retention time context
 * test needs no registry and checks formatting, rejected input and the update event. A small
 * ListWizardData subclass of WizardData exercises GetList and SetList under a key named after the
 * item type, including a stored list with items that can't be read as numbers.
 */
using System.Collections.Generic;
using CompoundDatabaseClassLibrary;
using Microsoft.Win32;
using Xunit;

namespace WizardData.Tests
{
    /// <summary>
    /// Derives from RegistryTest, so each test starts with the product key deleted and first as the
    /// current instrument.
    /// </summary>
    public class WizardDataTests : RegistryTest
    {
        [Fact]
        public void SelectionsRememberNamesFlagsAndRunLengthUnderTheirOwnKeys()
        {
            // Values set in one instance and read in a later one, after Dispose, show which
            // properties are stored.
            using (SelectAnalysisWizardData analysis = new SelectAnalysisWizardData())
            {
                analysis.BaseName = "Base";
                analysis.ProjectName = "Project";
                analysis.CreateMethodMS = false;
                analysis.CreateMethodLC = false;
                analysis.CreateMethodQuan = false;
                analysis.CreateMethodMSSuccess = true;
                analysis.QuanFileName = "quan.mdb";
            }
            // The compounds selection has its own key: BaseName is empty and CreateMethodMS is at
            // its default, true, though the analysis selection set it false.
            using (SelectCompoundsWizardData compounds = new SelectCompoundsWizardData())
            {
                Assert.Equal("", compounds.BaseName);
                Assert.True(compounds.CreateMethodMS);
                compounds.CreateMethodSample = false;
                compounds.RunLength = 12.5f;
                compounds.MsFileName = "ms.exp";
            }
            using (SelectAnalysisWizardData analysis = new SelectAnalysisWizardData())
            {
                Assert.Equal("Base", analysis.BaseName);
                Assert.Equal("Project", analysis.ProjectName);
                Assert.False(analysis.CreateMethodMS);
                // CreateMethodSample was never set on the analysis selection, so it is at its
                // default, true; the false set on the compounds selection stays there.
                Assert.True(analysis.CreateMethodSample);
                Assert.False(analysis.CreateMethodLC);
                Assert.False(analysis.CreateMethodQuan);
                // CreateMethodMSSuccess and QuanFileName come back at their defaults, false and
                // empty, though set before, so unlike the names and the other flags they are not
                // stored.
                Assert.False(analysis.CreateMethodMSSuccess);
                Assert.Equal("", analysis.QuanFileName);
            }
            using (SelectCompoundsWizardData compounds = new SelectCompoundsWizardData())
            {
                Assert.False(compounds.CreateMethodSample);
                // RunLength comes back as set, but MsFileName is empty, so the compounds selection
                // stores the float and not the MS file name.
                Assert.Equal(12.5f, compounds.RunLength);
                Assert.Equal("", compounds.MsFileName);
            }
        }

        [Fact]
        public void CompoundEditMakesDetailsRowsAndRemembersItsFlags()
        {
            // true makes a new compound: CompoundID starts at 0 and a details row exists at once.
            using (ModifyCompoundWizardData created = new ModifyCompoundWizardData(true, default(CompoundDatabase.TransMode)))
            {
                Assert.Equal(0, created.CompoundID);
                Assert.NotNull(created.CompoundDetails);
                created.UpdateMatchingChromatography = true;
                created.UseAdditionalGroups = true;
            }
            // For an existing compound no row exists until an id is given; setting CompoundID to
            // 42 yields a row carrying 42.
            using (ModifyCompoundWizardData existing = new ModifyCompoundWizardData(false, default(CompoundDatabase.TransMode)))
            {
                Assert.Null(existing.CompoundDetails);
                existing.CompoundID = 42;
                Assert.Equal(42, existing.CompoundDetails.CompoundID);
                // The two flags set on the new-compound instance are read here, so they are kept
                // under one key whichever mode constructs the object.
                Assert.True(existing.UpdateMatchingChromatography);
                Assert.True(existing.UseAdditionalGroups);
            }
        }

        [Fact]
        public void AnalysisEditStartsNewAnalysesAtZeroAndKeepsItsRows()
        {
            // Both ways of starting a new analysis must give the same results.
            foreach (ModifyAnalysisWizardData.ModifyType type in new[] { ModifyAnalysisWizardData.ModifyType.MT_NEW, ModifyAnalysisWizardData.ModifyType.MT_NEW_FROM_EXISTING })
            {
                using (ModifyAnalysisWizardData data = new ModifyAnalysisWizardData(type))
                {
                    Assert.Equal(0, data.AnalysisID);
                    MethodsDataRow method = data.MethodDetails;
                    ColumnDataRow column = data.ColumnDetails;
                    Assert.NotNull(method);
                    Assert.NotNull(column);
                    // Repeated gets return the same row objects, so changes made through one
                    // reference are seen through the next.
                    Assert.Same(method, data.MethodDetails);
                    Assert.Same(column, data.ColumnDetails);
                }
            }
        }

        [Fact]
        public void RetentionTimeContextFormatsKeepsClearsAndSignals()
        {
            // The context starts from a current time of "5.000"; the handler counts each RTUpdated
            // raise.
            UpdateRTWizard.CompoundRTContext context = new UpdateRTWizard.CompoundRTContext("Caffeine", "5.000", 7);
            int updates = 0;
            context.RTUpdated += delegate { updates++; };

            // "5.1" is parsed and shown with three decimals, 5.100, and DeltaT is 5.100 minus
            // 5.000, giving 0.100.
            context.NewRT = "5.1";
            Assert.Equal("5.100", context.NewRT);
            Assert.Equal("0.100", context.DeltaT);
            // Text that is no number leaves the previous value, 5.100, in place.
            context.NewRT = "five";
            Assert.Equal("5.100", context.NewRT);
            // An empty string clears NewRT to null and resets DeltaT to "0.00", with two decimals
            // rather than the three used when a time is set.
            context.NewRT = "";
            Assert.Null(context.NewRT);
            Assert.Equal("0.00", context.DeltaT);
            // Three assignments give three events, so the rejected "five" raised one as well.
            Assert.Equal(3, updates);
        }

        [Fact]
        public void RetentionTimeUpdateRemembersItsSettingsAndRawFile()
        {
            using (UpdateRTWizard data = new UpdateRTWizard())
            {
                // An empty registry gives a threshold of 10.0.
                Assert.Equal(10.0f, data.RTThreshold);
                data.RTThreshold = 2.5f;
                data.Type = UpdateRTWizard.UpdateType.UT_EDIT_ONLY;
                data.MatchingChromatography = true;
                data.RawFile = "/data/sample.raw";
            }
            using (UpdateRTWizard data = new UpdateRTWizard())
            {
                Assert.Equal(2.5f, data.RTThreshold);
                Assert.Equal(UpdateRTWizard.UpdateType.UT_EDIT_ONLY, data.Type);
                Assert.True(data.MatchingChromatography);
                // The constructor read the threshold, type and flag but not the raw file, which
                // only ReadRawFile reads.
                Assert.Null(data.RawFile);
                data.ReadRawFile();
                Assert.Equal("/data/sample.raw", data.RawFile);
                data.RawFile = "";
                // WriteRawFile with an empty name leaves /data/sample.raw stored, as the next read
                // shows.
                data.WriteRawFile();
                data.ReadRawFile();
                Assert.Equal("/data/sample.raw", data.RawFile);
            }
        }

        [Fact]
        public void ConversionPagesRequireConversionUntilClearedAndStoreNothing()
        {
            // Four conversion pages are opened and disposed together.
            using (PreConversionWizardData pre = new PreConversionWizardData())
            using (ConverterWizardData converter = new ConverterWizardData())
            using (ConversionSummaryWizardData summary = new ConversionSummaryWizardData())
            using (ConversionStyleWizardData style = new ConversionStyleWizardData())
            {
                Assert.True(pre.IsConversionRequired);
                pre.IsConversionRequired = false;
                converter.SummaryHeader = "Header";
                summary.ConversionSummary = "Summary";
            }
            using (PreConversionWizardData pre = new PreConversionWizardData())
            {
                // IsConversionRequired is true again after the earlier false, since it is not
                // stored.
                Assert.True(pre.IsConversionRequired);
            }
            // The product key is still absent, so none of the pages created it while constructing
            // or disposing.
            Assert.Null(Registry.LocalMachine.OpenSubKey(ProductKey));
        }

        [Fact]
        public void StoredListKeepsItemsReadsNoneAsEmptyAndDropsItemsThatAreNoNumber()
        {
            using (ListWizardData<string> data = new ListWizardData<string>())
            {
                // With no value stored, GetList gives an empty list rather than null.
                Assert.Empty(data.Items);
                data.Items = new List<string> { "a", "", "b" };
            }
            using (ListWizardData<string> data = new ListWizardData<string>())
            {
                // Order and the empty item survive the round trip for strings.
                Assert.Equal(new List<string> { "a", "", "b" }, data.Items);
            }
            using (ListWizardData<int> data = new ListWizardData<int>())
            {
                Assert.Empty(data.Items);
                data.Items = new List<int> { 3, 1, 2 };
            }
            using (ListWizardData<int> data = new ListWizardData<int>())
            {
                Assert.Equal(new List<int> { 3, 1, 2 }, data.Items);
            }
            // A value written directly under the Int32 key, which ListWizardData<int> reads, in
            // comma-separated form with one item that is no number.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ProductKey + "\\Int32"))
            {
                key.SetValue("Items", "1,x,3");
            }
            using (ListWizardData<int> data = new ListWizardData<int>())
            {
                // The item that can't be read as a number is dropped, leaving 1 and 3 in their
                // order.
                Assert.Equal(new List<int> { 1, 3 }, data.Items);
            }
        }

        /// <summary>
        /// A wizard of the program's own that stores a list of items, under a key named after
        /// their type.
        /// </summary>
        private class ListWizardData<T> : WizardData
        {
            /// <summary>
            /// A public field, so the test sets and reads it directly; ReadFromRegistry replaces
            /// the whole list.
            /// </summary>
            public List<T> Items = new List<T>();

            protected override string Keybase
            {
                // Gives "String" for string and "Int32" for int, so the two lists don't share a
                // key.
                get { return typeof(T).Name; }
            }

            public override void ReadFromRegistry()
            {
                // GetRegKey opens this class's key under the product key; GetList reads the Items
                // value back as items of type T.
                Items = GetList<T>(GetRegKey(), "Items");
            }

            public override void WriteToRegistry()
            {
                SetList(GetRegKey(), "Items", Items);
            }
        }
    }
}

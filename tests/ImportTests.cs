/*
 * Checks which import settings each import wizard data class reads back after an earlier instance
 * has been disposed, against a registry emptied before each test. Each test opens instances one
 * after another in using blocks, so what one instance stores on Dispose is what the next
 * constructor reads. The expected values show which settings share a key, which are kept per mode,
 * and whether an empty value replaces a stored one. With nothing stored, the source instrument is
 * expected to be MSGlobals.CurrentInstrument. The last test also covers the report file and
 * finalization without Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using MassSpectrometerClassLibrary;
using System.Text.RegularExpressions;
using Xunit;

namespace WizardData.Tests
{
    /// <summary>
    /// The base constructor runs before each test: it deletes the product key and lists first and
    /// second, with first current, so no value carries over from another test.
    /// </summary>
    public class ImportTests : RegistryTest
    {
        [Fact]
        public void SingleFileImportRemembersFileNamePerModeAndNames()
        {
            // The flag picks one of two modes; the test expects the file name to be kept per mode,
            // while AnalysisName and MethodName are shared by both.
            using (ImportFileWizardData withIons = new ImportFileWizardData(true))
            {
                // These are the names an empty registry gives.
                Assert.Equal("Analysis1", withIons.AnalysisName);
                Assert.Equal("Method1", withIons.MethodName);
                withIons.ImportFileName = "ions.txt";
                withIons.AnalysisName = "Urine";
                withIons.MethodName = "Screen";
            }
            // The false mode reads its own file name, so ions.txt is absent here, but the Urine
            // analysis name set in the other mode is present.
            using (ImportFileWizardData compoundsOnly = new ImportFileWizardData(false))
            {
                Assert.Equal("", compoundsOnly.ImportFileName);
                Assert.Equal("Urine", compoundsOnly.AnalysisName);
                compoundsOnly.ImportFileName = "compounds.txt";
            }
            using (ImportFileWizardData withIons = new ImportFileWizardData(true))
            {
                Assert.Equal("ions.txt", withIons.ImportFileName);
                Assert.Equal("Screen", withIons.MethodName);
                // An empty file name is not stored over the one already kept, as the next block
                // shows.
                withIons.ImportFileName = "";
            }
            using (ImportFileWizardData withIons = new ImportFileWizardData(true))
            {
                Assert.Equal("ions.txt", withIons.ImportFileName);
            }
            using (ImportFileWizardData compoundsOnly = new ImportFileWizardData(false))
            {
                Assert.Equal("compounds.txt", compoundsOnly.ImportFileName);
            }
            // The library import keeps its file name under its own key, so neither earlier name
            // appears.
            using (ImportMassLynxLibraryWizardData library = new ImportMassLynxLibraryWizardData(true))
            {
                Assert.Equal("", library.ImportFileName);
                library.ImportFileName = "library.txt";
            }
            using (ImportMassLynxLibraryWizardData library = new ImportMassLynxLibraryWizardData(true))
            {
                Assert.Equal("library.txt", library.ImportFileName);
            }
        }

        [Fact]
        public void DirectoryImportRemembersDirectoryUnderItsOwnKey()
        {
            // FileFilter is expected to be the very Regex object passed in.
            Regex filter = new Regex("\\.txt$");
            using (ImportNistLibraryWizardData nist = new ImportNistLibraryWizardData(true))
            {
                // Nothing is stored yet, so the source instrument is the current one, first, as
                // set by the base class.
                Assert.Same(first, nist.SourceInstrument);
                nist.ImportDirectoryName = "/data/nist";
            }
            // The quan directory import doesn't see the NIST directory, so the two keep separate
            // directory values.
            using (ImportQuanOptimiseDirectoryWizardData quan = new ImportQuanOptimiseDirectoryWizardData(true, filter))
            {
                Assert.Same(filter, quan.FileFilter);
                Assert.Equal("", quan.ImportDirectoryName);
                quan.ImportDirectoryName = "/data/quan";
            }
            using (ImportNistLibraryWizardData nist = new ImportNistLibraryWizardData(true))
            {
                Assert.Equal("/data/nist", nist.ImportDirectoryName);
                // As with file names, an empty directory name leaves the stored one in place.
                nist.ImportDirectoryName = "";
            }
            using (ImportNistLibraryWizardData nist = new ImportNistLibraryWizardData(true))
            {
                Assert.Equal("/data/nist", nist.ImportDirectoryName);
            }
            // The constructor without a filter still reads the stored directory.
            using (ImportQuanOptimiseDirectoryWizardData quan = new ImportQuanOptimiseDirectoryWizardData(true))
            {
                Assert.Equal("/data/quan", quan.ImportDirectoryName);
            }
        }

        [Fact]
        public void MultiFileImportRemembersPathAndInstrument()
        {
            using (ImportQuanOptimiseFilesWizardData files = new ImportQuanOptimiseFilesWizardData(true))
            {
                Assert.Same(first, files.SourceInstrument);
                files.CurrentPath = "/data/quan";
                // second is in AvailableInstruments, so it can be stored and found again by its
                // title.
                files.SourceInstrument = second;
            }
            // Its CurrentPath starts empty although the multi-file import just stored one, so the
            // two paths are kept apart.
            using (ImportMSMethodsWizardData methods = new ImportMSMethodsWizardData(true, null))
            {
                Assert.Equal("", methods.CurrentPath);
                methods.CurrentPath = "/data/methods";
            }
            // The compounds database import opens the MS methods key and leaves its values alone.
            new ImportCompoundsDBWizard(true).Dispose();
            using (ImportQuanOptimiseFilesWizardData files = new ImportQuanOptimiseFilesWizardData(true))
            {
                Assert.Equal("/data/quan", files.CurrentPath);
                Assert.Same(second, files.SourceInstrument);
            }
            using (ImportMSMethodsWizardData methods = new ImportMSMethodsWizardData(true, null))
            {
                Assert.Equal("/data/methods", methods.CurrentPath);
                // The MS methods import never had an instrument set, so it falls back to the
                // current one, first; second stays with the multi-file import.
                Assert.Same(first, methods.SourceInstrument);
            }
        }

        [Fact]
        public void EmptyPathReplacesAndUnknownInstrumentKeepsCurrent()
        {
            using (ImportQuanOptimiseFilesWizardData files = new ImportQuanOptimiseFilesWizardData(true))
            {
                files.CurrentPath = "/data/quan";
            }
            using (ImportQuanOptimiseFilesWizardData files = new ImportQuanOptimiseFilesWizardData(true))
            {
                // Unlike file and directory names, an empty CurrentPath does replace the stored
                // path.
                files.CurrentPath = "";
                // This instrument is not in AvailableInstruments.
                files.SourceInstrument = new MSInstrument("Unlisted");
            }
            // Changing the current instrument before reading shows the fallback: the unlisted
            // instrument is not found again, so the import takes whatever is current when it is
            // constructed, now second, rather than first.
            MSGlobals.CurrentInstrument = second;
            using (ImportQuanOptimiseFilesWizardData files = new ImportQuanOptimiseFilesWizardData(true))
            {
                Assert.Equal("", files.CurrentPath);
                Assert.Same(second, files.SourceInstrument);
            }
        }

        [Fact]
        public void MSAndQuanMethodsImportRemembersBothFileNamesAndKeepsACleared()
        {
            using (ImportMSAndQuanMethodsWizardData data = new ImportMSAndQuanMethodsWizardData(true))
            {
                Assert.Same(first, data.SourceInstrument);
                data.MSMethodFileName = "ms.exp";
                data.QuanMethodFileName = "quan.mdb";
            }
            using (ImportMSAndQuanMethodsWizardData data = new ImportMSAndQuanMethodsWizardData(true))
            {
                Assert.Equal("ms.exp", data.MSMethodFileName);
                Assert.Equal("quan.mdb", data.QuanMethodFileName);
                // An empty MS method file name keeps ms.exp, while a new quan file name replaces
                // quan.mdb; the two names are stored separately.
                data.MSMethodFileName = "";
                data.QuanMethodFileName = "other.mdb";
            }
            using (ImportMSAndQuanMethodsWizardData data = new ImportMSAndQuanMethodsWizardData(true))
            {
                Assert.Equal("ms.exp", data.MSMethodFileName);
                Assert.Equal("other.mdb", data.QuanMethodFileName);
            }
        }

        [Fact]
        public void EveryImportHasAnImportAnalysisItsOwnKeyAndDeletesItsReport()
        {
            // GetTempFileName creates an empty file, so the later File.Exists check shows that
            // Dispose deleted it.
            string report = Path.GetTempFileName();
            using (ImportNistLibraryWizardData data = new ImportNistLibraryWizardData(true))
            {
                // Each import owns a NewAnalysisData whose modification type is MT_IMPORT and
                // whose Parent is the import itself.
                Assert.Equal(ModifyAnalysisWizardData.ModifyType.MT_IMPORT, data.NewAnalysisData.ModificationType);
                Assert.Same(data, data.NewAnalysisData.Parent);
                // The key base is the class name, which is why each import class in the tests
                // above keeps its values apart.
                Assert.Equal("ImportNistLibraryWizardData", data.GetRegistryKeybase());
                data.ReportFileName = report;
            }
            Assert.False(File.Exists(report));

            // An import that is finalized without Dispose, as the runtime does when it is
            // collected, writes nothing, and a report that can't be deleted doesn't throw there.
            string kept = Path.GetTempFileName();
            // An exit code of 0 confirms the file was made immutable; the test needs chattr and
            // the right to change that attribute.
            Assert.Equal(0, Chattr("+i", kept));
            ImportQuanOptimiseFilesWizardData abandoned = new ImportQuanOptimiseFilesWizardData(true);
            // Keeps the runtime from running the finalizer later on its own, so it runs only
            // through the call below, while the file can't be deleted.
            GC.SuppressFinalize(abandoned);
            abandoned.CurrentPath = "/data/abandoned";
            abandoned.ReportFileName = kept;
            try
            {
                // Invoking object.Finalize through reflection dispatches to the class's override,
                // as any virtual call does; an exception from it would surface here as a
                // TargetInvocationException and fail the test.
                typeof(object).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(abandoned, null);
            }
            finally
            {
                // The finally clears the attribute even when the invoke fails, so the temporary
                // file can still be deleted.
                Assert.Equal(0, Chattr("-i", kept));
                File.Delete(kept);
            }
            using (ImportQuanOptimiseFilesWizardData files = new ImportQuanOptimiseFilesWizardData(true))
            {
                // Empty means the path set on the abandoned import was never stored.
                Assert.Equal("", files.CurrentPath);
            }
        }

        /// <summary>
        /// Sets or clears the immutable attribute, which stops even root deleting the file.
        /// </summary>
        private static int Chattr(string attribute, string path)
        {
            using (Process chattr = Process.Start("chattr", attribute + " " + path))
            {
                // WaitForExit blocks until chattr ends so ExitCode can be read; callers treat
                // anything but 0 as the attribute not being changed.
                chattr.WaitForExit();
                return chattr.ExitCode;
            }
        }
    }
}

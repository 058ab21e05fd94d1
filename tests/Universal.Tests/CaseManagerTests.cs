using System.Collections.Generic;
using System.IO;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    public class CaseManagerTests
    {
        /// <summary>
        /// A printable report of two pages.
        /// </summary>
        private class PagedReport : CPrintableReport
        {
            /// <summary>
            /// A nonzero page count gives the report pages for ExportPDF to work on.
            /// </summary>
            public override int PageCount { get { return 2; } }
        }

        [Fact]
        public void AddRemoveAndEventsReachTheHandlers()
        {
            CCaseManager Manager = new CCaseManager();
            List<string> Events = new List<string>();
            Manager.OnCaseAdded = delegate(CCaseManager Sender, CCaseFile Case) { Events.Add("added"); };
            Manager.OnCaseRemoved = delegate(CCaseManager Sender, CCaseFile Case) { Events.Add("removed"); };
            CCaseFile First = new CCaseFile();

            Manager.AddCase(First);
            // Adding the same case again leaves one entry and raises no second added event.
            Manager.AddCase(First);
            Assert.Equal(1, Manager.CaseFileCount);
            // Removing a case the manager does not hold raises no removed event, as the event list
            // shows.
            Manager.RemoveCase(new CCaseFile());
            Manager.RemoveCase(First);

            Assert.Equal(new[] { "added", "removed" }, Events);
            Assert.Equal(0, Manager.CaseFileCount);
        }

        [Fact]
        public void SavedCaseReadsBackUnderItsFilename()
        {
            string Filename = Path.Combine(Path.GetTempPath(), "case-manager-test.snad");
            CCaseFile Case = TestCases.Regional(new double[] { 70, 71 });
            Case.Filename = Filename;
            CCaseManager Manager = new CCaseManager();
            Manager.SaveCase(Case);

            CCaseFile Read = Manager.OpenCase(Filename);

            // OpenCase returns the case it read, and the manager keeps that case as its first.
            Assert.Same(Read, Manager.GetCase(0));
            Assert.Equal(Filename, Read.Filename);
            Assert.Equal(71, Read.GetDataSeries(2).GetData(1));
        }

        [Fact]
        public void AFileThatIsNotACaseThrowsAndIsNotAdded()
        {
            string Filename = Path.Combine(Path.GetTempPath(), "not-a-case.snad");
            File.WriteAllText(Filename, "This is not a case file, it is only text.");
            CCaseManager Manager = new CCaseManager();

            // The exception reaches the caller; formMain.OpenCase catches it and shows a message.
            Assert.ThrowsAny<System.Exception>(() => Manager.OpenCase(Filename));
            Assert.Equal(0, Manager.CaseFileCount);
        }

        [Fact]
        public void ExportPDFEndsAtTheLibrarysLicenceRefusal()
        {
            CReportManager Manager = new CReportManager();
            Manager.RegisterReport(new PagedReport());
            string Filename = Path.Combine(Path.GetTempPath(), "refused.pdf");
            File.Delete(Filename);

            using (DialogAnswerer Answerer = new DialogAnswerer())
            {
                Manager.ExportPDF(0, Path.ChangeExtension(Filename, ".txt"), false);
                // A single message box captioned Oximeter is the only dialog expected when the
                // export stops at the licence refusal.
                Assert.Equal(new[] { "Oximeter" }, Answerer.Captions);
            }

            // No file may be left under the .pdf form of the name.
            Assert.False(File.Exists(Filename));
        }
    }
}

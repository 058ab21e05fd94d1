using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    public class CaseManagerTests
    {
        /// <summary>
        /// A printable report that counts the pages its document prints.
        /// </summary>
        private class CountingReport : CPrintableReport
        {
            public int PagesPrinted;

            protected override void PrintPageTriggered(object Sender, PrintPageEventArgs PrintArgs)
            {
                base.PrintPageTriggered(Sender, PrintArgs);
                PagesPrinted++;
                PrintArgs.HasMorePages = PagesPrinted < 2;
            }

            public override int PageCount { get { return 2; } }

            public PrintDocument Document { get { return ReportPrintDocument; } }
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
            Manager.AddCase(First);
            Assert.Equal(1, Manager.CaseFileCount);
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

            Assert.ThrowsAny<System.Exception>(() => Manager.OpenCase(Filename));
            Assert.Equal(0, Manager.CaseFileCount);
        }

        [Fact]
        public void PrintReportPrintsTheReportsPagesAfterThePrintDialog()
        {
            CReportManager Manager = new CReportManager();
            CountingReport Report = new CountingReport();
            Report.TabPageIndex = 1;
            Report.Document.PrintController = new PreviewPrintController();
            Manager.RegisterReport(Report);

            using (new DialogAnswerer())
            {
                Manager.PrintReport(1);
            }

            Assert.Equal(2, Report.PagesPrinted);
        }

        [Fact]
        public void ExportPDFEndsAtTheLibrarysLicenceRefusal()
        {
            CReportManager Manager = new CReportManager();
            CountingReport Report = new CountingReport();
            Manager.RegisterReport(Report);
            string Filename = Path.Combine(Path.GetTempPath(), "refused.pdf");
            File.Delete(Filename);

            using (DialogAnswerer Answerer = new DialogAnswerer())
            {
                Manager.ExportPDF(0, Path.ChangeExtension(Filename, ".txt"), false);
                Assert.Equal(new[] { "Oximeter" }, Answerer.Captions);
            }

            Assert.Equal(0, Report.PagesPrinted);
            Assert.False(File.Exists(Filename));
        }
    }
}

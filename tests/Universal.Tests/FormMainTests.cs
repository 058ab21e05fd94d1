using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    public class FormMainTests
    {
        private static string SavedCase()
        {
            CCaseFile Case = TestCases.Regional(new double[] { 60, 61, 62, 63 });
            Case.Filename = Path.Combine(Path.GetTempPath(), "form-main-test.snad");
            new CCaseManager().SaveCase(Case);
            return Case.Filename;
        }

        private static T Find<T>(Form Window, string Name) where T : Control
        {
            return (T)Window.Controls.Find(Name, true).Single();
        }

        [Fact]
        public void ACaseNamedAtTheStartReachesTheReport()
        {
            using (formMain Window = new formMain(new string[] { SavedCase() }))
            {
                Assert.Equal("Report", Find<TabControl>(Window, "tabControlMain").SelectedTab.Text);
                Assert.StartsWith("Doe", Find<Label>(Window, "labelPatient").Text);
            }
        }

        [Fact]
        public void AFileThatIsNotACaseGivesTheLoadFailedMessage()
        {
            string Filename = Path.Combine(Path.GetTempPath(), "form-main-bad.snad");
            File.WriteAllText(Filename, "not a case");

            using (DialogAnswerer Answerer = new DialogAnswerer())
            using (formMain Window = new formMain(new string[] { Filename }))
            {
                Assert.Equal(new[] { "Case File" }, Answerer.Captions);
                Assert.Equal("Data Capture", Find<TabControl>(Window, "tabControlMain").SelectedTab.Text);
            }
        }

        [Fact]
        public void PrintDrawsTheReportsPages()
        {
            using (formMain Window = new formMain(new string[] { SavedCase() }))
            using (new DialogAnswerer())
            {
                UnivReport Report = Find<UnivReport>(Window, "univReport");
                PrintDocument Document = (PrintDocument)typeof(CPrintableReport).GetField("ReportPrintDocument", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Report);
                PreviewPrintController Preview = new PreviewPrintController();
                Document.PrintController = Preview;
                MenuStrip Menu = Find<MenuStrip>(Window, "menuStripMain");

                ((ToolStripMenuItem)Menu.Items[0]).DropDownItems["printToolStripMenuItem"].PerformClick();

                Assert.Equal(1, Report.PageCount);
                Assert.Equal(Report.PageCount, Preview.GetPreviewPageInfo().Length);
            }
        }
    }
}

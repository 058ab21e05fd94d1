using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WelvaRio;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    /// <summary>
    /// The Report as the main window joins it: registered with the report manager, showing the
    /// case that the case manager adds.
    /// </summary>
    public class ReportTests
    {
        private readonly UnivReport m_Report = new UnivReport();
        private readonly CCaseFile m_Case;

        public ReportTests()
        {
            // Ten minutes a second apart: five at 70, then five at 45, under the level of 50.
            m_Case = TestCases.Regional(Enumerable.Range(0, 600).Select(i => i < 300 ? 70.0 : 45.0).ToArray());
            CReportManager Manager = new CReportManager();
            Manager.RegisterReport(m_Report);
            Manager.CaseManager.AddCase(m_Case);
        }

        private T Find<T>(string Name) where T : Control
        {
            return (T)m_Report.Controls.Find(Name, true).Single();
        }

        private void Click(string Name)
        {
            Control Clicked = Find<Control>(Name);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Clicked, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void TheReportShowsTheChannelsFigures()
        {
            Assert.Equal((70.0).ToString("0.0"), Find<TextBox>("editChannel1Pre").Text);
            Assert.Equal((45.0).ToString("0.0"), Find<TextBox>("editChannel1Post").Text);
            Assert.Equal("5", Find<Label>("labelChannel1Time").Text);
            Assert.Equal("50", Find<TextBox>("editReferenceLevel1").Text);
            // Computed figures are shown, not stored in the case as the user's own.
            Assert.Equal(-1.0, m_Case.GetPreBaseline(0));
        }

        [Fact]
        public void EditedBaselinesAndReferenceLevelsReachTheCaseUntilReset()
        {
            Find<TextBox>("editChannel1Pre").Text = "66";
            Find<TextBox>("editReferenceLevel1").Text = "80";
            Click("buttonUpdateReference");

            Assert.Equal(66, m_Case.GetPreBaseline(0));
            Assert.Equal(80, m_Case.GetDataSeries(1).GetData(0));
            Assert.Equal("10", Find<Label>("labelChannel1Time").Text);

            Click("buttonResetBaseline");

            Assert.Equal((70.0).ToString("0.0"), Find<TextBox>("editChannel1Pre").Text);
            Assert.Equal("5", Find<Label>("labelChannel1Time").Text);
        }

        [Fact]
        public void TheTimeAxisMovesExpandsAndContracts()
        {
            TAxis Axis = Find<BrineNorGraph>("brineNorGraph1").BottomAxis;
            double Start = m_Case.GetDataSeries(0).MinValue;
            double End = m_Case.GetDataSeries(0).MaxValue;
            double Span = Axis.Extent - Axis.Origin;

            Click("pictureExpand");
            Assert.Equal(Span / 2, Axis.Extent - Axis.Origin, 9);
            Click("pictureEnd");
            Assert.Equal(End, Axis.Extent, 9);
            Click("picturePageLeft");
            Assert.True(Axis.Extent < End);
            Click("pictureHome");
            Assert.Equal(Start, Axis.Origin, 9);
            Click("pictureContract");
            Assert.Equal(Span, Axis.Extent - Axis.Origin, 9);
        }

        [Fact]
        public void TheChannelGoesToTheGraphChosenAndHiddenGraphsAreHidden()
        {
            using (new DialogAnswerer(Dialog =>
            {
                ((ComboBox)Dialog.Controls.Find("comboBoxCh1", true).Single()).SelectedIndex = 2;
                Dialog.AcceptButton.PerformClick();
            }))
            {
                Click("buttonChan1");
            }
            Assert.Equal(3, m_Case.GetChanGraph(0));
            Assert.Contains("Channel", Find<BrineNorGraph>("brineNorGraph3").TitleText);

            using (new DialogAnswerer(Dialog =>
            {
                ((CheckBox)Dialog.Controls.Find("cBoxGraphCVis", true).Single()).Checked = false;
                ((Button)Dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
            }))
            {
                Click("buttonGraphs");
            }
            Assert.False(Find<BrineNorGraph>("brineNorGraph3").Visible);
        }
    }
}

using System;
using System.Windows.Forms;

using WelvaRio.DataObjects;

namespace Universal
{
    /// <summary>
    /// The main window: the Data Capture and Report tabs, joined through one report manager, and
    /// the File menu.
    /// </summary>
    public partial class formMain : Form
    {
        private CReportManager m_ReportManager;
        /// <summary>
        /// The case the reports show: the one added last, until it is removed.
        /// </summary>
        private CCaseFile m_CurrentCase;

        // Constructor
        public formMain(string[] args)
        {
            InitializeComponent();
            this.Icon = Universal.Properties.Resources.ApplicationIcon;

            m_ReportManager = new CReportManager();
            m_ReportManager.OnRequestFilename = new CaseFileEvent(RequestFilename);
            m_ReportManager.CaseManager.OnCaseAdded += new CaseEvent(CaseAddedTriggered);
            m_ReportManager.CaseManager.OnCaseRemoved += new CaseEvent(CaseRemovedTriggered);

            dataCapture.TabPageIndex = tabControlMain.TabPages.IndexOf(tabPageDataCapture);
            univReport.TabPageIndex = tabControlMain.TabPages.IndexOf(tabPageReport);
            m_ReportManager.RegisterReport(dataCapture);
            m_ReportManager.RegisterReport(univReport);

            // A case file named on the command line opens at the start.
            if (args.Length > 0)
            {
                OpenCase(args[0]);
            }
        }

        private void CaseAddedTriggered(CCaseManager Sender, CCaseFile CaseFile)
        {
            // A case opened or generated is shown in the Report.
            m_CurrentCase = CaseFile;
            tabControlMain.SelectedTab = tabPageReport;
        }

        private void CaseRemovedTriggered(CCaseManager Sender, CCaseFile CaseFile)
        {
            if (m_CurrentCase == CaseFile)
            {
                m_CurrentCase = null;
            }
        }

        /// <summary>
        /// Asks where a new case is to be saved; false when the user cancels.
        /// </summary>
        private bool RequestFilename(CCaseFile File)
        {
            using (SaveFileDialog Dialog = new SaveFileDialog())
            {
                Dialog.Filter = Universal.Properties.Resources.FileFilterNormal;
                if (Dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                File.Filename = Dialog.FileName;
                return true;
            }
        }

        /// <summary>
        /// Reads a case file and shows it; a file that is not a case file is reported.
        /// </summary>
        private void OpenCase(string Filename)
        {
            try
            {
                m_ReportManager.CaseManager.OpenCase(Filename);
            }
            catch (Exception)
            {
                MessageBox.Show(Universal.Properties.Resources.FileLoadFailString, Universal.Properties.Resources.CaseFileString, MessageBoxButtons.OK);
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog Dialog = new OpenFileDialog())
            {
                Dialog.Filter = Universal.Properties.Resources.FileFilterNormal;
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    OpenCase(Dialog.FileName);
                }
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_CurrentCase != null)
            {
                m_ReportManager.CaseManager.SaveCase(m_CurrentCase);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_CurrentCase != null)
            {
                m_ReportManager.CaseManager.RemoveCase(m_CurrentCase);
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_ReportManager.PrintReport(tabControlMain.SelectedIndex);
        }

        private void exportPDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog Dialog = new SaveFileDialog())
            {
                Dialog.Filter = Universal.Properties.Resources.FileFilterPrintable;
                if (Dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_ReportManager.ExportPDF(tabControlMain.SelectedIndex, Dialog.FileName, univReport.Extendnotes());
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelvaRio.DataObjects;

namespace Universal
{
    /// <summary>
    /// class defines the 'view' part of the mvp pattern inside of the Universal program
    /// </summary>
    public class CReportManager
    {
        #region MEMBERS
        
        /// <summary>
        /// holds the 'reports' associated with the 'cases'
        /// </summary>
        private List<CReport> m_ReportList;
        /// <summary>
        /// holds the 'cases' associated with the 'reports'
        /// </summary>
        private CCaseManager m_CaseManager;
        /// <summary>
        /// shared options for all newly defined 'reports'
        /// </summary>
        private COptions m_Options;
        #endregion

        #region HANDLERS

        /// <summary>
        /// declares handler for when a new 'report' needs a new 'case'
        /// </summary>
        public CaseFileEvent OnRequestFilename;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// constructor for this class instance
        /// </summary>
        public CReportManager()
        {
            m_ReportList = new List<CReport>();
            m_Options = new COptions();
            m_CaseManager = new CCaseManager();
            // Handlers are assigned, not added, so any earlier subscriber on the case manager is
            // replaced.
            m_CaseManager.OnCaseAdded = new CaseEvent(CaseAddedTriggered);
            m_CaseManager.OnCaseRemoved = new CaseEvent(CaseRemovedTriggered);
            m_CaseManager.OnCasesCleared = new CaseListEvent(CasesClearedTriggered);
        }
        #endregion

        #region METHODS

        /// <summary>
        /// called by the m_CaseManager.OnCaseAdded handler when a new 'case' was just added so all reports can repaint their contents
        /// </summary>
        /// <param name="Sender">associated cases manager</param>
        /// <param name="CaseFile">new case file</param>
        private void CaseAddedTriggered(CCaseManager Sender, CCaseFile CaseFile)
        {
            int i;
            for (i = 0; i < m_ReportList.Count; i++)
            {
                // Each report drops its cases and keeps only the one just added, then redraws.
                m_ReportList[i].ClearCaseFiles();
                m_ReportList[i].AddCaseFile(CaseFile);
                m_ReportList[i].GraphInit();
            }
        }
        /// <summary>
        /// called by the m_CaseManager.OnCaseRemoved handler when a new 'case' was just removed so all reports can repaint their contents
        /// </summary>
        /// <param name="Sender">associated cases manager</param>
        /// <param name="CaseFile">new case file</param>
        private void CaseRemovedTriggered(CCaseManager Sender, CCaseFile CaseFile)
        {
            int i;
            for (i = 0; i < m_ReportList.Count; i++)
            {
                m_ReportList[i].RemoveCaseFile(CaseFile);
            }
        }
        /// <summary>
        /// called by the m_CaseManager.OnCasesCleared handler when a new 'case' was just cleared so all reports can repaint their contents
        /// </summary>
        /// <param name="Sender">associated cases manager</param>
        private void CasesClearedTriggered(CCaseManager Sender)
        {
            int i;
            for (i = 0; i < m_ReportList.Count; i++)
            {
                m_ReportList[i].ClearCaseFiles();
            }
        }

        /// <summary>
        /// called by the Report.OnNewCase handler when a new 'case' was requested so one needs to be allocated for the current session
        /// </summary>
        /// <param name="Sender">associated report</param>
        /// <param name="CaseFile">new case file</param>
        private void NewCaseTriggered(CReport Sender, CCaseFile CaseFile)
        {
            // A case without a filename must get one through OnRequestFilename. With no handler,
            // or a false answer, the case is not added.
            if (CaseFile.Filename == "")
            {
                if (OnRequestFilename == null)
                {
                    return;
                }
                if (OnRequestFilename(CaseFile) == false)
                {
                    return;
                }
                else
                {
                    // Saved before being added, so the new case already has a file on disk.
                    m_CaseManager.SaveCase(CaseFile);
                }
            }
            m_CaseManager.AddCase(CaseFile);
        }
        /// <summary>
        /// called by the Report.OnCloseRequest handler when a 'case' was requested to be closed so it can be removed from the current session
        /// </summary>
        /// <param name="Sender">associated report</param>
        /// <param name="CaseFile">new case file</param>
        private void CloseRequestTriggered(CReport Sender, CCaseFile CaseFile)
        {
            m_CaseManager.RemoveCase(CaseFile);
        }
        /// <summary>
        /// called by the Report.OnSaveRequest handler when a 'case' was requested to be saved to disk so files will be written to disk to the associated case
        /// </summary>
        /// <param name="Sender">associated report</param>
        /// <param name="CaseFile">new case file</param>
        private void SaveRequestTriggered(CReport Sender, CCaseFile CaseFile)
        {
            m_CaseManager.SaveCase(CaseFile);
        }

        /// <summary>
        /// registers a new 'report' object
        /// </summary>
        /// <param name="Report">new 'report' to register</param>
        public void RegisterReport(CReport Report)
        {
            int i;
            // A report registered twice is skipped, so its handlers are never attached twice.
            if (m_ReportList.Contains(Report) == false)
            {
                m_ReportList.Add(Report);
                // All reports share one options instance, so a change made through one is seen by
                // all.
                Report.Options = m_Options;
                Report.OnCloseRequest += new ReportCaseEvent(CloseRequestTriggered);
                Report.OnNewCase += new ReportCaseEvent(NewCaseTriggered);
                Report.OnSaveRequest += new ReportCaseEvent(SaveRequestTriggered);

                // Members are set up before the existing cases are handed over.
                Report.InitializeMembers();
                for (i = 0; i < m_CaseManager.CaseFileCount; i++)
                {
                    Report.AddCaseFile(m_CaseManager.GetCase(i));
                }
            }
        }
        /// <summary>
        /// returns a specific report at this tab page index in the application
        /// </summary>
        /// <param name="PageIndex">tab page index of the desired report</param>
        /// <returns>report at this tab page index</returns>
        public CReport GetReport(int PageIndex)
        {
            int i;
            for (i = 0; i < m_ReportList.Count; i++)
            {
                if (m_ReportList[i].TabPageIndex == PageIndex)
                {
                    return m_ReportList[i];
                }
            }
            // Null when no report owns that tab page.
            return null;
        }

        /// <summary>
        /// prints the report at this tab page index in the application
        /// </summary>
        /// <param name="PageIndex">tab page index of the desired report</param>
        public void PrintReport(int PageIndex)
        {
            CReport Report = GetReport(PageIndex);
            if (Report == null)
            {
                return;
            }
            // The cast below throws for a report that is not a CPrintableReport, and a false
            // CanPrint returns before it.
            if (Report.CanPrint == false)
            {
                return;
            }
            ((CPrintableReport)Report).Print();
        }
        /// <summary>
        /// exports the report to a pdf at this tab page index in the application
        /// </summary>
        /// <param name="PageIndex">tab page index of the desired report</param>
        /// <param name="Filename">pathname to the pdf to save</param>
        public void ExportPDF(int PageIndex, string Filename, bool notes)
        {
            int i;
            CReport Report = GetReport(PageIndex);
            CPrintableReport PReport;
            Int32 PgHeight;
            Int32 PgWidth;
            System.Drawing.Rectangle MyRect = new System.Drawing.Rectangle();
            
            string PdfFilename;
            int DotIndex = -1;

            if (Report == null) { return; }
            if (Report.CanPrint == false) { return; }

            // as returns null rather than throwing when the report is not a CPrintableReport.
            PReport = Report as CPrintableReport;
            if (PReport.PageCount <= 0) { return; }
            {
                
                PdfFilename = Filename;
                // report.txt becomes report.pdf, report and C:\a.b\report get .pdf appended, and
                // report.PDF is kept. A leading dot, as in .x, counts as no extension.
                DotIndex = PdfFilename.LastIndexOf('.');
                // A dot in a folder's name is no extension.
                if (DotIndex > 0 && DotIndex > PdfFilename.LastIndexOfAny(new char[] { '\\', '/' }))
                {
                    if (PdfFilename.Substring(DotIndex).ToLower() != ".pdf")
                    {
                        PdfFilename = PdfFilename.Remove(DotIndex + 1) + "pdf";
                    }
                }
                else
                    PdfFilename = PdfFilename + ".pdf";

                {
                    try
                    {
                        PDFDocScoutLib.PDFDocument MyPDF = new PDFDocScoutLib.PDFDocumentClass();
                        
                        MyPDF.InitLibrary("licensee@company.example", "YOUR-PDFDOCSCOUT-LICENSE-KEY");
                        
                        MyPDF.OutputFileName = PdfFilename;
                        MyPDF.OnePassWriting = true;
                        MyPDF.AutoOpenGeneratedPDF = true;	//Tell pdfDocScout to open the PDF file automatically.
                        MyPDF.BeginDocument();
                        
                        {
                            for (i = 0; i < (PReport.PageCount); i++)
                            {
                                // BeginDocument provides the first page, so pages are added only
                                // from the second on.
                                if (i > 0)
                                {
                                    MyPDF.AddPage();
                                }

                                PgHeight = MyPDF.PageHeight; // The page height in points (e.g. 792 points).
                                PgWidth = MyPDF.PageWidth; // The page Width in points (e.g. 612 points(.
                                System.Drawing.Graphics g = System.Drawing.Graphics.FromHdc((IntPtr)MyPDF.hDC);
                                // Offsetting by one DPI unit on each side leaves a one-inch
                                // margin.
                                MyRect.X = Convert.ToInt32(g.DpiX);
                                MyRect.Y = Convert.ToInt32(g.DpiY);
                                MyRect.Width = PgWidth - 2 * Convert.ToInt32(g.DpiX); //612 - 2*72 = 468
                                MyRect.Height = PgHeight - 2 * Convert.ToInt32(g.DpiY); //792 - 2*72 = 648
                                PReport.DrawExternal(i, g, MyRect, PReport.PageCount);
                                // Disposed on each page before AddPage, so the handle is not
                                // reused.
                                g.Dispose();
                            }
                        }
                        MyPDF.EndDocument();
                        MyPDF = null;
                    }
                    catch
                    {
                        // Any failure shows one message box and returns, and nothing is rethrown
                        // to the caller.
                        System.Windows.Forms.MessageBox.Show(Universal.Properties.Resources.PDFString, Universal.Properties.Resources.OximeterString, MessageBoxButtons.OK);
                        return;
                    }
                   
                }
                
            }
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// gets the current associated cases manager
        /// </summary>
        public CCaseManager CaseManager { get { return m_CaseManager; } }
        /// <summary>
        /// gets the current shared options manager
        /// </summary>
        public COptions Options { get { return m_Options; } }
        #endregion
    }
}

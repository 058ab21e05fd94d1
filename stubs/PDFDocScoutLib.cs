// Stand-in for the PDFDocScoutLib PDF library (a COM component that can't be had here): only the
// members that CReportManager.ExportPDF calls. The library's licence check stays in force:
// InitLibrary refuses every key, and every other member refuses the same way, since they are
// reached only once a licence is accepted.
using System;
using System.Runtime.InteropServices;

namespace PDFDocScoutLib
{
    public interface PDFDocument
    {
        void InitLibrary(string Licensee, string LicenseKey);
        string OutputFileName { get; set; }
        bool OnePassWriting { get; set; }
        bool AutoOpenGeneratedPDF { get; set; }
        void BeginDocument();
        void AddPage();
        void EndDocument();
        int PageHeight { get; }
        int PageWidth { get; }
        long hDC { get; }
    }

    public class PDFDocumentClass : PDFDocument
    {
        private static Exception Refused()
        {
            return new COMException("PDF library: no valid licence.");
        }

        public void InitLibrary(string Licensee, string LicenseKey) { throw Refused(); }
        public string OutputFileName { get { throw Refused(); } set { throw Refused(); } }
        public bool OnePassWriting { get { throw Refused(); } set { throw Refused(); } }
        public bool AutoOpenGeneratedPDF { get { throw Refused(); } set { throw Refused(); } }
        public void BeginDocument() { throw Refused(); }
        public void AddPage() { throw Refused(); }
        public void EndDocument() { throw Refused(); }
        public int PageHeight { get { throw Refused(); } }
        public int PageWidth { get { throw Refused(); } }
        public long hDC { get { throw Refused(); } }
    }
}

namespace Universal {
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// A report that prints its pages through ReportPrintDocument and draws them on any canvas
    /// through DrawExternal.
    /// </summary>
    public class CPrintableReport : CReport {

        protected PrintDocument ReportPrintDocument;

        public CPrintableReport() {
            this.ReportPrintDocument = new PrintDocument();
            this.ReportPrintDocument.PrintPage += new PrintPageEventHandler(PrintPageTriggered);
            this.m_CanPrint = true;
        }

        /// <summary>
        /// Runs for each page that ReportPrintDocument prints; derived reports draw the page.
        /// </summary>
        protected virtual void PrintPageTriggered(object Sender, PrintPageEventArgs PrintArgs) {
        }

        #region Public method DrawExternal()
        /// <summary>
        /// Draws page PageNumber of LastPage pages on Canvas, inside Rect.
        /// </summary>
        public virtual void DrawExternal(int PageNumber, Graphics Canvas, Rectangle Rect, int LastPage) {
        }
        #endregion
        #region Public method Print()
        /// <summary>
        /// Asks for the printer and prints the report on OK.
        /// </summary>
        public void Print() {
            using(PrintDialog Dialog = new PrintDialog()) {
                Dialog.Document = this.ReportPrintDocument;
                if(Dialog.ShowDialog() == DialogResult.OK) {
                    this.ReportPrintDocument.Print();
                }
            }
        }
        #endregion
        #region Public property PageCount
        public virtual int PageCount {
            get { return 0; }
        }
        #endregion
    }
}

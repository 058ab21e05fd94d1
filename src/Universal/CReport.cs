/*
 * Holds an ordered list of case files and an options object for a user control, and passes case
 * events on to whoever assigns the public delegates. Derived classes override the empty virtual
 * hooks and call DoNewCase, DoCloseRequest or DoSaveRequest to raise those delegates. Assigning
 * Options moves the OnChange subscription from the old options object to the new one, so
 * OptionsChangedTriggered runs for changes on the current object.
 */
namespace Universal {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using WelvaRio.DataObjects;

    public class CReport : UserControl {

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CReport));
            this.SuspendLayout();
            // 
            // CReport
            // 
            this.Name = "CReport";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }
        #endregion

        private int m_TabPageIndex;
        private List<CCaseFile> m_CaseList;
        private COptions m_Options = null;
        /// <summary>
        /// Starts false in the constructor; only derived classes can change it, since CanPrint has
        /// no setter.
        /// </summary>
        protected bool m_CanPrint;

        public ReportCaseEvent OnNewCase;
        public ReportCaseEvent OnCloseRequest;
        public ReportCaseEvent OnSaveRequest;

        public CReport() {
            this.m_CaseList = new List<CCaseFile>();
            this.m_CanPrint = false;
        }

        /// <summary>
        /// Treats the first case in the list as current; returns null when none has been added, so
        /// callers must handle null.
        /// </summary>
        protected CCaseFile GetCurrentCase() {
            if(this.CaseList.Count > 0) {
                return this.CaseList[0];
            }
            else {
                return null;
            }
        }
        /// <summary>
        /// The null check skips the call when no handler is assigned, which would otherwise throw
        /// NullReferenceException; the two methods below follow the same pattern.
        /// </summary>
        protected void DoNewCase(CCaseFile CaseFile) {
            if(OnNewCase != null) {
                this.OnNewCase(this, CaseFile);
            }
        }
        protected void DoCloseRequest(CCaseFile CaseFile) {
            if(OnCloseRequest != null) {
                this.OnCloseRequest(this, CaseFile);
            }
        }
        protected void DoSaveRequest(CCaseFile CaseFile) {
            if(OnSaveRequest != null) {
                this.OnSaveRequest(this, CaseFile);
            }
        }

        protected virtual void OptionsChangedTriggered(COptions Options) {
        }

        protected List<CCaseFile> CaseList {
            get { return this.m_CaseList; }
        }

        /// <summary>
        /// Public methods and Properties.
        /// </summary>

        #region Public method InitializeMembers()
        /// <summary>
        /// Call InitializeMembers() to initialize member items when the report is created, but before
        /// any cases have been assigned.
        /// </summary>
        public virtual void InitializeMembers() {
        }
        #endregion
        #region Public method AddCaseFile()
        /// <summary>
        /// A case already in the list is skipped, so each case appears at most once, compared by
        /// Equals.
        /// </summary>
        public virtual void AddCaseFile(CCaseFile CaseFile) {
            if(!this.m_CaseList.Contains(CaseFile)) {
                this.m_CaseList.Add(CaseFile);
            }
        }
        #endregion
        #region Public method RemoveCaseFile()
        /// <summary>
        /// Removing a case that is not in the list leaves the list unchanged.
        /// </summary>
        public virtual void RemoveCaseFile(CCaseFile CaseFile) {
            if(this.m_CaseList.Contains(CaseFile)) {
                this.m_CaseList.Remove(CaseFile);
            }
        }
        #endregion
        #region Public method ClearCaseFiles()
        public virtual void ClearCaseFiles() {
            this.m_CaseList.Clear();
        }
        #endregion
        #region Public method UpdateOptions()
        public virtual void UpdateOptions() {
        }
        #endregion
        #region Public method GraphInit()
        public virtual void GraphInit() {
        }
        #endregion
        #region Public property Options
        public COptions Options {
            get { return m_Options; }
            // Unhooking before replacing stops a discarded options object from still calling this
            // control; assigning null just detaches.
            set {
                if(m_Options != null) {
                    m_Options.OnChange -= OptionsChangedTriggered;
                }
                m_Options = value;
                if(m_Options != null) {
                    m_Options.OnChange += OptionsChangedTriggered;
                }
            }
        }
        #endregion
        #region Public property TabPageIndex
        public int TabPageIndex {
            get { return this.m_TabPageIndex; }
            set { m_TabPageIndex = value; }
        }
        #endregion
        #region Public property CanPrint
        public bool CanPrint {
            get { return this.m_CanPrint; }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using WelvaRio.DataObjects;

namespace Universal
{
    /// <summary>
    /// class defines the 'model' part of the mvp pattern inside of the Universal program: it holds the open 'cases'
    /// </summary>
    public class CCaseManager
    {
        #region MEMBERS

        /// <summary>
        /// holds the open 'cases'
        /// </summary>
        private List<CCaseFile> m_CaseList;
        #endregion

        #region HANDLERS

        /// <summary>
        /// declares handler for when a 'case' was just added
        /// </summary>
        public CaseEvent OnCaseAdded;
        /// <summary>
        /// declares handler for when a 'case' was just removed
        /// </summary>
        public CaseEvent OnCaseRemoved;
        /// <summary>
        /// declares handler for when all 'cases' were just cleared
        /// </summary>
        public CaseListEvent OnCasesCleared;

        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// constructor for this class instance
        /// </summary>
        public CCaseManager()
        {
            m_CaseList = new List<CCaseFile>();
        }
        #endregion

        #region METHODS

        /// <summary>
        /// adds a 'case' once and tells the handler
        /// </summary>
        /// <param name="CaseFile">case file to add</param>
        public void AddCase(CCaseFile CaseFile)
        {
            if (m_CaseList.Contains(CaseFile))
            {
                return;
            }
            m_CaseList.Add(CaseFile);
            if (OnCaseAdded != null)
            {
                OnCaseAdded(this, CaseFile);
            }
        }
        /// <summary>
        /// removes a held 'case' and tells the handler
        /// </summary>
        /// <param name="CaseFile">case file to remove</param>
        public void RemoveCase(CCaseFile CaseFile)
        {
            if (m_CaseList.Remove(CaseFile) && OnCaseRemoved != null)
            {
                OnCaseRemoved(this, CaseFile);
            }
        }
        /// <summary>
        /// writes a 'case' to its file
        /// </summary>
        /// <param name="CaseFile">case file to save</param>
        public void SaveCase(CCaseFile CaseFile)
        {
            using (BinaryWriter Writer = new BinaryWriter(File.Create(CaseFile.Filename)))
            {
                CaseFile.Write(Writer);
            }
        }
        /// <summary>
        /// reads a 'case' from a file and adds it; a file that is not a case file throws
        /// </summary>
        /// <param name="Filename">pathname of the case file</param>
        /// <returns>the case read</returns>
        public CCaseFile OpenCase(string Filename)
        {
            CCaseFile CaseFile = new CCaseFile();
            using (BinaryReader Reader = new BinaryReader(File.OpenRead(Filename)))
            {
                CaseFile.Read(Reader);
            }
            CaseFile.Filename = Filename;
            AddCase(CaseFile);
            return CaseFile;
        }
        /// <summary>
        /// returns the 'case' at this index
        /// </summary>
        /// <param name="Index">index of the case</param>
        /// <returns>case file at this index</returns>
        public CCaseFile GetCase(int Index)
        {
            return m_CaseList[Index];
        }
        #endregion

        #region PROPERTIES

        /// <summary>
        /// gets the number of open 'cases'
        /// </summary>
        public int CaseFileCount { get { return m_CaseList.Count; } }
        #endregion
    }
}

using System;
using System.Linq;
using System.IO;

namespace WelvaRio.DataObjects
{
    /// <summary>
    /// Base for every saved object: a dirty flag, a parent link, a change event, and a binary
    /// Write/Read pair that Clone reuses.
    /// </summary>
    public abstract class CDataObject
    {
        protected bool m_Dirty;     // Dirty flag for file management

        // For containers, this is the container.  For really lonely objects it is null
        protected CDataObject m_ParentObject;        

        // Declare the OnChange event
        private DataEventHandler m_Change;

        // Constructor
        public CDataObject()
        {
            // New objects begin dirty, so something that has never been saved still reports that
            // it needs saving.
            m_Dirty = true;
        }

        #region Protected Class Methods

        // Used to trigger OnChange events
        protected void DoChange()
        {
            // Set the dirty flag
            m_Dirty = true;

            // Raise the event
            if (m_Change != null)
                m_Change(this);
        }

        #endregion

        #region Public Class Methods

        // Used to writing the object to a file as binary
        public virtual void Write(BinaryWriter Writer)
        {
            // Overrides call this first. The flag is cleared before the subclass writes its own
            // fields, so a subclass whose write fails still reads as saved.
            m_Dirty = false;
        }

        // Used to write out the object to a file as text - overloaded in most apps
        public virtual void Write(TextWriter Writer)
        {
        }

        // Used to read the object from a file
        public virtual void Read(BinaryReader Reader)
        {
            // Only clears this level's flag. Collections also check their children, so a dirty
            // child keeps the whole object dirty.
            m_Dirty = false;
        }

        // Clone this object
        public CDataObject Clone()
        {
            // Copies the object by writing it to a memory stream and reading it back. Any field
            // left out of Write/Read is lost in the clone.
            BinaryWriter writer;
            BinaryReader reader;
            Stream stream = new MemoryStream();
            // The concrete type must have a public parameterless constructor. Without one,
            // GetConstructor returns null and the Invoke call throws.
            CDataObject clone = GetType().GetConstructor(Type.EmptyTypes).Invoke(null) as CDataObject;

            writer = new BinaryWriter(stream);
            // Write clears the dirty flags of this object and its children, but copying is not
            // saving, so the original keeps the answer IsDirty gave before.
            bool dirty = IsDirty();
            Write(writer);
            m_Dirty = dirty;
            writer.Flush();
            reader = new BinaryReader(stream);
            // The stream must be rewound after the flush, or Read starts at the end and fails.
            stream.Seek(0, SeekOrigin.Begin);
            clone.Read(reader);
            // Both wrappers share the one MemoryStream, so closing the second one only closes a
            // stream that is already closed.
            writer.Close();
            reader.Close();

            return clone;
        }

        // Does this object need to be saved?
        public virtual bool IsDirty()
        {
            return m_Dirty;
        }

        #endregion

        #region Public Property Get/Set methods

        /// <summary>
        /// Get or set our parent object
        /// </summary>
        public CDataObject ParentObject
        {
            get { return m_ParentObject; }
            set { m_ParentObject = value; }
        }

        #endregion

        #region Public Events

        // Event definitions
        /// <summary>
        /// OnChange event to broadcast changes
        /// </summary>
        public event DataEventHandler OnChange
        {
            add { m_Change += value; }
            remove { m_Change -= value; }
        }

        #endregion
    }
}

/*
 * Stores a timestamp and a text label as a data object and serializes them in binary after the
 * base object's data, in the order base data, section flag, version, time, label, which Read must
 * match exactly.
 */
using System;

using System.IO;

namespace WelvaRio.DataObjects
{
    public class CMarker : CDataObject
    {
        private const int MARKER_FILE_VER = 1;
        private const int MARKER_FILE_FLAG = 4;

        private DateTime m_MarkerTime;
        private string m_MarkerLabel;

        public CMarker() { }

        public override void Write(BinaryWriter Writer)
        {
            base.Write(Writer);

            // The flag marks this section so Read can reject a stream positioned at a different
            // kind of section.
            Writer.Write(MARKER_FILE_FLAG);
            Writer.Write(MARKER_FILE_VER);

            // ToBinary keeps the DateTime's Kind with its ticks, and FromBinary restores both.
            Writer.Write(m_MarkerTime.ToBinary());
            Writer.Write(m_MarkerLabel);

        }

        /// <summary>
        /// Text output writes nothing for a marker, not even the base object's text.
        /// </summary>
        public override void Write(TextWriter Writer)
        {
        }

        public override void Read(BinaryReader Reader)
        {
            base.Read(Reader);

            // read file flag
            int flag = Reader.ReadInt32();
            if(flag != MARKER_FILE_FLAG)
                throw new FileLoadException("Marker - Attempt to load invalid file section: " + flag.ToString());
            
            int version = Reader.ReadInt32();
            // Accepts versions 1 through MARKER_FILE_VER; with the constant at 1, only version 1
            // loads.
            if (version <= 0 || version > MARKER_FILE_VER)
                throw new FileLoadException("Marker - Unknown File Version: " + version.ToString());

            m_MarkerTime = DateTime.FromBinary(Reader.ReadInt64());
            m_MarkerLabel = Reader.ReadString();
        }

        public DateTime MarkerTime
        {
            get { return m_MarkerTime; }
            set { if (m_MarkerTime != value) { m_MarkerTime = value; DoChange(); } }
        }

        public string MarkerLabel
        {
            get { return m_MarkerLabel; }
            set { if (m_MarkerLabel != value) { m_MarkerLabel = value; DoChange(); } }
        }

    }
}

/*
 * Holds a patient's names, date of birth, physician, sex, body measurements, ID and two notes as a
 * data object, serialized in binary after the base object's data and also written as text lines.
 * Binary Read must consume fields in exactly the order Write emits them, after a section flag and
 * version check. Setters raise DoChange only on an actual change, while Name, Age and BMI are
 * recomputed from the stored fields on every read.
 */
using System;
using System.IO;
using System.Globalization;

namespace WelvaRio.DataObjects
{
    public class CPatientInfo : CDataObject
    {
        private const int PATIENT_FILE_VER = 2;
        private const int PATIENT_FILE_FLAG = 5;

        private string m_FirstName;
        private string m_MiddleName;
        private string m_LastName;
        private DateTime m_DOB;
        private string m_Physician;
        private bool m_Female;
        private double m_Weight;
        private double m_Height;

        private string m_PatientID;

        private string m_Note1;
        private string m_Note2;
        /// <summary>
        /// Static, so it is shared by every instance: each constructor call and each Read
        /// overwrites it for all patients.
        /// </summary>
        private static int m_Version;

        public CPatientInfo()
        {
            m_FirstName = "";
            m_MiddleName = "";
            m_LastName = "";
            // The date of birth starts as the current moment, giving an Age of 0 until it is set.
            m_DOB = DateTime.Now;
            m_Physician = "";
            m_Female = true;
            // -1 marks an unknown weight or height; BMI returns -1 while either is not positive.
            m_Weight = -1;
            m_Height = -1;

            m_PatientID = "";

            m_Note1 = "";
            m_Note2 = "";

            m_Version = 0;
        }

        public override void Write(BinaryWriter Writer)
        {
            base.Write(Writer);

            Writer.Write(PATIENT_FILE_FLAG);
            // Writes the current version constant, so every section saved here is stamped version
            // 2 whatever version it was read as.
            Writer.Write(PATIENT_FILE_VER);

            Writer.Write(m_FirstName);
            Writer.Write(m_MiddleName);
            Writer.Write(m_LastName);
            Writer.Write(m_DOB.ToBinary());
            Writer.Write(m_Physician);
            Writer.Write(m_Female);
            Writer.Write(m_Weight);
            Writer.Write(m_Height);

            Writer.Write(m_PatientID);

            Writer.Write(m_Note1);
            Writer.Write(m_Note2);
        }

        public override void Write(TextWriter Writer)
        {
            base.Write(Writer);

            // Text output is three lines after the base text: the composed Name, the ID and the
            // physician.
            Writer.WriteLine(Name);
            Writer.WriteLine(m_PatientID);
            Writer.WriteLine(m_Physician);

        }

        public override void Read(BinaryReader Reader)
        {
            base.Read(Reader);

            // read file flag
            int flag = Reader.ReadInt32();
            if (flag != PATIENT_FILE_FLAG)
                throw new FileLoadException("Patient Information - Attempt to load invalid file section: " + flag.ToString());

            int version = Reader.ReadInt32();
            // Versions 1 and 2 both pass and are then read with the same field layout.
            if (version <= 0 || version > PATIENT_FILE_VER)
                throw new FileLoadException("Patient Information - Unknown File Version: " + version.ToString());

            m_Version = version;

            m_FirstName = Reader.ReadString();
            m_MiddleName = Reader.ReadString();
            m_LastName = Reader.ReadString();
            m_DOB = DateTime.FromBinary(Reader.ReadInt64());
            m_Physician = Reader.ReadString();
            m_Female = Reader.ReadBoolean();
            m_Weight = Reader.ReadDouble();
            m_Height = Reader.ReadDouble();

            m_PatientID = Reader.ReadString();

            m_Note1 = Reader.ReadString();
            m_Note2 = Reader.ReadString();
        }

        public string Name
        {
            get
            {
                // An empty or null last name yields the placeholder even when a first name is set.
                if (m_LastName == null || m_LastName == "")
                    return "No Patient";
                else
                    return m_LastName + CultureInfo.CurrentCulture.TextInfo.ListSeparator + m_FirstName + " " + m_MiddleName;
            }
        }

        public string FirstName { get { return m_FirstName; } set { if (m_FirstName != value) { m_FirstName = value; DoChange(); } } }
        public string MiddleName { get { return m_MiddleName; } set { if (m_MiddleName != value) { m_MiddleName = value; DoChange(); } } }
        public string LastName { get { return m_LastName; } set { if (m_LastName != value) { m_LastName = value; DoChange(); } } }
        public DateTime DOB { get { return m_DOB; } set { if (m_DOB != value) { m_DOB = value; DoChange(); } } }
        /// <summary>
        /// Subtracts one year when this year's birthday is still ahead: born month 6 day 10,
        /// checked on month 6 day 1 of a year 34 later, gives 34 - 1 = 33.
        /// </summary>
        public int Age { get { int ageyrs = DateTime.Now.Year - m_DOB.Year; if (DateTime.Now.Month < m_DOB.Month || (DateTime.Now.Month == m_DOB.Month && DateTime.Now.Day < m_DOB.Day)) { --ageyrs; }; return ageyrs; } }
        public string Physician { get { return m_Physician; } set { if (m_Physician != value) { m_Physician = value; DoChange(); } } }
        public bool Female { get { return m_Female; } set { if (m_Female != value) { m_Female = value; DoChange(); } } }
        public double Weight { get { return m_Weight; } set { if (m_Weight != value) { m_Weight = value; DoChange(); } } }
        public double Height { get { return m_Height; } set { if (m_Height != value) { m_Height = value; DoChange(); } } }
        /// <summary>
        /// Weight divided by height squared with no unit conversion, so 70 and 1.75 give about
        /// 22.86.
        /// </summary>
        public double BMI { get { if (m_Weight > 0 && m_Height > 0) return (m_Weight / (m_Height * m_Height)); else return (-1); } }
        public string PatientID { get { return m_PatientID; } set { if (m_PatientID != value) { m_PatientID = value; DoChange(); } } }
        public string Note1 { get { return m_Note1; } set { if (m_Note1 != value) { m_Note1 = value; DoChange(); } } }
        public string Note2 { get { return m_Note2; } set { if (m_Note2 != value) { m_Note2 = value; DoChange(); } } }

    }
}

using System;
using System.Windows.Forms;

using WelvaRio;
using WelvaRio.DataObjects;

namespace Universal
{
    /// <summary>
    /// Edits a patient: the fields are filled from PatientInformation when the dialog opens, and
    /// OK writes them back into that same object; Cancel leaves it as it was.
    /// </summary>
    public partial class PatientEditForm : Form
    {
        /// <summary>
        /// Inches per metre and kilograms per pound, as the report converts them.
        /// </summary>
        private const double INCHES_PER_METRE = 100.0 / 2.54;
        private const double KG_PER_POUND = 0.454;

        private COptions m_Options;
        private CPatientInfo m_PatientInformation;
        private bool m_Metric;

        // Constructor
        public PatientEditForm()
        {
            InitializeComponent();
            MetricUnits(true);
        }

        /// <summary>
        /// Height in m and weight in kg when Metric, else in inches and pounds.
        /// </summary>
        public void MetricUnits(bool Metric)
        {
            m_Metric = Metric;
            labelHeight.Text = Metric ? "Height (m):" : "Height (in):";
            labelWeight.Text = Metric ? "Weight (kg):" : "Weight (lbs):";
        }

        private void PatientEditForm_Load(object sender, EventArgs e)
        {
            double height = m_PatientInformation.Height;
            double weight = m_PatientInformation.Weight;

            textLastName.Text = m_PatientInformation.LastName;
            textFirstName.Text = m_PatientInformation.FirstName;
            textMiddleName.Text = m_PatientInformation.MiddleName;
            textPatientID.Text = m_PatientInformation.PatientID;
            dateDOB.Value = m_PatientInformation.DOB;
            comboGender.SelectedIndex = m_PatientInformation.Female ? 0 : 1;
            if (!m_Metric)
            {
                height = height * INCHES_PER_METRE;
                weight = weight / KG_PER_POUND;
            }
            // Heights and weights that are not given stay empty.
            textHeight.Text = height > 0 ? height.ToString(Utilities.DOUBLE_APPEND_FORMAT) : "";
            textWeight.Text = weight > 0 ? weight.ToString(Utilities.DOUBLE_APPEND_FORMAT) : "";
            textPhysician.Text = m_PatientInformation.Physician;
            textNote1.Text = m_PatientInformation.Note1;
            textNote2.Text = m_PatientInformation.Note2;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // An empty or unparsable height or weight is stored as 0, which the report shows as
            // not given.
            double height = Utilities.ToDouble(textHeight.Text, 0);
            double weight = Utilities.ToDouble(textWeight.Text, 0);

            if (!m_Metric)
            {
                height = height / INCHES_PER_METRE;
                weight = weight * KG_PER_POUND;
            }
            m_PatientInformation.LastName = textLastName.Text;
            m_PatientInformation.FirstName = textFirstName.Text;
            m_PatientInformation.MiddleName = textMiddleName.Text;
            m_PatientInformation.PatientID = textPatientID.Text;
            m_PatientInformation.DOB = dateDOB.Value.Date;
            m_PatientInformation.Female = comboGender.SelectedIndex == 0;
            m_PatientInformation.Height = height;
            m_PatientInformation.Weight = weight;
            m_PatientInformation.Physician = textPhysician.Text;
            m_PatientInformation.Note1 = textNote1.Text;
            m_PatientInformation.Note2 = textNote2.Text;
        }

        public COptions Options
        {
            get { return m_Options; }
            set { m_Options = value; }
        }

        public CPatientInfo PatientInformation
        {
            get { return m_PatientInformation; }
            set { m_PatientInformation = value; }
        }
    }
}

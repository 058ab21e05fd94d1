using System.Linq;
using System.Windows.Forms;
using WelvaRio.DataObjects;
using Xunit;

namespace Universal.Tests
{
    public class PatientEditFormTests
    {
        private static T Field<T>(Form Dialog, string Name) where T : Control
        {
            return (T)Dialog.Controls.Find(Name, true).Single();
        }

        /// <summary>
        /// Opens the dialog on Patient, lets Edit change its fields, then presses Button.
        /// </summary>
        private static DialogResult Edit(CPatientInfo Patient, bool Metric, System.Action<Form> Change, string Button)
        {
            using (PatientEditForm Dialog = new PatientEditForm())
            using (new DialogAnswerer(delegate(Form Shown)
            {
                Change(Shown);
                Field<Button>(Shown, Button).PerformClick();
            }))
            {
                Dialog.MetricUnits(Metric);
                Dialog.PatientInformation = Patient;
                return Dialog.ShowDialog();
            }
        }

        [Fact]
        public void OkWritesTheFieldsBackInMetricUnits()
        {
            CPatientInfo Patient = new CPatientInfo();
            Patient.LastName = "Doe";

            DialogResult Result = Edit(Patient, true, delegate(Form Dialog)
            {
                Assert.Equal("Doe", Field<TextBox>(Dialog, "textLastName").Text);
                Field<TextBox>(Dialog, "textFirstName").Text = "John";
                Field<ComboBox>(Dialog, "comboGender").SelectedIndex = 1;
                Field<TextBox>(Dialog, "textHeight").Text = (1.8).ToString();
                Field<TextBox>(Dialog, "textWeight").Text = "80";
                Field<TextBox>(Dialog, "textNote1").Text = "line 1\r\nline 2";
            }, "buttonOK");

            Assert.Equal(DialogResult.OK, Result);
            Assert.Equal("John", Patient.FirstName);
            Assert.False(Patient.Female);
            Assert.Equal(1.8, Patient.Height, 6);
            Assert.Equal(80, Patient.Weight, 6);
            Assert.Equal("line 1\r\nline 2", Patient.Note1);
        }

        [Fact]
        public void ImperialUnitsConvertBothWaysAndABadNumberIsStoredAsZero()
        {
            CPatientInfo Patient = new CPatientInfo();
            Patient.Height = 2.54;

            Edit(Patient, false, delegate(Form Dialog)
            {
                Assert.Equal((100.0).ToString("0.00"), Field<TextBox>(Dialog, "textHeight").Text);
                Assert.Equal("", Field<TextBox>(Dialog, "textWeight").Text);
                Field<TextBox>(Dialog, "textWeight").Text = "100";
                Field<TextBox>(Dialog, "textHeight").Text = "tall";
            }, "buttonOK");

            Assert.Equal(45.4, Patient.Weight, 6);
            Assert.Equal(0, Patient.Height);
        }

        [Fact]
        public void CancelLeavesThePatientUnchanged()
        {
            CPatientInfo Patient = new CPatientInfo();
            Patient.LastName = "Doe";

            DialogResult Result = Edit(Patient, true, delegate(Form Dialog)
            {
                Field<TextBox>(Dialog, "textLastName").Text = "Smith";
            }, "buttonCancel");

            Assert.Equal(DialogResult.Cancel, Result);
            Assert.Equal("Doe", Patient.LastName);
        }
    }
}

namespace Universal
{
    partial class PatientEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelLastName = new System.Windows.Forms.Label();
            this.textLastName = new System.Windows.Forms.TextBox();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textFirstName = new System.Windows.Forms.TextBox();
            this.labelMiddleName = new System.Windows.Forms.Label();
            this.textMiddleName = new System.Windows.Forms.TextBox();
            this.labelPatientID = new System.Windows.Forms.Label();
            this.textPatientID = new System.Windows.Forms.TextBox();
            this.labelDOB = new System.Windows.Forms.Label();
            this.dateDOB = new System.Windows.Forms.DateTimePicker();
            this.labelGender = new System.Windows.Forms.Label();
            this.comboGender = new System.Windows.Forms.ComboBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textHeight = new System.Windows.Forms.TextBox();
            this.labelWeight = new System.Windows.Forms.Label();
            this.textWeight = new System.Windows.Forms.TextBox();
            this.labelPhysician = new System.Windows.Forms.Label();
            this.textPhysician = new System.Windows.Forms.TextBox();
            this.labelNote1 = new System.Windows.Forms.Label();
            this.textNote1 = new System.Windows.Forms.TextBox();
            this.labelNote2 = new System.Windows.Forms.Label();
            this.textNote2 = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(12, 15);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(90, 13);
            this.labelLastName.TabIndex = 0;
            this.labelLastName.Text = "Last name:";
            // 
            // textLastName
            // 
            this.textLastName.Location = new System.Drawing.Point(108, 12);
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(230, 20);
            this.textLastName.TabIndex = 1;
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(12, 41);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(90, 13);
            this.labelFirstName.TabIndex = 2;
            this.labelFirstName.Text = "First name:";
            // 
            // textFirstName
            // 
            this.textFirstName.Location = new System.Drawing.Point(108, 38);
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(230, 20);
            this.textFirstName.TabIndex = 3;
            // 
            // labelMiddleName
            // 
            this.labelMiddleName.AutoSize = true;
            this.labelMiddleName.Location = new System.Drawing.Point(12, 67);
            this.labelMiddleName.Name = "labelMiddleName";
            this.labelMiddleName.Size = new System.Drawing.Size(90, 13);
            this.labelMiddleName.TabIndex = 4;
            this.labelMiddleName.Text = "Middle name:";
            // 
            // textMiddleName
            // 
            this.textMiddleName.Location = new System.Drawing.Point(108, 64);
            this.textMiddleName.Name = "textMiddleName";
            this.textMiddleName.Size = new System.Drawing.Size(230, 20);
            this.textMiddleName.TabIndex = 5;
            // 
            // labelPatientID
            // 
            this.labelPatientID.AutoSize = true;
            this.labelPatientID.Location = new System.Drawing.Point(12, 93);
            this.labelPatientID.Name = "labelPatientID";
            this.labelPatientID.Size = new System.Drawing.Size(90, 13);
            this.labelPatientID.TabIndex = 6;
            this.labelPatientID.Text = "Patient ID:";
            // 
            // textPatientID
            // 
            this.textPatientID.Location = new System.Drawing.Point(108, 90);
            this.textPatientID.Name = "textPatientID";
            this.textPatientID.Size = new System.Drawing.Size(230, 20);
            this.textPatientID.TabIndex = 7;
            // 
            // labelDOB
            // 
            this.labelDOB.AutoSize = true;
            this.labelDOB.Location = new System.Drawing.Point(12, 119);
            this.labelDOB.Name = "labelDOB";
            this.labelDOB.Size = new System.Drawing.Size(90, 13);
            this.labelDOB.TabIndex = 8;
            this.labelDOB.Text = "Date of birth:";
            // 
            // dateDOB
            // 
            this.dateDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDOB.Location = new System.Drawing.Point(108, 116);
            this.dateDOB.Name = "dateDOB";
            this.dateDOB.Size = new System.Drawing.Size(230, 20);
            this.dateDOB.TabIndex = 9;
            // 
            // labelGender
            // 
            this.labelGender.AutoSize = true;
            this.labelGender.Location = new System.Drawing.Point(12, 145);
            this.labelGender.Name = "labelGender";
            this.labelGender.Size = new System.Drawing.Size(90, 13);
            this.labelGender.TabIndex = 10;
            this.labelGender.Text = "Gender:";
            // 
            // comboGender
            // 
            this.comboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGender.Items.AddRange(new object[] {
            global::Universal.Properties.Resources.GenderFemale,
            global::Universal.Properties.Resources.GenderMale});
            this.comboGender.Location = new System.Drawing.Point(108, 142);
            this.comboGender.Name = "comboGender";
            this.comboGender.Size = new System.Drawing.Size(230, 20);
            this.comboGender.TabIndex = 11;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(12, 171);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(90, 13);
            this.labelHeight.TabIndex = 12;
            this.labelHeight.Text = "Height (m):";
            // 
            // textHeight
            // 
            this.textHeight.Location = new System.Drawing.Point(108, 168);
            this.textHeight.Name = "textHeight";
            this.textHeight.Size = new System.Drawing.Size(230, 20);
            this.textHeight.TabIndex = 13;
            // 
            // labelWeight
            // 
            this.labelWeight.AutoSize = true;
            this.labelWeight.Location = new System.Drawing.Point(12, 197);
            this.labelWeight.Name = "labelWeight";
            this.labelWeight.Size = new System.Drawing.Size(90, 13);
            this.labelWeight.TabIndex = 14;
            this.labelWeight.Text = "Weight (kg):";
            // 
            // textWeight
            // 
            this.textWeight.Location = new System.Drawing.Point(108, 194);
            this.textWeight.Name = "textWeight";
            this.textWeight.Size = new System.Drawing.Size(230, 20);
            this.textWeight.TabIndex = 15;
            // 
            // labelPhysician
            // 
            this.labelPhysician.AutoSize = true;
            this.labelPhysician.Location = new System.Drawing.Point(12, 223);
            this.labelPhysician.Name = "labelPhysician";
            this.labelPhysician.Size = new System.Drawing.Size(90, 13);
            this.labelPhysician.TabIndex = 16;
            this.labelPhysician.Text = "Physician:";
            // 
            // textPhysician
            // 
            this.textPhysician.Location = new System.Drawing.Point(108, 220);
            this.textPhysician.Name = "textPhysician";
            this.textPhysician.Size = new System.Drawing.Size(230, 20);
            this.textPhysician.TabIndex = 17;
            // 
            // labelNote1
            // 
            this.labelNote1.AutoSize = true;
            this.labelNote1.Location = new System.Drawing.Point(12, 249);
            this.labelNote1.Name = "labelNote1";
            this.labelNote1.Size = new System.Drawing.Size(90, 13);
            this.labelNote1.TabIndex = 18;
            this.labelNote1.Text = "Note 1:";
            // 
            // textNote1
            // 
            this.textNote1.Multiline = true;
            this.textNote1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNote1.Location = new System.Drawing.Point(108, 246);
            this.textNote1.Name = "textNote1";
            this.textNote1.Size = new System.Drawing.Size(230, 60);
            this.textNote1.TabIndex = 19;
            // 
            // labelNote2
            // 
            this.labelNote2.AutoSize = true;
            this.labelNote2.Location = new System.Drawing.Point(12, 315);
            this.labelNote2.Name = "labelNote2";
            this.labelNote2.Size = new System.Drawing.Size(90, 13);
            this.labelNote2.TabIndex = 20;
            this.labelNote2.Text = "Note 2:";
            // 
            // textNote2
            // 
            this.textNote2.Multiline = true;
            this.textNote2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textNote2.Location = new System.Drawing.Point(108, 312);
            this.textNote2.Name = "textNote2";
            this.textNote2.Size = new System.Drawing.Size(230, 60);
            this.textNote2.TabIndex = 21;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(182, 384);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 22;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(263, 384);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 23;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PatientEditForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(350, 419);
            this.Controls.Add(this.labelLastName);
            this.Controls.Add(this.textLastName);
            this.Controls.Add(this.labelFirstName);
            this.Controls.Add(this.textFirstName);
            this.Controls.Add(this.labelMiddleName);
            this.Controls.Add(this.textMiddleName);
            this.Controls.Add(this.labelPatientID);
            this.Controls.Add(this.textPatientID);
            this.Controls.Add(this.labelDOB);
            this.Controls.Add(this.dateDOB);
            this.Controls.Add(this.labelGender);
            this.Controls.Add(this.comboGender);
            this.Controls.Add(this.labelHeight);
            this.Controls.Add(this.textHeight);
            this.Controls.Add(this.labelWeight);
            this.Controls.Add(this.textWeight);
            this.Controls.Add(this.labelPhysician);
            this.Controls.Add(this.textPhysician);
            this.Controls.Add(this.labelNote1);
            this.Controls.Add(this.textNote1);
            this.Controls.Add(this.labelNote2);
            this.Controls.Add(this.textNote2);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatientEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Patient";
            this.Load += new System.EventHandler(this.PatientEditForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.TextBox textLastName;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textFirstName;
        private System.Windows.Forms.Label labelMiddleName;
        private System.Windows.Forms.TextBox textMiddleName;
        private System.Windows.Forms.Label labelPatientID;
        private System.Windows.Forms.TextBox textPatientID;
        private System.Windows.Forms.Label labelDOB;
        private System.Windows.Forms.DateTimePicker dateDOB;
        private System.Windows.Forms.Label labelGender;
        private System.Windows.Forms.ComboBox comboGender;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.TextBox textHeight;
        private System.Windows.Forms.Label labelWeight;
        private System.Windows.Forms.TextBox textWeight;
        private System.Windows.Forms.Label labelPhysician;
        private System.Windows.Forms.TextBox textPhysician;
        private System.Windows.Forms.Label labelNote1;
        private System.Windows.Forms.TextBox textNote1;
        private System.Windows.Forms.Label labelNote2;
        private System.Windows.Forms.TextBox textNote2;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

    }
}

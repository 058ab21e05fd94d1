namespace Universal
{
    partial class CDataCapture
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CDataCapture));
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.comboCOMPorts = new System.Windows.Forms.ComboBox();
            this.buttonGenerateCase = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonEditPatient = new System.Windows.Forms.Button();
            this.buttonAddPatient = new System.Windows.Forms.Button();
            this.listRecordings = new System.Windows.Forms.ListBox();
            this.buttonGetRecordings = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.progressCapture = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelConnected = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.listPatients = new System.Windows.Forms.ListBox();
            this.buttonStopRecordings = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.recordCount = new System.Windows.Forms.Label();
            this.timerDataCapture = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRefresh
            // 
            resources.ApplyResources(this.buttonRefresh, "buttonRefresh");
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // comboCOMPorts
            // 
            resources.ApplyResources(this.comboCOMPorts, "comboCOMPorts");
            this.comboCOMPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCOMPorts.FormattingEnabled = true;
            this.comboCOMPorts.Name = "comboCOMPorts";
            this.comboCOMPorts.Sorted = true;
            this.comboCOMPorts.SelectedIndexChanged += new System.EventHandler(this.comboCOMPorts_SelectedIndexChanged);
            // 
            // buttonGenerateCase
            // 
            resources.ApplyResources(this.buttonGenerateCase, "buttonGenerateCase");
            this.buttonGenerateCase.Name = "buttonGenerateCase";
            this.buttonGenerateCase.UseVisualStyleBackColor = true;
            this.buttonGenerateCase.Click += new System.EventHandler(this.buttonGenerateCase_Click);
            // 
            // buttonRemove
            // 
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemovePatient_Click);
            // 
            // buttonEditPatient
            // 
            resources.ApplyResources(this.buttonEditPatient, "buttonEditPatient");
            this.buttonEditPatient.Name = "buttonEditPatient";
            this.buttonEditPatient.UseVisualStyleBackColor = true;
            this.buttonEditPatient.Click += new System.EventHandler(this.buttonEditPatient_Click);
            // 
            // buttonAddPatient
            // 
            resources.ApplyResources(this.buttonAddPatient, "buttonAddPatient");
            this.buttonAddPatient.Name = "buttonAddPatient";
            this.buttonAddPatient.UseVisualStyleBackColor = true;
            this.buttonAddPatient.Click += new System.EventHandler(this.buttonAddPatient_Click);
            // 
            // listRecordings
            // 
            resources.ApplyResources(this.listRecordings, "listRecordings");
            this.listRecordings.FormattingEnabled = true;
            this.listRecordings.Name = "listRecordings";
            this.listRecordings.SelectedIndexChanged += new System.EventHandler(this.listRecordings_SelectedIndexChanged);
            // 
            // buttonGetRecordings
            // 
            resources.ApplyResources(this.buttonGetRecordings, "buttonGetRecordings");
            this.buttonGetRecordings.Name = "buttonGetRecordings";
            this.buttonGetRecordings.UseVisualStyleBackColor = true;
            this.buttonGetRecordings.Click += new System.EventHandler(this.buttonGetRecordings_Click);
            // 
            // buttonDisconnect
            // 
            resources.ApplyResources(this.buttonDisconnect, "buttonDisconnect");
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // progressCapture
            // 
            resources.ApplyResources(this.progressCapture, "progressCapture");
            this.progressCapture.Name = "progressCapture";
            this.progressCapture.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.labelConnected);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.buttonConnect);
            this.panel1.Controls.Add(this.buttonDisconnect);
            this.panel1.Controls.Add(this.buttonRefresh);
            this.panel1.Controls.Add(this.comboCOMPorts);
            this.panel1.Name = "panel1";
            // 
            // labelConnected
            // 
            resources.ApplyResources(this.labelConnected, "labelConnected");
            this.labelConnected.ForeColor = System.Drawing.Color.Blue;
            this.labelConnected.Name = "labelConnected";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // listPatients
            // 
            resources.ApplyResources(this.listPatients, "listPatients");
            this.listPatients.FormattingEnabled = true;
            this.listPatients.Name = "listPatients";
            // 
            // buttonStopRecordings
            // 
            resources.ApplyResources(this.buttonStopRecordings, "buttonStopRecordings");
            this.buttonStopRecordings.Name = "buttonStopRecordings";
            this.buttonStopRecordings.UseVisualStyleBackColor = true;
            this.buttonStopRecordings.Click += new System.EventHandler(this.buttonStopRecordings_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.recordCount);
            this.panel3.Name = "panel3";
            // 
            // recordCount
            // 
            resources.ApplyResources(this.recordCount, "recordCount");
            this.recordCount.Name = "recordCount";
            // 
            // timerDataCapture
            // 
            this.timerDataCapture.Enabled = true;
            this.timerDataCapture.Interval = 1000;
            this.timerDataCapture.Tick += new System.EventHandler(this.timerDataCapture_Tick);
            // 
            // CDataCapture
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonStopRecordings);
            this.Controls.Add(this.listPatients);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.progressCapture);
            this.Controls.Add(this.buttonGenerateCase);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonEditPatient);
            this.Controls.Add(this.buttonAddPatient);
            this.Controls.Add(this.listRecordings);
            this.Controls.Add(this.buttonGetRecordings);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Name = "CDataCapture";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.ComboBox comboCOMPorts;
        private System.Windows.Forms.Button buttonGenerateCase;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonEditPatient;
        private System.Windows.Forms.Button buttonAddPatient;
        private System.Windows.Forms.ListBox listRecordings;
        private System.Windows.Forms.Button buttonGetRecordings;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.ProgressBar progressCapture;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelConnected;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listPatients;
        private System.Windows.Forms.Button buttonStopRecordings;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Timer timerDataCapture;
        private System.Windows.Forms.Label recordCount;
    }
}

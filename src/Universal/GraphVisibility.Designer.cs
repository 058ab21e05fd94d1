using System.Windows.Forms;

namespace Universal
{
    partial class GraphVisibility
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphVisibility));
            this.cBoxGraphAVis = new System.Windows.Forms.CheckBox();
            this.cBoxGraphBVis = new System.Windows.Forms.CheckBox();
            this.cBoxGraphCVis = new System.Windows.Forms.CheckBox();
            this.cBoxGraphDVis = new System.Windows.Forms.CheckBox();
            this.cBoxGraphEVis = new System.Windows.Forms.CheckBox();
            this.cBoxGraphFVis = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.GraphsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cBoxGraphAVis
            // 
            resources.ApplyResources(this.cBoxGraphAVis, "cBoxGraphAVis");
            this.cBoxGraphAVis.Checked = true;
            this.cBoxGraphAVis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxGraphAVis.Name = "cBoxGraphAVis";
            this.cBoxGraphAVis.UseVisualStyleBackColor = true;
            // 
            // cBoxGraphBVis
            // 
            resources.ApplyResources(this.cBoxGraphBVis, "cBoxGraphBVis");
            this.cBoxGraphBVis.Checked = true;
            this.cBoxGraphBVis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxGraphBVis.Name = "cBoxGraphBVis";
            this.cBoxGraphBVis.UseVisualStyleBackColor = true;
            // 
            // cBoxGraphCVis
            // 
            resources.ApplyResources(this.cBoxGraphCVis, "cBoxGraphCVis");
            this.cBoxGraphCVis.Checked = true;
            this.cBoxGraphCVis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxGraphCVis.Name = "cBoxGraphCVis";
            this.cBoxGraphCVis.UseVisualStyleBackColor = true;
            // 
            // cBoxGraphDVis
            // 
            resources.ApplyResources(this.cBoxGraphDVis, "cBoxGraphDVis");
            this.cBoxGraphDVis.Checked = true;
            this.cBoxGraphDVis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxGraphDVis.Name = "cBoxGraphDVis";
            this.cBoxGraphDVis.UseVisualStyleBackColor = true;
            // 
            // cBoxGraphEVis
            // 
            resources.ApplyResources(this.cBoxGraphEVis, "cBoxGraphEVis");
            this.cBoxGraphEVis.Checked = true;
            this.cBoxGraphEVis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxGraphEVis.Name = "cBoxGraphEVis";
            this.cBoxGraphEVis.UseVisualStyleBackColor = true;
            // 
            // cBoxGraphFVis
            // 
            resources.ApplyResources(this.cBoxGraphFVis, "cBoxGraphFVis");
            this.cBoxGraphFVis.Checked = true;
            this.cBoxGraphFVis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxGraphFVis.Name = "cBoxGraphFVis";
            this.cBoxGraphFVis.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // GraphsLabel
            // 
            resources.ApplyResources(this.GraphsLabel, "GraphsLabel");
            this.GraphsLabel.Name = "GraphsLabel";
            // 
            // GraphVisibility
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GraphsLabel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.cBoxGraphFVis);
            this.Controls.Add(this.cBoxGraphEVis);
            this.Controls.Add(this.cBoxGraphDVis);
            this.Controls.Add(this.cBoxGraphCVis);
            this.Controls.Add(this.cBoxGraphBVis);
            this.Controls.Add(this.cBoxGraphAVis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "GraphVisibility";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox cBoxGraphAVis;
        private System.Windows.Forms.CheckBox cBoxGraphBVis;
        private System.Windows.Forms.CheckBox cBoxGraphCVis;
        private System.Windows.Forms.CheckBox cBoxGraphDVis;
        private System.Windows.Forms.CheckBox cBoxGraphEVis;
        private System.Windows.Forms.CheckBox cBoxGraphFVis;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label GraphsLabel;

    }
}

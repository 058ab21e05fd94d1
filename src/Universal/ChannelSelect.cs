/*
 * Shows a fixed-size dialog with six drop-down lists, one per channel, each holding six entries
 * loaded from the form's resources, plus OK and Cancel buttons. Callers translate between a
 * zero-based channel number and a one-based code: SetGraphValue selects item code minus one in
 * that channel's list, and GetGraphValue reads the selection back as index plus one. Setting a
 * code from 1 to 6 and then reading the same channel returns that code. The lists are drop-down
 * only, so a channel's code can only be 1 to 6, or 0 when nothing is selected.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.CodeDom.Compiler;

namespace Universal
{
    /// <summary>
    /// Dialog for channel selection.
    /// </summary>
    public class ChannelSelect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// OK and Cancel carry DialogResult values, so either one closes a modal ShowDialog with
        /// that result, and Enter triggers OK through AcceptButton.
        /// </summary>
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        /// <summary>
        /// Combo boxes Ch1 to Ch6 serve channels 0 to 5 in that order in both accessors.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxCh1;
        private System.Windows.Forms.ComboBox comboBoxCh2;
        private System.Windows.Forms.ComboBox comboBoxCh3;
        private System.Windows.Forms.ComboBox comboBoxCh4;
        private System.Windows.Forms.ComboBox comboBoxCh5;
        private System.Windows.Forms.ComboBox comboBoxCh6;
        private System.Windows.Forms.Label labelCh1;
        private System.Windows.Forms.Label labelCh4;
        private System.Windows.Forms.Label labelCh2;
        private System.Windows.Forms.Label labelCh3;
        private System.Windows.Forms.Label labelCh5;
        private System.Windows.Forms.Label labelCh6;
        private System.Windows.Forms.Label ChannelsLabel;
        
        /// <summary>
        /// Dispose of all resources used by the dialog.
        /// </summary>
        /// <param name="disposing">If true, dispose of all managed resources.</param>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing is true; the base call runs in
            // both cases.
            if( disposing )
            {
                if ( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChannelSelect));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.comboBoxCh1 = new System.Windows.Forms.ComboBox();
            this.comboBoxCh2 = new System.Windows.Forms.ComboBox();
            this.comboBoxCh3 = new System.Windows.Forms.ComboBox();
            this.comboBoxCh4 = new System.Windows.Forms.ComboBox();
            this.comboBoxCh5 = new System.Windows.Forms.ComboBox();
            this.comboBoxCh6 = new System.Windows.Forms.ComboBox();
            this.labelCh1 = new System.Windows.Forms.Label();
            this.labelCh4 = new System.Windows.Forms.Label();
            this.labelCh2 = new System.Windows.Forms.Label();
            this.labelCh3 = new System.Windows.Forms.Label();
            this.labelCh5 = new System.Windows.Forms.Label();
            this.labelCh6 = new System.Windows.Forms.Label();
            this.ChannelsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // comboBoxCh1
            // 
            this.comboBoxCh1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh1.FormattingEnabled = true;
            this.comboBoxCh1.Items.AddRange(new object[] {
            resources.GetString("comboBoxCh1.Items"),
            resources.GetString("comboBoxCh1.Items1"),
            resources.GetString("comboBoxCh1.Items2"),
            resources.GetString("comboBoxCh1.Items3"),
            resources.GetString("comboBoxCh1.Items4"),
            resources.GetString("comboBoxCh1.Items5")});
            resources.ApplyResources(this.comboBoxCh1, "comboBoxCh1");
            this.comboBoxCh1.Name = "comboBoxCh1";
            // 
            // comboBoxCh2
            // 
            this.comboBoxCh2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh2.FormattingEnabled = true;
            this.comboBoxCh2.Items.AddRange(new object[] {
            resources.GetString("comboBoxCh2.Items"),
            resources.GetString("comboBoxCh2.Items1"),
            resources.GetString("comboBoxCh2.Items2"),
            resources.GetString("comboBoxCh2.Items3"),
            resources.GetString("comboBoxCh2.Items4"),
            resources.GetString("comboBoxCh2.Items5")});
            resources.ApplyResources(this.comboBoxCh2, "comboBoxCh2");
            this.comboBoxCh2.Name = "comboBoxCh2";
            // 
            // comboBoxCh3
            // 
            this.comboBoxCh3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh3.FormattingEnabled = true;
            this.comboBoxCh3.Items.AddRange(new object[] {
            resources.GetString("comboBoxCh3.Items"),
            resources.GetString("comboBoxCh3.Items1"),
            resources.GetString("comboBoxCh3.Items2"),
            resources.GetString("comboBoxCh3.Items3"),
            resources.GetString("comboBoxCh3.Items4"),
            resources.GetString("comboBoxCh3.Items5")});
            resources.ApplyResources(this.comboBoxCh3, "comboBoxCh3");
            this.comboBoxCh3.Name = "comboBoxCh3";
            // 
            // comboBoxCh4
            // 
            this.comboBoxCh4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh4.FormattingEnabled = true;
            this.comboBoxCh4.Items.AddRange(new object[] {
            resources.GetString("comboBoxCh4.Items"),
            resources.GetString("comboBoxCh4.Items1"),
            resources.GetString("comboBoxCh4.Items2"),
            resources.GetString("comboBoxCh4.Items3"),
            resources.GetString("comboBoxCh4.Items4"),
            resources.GetString("comboBoxCh4.Items5")});
            resources.ApplyResources(this.comboBoxCh4, "comboBoxCh4");
            this.comboBoxCh4.Name = "comboBoxCh4";
            // 
            // comboBoxCh5
            // 
            this.comboBoxCh5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh5.FormattingEnabled = true;
            this.comboBoxCh5.Items.AddRange(new object[] {
            resources.GetString("comboBoxCh5.Items"),
            resources.GetString("comboBoxCh5.Items1"),
            resources.GetString("comboBoxCh5.Items2"),
            resources.GetString("comboBoxCh5.Items3"),
            resources.GetString("comboBoxCh5.Items4"),
            resources.GetString("comboBoxCh5.Items5")});
            resources.ApplyResources(this.comboBoxCh5, "comboBoxCh5");
            this.comboBoxCh5.Name = "comboBoxCh5";
            // 
            // comboBoxCh6
            // 
            this.comboBoxCh6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCh6.FormattingEnabled = true;
            this.comboBoxCh6.Items.AddRange(new object[] {
            resources.GetString("comboBoxCh6.Items"),
            resources.GetString("comboBoxCh6.Items1"),
            resources.GetString("comboBoxCh6.Items2"),
            resources.GetString("comboBoxCh6.Items3"),
            resources.GetString("comboBoxCh6.Items4"),
            resources.GetString("comboBoxCh6.Items5")});
            resources.ApplyResources(this.comboBoxCh6, "comboBoxCh6");
            this.comboBoxCh6.Name = "comboBoxCh6";
            // 
            // labelCh1
            // 
            resources.ApplyResources(this.labelCh1, "labelCh1");
            this.labelCh1.BackColor = System.Drawing.SystemColors.Control;
            this.labelCh1.Name = "labelCh1";
            // 
            // labelCh4
            // 
            resources.ApplyResources(this.labelCh4, "labelCh4");
            this.labelCh4.BackColor = System.Drawing.SystemColors.Control;
            this.labelCh4.Name = "labelCh4";
            // 
            // labelCh2
            // 
            resources.ApplyResources(this.labelCh2, "labelCh2");
            this.labelCh2.BackColor = System.Drawing.SystemColors.Control;
            this.labelCh2.Name = "labelCh2";
            // 
            // labelCh3
            // 
            resources.ApplyResources(this.labelCh3, "labelCh3");
            this.labelCh3.BackColor = System.Drawing.SystemColors.Control;
            this.labelCh3.Name = "labelCh3";
            // 
            // labelCh5
            // 
            resources.ApplyResources(this.labelCh5, "labelCh5");
            this.labelCh5.BackColor = System.Drawing.SystemColors.Control;
            this.labelCh5.Name = "labelCh5";
            // 
            // labelCh6
            // 
            resources.ApplyResources(this.labelCh6, "labelCh6");
            this.labelCh6.BackColor = System.Drawing.SystemColors.Control;
            this.labelCh6.Name = "labelCh6";
            // 
            // ChannelsLabel
            // 
            resources.ApplyResources(this.ChannelsLabel, "ChannelsLabel");
            this.ChannelsLabel.Name = "ChannelsLabel";
            // 
            // ChannelSelect
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ChannelsLabel);
            this.Controls.Add(this.labelCh6);
            this.Controls.Add(this.labelCh5);
            this.Controls.Add(this.labelCh3);
            this.Controls.Add(this.labelCh2);
            this.Controls.Add(this.labelCh4);
            this.Controls.Add(this.labelCh1);
            this.Controls.Add(this.comboBoxCh6);
            this.Controls.Add(this.comboBoxCh5);
            this.Controls.Add(this.comboBoxCh4);
            this.Controls.Add(this.comboBoxCh3);
            this.Controls.Add(this.comboBoxCh2);
            this.Controls.Add(this.comboBoxCh1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ChannelSelect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Constructs a new ChannelSelect object.
        /// </summary>
        public ChannelSelect()
        {
            // Builds every control and loads captions and list items from resources; both
            // accessors rely on the six combo boxes created here.
            InitializeComponent();
        }

        /// <summary>
        /// Gets the current graphcode in the combobox.
        /// </summary>
        /// <param name="channel">The channel index</param>
        /// <returns>The currently selected value for the given channel</returns>
        public int GetGraphValue(int channel)
        {
            int selindex = -1;

            switch(channel)
            {
                case 0:
                    selindex = comboBoxCh1.SelectedIndex;
                    break;
                case 1:
                    selindex = comboBoxCh2.SelectedIndex;
                    break;
                case 2:
                    selindex = comboBoxCh3.SelectedIndex;
                    break;
                case 3:
                    selindex = comboBoxCh4.SelectedIndex;
                    break;
                case 4:
                    selindex = comboBoxCh5.SelectedIndex;
                    break;
                case 5:
                    selindex = comboBoxCh6.SelectedIndex;
                    break;
            }

            // Codes are one-based, so item 0 reads as 1 and 5 as 6. No selection (index -1) or a
            // channel outside 0 to 5 gives 0.
            return selindex + 1;
        }

        /// <summary>
        /// Sets the current graphcode in the combobox.
        /// </summary>
        /// <param name="channel">The channel index</param>
        /// <param name="value">The value to set for the given channel</param>
        public void SetGraphValue(int channel, int value)
        {
            // Code 0 gives index -1, which clears the selection. ComboBox rejects any other index
            // outside -1 to 5 with ArgumentOutOfRangeException, so code 7 becomes 6 and throws. A
            // channel outside 0 to 5 matches no case and changes nothing.
            int selindex = value - 1;

            switch(channel)
            {
                case 0:
                    comboBoxCh1.SelectedIndex = selindex;
                    break;
                case 1:
                    comboBoxCh2.SelectedIndex = selindex;
                    break;
                case 2:
                    comboBoxCh3.SelectedIndex = selindex;
                    break;
                case 3:
                    comboBoxCh4.SelectedIndex = selindex;
                    break;
                case 4:
                    comboBoxCh5.SelectedIndex = selindex;
                    break;
                case 5:
                    comboBoxCh6.SelectedIndex = selindex;
                    break;
            }
        }
    }
}

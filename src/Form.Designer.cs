namespace CC608_ANC_Sender
{
    partial class Form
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
            this.PreviewPanel = new System.Windows.Forms.Panel();
            this.ButtonSendCC = new System.Windows.Forms.Button();
            this.TextBoxCC = new System.Windows.Forms.TextBox();
            this.CheckBoxRenderer = new System.Windows.Forms.CheckBox();
            this.ComboBoxRenderers = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // PreviewPanel
            // 
            this.PreviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PreviewPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.PreviewPanel.Location = new System.Drawing.Point(12, 12);
            this.PreviewPanel.Name = "PreviewPanel";
            this.PreviewPanel.Size = new System.Drawing.Size(536, 288);
            this.PreviewPanel.TabIndex = 3;
            this.PreviewPanel.Resize += new System.EventHandler(this.PreviewPanel_Resize);
            // 
            // ButtonSendCC
            // 
            this.ButtonSendCC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonSendCC.Enabled = false;
            this.ButtonSendCC.Location = new System.Drawing.Point(12, 307);
            this.ButtonSendCC.Name = "ButtonSendCC";
            this.ButtonSendCC.Size = new System.Drawing.Size(75, 23);
            this.ButtonSendCC.TabIndex = 4;
            this.ButtonSendCC.Text = "Send CC";
            this.ButtonSendCC.UseVisualStyleBackColor = true;
            this.ButtonSendCC.Click += new System.EventHandler(this.ButtonSendCC_Click);
            // 
            // TextBoxCC
            // 
            this.TextBoxCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TextBoxCC.Location = new System.Drawing.Point(93, 310);
            this.TextBoxCC.Name = "TextBoxCC";
            this.TextBoxCC.Size = new System.Drawing.Size(246, 20);
            this.TextBoxCC.TabIndex = 5;
            this.TextBoxCC.Text = "The quick brown fox jumps over  the lazy dog";
            // 
            // CheckBoxRenderer
            // 
            this.CheckBoxRenderer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckBoxRenderer.AutoSize = true;
            this.CheckBoxRenderer.Location = new System.Drawing.Point(345, 312);
            this.CheckBoxRenderer.Name = "CheckBoxRenderer";
            this.CheckBoxRenderer.Size = new System.Drawing.Size(61, 17);
            this.CheckBoxRenderer.TabIndex = 179;
            this.CheckBoxRenderer.Text = "Output:";
            this.CheckBoxRenderer.UseVisualStyleBackColor = true;
            this.CheckBoxRenderer.CheckedChanged += new System.EventHandler(this.CheckBoxRenderer_CheckedChanged);
            // 
            // ComboBoxRenderers
            // 
            this.ComboBoxRenderers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ComboBoxRenderers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxRenderers.FormattingEnabled = true;
            this.ComboBoxRenderers.Location = new System.Drawing.Point(412, 310);
            this.ComboBoxRenderers.Name = "ComboBoxRenderers";
            this.ComboBoxRenderers.Size = new System.Drawing.Size(136, 21);
            this.ComboBoxRenderers.TabIndex = 180;
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 341);
            this.Controls.Add(this.ComboBoxRenderers);
            this.Controls.Add(this.CheckBoxRenderer);
            this.Controls.Add(this.TextBoxCC);
            this.Controls.Add(this.ButtonSendCC);
            this.Controls.Add(this.PreviewPanel);
            this.MinimumSize = new System.Drawing.Size(480, 360);
            this.Name = "Form";
            this.Text = "Transmitting custom CC608 through ANC packets";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_FormClosed);
            this.Load += new System.EventHandler(this.Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PreviewPanel;
        private System.Windows.Forms.Button ButtonSendCC;
        private System.Windows.Forms.TextBox TextBoxCC;
        private System.Windows.Forms.CheckBox CheckBoxRenderer;
        private System.Windows.Forms.ComboBox ComboBoxRenderers;
    }
}

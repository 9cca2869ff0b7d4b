using System.Drawing;
using System.Windows.Forms;

namespace DOS_Game_Launch_App
{
    partial class DOSGameLaunch
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DOSGameLaunch));
            button_START = new Button();
            groupBox_Lang = new GroupBox();
            panel1 = new Panel();
            textBox_Note = new TextBox();
            radioButton5 = new RadioButton();
            radioButton4 = new RadioButton();
            radioButton3 = new RadioButton();
            radioButton2 = new RadioButton();
            radioButton1 = new RadioButton();
            listBox_Resolution = new ListBox();
            label_Resolution = new Label();
            groupBox_Advanced = new GroupBox();
            numericUpDown_Cycles = new NumericUpDown();
            label_Cycles = new Label();
            label_Video = new Label();
            listBox_Video = new ListBox();
            groupBox_Lang.SuspendLayout();
            panel1.SuspendLayout();
            groupBox_Advanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Cycles).BeginInit();
            SuspendLayout();
            // 
            // button_START
            // 
            button_START.Font = new Font("新細明體", 12F, FontStyle.Bold, GraphicsUnit.Point, 136);
            button_START.Location = new Point(25, 14);
            button_START.Name = "button_START";
            button_START.Size = new Size(129, 63);
            button_START.TabIndex = 0;
            button_START.Text = "START";
            button_START.UseVisualStyleBackColor = true;
            button_START.Click += new System.EventHandler(button_START_Click);
            // 
            // groupBox_Lang
            // 
            groupBox_Lang.Controls.Add(panel1);
            groupBox_Lang.Controls.Add(radioButton5);
            groupBox_Lang.Controls.Add(radioButton4);
            groupBox_Lang.Controls.Add(radioButton3);
            groupBox_Lang.Controls.Add(radioButton2);
            groupBox_Lang.Controls.Add(radioButton1);
            groupBox_Lang.Location = new Point(173, 12);
            groupBox_Lang.Name = "groupBox_Lang";
            groupBox_Lang.Size = new Size(155, 210);
            groupBox_Lang.TabIndex = 1;
            groupBox_Lang.TabStop = false;
            groupBox_Lang.Text = "Language";
            // 
            // panel1
            // 
            panel1.Controls.Add(textBox_Note);
            panel1.Location = new Point(4, 17);
            panel1.Name = "panel1";
            panel1.Size = new Size(150, 71);
            panel1.TabIndex = 5;
            // 
            // textBox_Note
            // 
            textBox_Note.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBox_Note.BorderStyle = BorderStyle.None;
            textBox_Note.ForeColor = Color.OrangeRed;
            textBox_Note.Location = new Point(0, 3);
            textBox_Note.Multiline = true;
            textBox_Note.Name = "textBox_Note";
            textBox_Note.ReadOnly = true;
            textBox_Note.Size = new Size(150, 63);
            textBox_Note.TabIndex = 0;
            textBox_Note.Text = "Note: Save file cannot be shared with different languages.";
            // 
            // radioButton5
            // 
            radioButton5.AutoSize = true;
            radioButton5.Location = new Point(6, 190);
            radioButton5.Name = "radioButton5";
            radioButton5.Size = new Size(85, 16);
            radioButton5.TabIndex = 4;
            radioButton5.TabStop = true;
            radioButton5.Text = "radioButton5";
            radioButton5.UseVisualStyleBackColor = true;
            radioButton5.CheckedChanged += new System.EventHandler(radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.Location = new Point(6, 167);
            radioButton4.Name = "radioButton4";
            radioButton4.Size = new Size(85, 16);
            radioButton4.TabIndex = 3;
            radioButton4.TabStop = true;
            radioButton4.Text = "radioButton4";
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new System.EventHandler(radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.Location = new Point(6, 144);
            radioButton3.Name = "radioButton3";
            radioButton3.Size = new Size(85, 16);
            radioButton3.TabIndex = 2;
            radioButton3.TabStop = true;
            radioButton3.Text = "radioButton3";
            radioButton3.UseVisualStyleBackColor = true;
            radioButton3.CheckedChanged += new System.EventHandler(radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.Location = new Point(6, 121);
            radioButton2.Name = "radioButton2";
            radioButton2.Size = new Size(85, 16);
            radioButton2.TabIndex = 1;
            radioButton2.TabStop = true;
            radioButton2.Text = "radioButton2";
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += new System.EventHandler(radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Location = new Point(6, 94);
            radioButton1.Name = "radioButton1";
            radioButton1.Size = new Size(85, 16);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = "radioButton1";
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new System.EventHandler(radioButton1_CheckedChanged);
            // 
            // listBox_Resolution
            // 
            listBox_Resolution.BorderStyle = BorderStyle.None;
            listBox_Resolution.ForeColor = Color.FloralWhite;
            listBox_Resolution.FormattingEnabled = true;
            listBox_Resolution.ItemHeight = 12;
            listBox_Resolution.Items.AddRange(new object[] { "640x480", "800x600", "1024x768", "2048x1536" });
            listBox_Resolution.Location = new Point(21, 106);
            listBox_Resolution.Name = "listBox_Resolution";
            listBox_Resolution.Size = new Size(133, 108);
            listBox_Resolution.TabIndex = 2;
            listBox_Resolution.SelectedIndexChanged += new System.EventHandler(listBox_Resolution_SelectedIndexChanged);
            // 
            // label_Resolution
            // 
            label_Resolution.AutoSize = true;
            label_Resolution.Location = new Point(19, 88);
            label_Resolution.Name = "label_Resolution";
            label_Resolution.Size = new Size(55, 12);
            label_Resolution.TabIndex = 3;
            label_Resolution.Text = "Resolution";
            // 
            // groupBox_Advanced
            // 
            groupBox_Advanced.Controls.Add(numericUpDown_Cycles);
            groupBox_Advanced.Controls.Add(label_Cycles);
            groupBox_Advanced.Controls.Add(label_Video);
            groupBox_Advanced.Controls.Add(listBox_Video);
            groupBox_Advanced.Location = new Point(17, 228);
            groupBox_Advanced.Name = "groupBox_Advanced";
            groupBox_Advanced.Size = new Size(310, 116);
            groupBox_Advanced.TabIndex = 4;
            groupBox_Advanced.TabStop = false;
            groupBox_Advanced.Text = "Advanced Option";
            // 
            // numericUpDown_Cycles
            // 
            numericUpDown_Cycles.BorderStyle = BorderStyle.None;
            numericUpDown_Cycles.ForeColor = Color.FloralWhite;
            numericUpDown_Cycles.Increment = new decimal(new int[] { 500, 0, 0, 0 });
            numericUpDown_Cycles.Location = new Point(159, 42);
            numericUpDown_Cycles.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            numericUpDown_Cycles.Minimum = new decimal(new int[] { 10000, 0, 0, 0 });
            numericUpDown_Cycles.Name = "numericUpDown_Cycles";
            numericUpDown_Cycles.Size = new Size(114, 18);
            numericUpDown_Cycles.TabIndex = 3;
            numericUpDown_Cycles.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            numericUpDown_Cycles.ValueChanged += new System.EventHandler(numericUpDown_Cycles_ValueChanged);
            // 
            // label_Cycles
            // 
            label_Cycles.AutoSize = true;
            label_Cycles.Location = new Point(160, 23);
            label_Cycles.Name = "label_Cycles";
            label_Cycles.Size = new Size(58, 12);
            label_Cycles.TabIndex = 2;
            label_Cycles.Text = "CPU cycles";
            // 
            // label_Video
            // 
            label_Video.AutoSize = true;
            label_Video.Location = new Point(18, 18);
            label_Video.Name = "label_Video";
            label_Video.Size = new Size(66, 12);
            label_Video.TabIndex = 1;
            label_Video.Text = "Video output";
            // 
            // listBox_Video
            // 
            listBox_Video.BorderStyle = BorderStyle.None;
            listBox_Video.ForeColor = Color.FloralWhite;
            listBox_Video.FormattingEnabled = true;
            listBox_Video.ItemHeight = 12;
            listBox_Video.Items.AddRange(new object[] { "opengl", "ddraw" });
            listBox_Video.Location = new Point(18, 36);
            listBox_Video.Name = "listBox_Video";
            listBox_Video.Size = new Size(103, 60);
            listBox_Video.TabIndex = 0;
            listBox_Video.SelectedIndexChanged += new System.EventHandler(listBox_Video_SelectedIndexChanged);
            // 
            // DOSGameLaunch
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(340, 349);
            Controls.Add(groupBox_Advanced);
            Controls.Add(label_Resolution);
            Controls.Add(listBox_Resolution);
            Controls.Add(groupBox_Lang);
            Controls.Add(button_START);
            ForeColor = SystemColors.ControlLightLight;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "DOSGameLaunch";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Form1";
            Load += new System.EventHandler(DOSGameLaunch_Load);
            groupBox_Lang.ResumeLayout(false);
            groupBox_Lang.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            groupBox_Advanced.ResumeLayout(false);
            groupBox_Advanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numericUpDown_Cycles).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Button button_START;
        private GroupBox groupBox_Lang;
        private Panel panel1;
        private TextBox textBox_Note;
        private RadioButton radioButton5;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private ListBox listBox_Resolution;
        private Label label_Resolution;
        private GroupBox groupBox_Advanced;
        private NumericUpDown numericUpDown_Cycles;
        private Label label_Cycles;
        private Label label_Video;
        private ListBox listBox_Video;
    }
}

/*
 * Loads launcher settings into the shared conf object, shows them as language radio buttons,
 * resolution and video list boxes and a CPU-cycles spinner, and copies each user change back into
 * conf. The constructor calls conf.init() and then DataInit, unless conf.error is set, in which
 * case the Load handler shows the error and exits. Picking another language sets conf.LangSelect,
 * then ChangeLang reloads conf with LoadConf and runs DataInit again. START saves conf with
 * write_conf, runs dosbox.exe with the chosen config file, waits until a dosbox process is listed,
 * then closes the launcher.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;


namespace DOS_Game_Launch_App
{
    public partial class DOSGameLaunch : Form
    {
        /// <summary>
        /// Shared state for the whole form: DataInit reads it, the control handlers write the
        /// user's choices into it, and button_START_Click saves it before launching.
        /// </summary>
        public DOS_Game_Launch.conf_edit conf = new DOS_Game_Launch.conf_edit();

        /// <summary>
        /// Number of entries in conf.LangDir, which decides how many of radioButton3 to
        /// radioButton5 stay visible. It is only set when LangSelect is not 0.
        /// </summary>
        int LangCount;
        /// <summary>
        /// True while DataInit runs, so a radio button's CheckedChanged raised by Select() does not
        /// call ChangeLang, which would call DataInit again.
        /// </summary>
        bool in_init = false;

        public DOSGameLaunch()
        {
            InitializeComponent();

            // These colours override the designer's white form background to give a dark theme.
            this.BackColor = Color.FromArgb(42, 46, 51);
            this.button_START.BackColor = Color.FromArgb(96, 207, 38);
            this.listBox_Resolution.BackColor = Color.FromArgb(33, 38, 45);
            this.textBox_Note.BackColor = Color.FromArgb(47, 52, 63);
            this.listBox_Video.BackColor = Color.FromArgb(33, 38, 45);
            this.numericUpDown_Cycles.BackColor = Color.FromArgb(33, 38, 45);

            // Both group boxes share one paint handler that redraws their caption and border in
            // the theme colours.
            this.groupBox_Lang.Paint += new PaintEventHandler(this.groupBox_Paint);
            this.groupBox_Advanced.Paint += new PaintEventHandler(this.groupBox_Paint);

            textBox_Note.ForeColor = Color.Red;

            // If init sets an error, DataInit is skipped and the form keeps its designer texts
            // until the Load handler shows the error and exits.
            conf.init();
            if(conf.error != "")
                return;

            DataInit();
        }
        /// <summary>
        /// Copies the current conf values into every control, using LangSelect to choose which
        /// entry of each per-language text array applies.
        /// </summary>
        private void DataInit()
        {
            in_init = true;
            // LangSelect 0 is single-language mode: entry 0 of each array is used and the language
            // box is hidden. Otherwise LangSelect is 1-based, so LangSelect 2 reads index 1.
            if(conf.LangSelect == 0)
            {
                groupBox_Lang.Visible = false;

                this.Text = conf.title[0];
                if(conf.StartText.Length!=0)
                    button_START.Text = conf.StartText[0];

                if(conf.ResolutionText.Length!=0)
                    label_Resolution.Text = conf.ResolutionText[0];

                if(conf.AdvOptionText.Length!=0)
                    groupBox_Advanced.Text = conf.AdvOptionText[0];

                // Appends to the existing label text rather than replacing it, so ChangeLang
                // resets the label afterwards to avoid repeated notes.
                if (conf.cyclesNote.Length != 0)
                    label_Cycles.Text += "(" + conf.cyclesNote[0] + ")";
            }
            else
            {
                // title and StartText are indexed without a length check, unlike the arrays
                // guarded below.
                this.Text = conf.title[conf.LangSelect-1];
                button_START.Text = conf.StartText[conf.LangSelect - 1];

                LangCount = conf.LangDir.Length;
                // The guard requires Length of at least LangSelect; for LangSelect 3, LangText
                // needs three entries, or the caption keeps its previous text.
                if(conf.LangText.Length > conf.LangSelect - 1)
                    groupBox_Lang.Text = conf.LangText[conf.LangSelect - 1];

                if(conf.ResolutionText.Length > conf.LangSelect - 1)
                    label_Resolution.Text = conf.ResolutionText[conf.LangSelect - 1];

                if(conf.AdvOptionText.Length > conf.LangSelect - 1)
                    groupBox_Advanced.Text = conf.AdvOptionText[conf.LangSelect - 1];

                if (conf.cyclesNote.Length > conf.LangSelect - 1)
                    label_Cycles.Text += "(" + conf.cyclesNote[conf.LangSelect - 1] + ")";

                //語言選項-1
                radioButton1.Text = conf.LangList[0];
                // Select() checks the button and raises CheckedChanged, which sets LangSelect and
                // the note text but returns before ChangeLang because in_init is true.
                if(conf.LangSelect == 1)
                    radioButton1.Select();

                //語言選項-2
                radioButton2.Text = conf.LangList[1];
                if(conf.LangSelect == 2)
                    radioButton2.Select();

                //語言選項-3(如果有的話)
                if(LangCount >= 3)
                {
                    radioButton3.Text = conf.LangList[2];
                    if(conf.LangSelect == 3)
                        radioButton3.Select();
                }
                else
                {
                    // With fewer than three entries in LangDir this button is hidden; buttons 1
                    // and 2 are always filled from LangList[0] and LangList[1].
                    radioButton3.Visible = false;
                }

                //語言選項-4(如果有的話)
                if(LangCount >= 4)
                {
                    radioButton4.Text = conf.LangList[3];
                    if(conf.LangSelect == 4)
                        radioButton4.Select();
                }
                else
                {
                    radioButton4.Visible = false;
                }

                //語言選項-5(如果有的話)
                if(LangCount >= 5)
                {
                    radioButton5.Text = conf.LangList[4];
                    if(conf.LangSelect == 5)
                        radioButton5.Select();
                }
                else
                {
                    radioButton5.Visible = false;
                }
                
            }
            
            //CPU週期數
            int cycles = 20000;
            // The control accepts only 10000 to 50000, so a parsed value outside that range is
            // clamped to it. If parsing fails, the control keeps its current value.
            // Setting Value raises ValueChanged, which writes the number back to cyclesList[1].
            if(int.TryParse(conf.cyclesList[1], out cycles))
                numericUpDown_Cycles.Value = Math.Min(Math.Max(cycles, numericUpDown_Cycles.Minimum), numericUpDown_Cycles.Maximum);


            //解析度
            int listlength = 0;
            // -1 means no item matched. The loop keeps the index of the last item whose text
            // equals conf.Resolution.
            int select = -1;
            foreach (object item in listBox_Resolution.Items)
            {
                if(item.ToString() == conf.Resolution)
                    select = listlength;
                listlength++;
            }

            if(select == -1)
            {
                // An unknown resolution is added to the end and selected; for example "1280x1024"
                // becomes index 4 after the four designer items.
                listBox_Resolution.Items.Add(conf.Resolution);
                select = listlength;
            }
                
            // Setting SelectedIndex raises SelectedIndexChanged, which writes the same text back
            // to conf.Resolution.
            listBox_Resolution.SelectedIndex = select;

            //畫面輸出
            listlength = 0;
            // Same matching and append-if-missing steps for the video output; an unlisted value
            // becomes index 2 after "opengl" and "ddraw".
            select = -1;
            foreach (object item in listBox_Video.Items)
            {
                if(item.ToString() == conf.Video_output)
                    select = listlength;
                listlength++;
            }

            if(select == -1)
            {
                listBox_Video.Items.Add(conf.Video_output);
                select = listlength;
            }
                
            listBox_Video.SelectedIndex = select;


            // Cleared only at the end, so every handler raised by the assignments above sees the
            // init state.
            in_init = false;
        }
        /// <summary>
        /// Reports an error left by conf.init in the constructor, once the form exists, and then
        /// shuts the application down.
        /// </summary>
        private void DOSGameLaunch_Load(object sender, EventArgs e)
        {
            if(conf.error != "")
            {
                MessageBox.Show(conf.error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                this.Close();
                return;
            }
        }


        /// <summary>
        /// write_conf runs first so that dosbox sees the current choices. The -conf argument uses
        /// conffile[LangSelect-1], or conffile[0] in single-language mode.
        /// </summary>
        private void button_START_Click(object sender, EventArgs e)
        {
            conf.write_conf();
            ProcessStartInfo startInfo = new ProcessStartInfo("dosbox.exe");
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            if(conf.LangSelect == 0)
            {
                startInfo.Arguments = "-userconf -noconsole -conf " + conf.conffile[0];
            }
            else
            {
                startInfo.Arguments = "-userconf -noconsole -conf " + conf.conffile[conf.LangSelect-1];
            }
            
            Process.Start(startInfo);

            // Polls the full process list every 10 ms until a process named dosbox, compared
            // case-insensitively, is found. Only then does the launcher exit.
            bool flag = true;
            while(flag)
            {
                //取得所有行程
                Process[] AllProcess = Process.GetProcesses();
                foreach (var iproc in AllProcess)
                {
                    if(iproc.ProcessName.Equals("dosbox", StringComparison.OrdinalIgnoreCase))
                    {
                        flag = false;
                        break;
                    }
                }
                Thread.Sleep(10);
            }

            Application.Exit();
            this.Close();
            return;
        }

        /// <summary>
        /// Reloads conf for the newly selected language and refills the form. On a load error it
        /// shows the message and closes instead.
        /// </summary>
        private void ChangeLang()
        {
            conf.LoadConf();
            if(conf.error != "")
            {
                MessageBox.Show(conf.error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                this.Close();
                return;
            }

            DataInit();

            if(conf.LangText.Length > conf.LangSelect - 1)
                groupBox_Lang.Text = conf.LangText[conf.LangSelect - 1];

            if(conf.ResolutionText.Length > conf.LangSelect - 1)
                label_Resolution.Text = conf.ResolutionText[conf.LangSelect - 1];

            if(conf.AdvOptionText.Length > conf.LangSelect - 1)
                groupBox_Advanced.Text = conf.AdvOptionText[conf.LangSelect - 1];

            // DataInit has just appended a note to the label's old text, so the label is reset and
            // one note is appended, giving "CPU cycles(note)" rather than a growing chain.
            label_Cycles.Text = "CPU cycles";
            if(conf.cyclesNote.Length > conf.LangSelect - 1 )
                label_Cycles.Text += "(" + conf.cyclesNote[conf.LangSelect - 1] + ")";
        }

        /// <summary>
        /// CheckedChanged also fires for the button being unchecked, so that call returns early.
        /// The start text and note change immediately, but conf is reloaded only outside DataInit.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if(!radioButton1.Checked)
                return;

            conf.LangSelect = 1;
            button_START.Text = conf.StartText[conf.LangSelect - 1];

            // Index 0 needs only a non-empty array; each later button checks for one more entry.
            if(conf.LangNote.Length != 0)
                textBox_Note.Text = conf.LangNote[0];

            if(in_init)
                return;

            ChangeLang();
        }
        /// <summary>
        /// Same as radioButton1, for language 2 and LangNote[1].
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if(!radioButton2.Checked)
                return;

            conf.LangSelect = 2;
            button_START.Text = conf.StartText[conf.LangSelect - 1];

            if(conf.LangNote.Length > 1)
                textBox_Note.Text = conf.LangNote[1];

            if(in_init)
                return;

            ChangeLang();
        }
        /// <summary>
        /// Same as radioButton1, for language 3 and LangNote[2].
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if(!radioButton3.Checked)
                return;

            conf.LangSelect = 3;
            button_START.Text = conf.StartText[conf.LangSelect - 1];

            if(conf.LangNote.Length > 2)
                textBox_Note.Text = conf.LangNote[2];

            if(in_init)
                return;

            ChangeLang();
        }
        /// <summary>
        /// Same as radioButton1, for language 4 and LangNote[3].
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if(!radioButton4.Checked)
                return;

            conf.LangSelect = 4;
            button_START.Text = conf.StartText[conf.LangSelect - 1];

            if(conf.LangNote.Length > 3)
                textBox_Note.Text = conf.LangNote[3];

            if(in_init)
                return;

            ChangeLang();
        }
        /// <summary>
        /// Same as radioButton1, for language 5 and LangNote[4].
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if(!radioButton5.Checked)
                return;

            conf.LangSelect = 5;
            button_START.Text = conf.StartText[conf.LangSelect - 1];

            if(conf.LangNote.Length > 4)
                textBox_Note.Text = conf.LangNote[4];

            if(in_init)
                return;

            ChangeLang();
        }

        /// <summary>
        /// Stores the spinner value as text in cyclesList[1], for example "25000", which write_conf
        /// later saves.
        /// </summary>
        private void numericUpDown_Cycles_ValueChanged(object sender, EventArgs e)
        {
            conf.cyclesList[1] = numericUpDown_Cycles.Value.ToString();
        }
        private void listBox_Resolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            conf.Resolution = listBox_Resolution.SelectedItem.ToString();
        }
        private void listBox_Video_SelectedIndexChanged(object sender, EventArgs e)
        {
            conf.Video_output = listBox_Video.SelectedItem.ToString();
        }

        /// <summary>
        /// If the sender is not a GroupBox, the cast gives null and DrawGroupBox draws nothing.
        /// </summary>
        private void groupBox_Paint(object sender, PaintEventArgs e)
        {
            var box = sender as GroupBox;
            DrawGroupBox(box, e.Graphics, Color.FloralWhite, Color.Black);
        }
        void DrawGroupBox(GroupBox box, Graphics g, Color textColor, Color borderColor)
        {
            if (box != null)
            {
                Brush textBrush = new SolidBrush(textColor);
                Brush borderBrush = new SolidBrush(borderColor);
                Pen borderPen = new Pen(borderBrush);
                SizeF strSize = g.MeasureString(box.Text, box.Font);
                // The rectangle starts half a caption height down so the top border runs through
                // the caption's middle; with a 12-pixel caption it sits 6 pixels down. The -1
                // keeps the right and bottom lines inside the client area, and the top edge is
                // drawn in two pieces that leave a gap from Padding.Left to Padding.Left plus the
                // caption width.
                Rectangle rect = new Rectangle(box.ClientRectangle.X,
                                               box.ClientRectangle.Y + (int)(strSize.Height / 2),
                                               box.ClientRectangle.Width - 1,
                                               box.ClientRectangle.Height - (int)(strSize.Height / 2) - 1);
                // clear text and border
                g.Clear(this.BackColor);

                // draw text 
                g.DrawString(box.Text, box.Font, textBrush, box.Padding.Left, 0);

                // drawing border
                //Left
                g.DrawLine(borderPen, rect.Location, new Point(rect.X, rect.Y + rect.Height));
                //Right
                g.DrawLine(borderPen, new Point(rect.X + rect.Width, rect.Y), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                //Bottom
                g.DrawLine(borderPen, new Point(rect.X, rect.Y + rect.Height), new Point(rect.X + rect.Width, rect.Y + rect.Height));
                //Top1
                g.DrawLine(borderPen, new Point(rect.X, rect.Y), new Point(rect.X + box.Padding.Left, rect.Y));
                //Top2
                g.DrawLine(borderPen, new Point(rect.X + box.Padding.Left + (int)strSize.Width, rect.Y), new Point(rect.X + rect.Width, rect.Y));

                // The brushes and pen are created on every paint and released here.
                textBrush.Dispose();
                borderBrush.Dispose();
                borderPen.Dispose();
            }
        }
    }
}

namespace Webradio2.Equalizer
{
    partial class Equalizer2
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.EQMhz10 = new System.Windows.Forms.Label();
            this.EQMhz9 = new System.Windows.Forms.Label();
            this.EQMhz8 = new System.Windows.Forms.Label();
            this.EQMhz7 = new System.Windows.Forms.Label();
            this.EQMhz6 = new System.Windows.Forms.Label();
            this.EQMhz5 = new System.Windows.Forms.Label();
            this.EQMhz3 = new System.Windows.Forms.Label();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.EQMhz4 = new System.Windows.Forms.Label();
            this.pnlFreq = new System.Windows.Forms.Panel();
            this.EQMhz2 = new System.Windows.Forms.Label();
            this.EQMhz1 = new System.Windows.Forms.Label();
            this.EQValue10 = new System.Windows.Forms.Label();
            this.EQValue9 = new System.Windows.Forms.Label();
            this.EQValue8 = new System.Windows.Forms.Label();
            this.EQValue7 = new System.Windows.Forms.Label();
            this.EQValue6 = new System.Windows.Forms.Label();
            this.EQValue5 = new System.Windows.Forms.Label();
            this.EQValue4 = new System.Windows.Forms.Label();
            this.EQValue3 = new System.Windows.Forms.Label();
            this.EQValue2 = new System.Windows.Forms.Label();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.EQValue1 = new System.Windows.Forms.Label();
            this.pnlSlider = new System.Windows.Forms.Panel();
            this.EQSlider10 = new MyTrackBar();
            this.EQSlider9 = new MyTrackBar();
            this.EQSlider8 = new MyTrackBar();
            this.EQSlider7 = new MyTrackBar();
            this.EQSlider6 = new MyTrackBar();
            this.EQSlider5 = new MyTrackBar();
            this.EQSlider4 = new MyTrackBar();
            this.EQSlider3 = new MyTrackBar();
            this.EQSlider2 = new MyTrackBar();
            this.EQSlider1 = new MyTrackBar();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlFreq.SuspendLayout();
            this.pnlValue.SuspendLayout();
            this.pnlSlider.SuspendLayout();
            this.SuspendLayout();
            // 
            // EQMhz10
            // 
            this.EQMhz10.AutoSize = true;
            this.EQMhz10.Location = new System.Drawing.Point(261, 0);
            this.EQMhz10.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz10.Name = "EQMhz10";
            this.EQMhz10.Size = new System.Drawing.Size(20, 12);
            this.EQMhz10.TabIndex = 11;
            this.EQMhz10.Text = "16k";
            this.EQMhz10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz9
            // 
            this.EQMhz9.AutoSize = true;
            this.EQMhz9.Location = new System.Drawing.Point(232, 0);
            this.EQMhz9.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz9.Name = "EQMhz9";
            this.EQMhz9.Size = new System.Drawing.Size(20, 12);
            this.EQMhz9.TabIndex = 10;
            this.EQMhz9.Text = "8K";
            this.EQMhz9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz8
            // 
            this.EQMhz8.AutoSize = true;
            this.EQMhz8.Location = new System.Drawing.Point(204, 0);
            this.EQMhz8.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz8.Name = "EQMhz8";
            this.EQMhz8.Size = new System.Drawing.Size(20, 12);
            this.EQMhz8.TabIndex = 9;
            this.EQMhz8.Text = "4K";
            this.EQMhz8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz7
            // 
            this.EQMhz7.AutoSize = true;
            this.EQMhz7.Location = new System.Drawing.Point(177, 0);
            this.EQMhz7.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz7.Name = "EQMhz7";
            this.EQMhz7.Size = new System.Drawing.Size(20, 12);
            this.EQMhz7.TabIndex = 8;
            this.EQMhz7.Text = "2K";
            this.EQMhz7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz6
            // 
            this.EQMhz6.AutoSize = true;
            this.EQMhz6.Location = new System.Drawing.Point(148, 0);
            this.EQMhz6.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz6.Name = "EQMhz6";
            this.EQMhz6.Size = new System.Drawing.Size(20, 12);
            this.EQMhz6.TabIndex = 7;
            this.EQMhz6.Text = "1K";
            this.EQMhz6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz5
            // 
            this.EQMhz5.AutoSize = true;
            this.EQMhz5.Location = new System.Drawing.Point(121, 0);
            this.EQMhz5.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz5.Name = "EQMhz5";
            this.EQMhz5.Size = new System.Drawing.Size(20, 12);
            this.EQMhz5.TabIndex = 6;
            this.EQMhz5.Text = "500";
            this.EQMhz5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz3
            // 
            this.EQMhz3.AutoSize = true;
            this.EQMhz3.Location = new System.Drawing.Point(65, 0);
            this.EQMhz3.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz3.Name = "EQMhz3";
            this.EQMhz3.Size = new System.Drawing.Size(20, 12);
            this.EQMhz3.TabIndex = 4;
            this.EQMhz3.Text = "120";
            this.EQMhz3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Enabled = false;
            this.splitter2.Location = new System.Drawing.Point(0, 82);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(285, 1);
            this.splitter2.TabIndex = 11;
            this.splitter2.TabStop = false;
            // 
            // EQMhz4
            // 
            this.EQMhz4.AutoSize = true;
            this.EQMhz4.Location = new System.Drawing.Point(92, 0);
            this.EQMhz4.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz4.Name = "EQMhz4";
            this.EQMhz4.Size = new System.Drawing.Size(20, 12);
            this.EQMhz4.TabIndex = 5;
            this.EQMhz4.Text = "250";
            this.EQMhz4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFreq
            // 
            this.pnlFreq.Controls.Add(this.EQMhz10);
            this.pnlFreq.Controls.Add(this.EQMhz9);
            this.pnlFreq.Controls.Add(this.EQMhz8);
            this.pnlFreq.Controls.Add(this.EQMhz7);
            this.pnlFreq.Controls.Add(this.EQMhz6);
            this.pnlFreq.Controls.Add(this.EQMhz5);
            this.pnlFreq.Controls.Add(this.EQMhz4);
            this.pnlFreq.Controls.Add(this.EQMhz3);
            this.pnlFreq.Controls.Add(this.EQMhz2);
            this.pnlFreq.Controls.Add(this.EQMhz1);
            this.pnlFreq.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlFreq.Location = new System.Drawing.Point(0, 83);
            this.pnlFreq.Name = "pnlFreq";
            this.pnlFreq.Size = new System.Drawing.Size(285, 13);
            this.pnlFreq.TabIndex = 12;
            // 
            // EQMhz2
            // 
            this.EQMhz2.AutoSize = true;
            this.EQMhz2.Location = new System.Drawing.Point(37, 0);
            this.EQMhz2.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz2.Name = "EQMhz2";
            this.EQMhz2.Size = new System.Drawing.Size(20, 12);
            this.EQMhz2.TabIndex = 3;
            this.EQMhz2.Text = "60";
            this.EQMhz2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz1
            // 
            this.EQMhz1.AutoSize = true;
            this.EQMhz1.Location = new System.Drawing.Point(9, 0);
            this.EQMhz1.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz1.Name = "EQMhz1";
            this.EQMhz1.Size = new System.Drawing.Size(20, 12);
            this.EQMhz1.TabIndex = 2;
            this.EQMhz1.Text = "30";
            this.EQMhz1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue10
            // 
            this.EQValue10.AutoSize = true;
            this.EQValue10.Location = new System.Drawing.Point(252, 0);
            this.EQValue10.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue10.Name = "EQValue10";
            this.EQValue10.Size = new System.Drawing.Size(31, 12);
            this.EQValue10.TabIndex = 11;
            this.EQValue10.Text = "-11.25";
            this.EQValue10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue9
            // 
            this.EQValue9.AutoSize = true;
            this.EQValue9.Location = new System.Drawing.Point(224, 0);
            this.EQValue9.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue9.Name = "EQValue9";
            this.EQValue9.Size = new System.Drawing.Size(31, 12);
            this.EQValue9.TabIndex = 10;
            this.EQValue9.Text = "-11.25";
            this.EQValue9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue8
            // 
            this.EQValue8.AutoSize = true;
            this.EQValue8.Location = new System.Drawing.Point(196, 0);
            this.EQValue8.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue8.Name = "EQValue8";
            this.EQValue8.Size = new System.Drawing.Size(31, 12);
            this.EQValue8.TabIndex = 9;
            this.EQValue8.Text = "-11.25";
            this.EQValue8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue7
            // 
            this.EQValue7.AutoSize = true;
            this.EQValue7.Location = new System.Drawing.Point(168, 0);
            this.EQValue7.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue7.Name = "EQValue7";
            this.EQValue7.Size = new System.Drawing.Size(31, 12);
            this.EQValue7.TabIndex = 8;
            this.EQValue7.Text = "-11.25";
            this.EQValue7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue6
            // 
            this.EQValue6.AutoSize = true;
            this.EQValue6.Location = new System.Drawing.Point(140, 0);
            this.EQValue6.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue6.Name = "EQValue6";
            this.EQValue6.Size = new System.Drawing.Size(31, 12);
            this.EQValue6.TabIndex = 7;
            this.EQValue6.Text = "-11.25";
            this.EQValue6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue5
            // 
            this.EQValue5.AutoSize = true;
            this.EQValue5.Location = new System.Drawing.Point(112, 0);
            this.EQValue5.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue5.Name = "EQValue5";
            this.EQValue5.Size = new System.Drawing.Size(31, 12);
            this.EQValue5.TabIndex = 6;
            this.EQValue5.Text = "-11.25";
            this.EQValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue4
            // 
            this.EQValue4.AutoSize = true;
            this.EQValue4.Location = new System.Drawing.Point(84, 0);
            this.EQValue4.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue4.Name = "EQValue4";
            this.EQValue4.Size = new System.Drawing.Size(31, 12);
            this.EQValue4.TabIndex = 5;
            this.EQValue4.Text = "-11.25";
            this.EQValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue3
            // 
            this.EQValue3.AutoSize = true;
            this.EQValue3.Location = new System.Drawing.Point(56, 0);
            this.EQValue3.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue3.Name = "EQValue3";
            this.EQValue3.Size = new System.Drawing.Size(31, 12);
            this.EQValue3.TabIndex = 3;
            this.EQValue3.Text = "-11.25";
            this.EQValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue2
            // 
            this.EQValue2.AutoSize = true;
            this.EQValue2.Location = new System.Drawing.Point(28, 0);
            this.EQValue2.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue2.Name = "EQValue2";
            this.EQValue2.Size = new System.Drawing.Size(31, 12);
            this.EQValue2.TabIndex = 2;
            this.EQValue2.Text = "-11.25";
            this.EQValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlValue
            // 
            this.pnlValue.Controls.Add(this.EQValue10);
            this.pnlValue.Controls.Add(this.EQValue9);
            this.pnlValue.Controls.Add(this.EQValue8);
            this.pnlValue.Controls.Add(this.EQValue7);
            this.pnlValue.Controls.Add(this.EQValue6);
            this.pnlValue.Controls.Add(this.EQValue5);
            this.pnlValue.Controls.Add(this.EQValue4);
            this.pnlValue.Controls.Add(this.EQValue3);
            this.pnlValue.Controls.Add(this.EQValue2);
            this.pnlValue.Controls.Add(this.EQValue1);
            this.pnlValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlValue.Location = new System.Drawing.Point(0, 1);
            this.pnlValue.Name = "pnlValue";
            this.pnlValue.Size = new System.Drawing.Size(285, 13);
            this.pnlValue.TabIndex = 8;
            // 
            // EQValue1
            // 
            this.EQValue1.AutoSize = true;
            this.EQValue1.Location = new System.Drawing.Point(0, 0);
            this.EQValue1.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue1.Name = "EQValue1";
            this.EQValue1.Size = new System.Drawing.Size(31, 12);
            this.EQValue1.TabIndex = 1;
            this.EQValue1.Text = "-11.25";
            this.EQValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSlider
            // 
            this.pnlSlider.Controls.Add(this.EQSlider10);
            this.pnlSlider.Controls.Add(this.EQSlider9);
            this.pnlSlider.Controls.Add(this.EQSlider8);
            this.pnlSlider.Controls.Add(this.EQSlider7);
            this.pnlSlider.Controls.Add(this.EQSlider6);
            this.pnlSlider.Controls.Add(this.EQSlider5);
            this.pnlSlider.Controls.Add(this.EQSlider4);
            this.pnlSlider.Controls.Add(this.EQSlider3);
            this.pnlSlider.Controls.Add(this.EQSlider2);
            this.pnlSlider.Controls.Add(this.EQSlider1);
            this.pnlSlider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSlider.Location = new System.Drawing.Point(0, 1);
            this.pnlSlider.Name = "pnlSlider";
            this.pnlSlider.Size = new System.Drawing.Size(285, 95);
            this.pnlSlider.TabIndex = 10;
            // 
            // EQSlider10
            // 
            this.EQSlider10.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider10.BarWidth = 6;
            this.EQSlider10.Location = new System.Drawing.Point(262, 16);
            this.EQSlider10.Maximum = 150;
            this.EQSlider10.Minimum = -150;
            this.EQSlider10.Name = "EQSlider10";
            this.EQSlider10.ShowProgress = false;
            this.EQSlider10.Size = new System.Drawing.Size(15, 61);
            this.EQSlider10.TabIndex = 51;
            this.EQSlider10.Tag = "16 KHz";
            this.EQSlider10.TrackerSize = 15;
            this.EQSlider10.Value = 0;
            this.EQSlider10.ValueChanged += new System.EventHandler(this.EQSlider10_ValueChanged);
            // 
            // EQSlider9
            // 
            this.EQSlider9.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider9.BarWidth = 6;
            this.EQSlider9.Location = new System.Drawing.Point(234, 16);
            this.EQSlider9.Maximum = 150;
            this.EQSlider9.Minimum = -150;
            this.EQSlider9.Name = "EQSlider9";
            this.EQSlider9.ShowProgress = false;
            this.EQSlider9.Size = new System.Drawing.Size(15, 61);
            this.EQSlider9.TabIndex = 50;
            this.EQSlider9.Tag = "8 KHz";
            this.EQSlider9.TrackerSize = 15;
            this.EQSlider9.Value = 0;
            this.EQSlider9.ValueChanged += new System.EventHandler(this.EQSlider9_ValueChanged);
            // 
            // EQSlider8
            // 
            this.EQSlider8.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider8.BarWidth = 6;
            this.EQSlider8.Location = new System.Drawing.Point(206, 16);
            this.EQSlider8.Maximum = 150;
            this.EQSlider8.Minimum = -150;
            this.EQSlider8.Name = "EQSlider8";
            this.EQSlider8.ShowProgress = false;
            this.EQSlider8.Size = new System.Drawing.Size(15, 61);
            this.EQSlider8.TabIndex = 49;
            this.EQSlider8.Tag = "4 KHz";
            this.EQSlider8.TrackerSize = 15;
            this.EQSlider8.Value = 0;
            this.EQSlider8.ValueChanged += new System.EventHandler(this.EQSlider8_ValueChanged);
            // 
            // EQSlider7
            // 
            this.EQSlider7.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider7.BarWidth = 6;
            this.EQSlider7.Location = new System.Drawing.Point(178, 16);
            this.EQSlider7.Maximum = 150;
            this.EQSlider7.Minimum = -150;
            this.EQSlider7.Name = "EQSlider7";
            this.EQSlider7.ShowProgress = false;
            this.EQSlider7.Size = new System.Drawing.Size(15, 61);
            this.EQSlider7.TabIndex = 48;
            this.EQSlider7.Tag = "2 KHz";
            this.EQSlider7.TrackerSize = 15;
            this.EQSlider7.Value = 0;
            this.EQSlider7.ValueChanged += new System.EventHandler(this.EQSlider7_ValueChanged);
            // 
            // EQSlider6
            // 
            this.EQSlider6.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider6.BarWidth = 6;
            this.EQSlider6.Location = new System.Drawing.Point(150, 16);
            this.EQSlider6.Maximum = 150;
            this.EQSlider6.Minimum = -150;
            this.EQSlider6.Name = "EQSlider6";
            this.EQSlider6.ShowProgress = false;
            this.EQSlider6.Size = new System.Drawing.Size(15, 61);
            this.EQSlider6.TabIndex = 47;
            this.EQSlider6.Tag = "1 KHz";
            this.EQSlider6.TrackerSize = 15;
            this.EQSlider6.Value = 0;
            this.EQSlider6.ValueChanged += new System.EventHandler(this.EQSlider6_ValueChanged);
            // 
            // EQSlider5
            // 
            this.EQSlider5.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider5.BarWidth = 6;
            this.EQSlider5.Location = new System.Drawing.Point(122, 16);
            this.EQSlider5.Maximum = 150;
            this.EQSlider5.Minimum = -150;
            this.EQSlider5.Name = "EQSlider5";
            this.EQSlider5.ShowProgress = false;
            this.EQSlider5.Size = new System.Drawing.Size(15, 61);
            this.EQSlider5.TabIndex = 46;
            this.EQSlider5.Tag = "500 Hz";
            this.EQSlider5.TrackerSize = 15;
            this.EQSlider5.Value = 0;
            this.EQSlider5.ValueChanged += new System.EventHandler(this.EQSlider5_ValueChanged);
            // 
            // EQSlider4
            // 
            this.EQSlider4.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider4.BarWidth = 6;
            this.EQSlider4.Location = new System.Drawing.Point(94, 16);
            this.EQSlider4.Maximum = 150;
            this.EQSlider4.Minimum = -150;
            this.EQSlider4.Name = "EQSlider4";
            this.EQSlider4.ShowProgress = false;
            this.EQSlider4.Size = new System.Drawing.Size(15, 61);
            this.EQSlider4.TabIndex = 45;
            this.EQSlider4.Tag = "250 Hz";
            this.EQSlider4.TrackerSize = 15;
            this.EQSlider4.Value = 0;
            this.EQSlider4.ValueChanged += new System.EventHandler(this.EQSlider4_ValueChanged);
            // 
            // EQSlider3
            // 
            this.EQSlider3.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider3.BarWidth = 6;
            this.EQSlider3.Location = new System.Drawing.Point(66, 16);
            this.EQSlider3.Maximum = 150;
            this.EQSlider3.Minimum = -150;
            this.EQSlider3.Name = "EQSlider3";
            this.EQSlider3.ShowProgress = false;
            this.EQSlider3.Size = new System.Drawing.Size(15, 61);
            this.EQSlider3.TabIndex = 44;
            this.EQSlider3.Tag = "120 Hz";
            this.EQSlider3.TrackerSize = 15;
            this.EQSlider3.Value = 0;
            this.EQSlider3.ValueChanged += new System.EventHandler(this.EQSlider3_ValueChanged);
            // 
            // EQSlider2
            // 
            this.EQSlider2.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider2.BarWidth = 6;
            this.EQSlider2.Location = new System.Drawing.Point(38, 16);
            this.EQSlider2.Maximum = 150;
            this.EQSlider2.Minimum = -150;
            this.EQSlider2.Name = "EQSlider2";
            this.EQSlider2.ShowProgress = false;
            this.EQSlider2.Size = new System.Drawing.Size(15, 61);
            this.EQSlider2.TabIndex = 43;
            this.EQSlider2.Tag = "60 Hz";
            this.EQSlider2.TrackerSize = 15;
            this.EQSlider2.Value = 0;
            this.EQSlider2.ValueChanged += new System.EventHandler(this.EQSlider2_ValueChanged);
            // 
            // EQSlider1
            // 
            this.EQSlider1.BackColor = System.Drawing.SystemColors.Control;
            this.EQSlider1.BarWidth = 6;
            this.EQSlider1.Location = new System.Drawing.Point(10, 16);
            this.EQSlider1.Maximum = 150;
            this.EQSlider1.Minimum = -150;
            this.EQSlider1.Name = "EQSlider1";
            this.EQSlider1.ShowProgress = false;
            this.EQSlider1.Size = new System.Drawing.Size(15, 61);
            this.EQSlider1.TabIndex = 42;
            this.EQSlider1.Tag = "30 Hz";
            this.EQSlider1.TrackerSize = 15;
            this.EQSlider1.Value = 0;
            this.EQSlider1.ValueChanged += new System.EventHandler(this.EQSlider1_ValueChanged);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(285, 1);
            this.splitter1.TabIndex = 9;
            this.splitter1.TabStop = false;
            // 
            // Equalizer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.pnlFreq);
            this.Controls.Add(this.pnlValue);
            this.Controls.Add(this.pnlSlider);
            this.Controls.Add(this.splitter1);
            this.Name = "Equalizer";
            this.Size = new System.Drawing.Size(285, 96);
            this.pnlFreq.ResumeLayout(false);
            this.pnlFreq.PerformLayout();
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.pnlSlider.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label EQMhz10;
        private System.Windows.Forms.Label EQMhz9;
        private System.Windows.Forms.Label EQMhz8;
        private System.Windows.Forms.Label EQMhz7;
        private System.Windows.Forms.Label EQMhz6;
        private System.Windows.Forms.Label EQMhz5;
        private System.Windows.Forms.Label EQMhz3;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Label EQMhz4;
        private System.Windows.Forms.Panel pnlFreq;
        private System.Windows.Forms.Label EQMhz2;
        private System.Windows.Forms.Label EQMhz1;
        private System.Windows.Forms.Label EQValue10;
        private System.Windows.Forms.Label EQValue9;
        private System.Windows.Forms.Label EQValue8;
        private System.Windows.Forms.Label EQValue7;
        private System.Windows.Forms.Label EQValue6;
        private System.Windows.Forms.Label EQValue5;
        private System.Windows.Forms.Label EQValue4;
        private System.Windows.Forms.Label EQValue3;
        private System.Windows.Forms.Label EQValue2;
        private System.Windows.Forms.Panel pnlValue;
        private System.Windows.Forms.Label EQValue1;
        private System.Windows.Forms.Panel pnlSlider;
        private System.Windows.Forms.Splitter splitter1;
        private MyTrackBar EQSlider1;
        private MyTrackBar EQSlider2;
        private MyTrackBar EQSlider10;
        private MyTrackBar EQSlider9;
        private MyTrackBar EQSlider8;
        private MyTrackBar EQSlider7;
        private MyTrackBar EQSlider6;
        private MyTrackBar EQSlider5;
        private MyTrackBar EQSlider4;
        private MyTrackBar EQSlider3;
    }
}

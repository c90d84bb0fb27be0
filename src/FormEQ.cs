using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;
using Webradio2.Equalizer;
using Webradio2.Fonts;
using Webradio2.Properties;

namespace Webradio2
{
    public class FormEQ : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ContextMenuStrip cmsPresets;
        private System.Windows.Forms.ToolStripMenuItem eQPresetToolStripMenuItem;
        private EQSlider eqSlider1;
        private System.Windows.Forms.Panel pnlFreq;
        private System.Windows.Forms.Label EQMhz10;
        private System.Windows.Forms.Label EQMhz9;
        private System.Windows.Forms.Label EQMhz8;
        private System.Windows.Forms.Label EQMhz7;
        private System.Windows.Forms.Label EQMhz6;
        private System.Windows.Forms.Label EQMhz5;
        private System.Windows.Forms.Label EQMhz4;
        private System.Windows.Forms.Label EQMhz3;
        private System.Windows.Forms.Label EQMhz2;
        private System.Windows.Forms.Label EQMhz1;
        private EQSlider eqSlider2;
        private EQSlider eqSlider3;
        private EQSlider eqSlider6;
        private EQSlider eqSlider5;
        private EQSlider eqSlider4;
        private EQSlider eqSlider10;
        private EQSlider eqSlider9;
        private EQSlider eqSlider8;
        private EQSlider eqSlider7;
        private System.Windows.Forms.Panel pnlSliders;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox pbOnOff;
        private System.Windows.Forms.Panel pnlValue;

        private System.Windows.Forms.Label EQValue10;
        private System.Windows.Forms.Label EQValue9;
        private System.Windows.Forms.Label EQValue8;
        private System.Windows.Forms.Label EQValue7;
        private System.Windows.Forms.Label EQValue6;
        private System.Windows.Forms.Label EQValue5;
        private System.Windows.Forms.Label EQValue4;
        private System.Windows.Forms.Label EQValue3;
        private System.Windows.Forms.Label EQValue2;
        private System.Windows.Forms.Label EQValue1;
        private System.Windows.Forms.Button buttPresets;
        private System.Windows.Forms.ToolStripMenuItem popToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullBassToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullBassTrebbleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fullTrebbleToolStripMenuItem;
        private EQSlider PreampSlider;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label PreampValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (FormEQ));
            this.cmsPresets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.eQPresetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.popToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullBassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullBassTrebbleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullTrebbleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlFreq = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.EQMhz10 = new System.Windows.Forms.Label();
            this.EQMhz9 = new System.Windows.Forms.Label();
            this.EQMhz8 = new System.Windows.Forms.Label();
            this.EQMhz7 = new System.Windows.Forms.Label();
            this.EQMhz6 = new System.Windows.Forms.Label();
            this.EQMhz5 = new System.Windows.Forms.Label();
            this.EQMhz4 = new System.Windows.Forms.Label();
            this.EQMhz3 = new System.Windows.Forms.Label();
            this.EQMhz2 = new System.Windows.Forms.Label();
            this.EQMhz1 = new System.Windows.Forms.Label();
            this.pnlSliders = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.buttPresets = new System.Windows.Forms.Button();
            this.pbOnOff = new System.Windows.Forms.PictureBox();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.PreampValue = new System.Windows.Forms.Label();
            this.EQValue10 = new System.Windows.Forms.Label();
            this.EQValue9 = new System.Windows.Forms.Label();
            this.EQValue8 = new System.Windows.Forms.Label();
            this.EQValue7 = new System.Windows.Forms.Label();
            this.EQValue6 = new System.Windows.Forms.Label();
            this.EQValue5 = new System.Windows.Forms.Label();
            this.EQValue4 = new System.Windows.Forms.Label();
            this.EQValue3 = new System.Windows.Forms.Label();
            this.EQValue2 = new System.Windows.Forms.Label();
            this.EQValue1 = new System.Windows.Forms.Label();
            this.eqSlider1 = new Webradio2.Equalizer.EQSlider();
            this.PreampSlider = new Webradio2.Equalizer.EQSlider();
            this.eqSlider10 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider9 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider2 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider8 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider3 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider7 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider4 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider6 = new Webradio2.Equalizer.EQSlider();
            this.eqSlider5 = new Webradio2.Equalizer.EQSlider();
            this.cmsPresets.SuspendLayout();
            this.pnlFreq.SuspendLayout();
            this.pnlSliders.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.pbOnOff)).BeginInit();
            this.pnlValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsPresets
            // 
            this.cmsPresets.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.eQPresetToolStripMenuItem });
            this.cmsPresets.Name = "contextMenuStrip1";
            this.cmsPresets.Size = new System.Drawing.Size(109, 26);
            // 
            // eQPresetToolStripMenuItem
            // 
            this.eQPresetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.resetToDefaultToolStripMenuItem, this.popToolStripMenuItem, this.rockToolStripMenuItem, this.fullBassToolStripMenuItem, this.fullBassTrebbleToolStripMenuItem, this.fullTrebbleToolStripMenuItem });
            this.eQPresetToolStripMenuItem.Name = "eQPresetToolStripMenuItem";
            this.eQPresetToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.eQPresetToolStripMenuItem.Text = "Load";
            // 
            // resetToDefaultToolStripMenuItem
            // 
            this.resetToDefaultToolStripMenuItem.Name = "resetToDefaultToolStripMenuItem";
            this.resetToDefaultToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.resetToDefaultToolStripMenuItem.Text = "Reset to default";
            this.resetToDefaultToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // popToolStripMenuItem
            // 
            this.popToolStripMenuItem.Name = "popToolStripMenuItem";
            this.popToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.popToolStripMenuItem.Text = "Pop";
            this.popToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // rockToolStripMenuItem
            // 
            this.rockToolStripMenuItem.Name = "rockToolStripMenuItem";
            this.rockToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.rockToolStripMenuItem.Text = "Rock";
            this.rockToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // fullBassToolStripMenuItem
            // 
            this.fullBassToolStripMenuItem.Name = "fullBassToolStripMenuItem";
            this.fullBassToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.fullBassToolStripMenuItem.Text = "Full Bass";
            this.fullBassToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // fullBassTrebbleToolStripMenuItem
            // 
            this.fullBassTrebbleToolStripMenuItem.Name = "fullBassTrebbleToolStripMenuItem";
            this.fullBassTrebbleToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.fullBassTrebbleToolStripMenuItem.Text = "Full Bass and Trebble";
            this.fullBassTrebbleToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // fullTrebbleToolStripMenuItem
            // 
            this.fullTrebbleToolStripMenuItem.Name = "fullTrebbleToolStripMenuItem";
            this.fullTrebbleToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.fullTrebbleToolStripMenuItem.Text = "Full Trebble";
            this.fullTrebbleToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // pnlFreq
            // 
            this.pnlFreq.Controls.Add(this.label1);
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
            this.pnlFreq.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pnlFreq.Location = new System.Drawing.Point(0, 114);
            this.pnlFreq.Name = "pnlFreq";
            this.pnlFreq.Size = new System.Drawing.Size(334, 20);
            this.pnlFreq.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 0);
            this.label1.MinimumSize = new System.Drawing.Size(20, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "Preamp";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz10
            // 
            this.EQMhz10.AutoSize = true;
            this.EQMhz10.Location = new System.Drawing.Point(262, 0);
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
            this.EQMhz9.Location = new System.Drawing.Point(240, 0);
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
            this.EQMhz8.Location = new System.Drawing.Point(219, 0);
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
            this.EQMhz7.Location = new System.Drawing.Point(198, 0);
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
            this.EQMhz6.Location = new System.Drawing.Point(177, 0);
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
            this.EQMhz5.Location = new System.Drawing.Point(156, 0);
            this.EQMhz5.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz5.Name = "EQMhz5";
            this.EQMhz5.Size = new System.Drawing.Size(20, 12);
            this.EQMhz5.TabIndex = 6;
            this.EQMhz5.Text = "500";
            this.EQMhz5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz4
            // 
            this.EQMhz4.AutoSize = true;
            this.EQMhz4.Location = new System.Drawing.Point(135, 0);
            this.EQMhz4.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz4.Name = "EQMhz4";
            this.EQMhz4.Size = new System.Drawing.Size(20, 12);
            this.EQMhz4.TabIndex = 5;
            this.EQMhz4.Text = "250";
            this.EQMhz4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz3
            // 
            this.EQMhz3.AutoSize = true;
            this.EQMhz3.Location = new System.Drawing.Point(114, 0);
            this.EQMhz3.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz3.Name = "EQMhz3";
            this.EQMhz3.Size = new System.Drawing.Size(20, 12);
            this.EQMhz3.TabIndex = 4;
            this.EQMhz3.Text = "120";
            this.EQMhz3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQMhz2
            // 
            this.EQMhz2.AutoSize = true;
            this.EQMhz2.Location = new System.Drawing.Point(94, 0);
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
            this.EQMhz1.Location = new System.Drawing.Point(72, 0);
            this.EQMhz1.MinimumSize = new System.Drawing.Size(20, 12);
            this.EQMhz1.Name = "EQMhz1";
            this.EQMhz1.Size = new System.Drawing.Size(20, 12);
            this.EQMhz1.TabIndex = 2;
            this.EQMhz1.Text = "30";
            this.EQMhz1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlSliders
            // 
            this.pnlSliders.Controls.Add(this.eqSlider1);
            this.pnlSliders.Controls.Add(this.PreampSlider);
            this.pnlSliders.Controls.Add(this.label3);
            this.pnlSliders.Controls.Add(this.label4);
            this.pnlSliders.Controls.Add(this.label2);
            this.pnlSliders.Controls.Add(this.eqSlider10);
            this.pnlSliders.Controls.Add(this.eqSlider9);
            this.pnlSliders.Controls.Add(this.eqSlider2);
            this.pnlSliders.Controls.Add(this.eqSlider8);
            this.pnlSliders.Controls.Add(this.eqSlider3);
            this.pnlSliders.Controls.Add(this.eqSlider7);
            this.pnlSliders.Controls.Add(this.eqSlider4);
            this.pnlSliders.Controls.Add(this.eqSlider6);
            this.pnlSliders.Controls.Add(this.eqSlider5);
            this.pnlSliders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSliders.Location = new System.Drawing.Point(0, 43);
            this.pnlSliders.Name = "pnlSliders";
            this.pnlSliders.Size = new System.Drawing.Size(334, 71);
            this.pnlSliders.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 0);
            this.label3.MinimumSize = new System.Drawing.Size(20, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 12);
            this.label3.TabIndex = 25;
            this.label3.Text = "+12";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 58);
            this.label4.MinimumSize = new System.Drawing.Size(20, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 12);
            this.label4.TabIndex = 26;
            this.label4.Text = "-12";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 29);
            this.label2.MinimumSize = new System.Drawing.Size(20, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 12);
            this.label2.TabIndex = 24;
            this.label2.Text = "0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlTop.Controls.Add(this.buttPresets);
            this.pnlTop.Controls.Add(this.pbOnOff);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(334, 30);
            this.pnlTop.TabIndex = 24;
            // 
            // buttPresets
            // 
            this.buttPresets.Location = new System.Drawing.Point(269, 6);
            this.buttPresets.Name = "buttPresets";
            this.buttPresets.Size = new System.Drawing.Size(51, 19);
            this.buttPresets.TabIndex = 25;
            this.buttPresets.Text = "Presets";
            this.buttPresets.UseVisualStyleBackColor = true;
            this.buttPresets.Click += new System.EventHandler(this.buttPresets_Click);
            // 
            // pbOnOff
            // 
            this.pbOnOff.Image = global::Webradio2.Properties.Resources.player_record_on;
            this.pbOnOff.Location = new System.Drawing.Point(4, 4);
            this.pbOnOff.Name = "pbOnOff";
            this.pbOnOff.Size = new System.Drawing.Size(24, 22);
            this.pbOnOff.TabIndex = 24;
            this.pbOnOff.TabStop = false;
            this.pbOnOff.Click += new System.EventHandler(this.pbOnOff_Click);
            // 
            // pnlValue
            // 
            this.pnlValue.Controls.Add(this.PreampValue);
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
            this.pnlValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.pnlValue.Location = new System.Drawing.Point(0, 30);
            this.pnlValue.Name = "pnlValue";
            this.pnlValue.Size = new System.Drawing.Size(334, 13);
            this.pnlValue.TabIndex = 25;
            // 
            // PreampValue
            // 
            this.PreampValue.AutoSize = true;
            this.PreampValue.Location = new System.Drawing.Point(14, 0);
            this.PreampValue.MinimumSize = new System.Drawing.Size(31, 12);
            this.PreampValue.Name = "PreampValue";
            this.PreampValue.Size = new System.Drawing.Size(31, 12);
            this.PreampValue.TabIndex = 12;
            this.PreampValue.Text = "0 dB";
            this.PreampValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue10
            // 
            this.EQValue10.AutoSize = true;
            this.EQValue10.Location = new System.Drawing.Point(254, 0);
            this.EQValue10.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue10.Name = "EQValue10";
            this.EQValue10.Size = new System.Drawing.Size(31, 12);
            this.EQValue10.TabIndex = 11;
            this.EQValue10.Text = "15";
            this.EQValue10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue9
            // 
            this.EQValue9.AutoSize = true;
            this.EQValue9.Location = new System.Drawing.Point(233, 0);
            this.EQValue9.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue9.Name = "EQValue9";
            this.EQValue9.Size = new System.Drawing.Size(31, 12);
            this.EQValue9.TabIndex = 10;
            this.EQValue9.Text = "15";
            this.EQValue9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue8
            // 
            this.EQValue8.AutoSize = true;
            this.EQValue8.Location = new System.Drawing.Point(213, 0);
            this.EQValue8.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue8.Name = "EQValue8";
            this.EQValue8.Size = new System.Drawing.Size(31, 12);
            this.EQValue8.TabIndex = 9;
            this.EQValue8.Text = "15";
            this.EQValue8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue7
            // 
            this.EQValue7.AutoSize = true;
            this.EQValue7.Location = new System.Drawing.Point(192, 0);
            this.EQValue7.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue7.Name = "EQValue7";
            this.EQValue7.Size = new System.Drawing.Size(31, 12);
            this.EQValue7.TabIndex = 8;
            this.EQValue7.Text = "15";
            this.EQValue7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue6
            // 
            this.EQValue6.AutoSize = true;
            this.EQValue6.Location = new System.Drawing.Point(171, 0);
            this.EQValue6.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue6.Name = "EQValue6";
            this.EQValue6.Size = new System.Drawing.Size(31, 12);
            this.EQValue6.TabIndex = 7;
            this.EQValue6.Text = "15";
            this.EQValue6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue5
            // 
            this.EQValue5.AutoSize = true;
            this.EQValue5.Location = new System.Drawing.Point(150, 0);
            this.EQValue5.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue5.Name = "EQValue5";
            this.EQValue5.Size = new System.Drawing.Size(31, 12);
            this.EQValue5.TabIndex = 6;
            this.EQValue5.Text = "15";
            this.EQValue5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue4
            // 
            this.EQValue4.AutoSize = true;
            this.EQValue4.Location = new System.Drawing.Point(129, 0);
            this.EQValue4.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue4.Name = "EQValue4";
            this.EQValue4.Size = new System.Drawing.Size(31, 12);
            this.EQValue4.TabIndex = 5;
            this.EQValue4.Text = "15";
            this.EQValue4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue3
            // 
            this.EQValue3.AutoSize = true;
            this.EQValue3.Location = new System.Drawing.Point(108, 0);
            this.EQValue3.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue3.Name = "EQValue3";
            this.EQValue3.Size = new System.Drawing.Size(31, 12);
            this.EQValue3.TabIndex = 3;
            this.EQValue3.Text = "15";
            this.EQValue3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue2
            // 
            this.EQValue2.AutoSize = true;
            this.EQValue2.Location = new System.Drawing.Point(87, 0);
            this.EQValue2.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue2.Name = "EQValue2";
            this.EQValue2.Size = new System.Drawing.Size(31, 12);
            this.EQValue2.TabIndex = 2;
            this.EQValue2.Text = "15";
            this.EQValue2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EQValue1
            // 
            this.EQValue1.AutoSize = true;
            this.EQValue1.Location = new System.Drawing.Point(65, 0);
            this.EQValue1.MinimumSize = new System.Drawing.Size(31, 12);
            this.EQValue1.Name = "EQValue1";
            this.EQValue1.Size = new System.Drawing.Size(31, 12);
            this.EQValue1.TabIndex = 1;
            this.EQValue1.Text = "15";
            this.EQValue1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // eqSlider1
            // 
            this.eqSlider1.BarWidth = 6;
            this.eqSlider1.LargeChange = 25;
            this.eqSlider1.Location = new System.Drawing.Point(74, 0);
            this.eqSlider1.Maximum = 150;
            this.eqSlider1.Minimum = -150;
            this.eqSlider1.Name = "eqSlider1";
            this.eqSlider1.ShowProgress = false;
            this.eqSlider1.Size = new System.Drawing.Size(15, 70);
            this.eqSlider1.SmallChange = 10;
            this.eqSlider1.TabIndex = 2;
            this.eqSlider1.TrackerSize = 15;
            this.eqSlider1.Value = 0;
            this.eqSlider1.ValueChanged += new System.EventHandler(this.eqSlider1_ValueChanged);
            this.eqSlider1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // PreampSlider
            // 
            this.PreampSlider.BarWidth = 6;
            this.PreampSlider.InnerColor = System.Drawing.Color.LightGreen;
            this.PreampSlider.Location = new System.Drawing.Point(22, 0);
            this.PreampSlider.Maximum = 12;
            this.PreampSlider.Minimum = -12;
            this.PreampSlider.Name = "PreampSlider";
            this.PreampSlider.OuterColor = System.Drawing.Color.OliveDrab;
            this.PreampSlider.ShowProgress = false;
            this.PreampSlider.Size = new System.Drawing.Size(15, 70);
            this.PreampSlider.TabIndex = 23;
            this.PreampSlider.TrackerSize = 15;
            this.PreampSlider.Value = 0;
            this.PreampSlider.ValueChanged += new System.EventHandler(this.PreampSlider_ValueChanged);
            this.PreampSlider.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider10
            // 
            this.eqSlider10.BarWidth = 6;
            this.eqSlider10.LargeChange = 25;
            this.eqSlider10.Location = new System.Drawing.Point(263, 0);
            this.eqSlider10.Maximum = 150;
            this.eqSlider10.Minimum = -150;
            this.eqSlider10.Name = "eqSlider10";
            this.eqSlider10.ShowProgress = false;
            this.eqSlider10.Size = new System.Drawing.Size(15, 70);
            this.eqSlider10.SmallChange = 10;
            this.eqSlider10.TabIndex = 22;
            this.eqSlider10.TrackerSize = 15;
            this.eqSlider10.Value = 0;
            this.eqSlider10.ValueChanged += new System.EventHandler(this.eqSlider10_ValueChanged);
            this.eqSlider10.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider9
            // 
            this.eqSlider9.BarWidth = 6;
            this.eqSlider9.LargeChange = 25;
            this.eqSlider9.Location = new System.Drawing.Point(242, 0);
            this.eqSlider9.Maximum = 150;
            this.eqSlider9.Minimum = -150;
            this.eqSlider9.Name = "eqSlider9";
            this.eqSlider9.ShowProgress = false;
            this.eqSlider9.Size = new System.Drawing.Size(15, 70);
            this.eqSlider9.SmallChange = 10;
            this.eqSlider9.TabIndex = 21;
            this.eqSlider9.TrackerSize = 15;
            this.eqSlider9.Value = 0;
            this.eqSlider9.ValueChanged += new System.EventHandler(this.eqSlider9_ValueChanged);
            this.eqSlider9.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider2
            // 
            this.eqSlider2.BarWidth = 6;
            this.eqSlider2.LargeChange = 25;
            this.eqSlider2.Location = new System.Drawing.Point(95, 0);
            this.eqSlider2.Maximum = 150;
            this.eqSlider2.Minimum = -150;
            this.eqSlider2.Name = "eqSlider2";
            this.eqSlider2.ShowProgress = false;
            this.eqSlider2.Size = new System.Drawing.Size(15, 70);
            this.eqSlider2.SmallChange = 10;
            this.eqSlider2.TabIndex = 14;
            this.eqSlider2.TrackerSize = 15;
            this.eqSlider2.Value = 0;
            this.eqSlider2.ValueChanged += new System.EventHandler(this.eqSlider2_ValueChanged);
            this.eqSlider2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider8
            // 
            this.eqSlider8.BarWidth = 6;
            this.eqSlider8.LargeChange = 25;
            this.eqSlider8.Location = new System.Drawing.Point(221, 0);
            this.eqSlider8.Maximum = 150;
            this.eqSlider8.Minimum = -150;
            this.eqSlider8.Name = "eqSlider8";
            this.eqSlider8.ShowProgress = false;
            this.eqSlider8.Size = new System.Drawing.Size(15, 70);
            this.eqSlider8.SmallChange = 10;
            this.eqSlider8.TabIndex = 20;
            this.eqSlider8.TrackerSize = 15;
            this.eqSlider8.Value = 0;
            this.eqSlider8.ValueChanged += new System.EventHandler(this.eqSlider8_ValueChanged);
            this.eqSlider8.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider3
            // 
            this.eqSlider3.BarWidth = 6;
            this.eqSlider3.LargeChange = 25;
            this.eqSlider3.Location = new System.Drawing.Point(116, 0);
            this.eqSlider3.Maximum = 150;
            this.eqSlider3.Minimum = -150;
            this.eqSlider3.Name = "eqSlider3";
            this.eqSlider3.ShowProgress = false;
            this.eqSlider3.Size = new System.Drawing.Size(15, 70);
            this.eqSlider3.SmallChange = 10;
            this.eqSlider3.TabIndex = 15;
            this.eqSlider3.TrackerSize = 15;
            this.eqSlider3.Value = 0;
            this.eqSlider3.ValueChanged += new System.EventHandler(this.eqSlider3_ValueChanged);
            this.eqSlider3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider7
            // 
            this.eqSlider7.BarWidth = 6;
            this.eqSlider7.LargeChange = 25;
            this.eqSlider7.Location = new System.Drawing.Point(200, 0);
            this.eqSlider7.Maximum = 150;
            this.eqSlider7.Minimum = -150;
            this.eqSlider7.Name = "eqSlider7";
            this.eqSlider7.ShowProgress = false;
            this.eqSlider7.Size = new System.Drawing.Size(15, 70);
            this.eqSlider7.SmallChange = 10;
            this.eqSlider7.TabIndex = 19;
            this.eqSlider7.TrackerSize = 15;
            this.eqSlider7.Value = 0;
            this.eqSlider7.ValueChanged += new System.EventHandler(this.eqSlider7_ValueChanged);
            this.eqSlider7.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider4
            // 
            this.eqSlider4.BarWidth = 6;
            this.eqSlider4.LargeChange = 25;
            this.eqSlider4.Location = new System.Drawing.Point(137, 0);
            this.eqSlider4.Maximum = 150;
            this.eqSlider4.Minimum = -150;
            this.eqSlider4.Name = "eqSlider4";
            this.eqSlider4.ShowProgress = false;
            this.eqSlider4.Size = new System.Drawing.Size(15, 70);
            this.eqSlider4.SmallChange = 10;
            this.eqSlider4.TabIndex = 16;
            this.eqSlider4.TrackerSize = 15;
            this.eqSlider4.Value = 0;
            this.eqSlider4.ValueChanged += new System.EventHandler(this.eqSlider4_ValueChanged);
            this.eqSlider4.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider6
            // 
            this.eqSlider6.BarWidth = 6;
            this.eqSlider6.LargeChange = 25;
            this.eqSlider6.Location = new System.Drawing.Point(179, 0);
            this.eqSlider6.Maximum = 150;
            this.eqSlider6.Minimum = -150;
            this.eqSlider6.Name = "eqSlider6";
            this.eqSlider6.ShowProgress = false;
            this.eqSlider6.Size = new System.Drawing.Size(15, 70);
            this.eqSlider6.SmallChange = 10;
            this.eqSlider6.TabIndex = 18;
            this.eqSlider6.TrackerSize = 15;
            this.eqSlider6.Value = 0;
            this.eqSlider6.ValueChanged += new System.EventHandler(this.eqSlider6_ValueChanged);
            this.eqSlider6.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // eqSlider5
            // 
            this.eqSlider5.BarWidth = 6;
            this.eqSlider5.LargeChange = 25;
            this.eqSlider5.Location = new System.Drawing.Point(158, 0);
            this.eqSlider5.Maximum = 150;
            this.eqSlider5.Minimum = -150;
            this.eqSlider5.Name = "eqSlider5";
            this.eqSlider5.ShowProgress = false;
            this.eqSlider5.Size = new System.Drawing.Size(15, 70);
            this.eqSlider5.SmallChange = 10;
            this.eqSlider5.TabIndex = 17;
            this.eqSlider5.TrackerSize = 15;
            this.eqSlider5.Value = 0;
            this.eqSlider5.ValueChanged += new System.EventHandler(this.eqSlider5_ValueChanged);
            this.eqSlider5.KeyUp += new System.Windows.Forms.KeyEventHandler(this.eqSlider_KeyUp);
            // 
            // FormEQ
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 134);
            this.Controls.Add(this.pnlSliders);
            this.Controls.Add(this.pnlValue);
            this.Controls.Add(this.pnlFreq);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "FormEQ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Equalizer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEQ_FormClosing);
            this.cmsPresets.ResumeLayout(false);
            this.pnlFreq.ResumeLayout(false);
            this.pnlFreq.PerformLayout();
            this.pnlSliders.ResumeLayout(false);
            this.pnlSliders.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.pbOnOff)).EndInit();
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public float Gain
        {
            get { return gain; }
            set
            {
                gain = value;
                // The cast truncates toward zero, so 3.7 gives 3. The slider's ValueChanged then
                // stores that truncated value back into gain.
                PreampSlider.Value = (int) gain;
            }
        }

        public EQSettings EQSetting
        {
            get { return _eqSettings; }
            set
            {
                _eqSettings = value;
                setEQPreset();
            }
        }

        /// <summary>
        /// The text form is ten slider values in tenths of a decibel, separated by ';' in band
        /// order. For example, "48;29;-36;-51;-25;25;55;67;67;67" is the Rock preset. The preamp is
        /// not included.
        /// </summary>
        public string SettingsEQValues
        {
            get
            {
                string sep = ";";

                return EQ1Value + sep + EQ2Value + sep + EQ3Value + sep + EQ4Value + sep + EQ5Value + sep + EQ6Value +
                       sep + EQ7Value + sep + EQ8Value + sep + EQ9Value + sep + EQ10Value;
            }
            set
            {
                // The input needs at least ten fields. Fewer throws IndexOutOfRangeException, and
                // a non-integer field throws FormatException. Bands assigned before the failure
                // keep their new values. Any extra fields are ignored.
                string[] values = value.Split(';');

                EQ1Value = int.Parse(values[0]);
                EQ2Value = int.Parse(values[1]);
                EQ3Value = int.Parse(values[2]);
                EQ4Value = int.Parse(values[3]);
                EQ5Value = int.Parse(values[4]);
                EQ6Value = int.Parse(values[5]);
                EQ7Value = int.Parse(values[6]);
                EQ8Value = int.Parse(values[7]);
                EQ9Value = int.Parse(values[8]);
                EQ10Value = int.Parse(values[9]);
            }
        }

        #region EQ Presets
        public enum EQSettings
        {
            Default,
            Rock,
            Pop,
            Full_Bass,
            Full_Bass_Trebble,
            Full_Trebble
        }

        private bool setEQPreset()
        {
            bool _ok = true;

            switch (_eqSettings)
            {
                case EQSettings.Default:
                    pre_EQ = default_db;
                    break;
                case EQSettings.Rock:
                    pre_EQ = rock_db;
                    break;
                case EQSettings.Pop:
                    pre_EQ = pop_db;
                    break;
                case EQSettings.Full_Bass:
                    pre_EQ = full_bass_db;
                    break;
                case EQSettings.Full_Bass_Trebble:
                    pre_EQ = full_bass_trebble_db;
                    break;
                case EQSettings.Full_Trebble:
                    pre_EQ = full_trebble_db;
                    break;
            }

            // Preset tables are in decibels and the sliders are in tenths. The value is multiplied
            // by 10 and the cast truncates, so 4.8 gives 48 and -1.3 gives -13. Each row must have
            // ten entries.
            EQ1Value = (int) (pre_EQ[0]*10);
            EQ2Value = (int) (pre_EQ[1]*10);
            EQ3Value = (int) (pre_EQ[2]*10);
            EQ4Value = (int) (pre_EQ[3]*10);
            EQ5Value = (int) (pre_EQ[4]*10);
            EQ6Value = (int) (pre_EQ[5]*10);
            EQ7Value = (int) (pre_EQ[6]*10);
            EQ8Value = (int) (pre_EQ[7]*10);
            EQ9Value = (int) (pre_EQ[8]*10);
            EQ10Value = (int) (pre_EQ[9]*10);
            // Setting slider values already triggers ValueChanged, which applies the gains while
            // the equalizer is on. This call pushes all ten bands again while it is on.
            if (EqRunning) setEQ();

            return _ok;
        }
        #endregion

        #region Update Gain/Preamp

        public bool setEQ()
        {
            bool _ok = true;

            _ok &= UpdateEQ(0, EQ1Value);
            _ok &= UpdateEQ(1, EQ2Value);
            _ok &= UpdateEQ(2, EQ3Value);
            _ok &= UpdateEQ(3, EQ4Value);
            _ok &= UpdateEQ(4, EQ5Value);
            _ok &= UpdateEQ(5, EQ6Value);
            _ok &= UpdateEQ(6, EQ7Value);
            _ok &= UpdateEQ(7, EQ8Value);
            _ok &= UpdateEQ(8, EQ9Value);
            _ok &= UpdateEQ(9, EQ10Value);

            return _ok;
        }

        public void setPreamp()
        {
            gain = PreampSlider.Value;
            UpdatePreamp();
        }
        #endregion

        #region EQSlider Values

        public int EQ1Value
        {
            get { return eqSlider1.Value; }
            set { eqSlider1.Value = value; }
        }

        public int EQ2Value
        {
            get { return eqSlider2.Value; }
            set { eqSlider2.Value = value; }
        }

        public int EQ3Value
        {
            get { return eqSlider3.Value; }
            set { eqSlider3.Value = value; }
        }

        public int EQ4Value
        {
            get { return eqSlider4.Value; }
            set { eqSlider4.Value = value; }
        }

        public int EQ5Value
        {
            get { return eqSlider5.Value; }
            set { eqSlider5.Value = value; }
        }

        public int EQ6Value
        {
            get { return eqSlider6.Value; }
            set { eqSlider6.Value = value; }
        }

        public int EQ7Value
        {
            get { return eqSlider7.Value; }
            set { eqSlider7.Value = value; }
        }

        public int EQ8Value
        {
            get { return eqSlider8.Value; }
            set { eqSlider8.Value = value; }
        }

        public int EQ9Value
        {
            get { return eqSlider9.Value; }
            set { eqSlider9.Value = value; }
        }

        public int EQ10Value
        {
            get { return eqSlider10.Value; }
            set { eqSlider10.Value = value; }
        }

        #endregion

        private readonly RadioFont radioFont = new RadioFont();

        /// <summary>
        /// One center frequency in Hz per band, in slider order from eqSlider1 to eqSlider10.
        /// </summary>
        private readonly float[] EQ_CenterFreq = {
                                                     30f, 60f, 120f, 250f, 500f,
                                                     1000f, 2000f, 4000f, 8000f, 16000f
                                                 };

        private int stream;
        private float gain = 0;

        private EQSettings _eqSettings = EQSettings.Default;
        private readonly NumberFormatInfo nfi;
        private readonly double[] default_db = new double[10];
        private readonly double[] rock_db = {4.8, 2.9, -3.6, -5.1, -2.5, 2.5, 5.5, 6.7, 6.7, 6.7};
        private readonly double[] pop_db = {-1.3, 2.9, 4.4, 4.8, 3.2, -1, -1.7, -1.7, -1.3, -1.3};
        private readonly double[] full_bass_db = {5.9, 5.9, 5.9, 3.6, 1, -2.9, -5.5, -6.7, -7, -7};
        private readonly double[] full_bass_trebble_db = {4.4, 3.6, 0, -4.8, -3.2, 1, 5.1, 6.7, 7.4, 7.4};
        private readonly double[] full_trebble_db = {-6.3, -6.3, -6.3, -2.9, 1.7, 6.7, 9.7, 9.7, 9.7, 10.5};

        private double[] pre_EQ;

        private BASS_FX_DSPPEAKEQ _eq;
        private BASS_FX_DSPCOMPRESSOR _comp;
        private DSP_Gain _gain;

        private readonly Blue.Windows.StickyWindow stickyWindow;

        public FormEQ()
        {

            InitializeComponent();

            // This runs before any stream is attached. The sliders are set, but every UpdateEQ
            // call returns false until InitEQ is called.
            EQSetting = EQSettings.Default;

            stickyWindow = new Blue.Windows.StickyWindow(this);
            SetFont();

            // nfi is still null while the constructor sets the preset above. So any label text
            // written at that point is formatted with the current culture.
            nfi = CultureInfo.CurrentCulture.NumberFormat;
        }

        private void SetFont()
        {
            Font = radioFont.GetMemFont(7);
        }

        #region EQ form actions
        private void FormEQ_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A user's close only hides the form, so the instance, its slider state and the
            // attached DSPs stay alive for reuse. An exit or shutdown closes it.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetEQSetting(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// The match is on menu text, so renaming a menu item makes it fall through to Default.
        /// </summary>
        private void SetEQSetting(string name)
        {
            switch (name)
            {
                case "Reset to default":
                    EQSetting = EQSettings.Default;
                    break;
                case "Rock":
                    EQSetting = EQSettings.Rock;
                    break;
                case "Pop":
                    EQSetting = EQSettings.Pop;
                    break;
                case "Full Bass":
                    EQSetting = EQSettings.Full_Bass;
                    break;
                case "Full Bass and Trebble":
                    EQSetting = EQSettings.Full_Bass_Trebble;
                    break;
                case "Full Trebble":
                    EQSetting = EQSettings.Full_Trebble;
                    break;
                default:
                    EQSetting = EQSettings.Default;
                    break;
            }
        }

        /// <summary>
        /// The equalizer starts in the on state, which matches the initial on image set in
        /// InitializeComponent.
        /// </summary>
        private bool EqRunning = true;

        public bool EQRunning
        {
            get { return EqRunning; }
            set
            {
                // UpdateOnOff switches to the other state, so the opposite is stored first.
                EqRunning = !value;
                UpdateOnOff();
            }
        }

        /// <summary>
        /// Toggles the current state: on goes off and off goes on.
        /// </summary>
        private void UpdateOnOff()
        {
            if (EqRunning)
            {
                pbOnOff.Image = Resources.player_record_off;
                // Switching off does not remove the filters from the stream. It only sets every
                // band gain to 0 dB, so the ten peaking filters and the preamp stay attached.
                StopEQ();
                EqRunning = false;
            }
            else
            {
                pbOnOff.Image = Resources.player_record_on;
                // Switching on builds the whole filter chain again on the last stream passed to
                // InitEQ, which applies the bands once the state is on. While stream is 0 the
                // per-band updates inside it all report failure.
                EqRunning = true;
                InitEQ(stream);
            }
        }

        private void pbOnOff_Click(object sender, EventArgs e)
        {
            UpdateOnOff();
        }

        private void buttPresets_Click(object sender, EventArgs e)
        {
            // The menu opens at the cursor in screen coordinates, not relative to the button.
            cmsPresets.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        #endregion

        #region eqSlider Actions

        /// <summary>
        /// Slider values are tenths of a decibel in the range -150 to 150. Integer division by 10
        /// drops the fraction and truncates toward zero, so 67 shows as "6" and -25 shows as "-2".
        /// </summary>
        private void ApplyValueChanges(int value, int band, Label valueLabel)
        {
            valueLabel.Text = (value/10).ToString(nfi);
            // Band changes reach the audio only while the equalizer is on. When it is off, only
            // the label follows the slider, and the new value is applied when it is turned on,
            // through InitEQ.
            if (EQRunning) UpdateEQ(band, value);
        }

        private void eqSlider1_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ1Value, 0, EQValue1);
        }

        private void eqSlider2_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ2Value, 1, EQValue2);
        }

        private void eqSlider3_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ3Value, 2, EQValue3);
        }

        private void eqSlider4_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ4Value, 3, EQValue4);
        }

        private void eqSlider5_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ5Value, 4, EQValue5);
        }

        private void eqSlider6_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ6Value, 5, EQValue6);
        }

        private void eqSlider7_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ7Value, 6, EQValue7);
        }

        private void eqSlider8_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ8Value, 7, EQValue8);
        }

        private void eqSlider9_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ9Value, 8, EQValue9);
        }

        private void eqSlider10_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQ10Value, 9, EQValue10);
        }

        private void eqSlider_KeyUp(object sender, KeyEventArgs e)
        {
            ((EQSlider) sender).KeyWasPressed(e);
        }
        #endregion

        #region PreampSlider Action
        /// <summary>
        /// Preamp values are whole decibels in the range -12 to 12, taken directly from the slider
        /// with no tenths scaling.
        /// </summary>
        private void ApplyPreampChanges(float value)
        {
            PreampValue.Text = String.Format(nfi, "{0} dB", value);
            gain = value;
            if (EQRunning) UpdatePreamp();
        }

        private void PreampSlider_ValueChanged(object sender, EventArgs e)
        {
            ApplyPreampChanges(PreampSlider.Value);
        }
        #endregion

        #region EQ functions

        public bool InitEQ(int aStream)
        {
            _eq = new BASS_FX_DSPPEAKEQ();
            _comp = new BASS_FX_DSPCOMPRESSOR();
            stream = aStream;

            // The previous gain DSP is stopped first, so only one gain runs on the stream.
            if (_gain != null) _gain.Stop();
            _gain = new DSP_Gain(stream, -2);
            if (_gain != null)
            {
                _gain.Gain_dBV = gain;
                _gain.Start();
            }

            bool _ok;
            BASS_CHANNELINFO info = new BASS_CHANNELINFO();

            // The peaking filters below are configured with the stream's own sample rate.
            _ok = Bass.BASS_ChannelGetInfo(stream, info);
            int frq = info.freq;

            // Float DSP is switched on before the compressor and peaking filters are attached to
            // the stream.
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_FLOATDSP, true);
            BassFx.BASS_FX_DSP_Set(stream, BASSFXDsp.BASS_FX_DSPFX_COMPRESSOR, -1);

            _comp.fThreshold = 1f;
            BassFx.BASS_FX_DSP_SetParameters(stream, _comp);

            for (int i = 0; i < 10; i++)
            {
                // The same peaking-EQ effect is set ten times with priority 0, once per band slot
                // configured in the loop below.
                _ok &= BassFx.BASS_FX_DSP_Set(stream, BASSFXDsp.BASS_FX_DSPFX_PEAKEQ, 0);
            }

            // Band 0 is read first so that the shared _eq object holds valid parameters before
            // each band is set. If the read fails, the center frequencies are skipped, but setEQ
            // still runs while the equalizer is on; while it is off the bands stay at 0 dB.
            _eq.lBand = 0;
            _ok &= BassFx.BASS_FX_DSP_GetParameters(stream, _eq);

            if (_ok)
            {
                _eq.lFreq = frq;
                _eq.fBandwidth = 1f;
                _eq.fGain = 0f;

                for (int i = 0; i < EQ_CenterFreq.Length; i++)
                {
                    _eq.lBand = i;
                    _eq.lFreq = frq;
                    _eq.fBandwidth = 1f;
                    _eq.fCenter = EQ_CenterFreq[i];
                    _ok &= BassFx.BASS_FX_DSP_SetParameters(stream, _eq);
                }
            }
            if (EqRunning) _ok &= setEQ();

            // The preamp takes its gain from the slider, not from the gain field, so the slider
            // position is what counts after InitEQ.
            setPreamp();

            return _ok;
        }

        /// <summary>
        /// Returns true only if all ten bands were reset. It fails for every band when no stream is
        /// set.
        /// </summary>
        public bool StopEQ()
        {
            bool _ok = true;

            for (int band = 0; band < 10; band++)
            {
                _ok &= UpdateEQ(band, 0);
            }
            return _ok;
        }

        public void StopPreamp()
        {
        }

        /// <summary>
        /// Band is 0 to 9, matching EQ_CenterFreq, and gain is in tenths of a decibel. For example,
        /// 48 becomes fGain 4.8. The band's other parameters are read back first so that only the
        /// gain changes.
        /// </summary>
        public bool UpdateEQ(int band, float gain)
        {
            bool _ok = true;

            // With no stream attached, nothing is called and false is returned. This is the state
            // before InitEQ has been called.
            if (stream != 0)
            {
                _eq.lBand = band;
                _ok &= BassFx.BASS_FX_DSP_GetParameters(stream, _eq);
                _eq.fGain = gain/10;

                _ok &= BassFx.BASS_FX_DSP_SetParameters(stream, _eq);
            }
            else _ok = false;
            return _ok;
        }

        private void UpdatePreamp()
        {
            if (_gain != null)
            {
                // Stop and Start wrap the gain change, so a new dBV value is applied through a
                // restart of the DSP.
                _gain.Stop();
                _gain.Gain_dBV = gain;
                _gain.Start();
            }
        }

        #endregion


    }
}

/*
 * Dialog that edits recording encoder settings and stores them in config\record.xml beside the
 * executable. Construction builds the controls, fills the Lame and OGG combos from enum values,
 * loads the XML file, then rebuilds the custom encoder combo from the loaded list and restores the
 * saved selection. The three encoder group boxes share one position, and choosing an encoder
 * brings its box to the front and sets the output file extension. Pressing Ok rewrites the whole
 * XML file from the current control state and passes the encoder name to the parent form, and the
 * public properties expose the current choices.
 */
#region using
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;

using Un4seen.Bass;
using Un4seen.Bass.Misc;
using Webradio2.Fonts;
#endregion

namespace Webradio2
{
    public class FormRecSettings : System.Windows.Forms.Form
    {
        private readonly RadioFont radioFont = new RadioFont();
        private readonly MainForm refGUI;
        /// <summary>
        /// Read once in the constructor and rewritten in full on every Ok press; when the file is
        /// absent every control keeps its initial state and no encoder is selected.
        /// </summary>
        private readonly string recordConfig = System.Windows.Forms.Application.StartupPath + @"\config\record.xml";
        /// <summary>
        /// Shared location for gbLame, gbOgg and gbCustom; the designer places the last two further
        /// right, and InitMyComponents stacks all three here so BringToFront decides which one
        /// shows.
        /// </summary>
        private readonly System.Drawing.Point gbPos = new System.Drawing.Point(12, 67);
        /// <summary>
        /// Backing list of CustomEncoder objects; entry i matches item i of cbCustomEncoder because
        /// FillCustomEncoderList rebuilds the combo from this list after every load, add, edit and
        /// delete.
        /// </summary>
        private readonly System.Collections.ArrayList customEncoders = new System.Collections.ArrayList();

        private System.Windows.Forms.ComboBox cbEncoder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbLame;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbLameBitrate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLameQuality;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbLameMode;
        private System.Windows.Forms.Button buttOk;
        private System.Windows.Forms.Button buttCancel;
        private System.Windows.Forms.GroupBox gbOgg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbOggBitrate;
        private System.Windows.Forms.NumericUpDown nudOggQuality;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbQuality;
        private System.Windows.Forms.RadioButton rbBitrate;
        private System.Windows.Forms.GroupBox gbCustom;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbCustomEncoder;
        private System.Windows.Forms.Button buttAddCustom;
        private System.Windows.Forms.Button buttEditCustom;
        private System.Windows.Forms.Button buttDeleteCustom;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblOutputsampleData;
        /// <summary>
        /// Custom encoder index from the file, applied once after the combo is filled; -1 when the
        /// stored text is not a number, which clears the selection.
        /// </summary>
        private int selectedCustomEncoder = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Indexes customEncoders by the combo's selection, relying on the two lists staying in
        /// step.
        /// </summary>
        public CustomEncoder CustomEncoder
        {
            get
            {
                // The encoder chosen in the combo; null when none is selected.
                if (cbCustomEncoder.SelectedIndex >= 0 && customEncoders.Count > cbCustomEncoder.SelectedIndex)
                    return (CustomEncoder)customEncoders[cbCustomEncoder.SelectedIndex];
                else
                    return null;
            }
        }

        public string Encoder
        {
            // Display text of the chosen encoder: "Lame", "OGG", "Custom", or empty when nothing
            // is selected.
            get { return cbEncoder.Text; }
        }

        /// <summary>
        /// Set by the encoder handlers and restored from the file; stays ".mp3" until one of them
        /// runs.
        /// </summary>
        private string outfile_ext = ".mp3";
        public string Outfile_ext
        {
            get { return outfile_ext; }
        }

        public int Lame_bitrate
        {
            get
            {
                try
                {
                    // Items are the integer values of BaseEncoder.BITRATE as text, so any listed
                    // item parses; an empty selection makes int.Parse throw and the getter returns
                    // -1.
                    return int.Parse(cbLameBitrate.Text);
                }
                catch
                {
                    return -1;
                }
            }
        }

        public EncoderLAME.LAMEMode Lame_mode
        {
            get
            {
                return GetLameMode();
            }
        }

        public EncoderLAME.LAMEQuality Lame_quality
        {
            get
            {
                return GetLameQuality();
            }
        }

        public int Ogg_bitrate
        {
            get
            {
                try
                {
                    // Same parsing as Lame_bitrate; -1 means no usable selection.
                    return int.Parse(cbOggBitrate.Text);
                }
                catch
                {
                    return -1;
                }
            }
        }

        public float Ogg_quality
        {
            get
            {
                try
                {
                    // The control's decimal value, stepped in tenths between the designer's
                    // minimum and maximum, narrowed to float.
                    return (float)nudOggQuality.Value;
                } catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Mode copied from a custom encoder; it changes only when a custom encoder is selected
        /// while Custom is the chosen encoder.
        /// </summary>
        private int outputSampleData = 3;
        public int OutputSampleDataFlag
        {
            get
            {
                // Maps the stored mode to the value returned to callers: 0 gives 2, 1 gives 4, 2
                // gives 6, and anything else, including the initial 3, gives 0.
                switch (outputSampleData)
                {
                    case 0:
                        return 2;

                    case 1:
                        return 4;

                    case 2:
                        return 6;

                    default:
                        return 0;
                }
            }
        }

        // constructor
        public FormRecSettings(MainForm parent)
        {
            // InitializeComponent must run first, because InitMyComponents fills and selects items
            // in the controls it creates.
            InitializeComponent();
            InitMyComponents();
            // refGUI is used only by the Ok handler, so it can be set after the settings are
            // loaded.
            refGUI = parent;
        }

        private EncoderLAME.LAMEMode GetLameMode()
        {
            // The combo is filled with LAMEMode names, so a selected item matches its enum name;
            // empty text, when nothing is selected, falls back to Default.
            switch (cbLameMode.Text)
            {
                case "Default":
                    return EncoderLAME.LAMEMode.Default;

                case "DualMono":
                    return EncoderLAME.LAMEMode.DualMono;

                case "ForcedJointStereo":
                    return EncoderLAME.LAMEMode.ForcedJointStereo;

                case "JointStereo":
                    return EncoderLAME.LAMEMode.JointStereo;

                case "Mono":
                    return EncoderLAME.LAMEMode.Mono;

                case "Stereo":
                    return EncoderLAME.LAMEMode.Stereo;

                default:
                    return EncoderLAME.LAMEMode.Default;
            }
        }

        private EncoderLAME.LAMEQuality GetLameQuality()
        {
            // Matched against LAMEQuality names as filled by FillComboBoxes; empty text falls back
            // to None.
            switch (cbLameQuality.Text)
            {
                case "None":
                    return EncoderLAME.LAMEQuality.None;

                case "Q0":
                    return EncoderLAME.LAMEQuality.Q0;

                case "Q1":
                    return EncoderLAME.LAMEQuality.Q1;

                case "Q2":
                    return EncoderLAME.LAMEQuality.Q2;

                case "Q3":
                    return EncoderLAME.LAMEQuality.Q3;

                case "Q4":
                    return EncoderLAME.LAMEQuality.Q4;

                case "Q5":
                    return EncoderLAME.LAMEQuality.Q5;

                case "Q6":
                    return EncoderLAME.LAMEQuality.Q6;

                case "Q7":
                    return EncoderLAME.LAMEQuality.Q7;

                case "Q8":
                    return EncoderLAME.LAMEQuality.Q8;

                case "Q9":
                    return EncoderLAME.LAMEQuality.Q9;

                case "Quality":
                    return EncoderLAME.LAMEQuality.Quality;

                case "Speed":
                    return EncoderLAME.LAMEQuality.Speed;

                default:
                    return EncoderLAME.LAMEQuality.None;
            }
        }

        public string GetLameTarget()
        {
            // Returns "quality" whenever rbBitrate is unchecked, including when neither button is
            // checked; the value is stored as lame_target and read back to check one button.
            if (rbBitrate.Checked)
                return "bitrate";
            else
                return "quality";
        }

        private void SetFont()
        {
            this.Font = radioFont.GetMemFont(8);
        }

        private void InitMyComponents()
        {
            SetFont();

            gbLame.Location = gbPos;
            gbOgg.Location = gbPos;
            gbCustom.Location = gbPos;

            // The combos must be filled before ReadSettings, which restores selections by
            // position; otherwise the positions would refer to the designer's initial items.
            FillComboBoxes();
            ReadSettings();

            // ReadSettings has already loaded the list; filling the combo selects item 0, which
            // with Custom chosen fires cbCustomEncoder_SelectedIndexChanged and takes extension
            // and mode from that encoder.
            FillCustomEncoderList();

            // The saved index then replaces that default: a stored 2 with three encoders selects
            // the third, while -1 from a bad value clears the selection and leaves the values
            // taken from encoder 0.
            if (cbCustomEncoder.Items.Count > selectedCustomEncoder)
                cbCustomEncoder.SelectedIndex = selectedCustomEncoder;
        }

        private void cbCustomEncoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // At startup this also fires inside FillCustomEncoderList, before the saved index is
            // applied.
            if (cbEncoder.Text.Equals("Custom") && cbCustomEncoder.SelectedIndex > -1)
            {
                CustomEncoder c = (CustomEncoder)customEncoders[cbCustomEncoder.SelectedIndex];
                // The dialog is created only to read OutputSampleDataString for c and is not shown
                // here.
                FormCustomEncoder f = new FormCustomEncoder(c);

                outfile_ext = c.FileExtension;
                outputSampleData = c.OutputSampleData;

                lblOutputsampleData.Text = f.OutputSampleDataString;
            }
        }

        /// <summary>
        /// Text is empty only when the selection is cleared, for example by a stored encoder value
        /// of -1; the final branch then selects index 1, which fires this handler again and takes
        /// the OGG branch.
        /// </summary>
        private void cbEncoder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbEncoder.Text.Equals("Lame"))
            {
                gbLame.BringToFront();
                outfile_ext = ".mp3";
                return;
            }
            else if (cbEncoder.Text.Equals("OGG"))
            {
                gbOgg.BringToFront();
                outfile_ext = ".ogg";
                return;
            }
            else if (cbEncoder.Text.Equals("Custom"))
            {
                gbCustom.BringToFront();
                // Takes the extension of the encoder selected in the combo. With none selected
                // the extension is left empty.
                if (cbCustomEncoder.SelectedIndex > -1)
                    outfile_ext = ((CustomEncoder)customEncoders[cbCustomEncoder.SelectedIndex]).FileExtension;
                else
                    outfile_ext = string.Empty;
                return;
            }
            else
                cbEncoder.SelectedIndex = 1;
        }

        private void FillComboBoxes()
        {
            cbLameBitrate.Items.Clear();
            cbLameMode.Items.Clear();
            cbLameQuality.Items.Clear();
            cbOggBitrate.Items.Clear();
            // Default OGG quality, replaced if the file holds an ogg_quality value.
            nudOggQuality.Value = 4;

            // Items follow the order Enum.GetValues returns, and the file stores positions in
            // these lists, so changing that order changes what saved indexes mean.
            foreach (var item in Enum.GetValues(typeof(BaseEncoder.BITRATE)))
            {
                int intValue = (int)item;
                cbLameBitrate.Items.Add(intValue.ToString());
            }

            foreach (var item in Enum.GetValues(typeof(EncoderLAME.LAMEMode)))
                cbLameMode.Items.Add(item.ToString());

            foreach (var item in Enum.GetValues(typeof(EncoderLAME.LAMEQuality)))
                cbLameQuality.Items.Add(item.ToString());

            // The OGG bitrate list reuses the same enum as Lame.
            foreach (var item in Enum.GetValues(typeof(BaseEncoder.BITRATE)))
            {
                int intValue = (int)item;
                cbOggBitrate.Items.Add(intValue.ToString());
            }
        }

        private void buttOk_Click(object sender, System.EventArgs e)
        {
            // Settings are written before the button's DialogResult closes the dialog.
            WriteSettings();
            // Passes the encoder text, which is empty when nothing is selected.
            refGUI.SetEncoderLabel(this.Encoder);
        }

        private void WriteSettings()
        {
            // Creates or truncates the file; the config folder must already exist, since the
            // writer does not create it.
            XmlTextWriter writer = new XmlTextWriter(recordConfig, null);

            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("recording");

            // base
            writer.WriteStartElement("base");

            // encoder
            writer.WriteStartElement("encoder");
            // Stores the position in the Lame, OGG, Custom list rather than the name, so 2 means
            // Custom.
            int index = cbEncoder.SelectedIndex;
            writer.WriteString(index.ToString());
            writer.WriteEndElement();

            // custom Encoder
            if (index == 2)
            {
                // custom_encoder_index
                writer.WriteStartElement("custom_encoder_index");
                // Written only for Custom; otherwise ReadSettings leaves selectedCustomEncoder at
                // 0.
                writer.WriteString(cbCustomEncoder.SelectedIndex.ToString());
                writer.WriteEndElement();
            }

            // outfile
            writer.WriteStartElement("outfile_ext");
            // Because this follows encoder, reading sets the encoder first, whose handler picks a
            // default extension, and then replaces it with this stored value.
            writer.WriteString(outfile_ext);
            writer.WriteEndElement();
            writer.WriteEndElement(); // end base

            // lame
            writer.WriteStartElement("lame");

            // target
            writer.WriteStartElement("lame_target");
            writer.WriteString(GetLameTarget());
            writer.WriteEndElement();

            // bitrate
            writer.WriteStartElement("lame_bitrate");
            // Selected positions, not bitrate values, are stored; -1 is written when nothing is
            // selected.
            writer.WriteString(cbLameBitrate.SelectedIndex.ToString());
            writer.WriteEndElement();

            // mode
            writer.WriteStartElement("lame_mode");
            writer.WriteString(cbLameMode.SelectedIndex.ToString());
            writer.WriteEndElement();

            // quality
            writer.WriteStartElement("lame_quality");
            writer.WriteString(cbLameQuality.SelectedIndex.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();

            // ogg
            writer.WriteStartElement("ogg");

            // bitrate
            writer.WriteStartElement("ogg_bitrate");
            writer.WriteString(cbOggBitrate.SelectedIndex.ToString());
            writer.WriteEndElement();

            // quality
            writer.WriteStartElement("ogg_quality");
            // Decimal text in the current culture; ReadSettings parses it with Convert.ToDecimal,
            // which also uses the current culture.
            writer.WriteString(nudOggQuality.Value.ToString());
            writer.WriteEndElement();
            writer.WriteEndElement();

            writer.WriteStartElement("custom_encoders");
            // Every encoder in the list is written, selected or not, so the file is where the list
            // persists between runs.
            foreach (CustomEncoder encoder in customEncoders)
            {
                writer.WriteStartElement("custom_encoder");

                // name
                writer.WriteStartElement("name");
                writer.WriteString(encoder.Name);
                writer.WriteEndElement();

                // path
                writer.WriteStartElement("executable_path");
                writer.WriteString(encoder.ExecutablePath);
                writer.WriteEndElement();

                // args
                writer.WriteStartElement("arguments");
                writer.WriteString(encoder.Arguments);
                writer.WriteEndElement();

                // file_extension
                writer.WriteStartElement("file_extension");
                writer.WriteString(encoder.FileExtension);
                writer.WriteEndElement();
                
                // custom_encoder_outputsampledata
                writer.WriteStartElement("custom_encoder_outputsampledata");
                writer.WriteString(encoder.OutputSampleData.ToString());
                writer.WriteEndElement();

                writer.WriteEndElement(); // end custom_encoder
            }
            writer.WriteEndElement(); // end custom_encoders

            writer.WriteEndDocument();
            // Close flushes the writer and releases the file.
            writer.Close();
        }

        private void ReadSettings()
        {
            if (File.Exists(recordConfig))
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(recordConfig);

                string s;

                // read base settings
                XmlNodeList nodeList = doc.GetElementsByTagName("base");
                if (nodeList.Count > 0)
                {
                    foreach (System.Xml.XmlNode node in nodeList[0].ChildNodes)
                    {
                        s = node.Name.ToLower();
                        switch (s)
                        {
                            case "encoder":
                                try
                                {
                                    // Setting the index fires cbEncoder_SelectedIndexChanged at
                                    // once, bringing the matching box forward; a non-numeric or
                                    // out-of-range value falls back to index 0, Lame.
                                    cbEncoder.SelectedIndex = Convert.ToInt32(node.InnerText);
                                }
                                catch
                                {
                                    cbEncoder.SelectedIndex = 0;
                                }
                                break;
                            case "outfile_ext":
                                outfile_ext = node.InnerText;
                                break;
                            case "custom_encoder_index":
                                try
                                {
                                    selectedCustomEncoder = Convert.ToInt32(node.InnerText);
                                }
                                catch
                                {
                                    selectedCustomEncoder = -1;
                                }
                                break;
                        }
                    }
                }

                // read lame settings
                nodeList = doc.GetElementsByTagName("lame");
                if (nodeList.Count > 0)
                {
                    foreach (System.Xml.XmlNode node in nodeList[0].ChildNodes)
                    {
                        s = node.Name.ToLower();
                        switch (s)
                        {
                            case "lame_bitrate":
                                // These positions refer to the lists FillComboBoxes built before
                                // this method ran.
                                cbLameBitrate.SelectedIndex = Convert.ToInt32(node.InnerText);
                                break;
                            case "lame_target":
                                // Checking a button raises rbBitrate_CheckedChanged, which enables
                                // the matching combo; unknown text checks Bitrate.
                                s = node.InnerText;
                                switch (s)
                                {
                                    case "bitrate":
                                        rbBitrate.Checked = true;
                                        break;
                                    case "quality":
                                        rbQuality.Checked = true;
                                        break;
                                    default:
                                        rbBitrate.Checked = true;
                                        break;
                                } // switch
                                break;
                            case "lame_mode":
                                cbLameMode.SelectedIndex = Convert.ToInt32(node.InnerText);
                                break;
                            case "lame_quality":
                                cbLameQuality.SelectedIndex = Convert.ToInt32(node.InnerText);
                                break;
                        }
                    }
                }

                // read ogg settings
                nodeList = doc.GetElementsByTagName("ogg");
                if (nodeList.Count > 0)
                {
                    foreach (System.Xml.XmlNode node in nodeList[0].ChildNodes)
                    {
                        s = node.Name.ToLower();
                        switch (s)
                        {
                            case "ogg_bitrate":
                                cbOggBitrate.SelectedIndex = Convert.ToInt32(node.InnerText);
                                break;
                            case "ogg_quality":
                                nudOggQuality.Value = Convert.ToDecimal(node.InnerText);
                                break;
                        }
                    }
                }

                // read custom encoder settings
                nodeList = doc.GetElementsByTagName("custom_encoder");
                if (nodeList.Count > 0)
                {
                    // Unlike the other sections, every custom_encoder element is read, in document
                    // order, so list positions line up with the saved custom_encoder_index.
                    foreach (System.Xml.XmlNode encoderNode in nodeList)
                    {
                        // Fields absent from the element keep the defaults of a new CustomEncoder.
                        CustomEncoder encoder = new CustomEncoder();
                        foreach (System.Xml.XmlNode node in encoderNode.ChildNodes)
                        {
                            s = node.Name.ToLower();
                            switch (s)
                            {
                                case "name":
                                    encoder.Name = node.InnerText;
                                    break;
                                case "executable_path":
                                    encoder.ExecutablePath = node.InnerText;
                                    break;
                                case "arguments":
                                    encoder.Arguments = node.InnerText;
                                    break;
                                case "file_extension":
                                    encoder.FileExtension = node.InnerText;
                                    break;
                                case "custom_encoder_outputsampledata":
                                    try
                                    {
                                        encoder.OutputSampleData = Convert.ToInt32(node.InnerText);
                                    }
                                    catch
                                    {
                                        // A non-numeric mode becomes 2, which OutputSampleDataFlag
                                        // maps to 6.
                                        encoder.OutputSampleData = 2;
                                    }
                                    break;
                            }
                        }
                        customEncoders.Add(encoder);
                    }
                }
            }
        }

        private void rbBitrate_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbBitrate is wired to this, but checking rbQuality unchecks rbBitrate in the
            // same group, so both changes arrive here; each combo is enabled only while its own
            // button is checked.
            cbLameBitrate.Enabled = rbBitrate.Checked;
            cbLameQuality.Enabled = rbQuality.Checked;
        }

        private void buttAddCustom_Click(object sender, EventArgs e)
        {
            FormCustomEncoder f = new FormCustomEncoder();

            if (DialogResult.OK == f.ShowDialog())
            {
                customEncoders.Add(f.CustomEncoder);
                FillCustomEncoderList();
                // Rebuilding selected item 0; this moves the selection to the new last entry and
                // fires the selection handler for it.
                cbCustomEncoder.SelectedIndex = cbCustomEncoder.Items.Count - 1;
            }
        }

        private void buttEditCustom_Click(object sender, EventArgs e)
        {
            if (cbCustomEncoder.SelectedIndex > -1)
            {
                CustomEncoder c = (CustomEncoder)customEncoders[cbCustomEncoder.SelectedIndex];
                FormCustomEncoder f = new FormCustomEncoder(c);

                if (DialogResult.OK == f.ShowDialog())
                {
                    // Replacing in place keeps the positions of the other entries and the saved
                    // custom index valid.
                    int selIndex = cbCustomEncoder.SelectedIndex;
                    customEncoders.RemoveAt(selIndex);
                    customEncoders.Insert(selIndex, f.CustomEncoder);

                    FillCustomEncoderList();
                    // FillCustomEncoderList reset the selection to 0, so the edited entry is
                    // reselected.
                    cbCustomEncoder.SelectedIndex = selIndex;
                }
            }
        }

        private void buttDeleteCustom_Click(object sender, EventArgs e)
        {
            if (cbCustomEncoder.SelectedIndex > -1)
            {
                int selIndex = cbCustomEncoder.SelectedIndex;
                customEncoders.RemoveAt(selIndex);
                // Rebuilding selects the first remaining encoder; with none left nothing is
                // selected.
                FillCustomEncoderList();
            }
        }

        private void FillCustomEncoderList()
        {
            cbCustomEncoder.Items.Clear();
            foreach (CustomEncoder encoder in customEncoders)
            {
                cbCustomEncoder.Items.Add(encoder.Name);
            }
            // Selecting item 0 fires cbCustomEncoder_SelectedIndexChanged, which updates extension
            // and mode when Custom is chosen.
            if (cbCustomEncoder.Items.Count > 0)
                cbCustomEncoder.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: the Lame, OGG and custom boxes sit side by side, but the client width
        /// shows only the first until InitMyComponents moves all three to gbPos. The Lame and OGG
        /// combos start with two items each that FillComboBoxes replaces. The int arrays for the
        /// quality control are decimal bit layouts, where 65536 in the last element gives a scale
        /// of one, making the step 0.1. Ok and Cancel carry dialog results, so either one closes a
        /// modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecSettings));
            this.cbEncoder = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbLame = new System.Windows.Forms.GroupBox();
            this.rbQuality = new System.Windows.Forms.RadioButton();
            this.rbBitrate = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLameQuality = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbLameMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLameBitrate = new System.Windows.Forms.ComboBox();
            this.buttOk = new System.Windows.Forms.Button();
            this.buttCancel = new System.Windows.Forms.Button();
            this.gbOgg = new System.Windows.Forms.GroupBox();
            this.nudOggQuality = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbOggBitrate = new System.Windows.Forms.ComboBox();
            this.gbCustom = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttDeleteCustom = new System.Windows.Forms.Button();
            this.buttAddCustom = new System.Windows.Forms.Button();
            this.buttEditCustom = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCustomEncoder = new System.Windows.Forms.ComboBox();
            this.lblOutputsampleData = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbLame.SuspendLayout();
            this.gbOgg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOggQuality)).BeginInit();
            this.gbCustom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbEncoder
            // 
            this.cbEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEncoder.FormattingEnabled = true;
            this.cbEncoder.Items.AddRange(new object[] {
            "Lame",
            "OGG",
            "Custom"});
            this.cbEncoder.Location = new System.Drawing.Point(54, 19);
            this.cbEncoder.Name = "cbEncoder";
            this.cbEncoder.Size = new System.Drawing.Size(121, 21);
            this.cbEncoder.TabIndex = 0;
            this.cbEncoder.SelectedIndexChanged += new System.EventHandler(this.cbEncoder_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbEncoder);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(193, 49);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Encoder";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Encoder";
            // 
            // gbLame
            // 
            this.gbLame.Controls.Add(this.rbQuality);
            this.gbLame.Controls.Add(this.rbBitrate);
            this.gbLame.Controls.Add(this.label3);
            this.gbLame.Controls.Add(this.cbLameQuality);
            this.gbLame.Controls.Add(this.label2);
            this.gbLame.Controls.Add(this.cbLameMode);
            this.gbLame.Controls.Add(this.label1);
            this.gbLame.Controls.Add(this.cbLameBitrate);
            this.gbLame.Location = new System.Drawing.Point(12, 67);
            this.gbLame.Name = "gbLame";
            this.gbLame.Size = new System.Drawing.Size(193, 124);
            this.gbLame.TabIndex = 2;
            this.gbLame.TabStop = false;
            this.gbLame.Text = "Lame";
            // 
            // rbQuality
            // 
            this.rbQuality.AutoSize = true;
            this.rbQuality.Location = new System.Drawing.Point(70, 19);
            this.rbQuality.Name = "rbQuality";
            this.rbQuality.Size = new System.Drawing.Size(57, 17);
            this.rbQuality.TabIndex = 8;
            this.rbQuality.Text = "Quality";
            this.rbQuality.UseVisualStyleBackColor = true;
            // 
            // rbBitrate
            // 
            this.rbBitrate.AutoSize = true;
            this.rbBitrate.Location = new System.Drawing.Point(9, 19);
            this.rbBitrate.Name = "rbBitrate";
            this.rbBitrate.Size = new System.Drawing.Size(55, 17);
            this.rbBitrate.TabIndex = 7;
            this.rbBitrate.Text = "Bitrate";
            this.rbBitrate.UseVisualStyleBackColor = true;
            this.rbBitrate.CheckedChanged += new System.EventHandler(this.rbBitrate_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Quality";
            // 
            // cbLameQuality
            // 
            this.cbLameQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLameQuality.FormattingEnabled = true;
            this.cbLameQuality.Items.AddRange(new object[] {
            "Lame",
            "OGG"});
            this.cbLameQuality.Location = new System.Drawing.Point(54, 69);
            this.cbLameQuality.Name = "cbLameQuality";
            this.cbLameQuality.Size = new System.Drawing.Size(121, 21);
            this.cbLameQuality.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Mode";
            // 
            // cbLameMode
            // 
            this.cbLameMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLameMode.FormattingEnabled = true;
            this.cbLameMode.Items.AddRange(new object[] {
            "Lame",
            "OGG"});
            this.cbLameMode.Location = new System.Drawing.Point(54, 94);
            this.cbLameMode.Name = "cbLameMode";
            this.cbLameMode.Size = new System.Drawing.Size(121, 21);
            this.cbLameMode.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Bitrate";
            // 
            // cbLameBitrate
            // 
            this.cbLameBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLameBitrate.FormattingEnabled = true;
            this.cbLameBitrate.Items.AddRange(new object[] {
            "Lame",
            "OGG"});
            this.cbLameBitrate.Location = new System.Drawing.Point(54, 42);
            this.cbLameBitrate.Name = "cbLameBitrate";
            this.cbLameBitrate.Size = new System.Drawing.Size(121, 21);
            this.cbLameBitrate.TabIndex = 1;
            // 
            // buttOk
            // 
            this.buttOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttOk.Location = new System.Drawing.Point(49, 193);
            this.buttOk.Name = "buttOk";
            this.buttOk.Size = new System.Drawing.Size(75, 23);
            this.buttOk.TabIndex = 14;
            this.buttOk.Text = "Ok";
            this.buttOk.UseVisualStyleBackColor = true;
            this.buttOk.Click += new System.EventHandler(this.buttOk_Click);
            // 
            // buttCancel
            // 
            this.buttCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttCancel.Location = new System.Drawing.Point(130, 193);
            this.buttCancel.Name = "buttCancel";
            this.buttCancel.Size = new System.Drawing.Size(75, 23);
            this.buttCancel.TabIndex = 13;
            this.buttCancel.Text = "Cancel";
            this.buttCancel.UseVisualStyleBackColor = true;
            // 
            // gbOgg
            // 
            this.gbOgg.Controls.Add(this.nudOggQuality);
            this.gbOgg.Controls.Add(this.label4);
            this.gbOgg.Controls.Add(this.label6);
            this.gbOgg.Controls.Add(this.cbOggBitrate);
            this.gbOgg.Location = new System.Drawing.Point(257, 67);
            this.gbOgg.Name = "gbOgg";
            this.gbOgg.Size = new System.Drawing.Size(193, 124);
            this.gbOgg.TabIndex = 15;
            this.gbOgg.TabStop = false;
            this.gbOgg.Text = "OGG";
            // 
            // nudOggQuality
            // 
            this.nudOggQuality.DecimalPlaces = 1;
            this.nudOggQuality.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudOggQuality.Location = new System.Drawing.Point(54, 56);
            this.nudOggQuality.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudOggQuality.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
            this.nudOggQuality.Name = "nudOggQuality";
            this.nudOggQuality.Size = new System.Drawing.Size(120, 20);
            this.nudOggQuality.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Quality";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Bitrate";
            // 
            // cbOggBitrate
            // 
            this.cbOggBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOggBitrate.FormattingEnabled = true;
            this.cbOggBitrate.Items.AddRange(new object[] {
            "Lame",
            "OGG"});
            this.cbOggBitrate.Location = new System.Drawing.Point(54, 23);
            this.cbOggBitrate.Name = "cbOggBitrate";
            this.cbOggBitrate.Size = new System.Drawing.Size(121, 21);
            this.cbOggBitrate.TabIndex = 1;
            // 
            // gbCustom
            // 
            this.gbCustom.Controls.Add(this.lblOutputsampleData);
            this.gbCustom.Controls.Add(this.label7);
            this.gbCustom.Controls.Add(this.buttDeleteCustom);
            this.gbCustom.Controls.Add(this.buttAddCustom);
            this.gbCustom.Controls.Add(this.buttEditCustom);
            this.gbCustom.Controls.Add(this.label8);
            this.gbCustom.Controls.Add(this.cbCustomEncoder);
            this.gbCustom.Location = new System.Drawing.Point(456, 67);
            this.gbCustom.Name = "gbCustom";
            this.gbCustom.Size = new System.Drawing.Size(193, 124);
            this.gbCustom.TabIndex = 16;
            this.gbCustom.TabStop = false;
            this.gbCustom.Text = "Custom encoder";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(153, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Output sample data to encoder";
            // 
            // buttDeleteCustom
            // 
            this.buttDeleteCustom.Location = new System.Drawing.Point(121, 50);
            this.buttDeleteCustom.Name = "buttDeleteCustom";
            this.buttDeleteCustom.Size = new System.Drawing.Size(54, 23);
            this.buttDeleteCustom.TabIndex = 19;
            this.buttDeleteCustom.Text = "Delete";
            this.buttDeleteCustom.UseVisualStyleBackColor = true;
            this.buttDeleteCustom.Click += new System.EventHandler(this.buttDeleteCustom_Click);
            // 
            // buttAddCustom
            // 
            this.buttAddCustom.Location = new System.Drawing.Point(9, 50);
            this.buttAddCustom.Name = "buttAddCustom";
            this.buttAddCustom.Size = new System.Drawing.Size(54, 23);
            this.buttAddCustom.TabIndex = 18;
            this.buttAddCustom.Text = "Add";
            this.buttAddCustom.UseVisualStyleBackColor = true;
            this.buttAddCustom.Click += new System.EventHandler(this.buttAddCustom_Click);
            // 
            // buttEditCustom
            // 
            this.buttEditCustom.Location = new System.Drawing.Point(65, 50);
            this.buttEditCustom.Name = "buttEditCustom";
            this.buttEditCustom.Size = new System.Drawing.Size(54, 23);
            this.buttEditCustom.TabIndex = 17;
            this.buttEditCustom.Text = "Edit";
            this.buttEditCustom.UseVisualStyleBackColor = true;
            this.buttEditCustom.Click += new System.EventHandler(this.buttEditCustom_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Encoder";
            // 
            // cbCustomEncoder
            // 
            this.cbCustomEncoder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomEncoder.FormattingEnabled = true;
            this.cbCustomEncoder.Location = new System.Drawing.Point(54, 23);
            this.cbCustomEncoder.Name = "cbCustomEncoder";
            this.cbCustomEncoder.Size = new System.Drawing.Size(121, 21);
            this.cbCustomEncoder.TabIndex = 1;
            this.cbCustomEncoder.SelectedIndexChanged += new System.EventHandler(this.cbCustomEncoder_SelectedIndexChanged);
            // 
            // lblOutputsampleData
            // 
            this.lblOutputsampleData.AutoSize = true;
            this.lblOutputsampleData.Location = new System.Drawing.Point(6, 94);
            this.lblOutputsampleData.Name = "lblOutputsampleData";
            this.lblOutputsampleData.Size = new System.Drawing.Size(0, 13);
            this.lblOutputsampleData.TabIndex = 20;
            // 
            // FormRecSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(218, 222);
            this.Controls.Add(this.gbCustom);
            this.Controls.Add(this.gbOgg);
            this.Controls.Add(this.buttOk);
            this.Controls.Add(this.buttCancel);
            this.Controls.Add(this.gbLame);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormRecSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Record Settings";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbLame.ResumeLayout(false);
            this.gbLame.PerformLayout();
            this.gbOgg.ResumeLayout(false);
            this.gbOgg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOggQuality)).EndInit();
            this.gbCustom.ResumeLayout(false);
            this.gbCustom.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Hosts ten vertical sliders that set the per-band gain of a BASS peaking equalizer attached to a
 * stream, each with a value label above it. Slider values are tenths of a decibel in -150..150,
 * and UpdateEQ divides them by 10 before writing fGain. InitEQ must run first: it stores the
 * stream, installs a compressor and the peak EQ DSP, sets each band's center frequency, then
 * pushes the current slider values through setEQ. Until then stream is 0 and every band update
 * returns false without touching BASS.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using System.Globalization;


namespace Webradio2.Equalizer
{
    /// <summary> 
    /// Form to Select the EQ Settings.
    /// A pure equalizer pushing in all frequencies. 
    /// </summary>
    public partial class Equalizer2 : UserControl
    {

        /// <summary>
        /// Center frequency in Hz per band; the array index is the band number sent to BASS, in the
        /// same order as EQSlider1..EQSlider10 and their labels.
        /// </summary>
        private float[] EQ_CenterFreq = new float[]{ 30f, 60f, 120f, 250f, 500f, 1000f, 2000f, 4000f, 8000f, 16000f }; // MP3 < 24K

        public enum EQSettings{
            Normal,
            Rock,
            Pop
        }
        /// <summary>
        /// The initializer does not apply the Normal gains; the sliders keep their designer value 0
        /// until EQSetting is assigned.
        /// </summary>
        private EQSettings _eqSettings = EQSettings.Normal;

        // -15 to +15 dB (-15... +15)
        // Range: Low(-15) Off(0), Hight(+15)
        private float[] normal_db = new float[] { 0f, 4f, 4f, 4f, 4f, 3f, 3f, 1f, 1f, 2f };
        /// <summary>
        /// Preset gains in dB, one per band in EQ_CenterFreq order; times 10, each fits the
        /// sliders' -150..150 range.
        /// </summary>
        private float[] rock_db = new float[]   { 4f, 3f, -3f, -4f, -1f, 2f, 4f, 5f, 5f, 5f };
        private float[] pop_db = new float[]    { -1f, 2f, 3f, 4f, 3f, -1f, -2f, -1f, -1f, -1f };


        /// <summary>
        /// Initial Setting for the Equalizer
        /// </summary>
        [ Description("Select the initial EQ-Settings")]
        public EQSettings EQSetting
        {
            get { return _eqSettings; }
            // Every assignment reapplies the preset, even when the value has not changed, so it
            // also resets sliders the user has moved.
            set 
            { 
                _eqSettings = value;
                setEQPreset();
            }
        }

        /// <summary>
        /// Copies the table for _eqSettings into pre_EQ, scales each dB value by 10 into slider
        /// units and writes them to the sliders, then sends all ten bands to BASS via setEQ. The
        /// default branch keeps whatever pre_EQ already held. Always returns true; the setEQ result
        /// is dropped.
        /// </summary>
        private bool setEQPreset()
        {
            bool result = true;
            switch (_eqSettings)
            {
                case EQSettings.Normal:
                    pre_EQ = normal_db;
                    break;
                case EQSettings.Rock:
                    pre_EQ = rock_db;
                    break;
                case EQSettings.Pop:
                    pre_EQ = pop_db;
                    break;
                default:
                    break;
            }

            // The int cast truncates, but every table entry is a whole number, so Rock band 7 at 5
            // dB becomes exactly 50.
            EQ1_Value = (int)(pre_EQ[0]*10);
            EQ2_Value = (int)(pre_EQ[1]*10);
            EQ3_Value = (int)(pre_EQ[2]*10);
            EQ4_Value = (int)(pre_EQ[3]*10);
            EQ5_Value = (int)(pre_EQ[4]*10);
            EQ6_Value = (int)(pre_EQ[5]*10);
            EQ7_Value = (int)(pre_EQ[6]*10);
            EQ8_Value = (int)(pre_EQ[7]*10);
            EQ9_Value = (int)(pre_EQ[8]*10);
            EQ10_Value = (int)(pre_EQ[9]*10);
            setEQ();
            return result;

        }
        
        /// <summary>
        /// Reads each slider and sends it to its band. Because &amp;= does not short-circuit, all
        /// ten updates run even after a failure, and the result is true only if every one
        /// succeeded.
        /// </summary>
        public bool setEQ()
        {
            bool result = true;
            result &= UpdateEQ(this.stream, 0, this.EQ1_Value);
            result &= UpdateEQ(this.stream, 1, this.EQ2_Value);
            result &= UpdateEQ(this.stream, 2, this.EQ3_Value);
            result &= UpdateEQ(this.stream, 3, this.EQ4_Value);
            result &= UpdateEQ(this.stream, 4, this.EQ5_Value);
            result &= UpdateEQ(this.stream, 5, this.EQ6_Value);
            result &= UpdateEQ(this.stream, 6, this.EQ7_Value);
            result &= UpdateEQ(this.stream, 7, this.EQ8_Value);
            result &= UpdateEQ(this.stream, 8, this.EQ9_Value);
            result &= UpdateEQ(this.stream, 9, this.EQ10_Value);
            return result;

        }
        /// <summary>
        /// bass.Net DSP Equalizer
        /// </summary>
        BASS_FX_DSPPEAKEQ _eq;
        /// <summary>
        /// bass.Net DSP Compressor
        /// </summary>
        BASS_FX_DSPCOMPRESSOR _comp;
        /// <summary>
        /// BASS stream ID.
        /// </summary>
        int stream;
        /// <summary>
        /// CultureInfo Decimal Separator
        /// </summary>
        NumberFormatInfo nfi;

        /// <summary>
        /// Variable to store values during changes
        /// </summary>
        float[] pre_EQ;

        int minWidth;
        int minHeight;

        public Equalizer2()
        {
            InitializeComponent();
            setSize();
            // The number format is taken once, from the culture current at construction.
            nfi = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
        }

        private void setSize()
        {
            // Matches the 285 x 96 size set in InitializeComponent.
            minWidth = 285;
            minHeight = 96;
            this.MinimumSize = new Size(minWidth, minHeight);
        }


        /// <summary>
        /// Band 0 gain in tenths of a dB. It is stored only in the slider. Changes reach BASS
        /// through setEQ or the slider's ValueChanged handler.
        /// </summary>
        public int EQ1_Value
        {
            set { this.EQSlider1.Value = value; }
            get { return this.EQSlider1.Value; }
        }

        public int EQ2_Value
        {
            set { this.EQSlider2.Value = value; }
            get { return this.EQSlider2.Value; }
        }

        public int EQ3_Value
        {
            set { this.EQSlider3.Value = value; }
            get { return this.EQSlider3.Value; }
        }

        public int EQ4_Value
        {
            set { this.EQSlider4.Value = value; }
            get { return this.EQSlider4.Value; }
        }

        public int EQ5_Value
        {
            set { this.EQSlider5.Value = value; }
            get { return this.EQSlider5.Value; }
        }

        public int EQ6_Value
        {
            set { this.EQSlider6.Value = value; }
            get { return this.EQSlider6.Value; }
        }

        public int EQ7_Value
        {
            set { this.EQSlider7.Value = value; }
            get { return this.EQSlider7.Value; }
        }

        public int EQ8_Value
        {
            set { this.EQSlider8.Value = value; }
            get { return this.EQSlider8.Value; }
        }

        public int EQ9_Value
        {
            set { this.EQSlider9.Value = value; }
            get { return this.EQSlider9.Value; }
        }

        public int EQ10_Value
        {
            set { this.EQSlider10.Value = value; }
            get { return this.EQSlider10.Value; }
        }
       
        private void InitVars()
        {
            _eq = new BASS_FX_DSPPEAKEQ();
            _comp = new BASS_FX_DSPCOMPRESSOR();
        }

        /// <summary>
        /// Init Equalizer Module
        /// </summary>
        /// <param name="aStream">BASS stream ID</param>        
        public bool InitEQ(int aStream)
        {
            // Created only when missing, so a later InitEQ for another stream reuses the same
            // parameter objects.
            if (_eq == null)
                _eq = new BASS_FX_DSPPEAKEQ();
            if (_comp == null)
                _comp = new BASS_FX_DSPCOMPRESSOR();
            
            stream = aStream;

            // Overwrite Standard 44.1 KHz with stream-rate
            bool result;
            // The stream's sample rate replaces the default in lFreq. If ChannelGetInfo fails,
            // result starts false, the band setup below is skipped and the method returns false.
            BASS_CHANNELINFO info = new BASS_CHANNELINFO();
            result = Bass.BASS_ChannelGetInfo(stream, info);
            int sampleRate = info.freq;
           
            // Float DSP processing is switched on before any DSP is attached to the stream.
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_FLOATDSP, true);
            // The compressor is attached at priority -1 with threshold 1; these two return values
            // are not included in result.
            BassFx.BASS_FX_DSP_Set(stream, BASSFXDsp.BASS_FX_DSPFX_COMPRESSOR, -1);
            _comp.fThreshold = 1;
            BassFx.BASS_FX_DSP_SetParameters(stream, _comp);


            // Set Equalizer DSP
            for (int i = 0; i < 10; i++)
            {
                // The peak EQ DSP is set ten times at priority 0, one pass per entry in
                // EQ_CenterFreq.
                result &= BassFx.BASS_FX_DSP_Set(stream, BASSFXDsp.BASS_FX_DSPFX_PEAKEQ, 0);
            }
            _eq.lBand = 0;            

            // Init
            result &= BassFx.BASS_FX_DSP_GetParameters(stream, _eq);
            if (result)
            {
                // Starting values for all bands: gain 0 stays in _eq through the loop, so every
                // band begins flat with bandwidth 1 until setEQ writes the slider gains.
                _eq.lFreq = sampleRate;
                _eq.fBandwidth = 1;
                _eq.fGain = 0;

                for (int i = 0; i < EQ_CenterFreq.Length; i++)
                {
                    // Only lBand, lFreq, fBandwidth and fCenter change per pass; the parameters
                    // are not read back for each band.
                    _eq.lBand = i;
                    _eq.lFreq = sampleRate;
                    _eq.fBandwidth = 1;
                    _eq.fCenter =  EQ_CenterFreq[i];
                    // BandWidth und lFreq sind auch noch verfügbar

                    result &= BassFx.BASS_FX_DSP_SetParameters(stream, _eq);
                }
            }
            // Runs even when the setup above failed, so the sliders' gains are still sent to every
            // band that can take them.
            result &= this.setEQ();
            return result;
        }

        /// <summary>
        /// Reset Gain to 0 (HiFi-Mode)
        /// </summary>
        public bool resetEQ()
        {
            // Sends gain 0 to every band but leaves the sliders and labels unchanged. The next
            // setEQ call or slider move brings the slider gains back.
            bool result = true;
            // Send Parameter
            for (int i = 0; i < 10; i++)
            {
                result &= this.UpdateEQ(this.stream, i, 0);
            }
            return result;
        }

        /// <summary>
        /// Update Gain of Equalizer per Slider change
        /// </summary>
        /// <param name="aStream">BASS stream ID</param> 
        /// <param name="band">Frequency Band</param> 
        /// <param name="gain">Gain</param> 
        public bool UpdateEQ(int aStream, int band, float gain)
        {
            // Tests and uses the stream field; the aStream argument is not read. With stream 0,
            // before InitEQ, it returns false and never touches _eq. Otherwise it reads the band's
            // current parameters so only fGain changes, and divides gain by 10: 45 becomes 4.5 dB.
            bool result = true;
            if (stream != 0)
            {
                _eq.lBand = band; 
                result &= BassFx.BASS_FX_DSP_GetParameters(stream, _eq);
                _eq.fGain = gain / 10;
                result &= BassFx.BASS_FX_DSP_SetParameters(stream, _eq);
            }
            else
                result = false;
            return result;
        }


        /// <summary>
        /// Variable for Slider Control
        /// </summary>
        bool EqRunning = true;
        /// <summary>
        /// Public Access Helper for Equalizer Window
        /// </summary>
        public bool EQRunning
        {
            // While false, slider moves still update labels and raise ValueChanged but send
            // nothing to BASS.
            get { return EqRunning; }
            set{EqRunning = value;}
        }


        /// <summary>
        /// Slider Toolkit Events
        /// </summary>

        private void EQSlider1_ValueChanged(object sender, EventArgs e)
        {
            // The value is read from the slider when the event fires; index 0 selects the 30 Hz
            // band.
            ApplyValueChanges(EQSlider1, EQ1_Value, 0, EQValue1);
        }

        private void EQSlider2_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider2, EQ2_Value, 1, EQValue2);
        }

        private void EQSlider3_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider3, EQ3_Value, 2, EQValue3);
        }

        private void EQSlider4_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider4, EQ4_Value, 3, EQValue4);
        }

        private void EQSlider5_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider5, EQ5_Value, 4, EQValue5);
        }

        private void EQSlider6_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider6, EQ6_Value, 5, EQValue6);
        }

        private void EQSlider7_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider7, EQ7_Value, 6, EQValue7);
        }

        private void EQSlider8_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider8, EQ8_Value, 7, EQValue8);
        }

        private void EQSlider9_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider9, EQ9_Value, 8, EQValue9);
        }

        private void EQSlider10_ValueChanged(object sender, EventArgs e)
        {
            ApplyValueChanges(EQSlider10, EQ10_Value, 9, EQValue10);
        }

        /// <summary>
        /// Single Slider Events
        /// </summary>
        /// <param name="EQSlider">Slider Object</param>
        /// <param name="value">Value of Slider Object</param>
        /// <param name="band">Equalizer Band</param>
        /// <param name="valueLabel">Label</param>

        private void ApplyValueChanges(MyTrackBar EQSlider, int value, int band, System.Windows.Forms.Label valueLabel)
        {
            // Update Label
            valueLabel.Text = (((double)value / 10)).ToString(nfi).Replace(",",".");

            // The label has already been set to value/10 with commas replaced by dots, so -45
            // reads -4.5 even where the decimal separator is a comma. Exceptions from subscribers
            // are swallowed so a failing handler cannot block the BASS update below.
            try
            {
                this.OnValueChanged(new ValueChangedArgs(EQSlider));
            }
            catch { }
            
            // Send Parameter
            if (EQRunning)
                UpdateEQ(stream, band, value);
        }

        /// <summary>
        /// Raised for every slider change with the moved slider as argument, even while EQRunning
        /// is false.
        /// </summary>
        public event ValueChangedHandler ValueChanged;
        protected virtual void OnValueChanged(ValueChangedArgs e)
        {
            // Without subscribers nothing is raised; derived controls can override this to act on
            // each change.
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

    }
}

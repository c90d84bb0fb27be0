/*
 * Enumerations for the visual display style, player state, stream source kind and encoder choice.
 */
using System.Text;


namespace Webradio2
{
    public enum VisualStyle
    {
        None,
        SpectrumLine,
        Spectrum,
        SpectrumWave
    }

    public enum PlayerStatus
    {
        Idle,
        Loading,
        Playing,
        Stopped
    }

    public enum StreamType
    {
        None,
        Url,
        File
    }

    public enum Encoder
    {
        Lame,
        OGG,
    }
}

/*
 * Delegate signature for handlers that receive the sender and a ValueChangedArgs.
 */
using Un4seen.Bass;


namespace Webradio2.Equalizer
{
    public delegate void ValueChangedHandler(object sender, ValueChangedArgs e);
}

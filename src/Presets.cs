/*
 * Declares the Presets class, which has no members.
 */
namespace Webradio2
{
    class Presets
    {
    }
}

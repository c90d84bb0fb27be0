// Stand-in for the BASS_FX add-on (Un4seen.Bass.AddOn.Fx): keeps the effects set on a channel
// and their parameters. The null device plays nothing, so they are not applied to audio.
using System;

namespace Un4seen.Bass.AddOn.Fx
{
    public enum BASSFXDsp { BASS_FX_DSPFX_COMPRESSOR, BASS_FX_DSPFX_PEAKEQ }

    public class BASS_FX_DSPPEAKEQ
    {
        public int lBand;
        public int lFreq = 44100;
        public float fCenter = 1000f;
        public float fBandwidth = 1f;
        public float fGain;
    }

    public class BASS_FX_DSPCOMPRESSOR
    {
        public float fThreshold;
    }

    public static class BassFx
    {
        public static bool BASS_FX_DSP_Set(int handle, BASSFXDsp type, int priority)
        {
            Channel c = Channel.Get(handle);
            if (c == null) return false;
            lock (c.Fx) c.Fx[type] = priority;
            return true;
        }

        public static bool BASS_FX_DSP_SetParameters(int handle, object par)
        {
            return Parameters(handle, par, true);
        }

        public static bool BASS_FX_DSP_GetParameters(int handle, object par)
        {
            return Parameters(handle, par, false);
        }

        /// <summary>Stores or fetches the parameters, per band for the peaking equalizer.</summary>
        static bool Parameters(int handle, object par, bool set)
        {
            Channel c = Channel.Get(handle);
            var eq = par as BASS_FX_DSPPEAKEQ;
            var type = eq != null ? BASSFXDsp.BASS_FX_DSPFX_PEAKEQ : BASSFXDsp.BASS_FX_DSPFX_COMPRESSOR;
            if (c == null || !(eq != null || par is BASS_FX_DSPCOMPRESSOR)) return false;
            lock (c.Fx)
            {
                if (!c.Fx.ContainsKey(type)) return false;
                object key = eq != null ? (object)("band" + eq.lBand) : "compressor";
                object stored;
                if (set) c.Fx[key] = Copy(par, par.GetType());
                else if (c.Fx.TryGetValue(key, out stored))
                    foreach (var f in par.GetType().GetFields()) f.SetValue(par, f.GetValue(stored));
            }
            return true;
        }

        static object Copy(object par, Type t)
        {
            object copy = Activator.CreateInstance(t);
            foreach (var f in t.GetFields()) f.SetValue(copy, f.GetValue(par));
            return copy;
        }
    }
}

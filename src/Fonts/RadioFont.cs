using System;
using System.Drawing.Text;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Webradio2.Fonts
{
    class RadioFont
    {
        /// <summary>
        /// Each instance holds its own collection, filled on the first font request.
        /// </summary>
        readonly PrivateFontCollection pfc = new PrivateFontCollection();

        /// <summary>
        /// The font's bytes in unmanaged memory, copied once for all instances: GDI+ reads them
        /// for as long as a collection holds the font.
        /// </summary>
        static IntPtr fontMemory = IntPtr.Zero;

        private void LoadFont()
        {
            // The resource name must match the default namespace, folder and file name, or no
            // stream is returned and the read throws.
            System.IO.Stream fdata = GetType().Assembly.GetManifestResourceStream("Webradio2.Fonts.Anonymous.ttf");
            byte[] fontdata = new byte[fdata.Length];
            fdata.Read(fontdata, 0, (int)fdata.Length);
            fdata.Close();

            if (fontMemory == IntPtr.Zero)
            {
                fontMemory = Marshal.AllocCoTaskMem(fontdata.Length);
                Marshal.Copy(fontdata, 0, fontMemory, fontdata.Length);
            }
            pfc.AddMemoryFont(fontMemory, fontdata.Length);
        }

        /// <summary>
        /// Returns the main font
        /// </summary>
        public Font GetMemFont(int size, FontStyle style)
        {
            // Loads only while the collection is empty; Families[0] is the embedded font. The Font
            // is made from its name, which Mono's System.Drawing can measure when the same font is
            // installed; one made from the private family throws there.
            if (pfc.Families.Length < 1) LoadFont();

            return new Font(pfc.Families[0].Name, size, style);
        }

        /// <summary>
        /// Returns the main font
        /// </summary>
        public Font GetMemFont(int size)
        {
            if (pfc.Families.Length < 1) LoadFont();

            return new Font(pfc.Families[0].Name, size);
        }

    }
}

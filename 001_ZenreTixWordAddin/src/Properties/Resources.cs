using System.Drawing;

namespace ZenreTix.WordAddin.Properties
{
    /// <summary>
    /// The add-in's images, embedded from the Resources folder; each read gives a new bitmap.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap favicon => Load("favicon.png");

        internal static Bitmap mail_merge => Load("mail_merge.png");

        internal static Bitmap assesment_entity => Load("assesment_entity.png");

        internal static Bitmap microsoft_button_logo => Load("microsoft_button_logo.png");

        private static Bitmap Load(string name)
        {
            // The bitmap reads from the stream while it lives, so the stream is left open.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("ZenreTix.WordAddin.Resources." + name));
        }
    }
}

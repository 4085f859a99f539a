// Stand-in for the Xbox 360 Guide overlay of XNA's GamerServices. MonoGame has no GamerServices
// and this machine no Xbox Guide, so the Guide is never visible.

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        /// <summary>
        /// MainGame pauses while this is true.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }
    }
}

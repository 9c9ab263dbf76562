/*
 * Common square icon sizes, from 16 to 256; ExtraLarge and Maximum are both 256 by 256.
 */
using System.Windows;

namespace Tekla.WPF.Shell
{
    public static class DefaultIconSize
    {
        public static readonly Size Medium = new Size(32, 32);
        public static readonly Size Small = new Size(16, 16);
        public static readonly Size Large = new Size(48, 48);
        public static readonly Size ExtraLarge = new Size(256, 256);
        public static readonly Size Maximum = new Size(256, 256);
    }
}

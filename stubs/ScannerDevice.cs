// Stand-in for the scanner device behind the Scanner dialog, which is not here.
// The page on the glass is the image file that the environment variable ARCHIVE_SCANNER_PAGE names;
// with the variable unset or the file missing, the device hands back no page.
using System;
using System.Drawing;
using System.IO;

namespace archive
{
    public static class ScannerDevice
    {
        public static Image Acquire()
        {
            var page = Environment.GetEnvironmentVariable("ARCHIVE_SCANNER_PAGE");
            if (string.IsNullOrEmpty(page) || !File.Exists(page))
                return null;
            return Image.FromFile(page);
        }
    }
}

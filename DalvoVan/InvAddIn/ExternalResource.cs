using System.Drawing;

namespace InvAddIn
{
    /// <summary>
    /// The add-in's images: the original artwork is not in the repository, so each is a blank
    /// placeholder, drawn in the ribbon's background colour by Refresh.
    /// </summary>
    public static class ExternalResource
    {
        public static Image AutoSetup, LoadPoint, LoadCurve, LoadPart, Setting, LoadCAM, postprocessor, Finish, Exit;
        public static Image splash = new Bitmap(300, 80);
        public static Image questionmark = new Bitmap(32, 32);
        public static Icon exeico = Icon.FromHandle(new Bitmap(32, 32).GetHicon());

        static ExternalResource() => Refresh(Color.Empty);

        /// <summary>Rebuilds the ribbon icons against the given background (Empty: transparent).</summary>
        public static void Refresh(Color background)
        {
            AutoSetup = Blank(background);
            LoadPoint = Blank(background);
            LoadCurve = Blank(background);
            LoadPart = Blank(background);
            Setting = Blank(background);
            LoadCAM = Blank(background);
            postprocessor = Blank(background);
            Finish = Blank(background);
            Exit = Blank(background);
        }

        static Image Blank(Color background)
        {
            var image = new Bitmap(32, 32);
            using (Graphics graphics = Graphics.FromImage(image))
                graphics.Clear(background.IsEmpty ? Color.Transparent : background);
            return image;
        }
    }
}

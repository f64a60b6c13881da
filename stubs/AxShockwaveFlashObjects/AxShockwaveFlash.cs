// Stand-in for AxShockwaveFlashObjects.AxShockwaveFlash, the Windows Forms wrapper of the Shockwave
// Flash ActiveX control, which exists only on Windows with Flash installed. Only the members the
// MivaLia vehicle card calls: a plain control that holds the movie it was given and shows which one
// (the player file and the video passed to it in its "file" query parameter); Play and Stop set
// whether it counts as playing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string mMovie = string.Empty;
        private bool mPlaying;

        public AxShockwaveFlash()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
        }

        /// <summary>The movie URL last loaded.</summary>
        public string Movie
        {
            get { return mMovie; }
            set { LoadMovie(0, value); }
        }

        public bool Playing
        {
            get { return mPlaying; }
        }

        /// <summary>The video the player movie was given (its "file" parameter), or the movie itself.</summary>
        public string VideoFileName
        {
            get
            {
                int lQuery = mMovie.IndexOf('?');
                if (lQuery >= 0)
                {
                    string lFile = HttpUtility.ParseQueryString(mMovie.Substring(lQuery + 1))["file"];
                    if (!string.IsNullOrEmpty(lFile))
                        return lFile;
                }
                return mMovie;
            }
        }

        public void LoadMovie(int layer, string url)
        {
            mMovie = url ?? string.Empty;
            mPlaying = false;
            Invalidate();
        }

        public void Play()
        {
            mPlaying = true;
            Invalidate();
        }

        public void Stop()
        {
            mPlaying = false;
            Invalidate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            if (mMovie.Length == 0)
                return;

            // A play triangle and the video's file name under it.
            Rectangle lBounds = ClientRectangle;
            int lSize = Math.Min(lBounds.Width, lBounds.Height) / 4;
            Point lCentre = new Point(lBounds.Width / 2, lBounds.Height / 2 - lSize / 2);
            using (Brush lBrush = new SolidBrush(mPlaying ? Color.LimeGreen : Color.Gray))
            {
                e.Graphics.FillPolygon(lBrush, new[] {
                    new Point(lCentre.X - lSize / 2, lCentre.Y - lSize / 2),
                    new Point(lCentre.X + lSize / 2, lCentre.Y),
                    new Point(lCentre.X - lSize / 2, lCentre.Y + lSize / 2) });
            }
            Rectangle lText = new Rectangle(2, lCentre.Y + lSize / 2 + 4, lBounds.Width - 4, lBounds.Height - (lCentre.Y + lSize / 2 + 4));
            TextRenderer.DrawText(e.Graphics, Path.GetFileName(VideoFileName.Replace('\\', '/')), Font, lText, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
        }
    }
}

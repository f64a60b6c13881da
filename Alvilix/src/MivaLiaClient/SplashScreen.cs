using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// The start-up picture with the operation currently running written on it. There is at most
    /// one splash screen; every member is static, and a call while no splash is shown does nothing.
    /// The splash lives on the thread that showed it (the UI thread): SetOperation repaints it at
    /// once, so the text follows the start-up steps even before the message loop runs.
    /// </summary>
    public class SplashScreen : Form
    {
        #region Private Fields
        private static SplashScreen mSplashScreen;
        private static DateTime mShownAt = DateTime.MinValue;
        private static int mMinimumDuration;

        private readonly Image mImage;
        private readonly Point mOperationLocation;
        private readonly Color mOperationColor;
        private string mOperation = string.Empty;
        #endregion

        private SplashScreen(Image aImage, Point aOperationLocation, Color aOperationColor)
        {
            mImage = aImage;
            mOperationLocation = aOperationLocation;
            mOperationColor = aOperationColor;

            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.SteelBlue;
            Font = new Font(FontFamily.GenericSansSerif, 8.25F);
            ClientSize = (aImage != null) ? aImage.Size : new Size(400, 250);
            Text = Program.ApplicationCaptionName;
        }

        #region Public static members
        /// <summary>
        /// Shows the splash screen (a shown one is replaced).
        /// </summary>
        /// <param name="aImage">The picture; its size is the size of the window.</param>
        /// <param name="aMinimumDuration">Milliseconds the splash stays at least; IsFinished turns true after them.</param>
        /// <param name="aOperationLocation">Where the operation text is written on the picture.</param>
        /// <param name="aOperationColor">Colour of the operation text.</param>
        /// <param name="aLanguage">The user's language: the texts shown from now on are looked up in
        /// it. Null leaves the culture as it is.</param>
        public static void ShowSplashScreen(Image aImage, int aMinimumDuration, Point aOperationLocation, Color aOperationColor, CultureInfo aLanguage)
        {
            CloseForm();

            if (aLanguage != null)
            {
                Thread.CurrentThread.CurrentUICulture = aLanguage;
            }

            mMinimumDuration = aMinimumDuration;
            mShownAt = DateTime.Now;
            mSplashScreen = new SplashScreen(aImage, aOperationLocation, aOperationColor);
            mSplashScreen.Show();
            mSplashScreen.Refresh();
        }

        /// <summary>
        /// Writes the operation that is running now on the splash screen.
        /// </summary>
        public static void SetOperation(string aOperation)
        {
            SplashScreen lSplash = mSplashScreen;
            if (lSplash == null || lSplash.IsDisposed)
                return;

            Program.LogMessage(string.Format("Splash: {0}", aOperation), LogTraceListener.DetailLevels.Detail);

            if (lSplash.InvokeRequired)
            {
                lSplash.BeginInvoke(new Action<string>(SetOperation), aOperation);
                return;
            }
            lSplash.mOperation = aOperation ?? string.Empty;
            lSplash.Refresh();
        }

        /// <summary>
        /// Closes the splash screen, if one is shown.
        /// </summary>
        public static void CloseForm()
        {
            SplashScreen lSplash = mSplashScreen;
            if (lSplash == null)
                return;

            if (lSplash.InvokeRequired)
            {
                lSplash.Invoke(new Action(CloseForm));
                return;
            }
            mSplashScreen = null;
            if (!lSplash.IsDisposed)
            {
                lSplash.Close();
                lSplash.Dispose();
            }
        }

        /// <summary>
        /// True once the splash has been shown for its minimum duration, or when none is shown.
        /// Only the clock decides it, so a thread that waits for it need not pump messages.
        /// </summary>
        public static bool IsFinished
        {
            get
            {
                if (mSplashScreen == null)
                    return true;
                return (DateTime.Now - mShownAt).TotalMilliseconds >= mMinimumDuration;
            }
        }
        #endregion

        #region Painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (mImage != null)
            {
                e.Graphics.DrawImage(mImage, 0, 0, mImage.Width, mImage.Height);
            }
            else
            {
                using (Font lTitleFont = new Font(Font.FontFamily, 16F, FontStyle.Bold))
                {
                    TextRenderer.DrawText(e.Graphics, Program.ApplicationCaptionName, lTitleFont,
                        new Point(mOperationLocation.X, 20), mOperationColor);
                }
            }

            // The operation runs from its location to the right edge, cut with an ellipsis.
            Rectangle lOperationBounds = new Rectangle(mOperationLocation,
                new Size(Math.Max(0, ClientSize.Width - mOperationLocation.X - 4), Font.Height + 2));
            TextRenderer.DrawText(e.Graphics, mOperation, Font, lOperationBounds, mOperationColor,
                TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            // The version stands in the bottom right corner.
            string lVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Size lVersionSize = TextRenderer.MeasureText(lVersion, Font);
            TextRenderer.DrawText(e.Graphics, lVersion, Font,
                new Point(ClientSize.Width - lVersionSize.Width - 4, ClientSize.Height - lVersionSize.Height - 4), mOperationColor);
        }
        #endregion
    }
}

/*
 * Provides a replaceable wait indicator. AOTWaitUI stores one static AOTWaitConcreteUI that
 * callers read and drive through Show, SetDisplayText and Close. The base class implements these
 * as no-ops, AOTWaitSlience keeps them that way, and AOTWaitWindow backs them with one static,
 * borderless WPF window built on demand.
 */
using System.Windows;

namespace IS.Helper
{
    public class AOTWaitUI
    {
        /// <summary>
        /// Starts null, so Ui returns null until some code assigns an instance.
        /// </summary>
        private static AOTWaitConcreteUI _ui = null;

        public static AOTWaitConcreteUI Ui
        {
            get
            {
                return _ui;
            }

            set
            {
                _ui = value;
            }
        }
    }

    public class AOTWaitConcreteUI
    {
        /// <summary>
        /// Empty bodies let a subclass override only what it needs; AOTWaitSlience overrides
        /// nothing, so every call on it does nothing.
        /// </summary>
        public virtual void Show() { }
        public virtual void Close() { }
        public virtual void SetDisplayText(string text) { }
    }

    public class AOTWaitSlience : AOTWaitConcreteUI
    {
    }

    public class AOTWaitWindow : AOTWaitConcreteUI
    {
        /// <summary>
        /// Static, so every AOTWaitWindow instance shares one window; Close sets it back to null so
        /// the next GetInstance builds a new one.
        /// </summary>
        private static Window _modal;

        #region Initialize
        static AOTWaitWindow()
        {

        }

        public AOTWaitWindow()
        {

        }
        #endregion

        /// <summary>
        /// Builds the window only on first call or after Close: 250 by 120, no chrome, centred,
        /// topmost, with a bold wrapped TextBlock as content that SetDisplayText depends on.
        /// </summary>
        public static Window GetInstance()
        {
            if (_modal == null)
            {
                _modal = new Window();
                _modal.Width = 250;
                _modal.Height = 120;
                _modal.WindowStyle = System.Windows.WindowStyle.None;
                _modal.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                System.Windows.Controls.TextBlock tb = new System.Windows.Controls.TextBlock();
                tb.FontWeight = FontWeights.Bold;
                tb.TextAlignment = TextAlignment.Center;
                tb.VerticalAlignment = VerticalAlignment.Center;
                tb.Text = "Please wait\nIntegrator is stopping.";
                tb.FontSize = 12;
                tb.TextWrapping = TextWrapping.Wrap;
                _modal.Content = tb;
                _modal.Topmost = true;
            }
            return _modal;
        }

        public override void Show()
        {
            // ShowDialog does not return until the window closes, so Close must be triggered by
            // code that runs while the dialog is open.
            GetInstance().ShowDialog();
        }

        public override void Close()
        {
            if (_modal != null)
            {
                _modal.Close();
                _modal = null;
            }
        }


        /// <summary>
        /// Does nothing if the window has not been created or was already closed, and changes text
        /// only while the content is still a TextBlock.
        /// </summary>
        public override void SetDisplayText(string text)
        {
            if (_modal != null)
            {
                if (_modal.Content is System.Windows.Controls.TextBlock)
                {
                    (_modal.Content as System.Windows.Controls.TextBlock).Text = text;
                }
            }
        }

    }
}

/*
 * Shows an NTSplashForm on its own background thread with its own message loop, so the splash
 * stays responsive while the starting thread does other work. Show starts that thread once, Close
 * marshals the form's Close onto it and drops both references, and Status forwards text to the
 * form's StatusInfo.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CalroVel.UI
{
    public class NTSplasher
    {
        NTSplashForm mySplashForm;
        private Thread mySplashThread;

        public NTSplasher(NTSplashForm MySplashForm)
        {
            mySplashForm = MySplashForm;
        }

        private void ShowThread()
        {
            // Application.Run returns when the form closes, which ends the thread.
            Application.Run(mySplashForm);
        }

        public void Show()
        {
            // A second Show while the splash thread exists is ignored.
            if (mySplashThread != null)
                return;
            mySplashThread = new Thread(new ThreadStart(ShowThread));
            // As a background thread, it does not keep the process alive if Close is never called.
            mySplashThread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment, and the apartment must be set
            // before Start.
            mySplashThread.SetApartmentState(ApartmentState.STA);
            mySplashThread.Start();
        }

        public void Close()
        {
            if (mySplashThread == null)
                return;
            if (mySplashForm == null)
                return;
            try
            {
                // The form belongs to the splash thread, so closing it has to be marshalled there,
                // once that thread has created its window. An exception is swallowed.
                SpinWait.SpinUntil(() => mySplashForm.IsHandleCreated);
                mySplashForm.Invoke(new MethodInvoker(mySplashForm.Close));
            }
            catch (Exception)
            {
            }
            mySplashThread = null;
            mySplashForm = null;
        }

        public string Status
        {
            get
            {
                // After Close, the getter throws while the setter quietly does nothing.
                if (mySplashForm == null)
                    throw new InvalidOperationException("请重试画面没有创建");
                return mySplashForm.StatusInfo;
            }
            set
            {
                if (mySplashForm == null)
                    return;
                mySplashForm.StatusInfo = value;
            }
        }
    }
}

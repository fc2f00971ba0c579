/*
 * Progress window that worker code can drive from any thread: each public method queues its UI
 * change onto this window's dispatcher instead of touching controls directly. Two progress bars, a
 * status line and a message list (through `ProgressViewModel`, which is also the `DataContext`)
 * show the state. `ShowCompletion` swaps the toggle for a close button. `StopAndClose` marks the
 * view model closed, asks `ShutdownHelper` to close a given process handle and then closes the
 * window.
 */
using System;
using System.Windows.Interop;
using System.Windows.Threading;
using App.TypeCallbacks;
using ConsoleInterop;
using GardaTra.ViewModels;
using Resources;
using ViewModelInfrastructure;

namespace LicenseWindows
{
    public partial class ProgressWindow
    {
        
        public ProgressViewModel ViewModel;
        /// <summary>
        /// Set by `StopAndClose` on the caller's thread and read later by `CloseAfterStop` on the
        /// UI thread.
        /// </summary>
        private IntPtr processHandle = IntPtr.Zero;
        private delegate void UpdateCallback();
        private void ApplyToggleLabel()
        {
            ActionToggle.Content = StringCache.GetText13();
        }
        private void CloseAfterStop()
        {
            // The view model is marked closed before the process shutdown is tried, so this flag
            // is set even if that call throws.
            ViewModel.IsClosed = true;
            try
            {
                // Any exception from closing the process is swallowed, so the window still closes.
                ShutdownHelper.CloseProcess(processHandle);
            }
            catch (Exception) 
            { }
            this.Close();
        }
        private void OnCloseClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        public ProgressWindow(WorkerStartInfo startInfo)
        {
            this.InitializeComponent();

            this.Title = startInfo.Message;
            ViewModel = new ProgressViewModel();
            this.DataContext = ViewModel;
            return;
        }

        /// <summary>
        /// The bar pairs are crossed: `iMax2`/`iValue2` drive the main bar and `iMax`/`iValue`
        /// drive the sub bar. A null `str` falls back to a cached default text.
        /// </summary>
        public void UpdateProgress(string str, int iMax, int iValue, int iMax2, int iValue2)
        {
            base.Dispatcher.BeginInvoke((Delegate)new UpdateCallback(()=>
            {
                MainProgressBar.Maximum = iMax2;
                MainProgressBar.Value = iValue2;
                StatusText.Text = str ?? StringCache.GetText100();
                SubProgressBar.Maximum = iMax;
                SubProgressBar.Value = iValue;
            }), DispatcherPriority.Background);
        }
        public void UpdateStatus(string strMessage)
        {
            // `Send` is the highest dispatcher priority, so queued messages are added ahead of
            // pending `Background` updates.
            base.Dispatcher.BeginInvoke((Delegate)new UpdateCallback(()=>
            {
                ViewModel.AddMessage(strMessage);
            }), DispatcherPriority.Send);
        }

        public void ShowToggleLabel()
        {
           
            this.Dispatcher.BeginInvoke((Delegate)new UpdateCallback(ApplyToggleLabel), DispatcherPriority.Background);
           
        }

        public void ShowCompletion()
        {
           
               
            this.Dispatcher.BeginInvoke((Delegate)new UpdateCallback(ApplyCompletion), DispatcherPriority.Background);
            return;
        }

        public void StopAndClose(IntPtr _ptrProcess)
        {
            // The handle is stored before the close is queued, because the queued callback takes
            // no arguments and reads the field.
            processHandle = _ptrProcess;
            this.Dispatcher.BeginInvoke((Delegate)new UpdateCallback(CloseAfterStop), DispatcherPriority.Background);
            return;
        }

        private void ApplyCompletion()
        {
            
            this.CloseButton.Visibility = System.Windows.Visibility.Visible;
            this.ActionToggle.Visibility = System.Windows.Visibility.Collapsed;
            // Both bars are set to their maximum before the main bar and status text are
            // collapsed; the sub bar stays visible and shows full.
            this.MainProgressBar.Value = MainProgressBar.Maximum;
            this.SubProgressBar.Value = SubProgressBar.Maximum;
            this.MainProgressBar.Visibility = System.Windows.Visibility.Collapsed;
            this.StatusText.Visibility = System.Windows.Visibility.Collapsed;
            return;
        }
    }
}

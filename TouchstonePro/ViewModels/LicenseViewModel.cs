/*
 * Lets the license window cancel startup: OnCancel closes the license and main windows held in
 * AppData, when present, then signals the CancellationToken that other code can watch.
 */
using TouchstonePro.Models;
using System.Threading;

namespace TouchstonePro.ViewModels;

    public class LicenseViewModel : ViewModelBase
    {
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();
        #region Canelation Token

        public void OnCancel()
        {
            if (AppData.m_LicenseWindow != null)
                AppData.m_LicenseWindow.Close();

            if (AppData.m_MainWindow != null)
                AppData.m_MainWindow.Close();

            _cts.Cancel();
        }

        public CancellationToken CancellationToken => _cts.Token;
        #endregion
    }

using System.Collections.Generic;
using System.IO;
using App.TypeCallbacks;
using GardaTra.Components;

namespace Licensing
{
    /// <summary>
    /// Decides the licence state from the licence files at the paths the manager builds.
    /// </summary>
    public class LicenseChecker
    {
        private readonly LicenseManager manager;

        public LicenseChecker(LicenseManager manager, LicenseService storage)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Looks for a licence in the saved key file and its backup, in Documents and in the
        /// install folder (the manager's paths already carry productId). No key, certificate or
        /// service answer that could verify a licence is part of this source, so a file that is
        /// found cannot be verified and is refused as Unknown; with no file the answer is NotFound.
        /// Neither is one of the two states CheckLicense accepts.
        /// </summary>
        public LicCheckResult Evaluate(string productId)
        {
            List<string> candidates = new List<string> { manager.LocalLicensePath, manager.BackupLicensePath, manager.DocumentsLicensePath };
            candidates.AddRange(LicenseManager.LicenseFilePaths);
            return candidates.Exists(File.Exists) ? LicCheckResult.Unknown : LicCheckResult.NotFound;
        }
    }
}

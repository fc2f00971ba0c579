using System;
using System.Collections.Generic;
using System.IO;
using App.TypeCallbacks;
using GardaTra.Components;
using GardaTra.DataModels;
using Licensing;
using Xunit;

namespace RvDeepClean.Tests
{
    public class LicensingTests
    {
        // A name no other run uses, so no licence file of another test or install is found.
        // CheckLicense itself names the licence windows and cannot be compiled without WPF; its
        // guard lets only ValidLicence and ValidTrial through, which Evaluate never answers.
        private static LicenseManager NewManager() =>
            new LicenseManager("2026", "T" + Guid.NewGuid().ToString("N"), new Version(1, 0), "", "", "");

        [Fact]
        public void Evaluate_RefusesWithNoLicenceAndWithOneItCannotVerify()
        {
            LicenseManager manager = NewManager();
            manager.LocalLicensePath = Path.Combine(Path.GetTempPath(), manager.AppName, "local");
            manager.BackupLicensePath = Path.Combine(Path.GetTempPath(), manager.AppName, "backup");
            try
            {
                Assert.Equal(LicCheckResult.NotFound, manager.Checker.Evaluate(manager.ProductId));

                // A key typed into the licence window is saved, and still nothing passes.
                manager.ApplyLicenseKey("ANY-KEY");
                Assert.True(File.Exists(manager.LocalLicensePath));
                Assert.Equal(LicCheckResult.Unknown, manager.Checker.Evaluate(manager.ProductId));

                Assert.True(manager.Storage.ReleaseLicense(manager, true));
                Assert.Equal(LicCheckResult.NotFound, manager.Checker.Evaluate(manager.ProductId));

                // A licence file put in Documents is not verified either.
                manager.DocumentsLicensePath = Path.Combine(Path.GetTempPath(), manager.AppName, "documents");
                File.WriteAllText(manager.DocumentsLicensePath, "licence");
                Assert.Equal(LicCheckResult.Unknown, manager.Checker.Evaluate(manager.ProductId));
            }
            finally
            {
                Directory.Delete(Path.Combine(Path.GetTempPath(), manager.AppName), true);
            }
        }

        [Fact]
        public void ExportToCsv_WritesHeaderAndRowsOfResultItems()
        {
            var items = new List<ResultItem>
            {
                new ResultItem { Category = "Views", Name = "Plan, Level 1", Id = 42, Result = "Deleted", ResultType = OperationResult.Successful },
                new ResultItem { Category = "Sheets", Name = "A \"1\"", Id = -1 },
            };

            string[] lines = LicenseService.ToCsv(items).Split(Environment.NewLine);

            Assert.Equal("Category,Name,Id,Result,ResultType", lines[0]);
            Assert.Equal("Views,\"Plan, Level 1\",42,Deleted,Successful", lines[1]);
            Assert.Equal("Sheets,\"A \"\"1\"\"\",-1,,Undefined", lines[2]);
        }
    }
}

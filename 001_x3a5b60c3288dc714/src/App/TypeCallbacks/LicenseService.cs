using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Windows.Controls;
using GardaTra.Components;
using LicenseManager = Licensing.LicenseManager;

namespace App.TypeCallbacks
{
	/// <summary>
	/// Keeps what the licence windows save, in the files whose paths the manager builds: the key
	/// (local file and its backup) and the choices a user asked not to see again (roaming file).
	/// </summary>
	public class LicenseService
	{
		private readonly LicenseManager manager;

		public LicenseService(LicenseManager manager)
		{
			this.manager = manager;
		}

		public string CreateSessionId()
		{
			return Guid.NewGuid().ToString("N");
		}

		/// <summary>
		/// Asks the manager's service address for the notice of this add-in version and returns
		/// the first line of the answer. Null when there is no address, no answer or a blank one,
		/// so the check goes on without a notice.
		/// </summary>
		public string GetOnlineLicense(Version version)
		{
			if (string.IsNullOrWhiteSpace(manager.ServiceUrl))
				return null;
			try
			{
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
				{
					string line = client.GetStringAsync(manager.ServiceUrl + version).GetAwaiter().GetResult().Split('\n')[0].Trim();
					return line.Length == 0 ? null : line;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Writes the key to the local licence file and to its backup.
		/// </summary>
		public void SaveLicenseKey(string key)
		{
			foreach (string path in new[] { manager.LocalLicensePath, manager.BackupLicensePath })
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
				File.WriteAllText(path, key);
			}
		}

		public void SetActivated(bool activated)
		{
			manager.IsChecked = activated;
		}

		/// <summary>
		/// Deletes the saved key and clears the activation flag. Returns true when a key file was
		/// deleted; with forgetStatus the manager's state then drops to NotFound, so the next
		/// CheckLicense checks again.
		/// </summary>
		public bool ReleaseLicense(LicenseManager owner, bool forgetStatus)
		{
			bool released = false;
			foreach (string path in new[] { owner.LocalLicensePath, owner.BackupLicensePath })
			{
				if (File.Exists(path))
				{
					File.Delete(path);
					released = true;
				}
			}
			owner.IsChecked = false;
			if (released && forgetStatus)
				owner.LicenseStatus = LicCheckResult.NotFound;
			return released;
		}

		/// <summary>
		/// Adds the choice as one line of the roaming file, where CheckLicense looks for it.
		/// </summary>
		public void SaveChoice(string choice)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(manager.RoamingLicensePath)));
			File.AppendAllLines(manager.RoamingLicensePath, new[] { choice });
		}

		/// <summary>
		/// Writes the grid's rows of type T, in the grid's current order, as CSV.
		/// </summary>
		public static void ExportToCsv<T>(DataGrid grid, string path)
		{
			File.WriteAllText(path, ToCsv(grid.Items.OfType<T>()));
		}

		/// <summary>
		/// A header line with each property's display name, as the grid's generated columns show
		/// it, then one line per row. A value holding a comma, quote or line break is quoted.
		/// </summary>
		internal static string ToCsv<T>(IEnumerable<T> rows)
		{
			List<PropertyDescriptor> columns = TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>().ToList();
			StringBuilder csv = new StringBuilder();
			csv.AppendLine(string.Join(",", columns.Select(c => Quote(c.DisplayName))));
			foreach (T row in rows)
				csv.AppendLine(string.Join(",", columns.Select(c => Quote(Convert.ToString(c.GetValue(row), CultureInfo.InvariantCulture)))));
			return csv.ToString();
		}

		private static string Quote(string value)
		{
			value = value ?? string.Empty;
			return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
		}
	}
}

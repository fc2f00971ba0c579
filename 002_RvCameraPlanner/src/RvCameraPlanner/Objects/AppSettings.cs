/*
 * Keeps one settings object per Revit document in a static dictionary, keyed by the document's
 * path or, for unsaved documents, by its title plus hash code, and tracks which key is current.
 * GetForDocument and SetForDocument both make their document current, so Current then returns that
 * document's entry. Until one of them or SetActiveDocument has run, Current hands back a fresh
 * default object that is never stored, so edits to it are lost. The remove methods drop an entry
 * and clear the current key when it matches. The instance properties are the per-document options
 * that JSON serialization sees; Current is excluded.
 */
using Autodesk.Revit.DB;
using Newtonsoft.Json;
using RvCameraPlanner.Enums;
using RvCameraPlanner.WPF.DataModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;

namespace RvCameraPlanner.Objects
{
	[Obfuscation(Exclude = true, ApplyToMembers = false)]
	public class AppSettings
	{
		#region Document-Based Settings

		// Dictionary stores separate settings per document
		private static Dictionary<string, AppSettings> DocumentSettings = new Dictionary<string, AppSettings>();
		
		// Current document key (full path or title + hash code)
		private static string CurrentDocumentKey = null;

		[Obfuscation(Exclude = true, ApplyToMembers = false)] public string AppName { get; set; } = nameof(RvCameraPlanner);

		[Obfuscation(Exclude = true, ApplyToMembers = false)] public ObservableCollection<CameraConfigCard> CameraConfigCards { get; set; } = new ObservableCollection<CameraConfigCard>();
		[Obfuscation(Exclude = true, ApplyToMembers = false)] public List<string> SelectedDocumentNames { get; set; } = new List<string>();

		[Obfuscation(Exclude = true, ApplyToMembers = false)] public List<BuiltInCategory> ObstacleCategories { get; set; } = new List<BuiltInCategory>();
		[Obfuscation(Exclude = true, ApplyToMembers = false)] public ObstructionDetectionMode ObstructionDetectionMode { get; set; } = ObstructionDetectionMode.AllDocuments;

		[Obfuscation(Exclude = true, ApplyToMembers = false)] public CameraElevationMode CameraElevationMode { get; set; } = CameraElevationMode.LocationPoint;
		[Obfuscation(Exclude = true, ApplyToMembers = false)] public double ElevationOffsetFromLevel { get; set; } = 2;
		[Obfuscation(Exclude = true, ApplyToMembers = false)] public double OffsetFromCameraLevel { get; set; } = 1;

		[JsonIgnore]
		public static AppSettings Current
		{
			get
			{
				// With no current key each call builds a new default instance, so two reads of
				// Current are different objects.
				if (string.IsNullOrEmpty(CurrentDocumentKey))
					return new AppSettings();

				// A key set by SetActiveDocument before any GetForDocument call has no entry yet,
				// so this falls back to an unstored default.
				return DocumentSettings.TryGetValue(CurrentDocumentKey, out var settings) ? settings : new AppSettings();
			}
		}

		#endregion Document-Based Settings

		#region Constructor

		public AppSettings()
		{
		}

		#endregion Constructor

		#region Public Methods
		/// <summary>
		/// Loads or creates settings for a specific document
		/// </summary>
		public static AppSettings GetForDocument(Document document)
		{
			if (document == null)
				return new AppSettings();

			string key = GetDocumentKey(document);
			// The key becomes current whether the entry already exists or is created below.
			CurrentDocumentKey = key;

			if (DocumentSettings.TryGetValue(key, out var settings))
				return settings;

			// Create new settings for this document
			var newSettings = new AppSettings();
			// Storing the new instance makes later calls and Current return this same object, so
			// edits made through it persist.
			DocumentSettings[key] = newSettings;
			return newSettings;
		}

		/// <summary>
		/// Saves settings for a specific document
		/// </summary>
		public static void SetForDocument(Document document, AppSettings settings)
		{
			if (document == null || settings == null)
				return;

			string key = GetDocumentKey(document);
			CurrentDocumentKey = key;
			// Replaces any entry already stored under this key.
			DocumentSettings[key] = settings;
		}

		/// <summary>
		/// Sets the current document context
		/// </summary>
		public static void SetActiveDocument(Document document)
		{
			if (document == null)
			{
				// Clearing the key makes Current fall back to unstored defaults.
				CurrentDocumentKey = null;
				return;
			}
			// Only switches the key; no entry is created, so Current stays default until one is
			// stored.
			CurrentDocumentKey = GetDocumentKey(document);
		}

		/// <summary>
		/// Clears settings for a specific document
		/// </summary>
		public static void RemoveForDocument(Document document)
		{
			if (document == null)
				return;

			string key = GetDocumentKey(document);
			if (DocumentSettings.ContainsKey(key))
			{
				DocumentSettings.Remove(key);
			}
			// Clears the current key only when it pointed at the removed document; other documents
			// keep their context.
			if (CurrentDocumentKey == key)
			{
				CurrentDocumentKey = null;
			}
		}
		/// <summary>
		/// Same as RemoveForDocument but takes a key as produced by GetDocumentKey; null or empty
		/// keys are ignored.
		/// </summary>
		public static void RemoveByKey(string key)
		{
			if (string.IsNullOrEmpty(key))
				return;
			if (DocumentSettings.ContainsKey(key))
			{
				DocumentSettings.Remove(key);
			}
			if (CurrentDocumentKey == key)
			{
				CurrentDocumentKey = null;
			}
		}
		#endregion Public Methods

		#region Key Methods
		/// <summary>
		/// Gets a unique key for the document
		/// </summary>
		public static string GetDocumentKey(Document document)
		{
			if (document == null)
				return null;

			// Use path name if saved
			if (!string.IsNullOrEmpty(document.PathName))
				return document.PathName;

			// For unsaved documents, use title + hash
			return $"{document.Title}_{document.GetHashCode()}";
		}

		#endregion Key Methods
	}
}

namespace GardaTra.Json
{
    using System.IO;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes settings to a JSON file and reads them back.
    /// </summary>
    public static class SettingsSerializer
    {
        public static void Serialize<T>(string path, T settings) => File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));

        /// <summary>
        /// Null when the file cannot be read or holds no settings of that shape.
        /// </summary>
        public static T Deserialize<T>(string path, JsonSerializerSettings options) where T : class
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(path), options);
            }
            catch (IOException)
            {
                return null;
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}

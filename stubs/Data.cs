// Stand-in for the pendant framework's resources, settings, languages and user rights: it reads the
// panel's texts and images beside the panel's dll, and the rest from the settings file pendant.settings.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using DRAVEVIO.Robotics.Dcl;

namespace DRAVEVIO.Robotics.Dcl
{
    /// <summary>Reads and writes key=value files; '#' starts a comment line.</summary>
    internal static class StandInSettings
    {
        /// <summary>The settings file: PENDANT_SETTINGS, else pendant.settings beside this dll.</summary>
        internal static string FileName
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("PENDANT_SETTINGS");
                return string.IsNullOrEmpty(file) ? Path.Combine(Path.GetDirectoryName(typeof(StandInSettings).Assembly.Location), "pendant.settings") : file;
            }
        }

        internal static Dictionary<string, string> Read(string file)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int equals = line.IndexOf('=');
                if (equals > 0 && !line.StartsWith("#"))
                {
                    values[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                }
            }
            return values;
        }

        /// <summary>The key's value in the file, or empty where the file has none.</summary>
        internal static string Get(string file, string key)
        {
            string value;
            return Read(file).TryGetValue(key, out value) ? value : string.Empty;
        }

        internal static void Set(string key, string value)
        {
            string file = FileName;
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith(key + "="))
                {
                    lines[i] = key + "=" + value;
                }
            }
            File.WriteAllLines(file, lines);
        }
    }
}

namespace DRAVEVIO.Robotics.Dcl.Controller
{
    public class Grant
    {
        internal Grant()
        {
        }
    }

    /// <summary>The robot controller; the logged-in user's rights are the settings' UASRights list.</summary>
    public class Controller : IDisposable
    {
        public Grant CheckUASRights(string right)
        {
            return Array.IndexOf(StandInSettings.Get(StandInSettings.FileName, "UASRights").Split(','), right) >= 0 ? new Grant() : null;
        }

        public void Dispose()
        {
        }
    }
}

namespace DRAVEVIO.Robotics.Tps.Resources
{
    /// <summary>The texts of an assembly, from the file named as the dll with .txt; its images lie beside it.</summary>
    public class TpsResourceManager
    {
        private readonly string _folder;
        private readonly string _texts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TpsResourceManager() : this(Assembly.GetCallingAssembly())
        {
        }

        public TpsResourceManager(Assembly assembly)
        {
            _folder = Path.GetDirectoryName(assembly.Location);
            _texts = Path.ChangeExtension(assembly.Location, ".txt");
        }

        public string GetString(string key)
        {
            return StandInSettings.Get(_texts, key);
        }

        public Image GetImage(string name)
        {
            return Image.FromFile(Path.Combine(_folder, name));
        }
    }
}

namespace DRAVEVIO.Robotics.Tps.Settings
{
    public enum UASViewLevelTypes { SENSITIVE }

    /// <summary>The system settings; a property is the settings' line "element.attribute=value".</summary>
    public class TpsFPSystemSettings
    {
        private readonly string _file;

        public TpsFPSystemSettings(string file)
        {
            _file = string.IsNullOrEmpty(file) ? StandInSettings.FileName : file;
        }

        public string GetProperty(string element, string attribute)
        {
            return StandInSettings.Get(_file, element + "." + attribute);
        }
    }
}

namespace DRAVEVIO.Robotics.Tps.Globalization
{
    /// <summary>The pendant's languages by key ("en", "de"): the settings' Language and InstalledLanguages.</summary>
    public static class TpsCultureInfo
    {
        public static string GetLanguage()
        {
            return StandInSettings.Get(StandInSettings.FileName, "Language");
        }

        public static string[] GetInstalledLanguages()
        {
            return StandInSettings.Get(StandInSettings.FileName, "InstalledLanguages").Split(',');
        }

        /// <summary>The language's English name without the script or region CultureInfo may add ("Chinese (Simplified)").</summary>
        public static string GetEnglishName(string language)
        {
            return new CultureInfo(language).EnglishName.Split('(')[0].Trim();
        }

        /// <summary>Saves the language in the settings, so that it holds from then on, in a new process too.</summary>
        public static void SetLanguage(string language)
        {
            StandInSettings.Set("Language", language);
        }
    }
}

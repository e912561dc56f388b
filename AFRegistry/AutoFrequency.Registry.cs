/*
 * Adds and removes Windows registry entries that tie one executable into the shell. These entries
 * are a ProgID with an open command, an applications entry, extension associations and icons,
 * context-menu verbs, a DVD menu item, and AutoPlay handlers for DVD and Blu-ray arrival. Every
 * command is built from the constructor's path in quotes, followed by a quoted "%1" that the shell
 * fills with the chosen file or drive. Extension associations and both AutoPlay handlers refer to
 * the ProgID that createProgramsKeys creates. Profile submenus keep a semicolon-separated
 * SubCommands list under each Shell\AutoFrequency key and store each verb under the machine-wide
 * CommandStore.
 */
using System;

namespace AFRegistry
{
    public class AFRegistryClass
    {
        /// <summary>
        /// For program application
        /// </summary>
        private const string autoFrequencyMainAppKey = "AutoFrequency.LaunchVideo";
        private const string autoFrequencySubAppKey = @"applications\AutoFrequency.exe";
        /// <summary>
        /// Stored unquoted; every command wraps it in quotes so a path containing spaces stays one
        /// argument.
        /// </summary>
        private string applicationFullPath = "";

        public AFRegistryClass(string _path)
        {
            applicationFullPath = _path;
        }

        /// <summary>
        /// Each key is written only when it is absent, so a key that already exists keeps whatever
        /// command path it had.
        /// </summary>
        public void createProgramsKeys()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(autoFrequencyMainAppKey);
            if (key == null)
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(autoFrequencyMainAppKey);
                key.SetValue("", "AutoFrequency");
                // With a path of C:\App\AF.exe the stored command is "C:\App\AF.exe" "%1".
                key.CreateSubKey(@"Shell\Open\Command").SetValue("", "\"" + applicationFullPath + "\" \"%1\"");
            }

            key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(autoFrequencySubAppKey);
            if (key == null)
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(autoFrequencySubAppKey);
                key.CreateSubKey(@"Shell\Open\Command").SetValue("", "\"" + applicationFullPath + "\" \"%1\"");
            }
        }

        /// <summary>
        /// _extension is expected with its leading dot, for example ".mkv"; the icon is stored as
        /// file and index joined by a comma, so "AF.exe" and "0" give "AF.exe,0".
        /// </summary>
        public void AssociateExt(string _extension, string _sourceIconFile, string _iconNum)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(_extension);
            key.SetValue("", autoFrequencyMainAppKey);
            key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"SystemFileAssociations\" + _extension + "\\DefaultIcon");
            key.SetValue("", _sourceIconFile + "," + _iconNum);
            try
            {
                // Removes the per-user choice Explorer records for this extension so the
                // association above can apply; DeleteSubKey throws when the key is missing, and
                // that case is ignored.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\" + _extension + "\\UserChoice");
            }
            catch
            {
                //No problem when it fails, key is not always here
            }
        }

        /// <summary>
        /// Does nothing when DVD\Shell is absent; the command subkey is written first, then the
        /// verb's display text on its parent.
        /// </summary>
        public void addDVDRightClickMenu()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"DVD\Shell\", true);
            if (key != null)
            {
                key.CreateSubKey(@"PlayWithAutoFrequency\Command").SetValue("", "\"" + applicationFullPath + "\" \"%1\"");
                key = key.OpenSubKey("PlayWithAutoFrequency", true);
                key.SetValue("", "Lire avec AutoFrequency");
            }
        }

        /// <summary>
        /// Deletes the whole verb subtree only when it exists, so repeated calls are harmless.
        /// </summary>
        public void removeDVDRightClickMenu()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"DVD\Shell\", true);
            if (key != null && key.OpenSubKey("PlayWithAutoFrequency") != null)
            {
                key.DeleteSubKeyTree("PlayWithAutoFrequency");
            }
        }

        /// <summary>
        /// A name starting with a dot is treated as an extension under SystemFileAssociations; any
        /// other name is used directly as a key under HKEY_CLASSES_ROOT.
        /// </summary>
        public void removeRightClickSubMenu(string _extension, string _profileName)
        {
            Microsoft.Win32.RegistryKey key;
            if (_extension.StartsWith("."))
            {
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"SystemFileAssociations\" + _extension + "\\Shell", true);
            }
            else
            {
                key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(_extension + "\\Shell", true);
            }
            String itemsList;
            try
            {
                // When SubCommands is missing, GetValue returns null and ToString throws; the
                // catch turns that into null, and the list is then left untouched.
                itemsList = key.CreateSubKey("AutoFrequency").GetValue("SubCommands").ToString();
            }
            catch
            {
                itemsList = null;
            }
            String items = "";
            if (itemsList != null)
            {
                // For example, "AutoFrequency.A;AutoFrequency.B" with profile B becomes
                // "AutoFrequency.A". Removing the last entry deletes the value rather than storing
                // an empty string.
                string[] tabItems = itemsList.Split(';');
                foreach (String item in tabItems)
                {
                    if (item != string.Format("AutoFrequency.{0}", _profileName))
                        items += items == "" ? item : ";" + item;
                }
                try
                {
                    if (items != "")
                        key.CreateSubKey("AutoFrequency").SetValue("SubCommands", items);
                    else
                        key.CreateSubKey("AutoFrequency").DeleteValue("SubCommands");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the Shell key through CreateSubKey, so it is created if absent; if no
        /// AutoFrequencyDirect entry exists, DeleteSubKeyTree throws to the caller.
        /// </summary>
        public void removeDirectRightClickSubMenu(string _extension)
        {
            Microsoft.Win32.RegistryKey key;
            if (_extension.StartsWith("."))
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"SystemFileAssociations\" + _extension + "\\Shell");
            }
            else
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(_extension + "\\Shell");
            }
            key.DeleteSubKeyTree("AutoFrequencyDirect");
        }

        /// <summary>
        /// A single verb whose command passes only the file, with no profile argument; calling
        /// again overwrites the display name and command.
        /// </summary>
        public void addDirectRightClickSubMenu(string _extension, string _name)
        {
            Microsoft.Win32.RegistryKey key;
            if (_extension.StartsWith("."))
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"SystemFileAssociations\" + _extension + "\\Shell");
            }
            else
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(_extension + "\\Shell");
            }
            key.CreateSubKey("AutoFrequencyDirect").SetValue("", _name);
            key.CreateSubKey("AutoFrequencyDirect\\Command").SetValue("", "\"" + applicationFullPath + "\" \"%1\"");
        }

        /// <summary>
        /// Uses the same extension-or-class key choice as removeRightClickSubMenu; a missing
        /// SubCommands value is read as null.
        /// </summary>
        public void addRightClickSubMenu(string _extension, string _profileName)
        {
            Microsoft.Win32.RegistryKey key;
            if (_extension.StartsWith("."))
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(@"SystemFileAssociations\" + _extension + "\\Shell");
            }
            else
            {
                key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(_extension + "\\Shell");
            }
            String subItems;
            try
            {
                subItems = key.CreateSubKey("AutoFrequency").GetValue("SubCommands").ToString();
            }
            catch
            {
                subItems = null;
            }
            // The name is appended only when the list does not already hold it. Adding B to
            // "AutoFrequency.A" gives "AutoFrequency.A;AutoFrequency.B", and adding A again
            // changes nothing.
            if (subItems != null && Array.IndexOf(subItems.Split(';'), "AutoFrequency." + _profileName) < 0)
                key.CreateSubKey("AutoFrequency").SetValue("SubCommands", subItems + ";AutoFrequency." + _profileName);
            else if (subItems == null)
                key.CreateSubKey("AutoFrequency").SetValue("SubCommands", "AutoFrequency." + _profileName);
            // The CommandStore verb is rewritten on every call whether or not the list changed, so
            // the display name and command always reflect the latest path.
            key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\CommandStore\shell\AutoFrequency." + _profileName);
            key.SetValue("", _profileName);
            Microsoft.Win32.RegistryKey commandKey = key.CreateSubKey("Command");
            // For profile Night this stores "path" "/profile:Night" "%1", with the profile switch
            // placed before the file argument.
            commandKey.SetValue("", "\"" + applicationFullPath + "\" \"/profile:" + _profileName + "\" \"%1\"");
        }

        /// <summary>
        /// Writes the handler description first, then lists it by name under the Blu-ray arrival
        /// event; the handler only becomes reachable through that event entry.
        /// </summary>
        public void addAutoPlayBD()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers\AutoFrequencyPlayBDMovieOnArrival");
            key.SetValue("Action", "Lecture BD");
            key.SetValue("DefaultIcon", applicationFullPath + ", 0");
            key.SetValue("InvokeProgID", autoFrequencyMainAppKey);
            key.SetValue("InvokeVerb", "Open");
            key.SetValue("Provider", "AutoFrequency");

            // The empty-string value only marks the handler as registered for this event. Nothing
            // is added when the event key does not exist.
            Microsoft.Win32.RegistryKey event_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\PlayBluRayOnArrival", true);
            if (event_key != null)
            {
                event_key.SetValue("AutoFrequencyPlayBDMovieOnArrival", "");
            }
        }

        /// <summary>
        /// Deletes the handler subtree only when present, then removes its event entry.
        /// </summary>
        public void removeAutoPlayBD()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers\", true);
            if (key.OpenSubKey("AutoFrequencyPlayBDMovieOnArrival") != null)
            {
                key.DeleteSubKeyTree("AutoFrequencyPlayBDMovieOnArrival");
            }

            Microsoft.Win32.RegistryKey event_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\PlayBluRayOnArrival", true);
            if (event_key != null)
            {
                // A missing value makes DeleteValue throw, and that is ignored so removal can be
                // repeated.
                try
                {
                    event_key.DeleteValue("AutoFrequencyPlayBDMovieOnArrival");
                }
                catch { }
            }
        }

        /// <summary>
        /// Follows the same pattern as addAutoPlayBD, with its own handler name and the DVD movie
        /// arrival event.
        /// </summary>
        public void addAutoPlayDVD()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers\AutoFrequencyPlayDVDMovieOnArrival");
            key.SetValue("Action", "Lecture DVD");
            key.SetValue("DefaultIcon", applicationFullPath + ", 0");
            key.SetValue("InvokeProgID", autoFrequencyMainAppKey);
            key.SetValue("InvokeVerb", "Open");
            key.SetValue("Provider", "AutoFrequency");

            Microsoft.Win32.RegistryKey event_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\PlayDVDMovieOnArrival", true);
            if (event_key != null)
            {
                event_key.SetValue("AutoFrequencyPlayDVDMovieOnArrival", "");
            }
        }

        /// <summary>
        /// Mirrors removeAutoPlayBD for the DVD handler and event; the same ignored-exception rule
        /// applies to the event value.
        /// </summary>
        public void removeAutoPlayDVD()
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\Handlers\", true);
            if (key.OpenSubKey("AutoFrequencyPlayDVDMovieOnArrival") != null)
            {
                key.DeleteSubKeyTree("AutoFrequencyPlayDVDMovieOnArrival");
            }

            Microsoft.Win32.RegistryKey event_key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AutoplayHandlers\EventHandlers\PlayDVDMovieOnArrival", true);
            if (event_key != null)
            {
                try
                {
                    event_key.DeleteValue("AutoFrequencyPlayDVDMovieOnArrival");
                }
                catch { }
            }
        }
    }
}

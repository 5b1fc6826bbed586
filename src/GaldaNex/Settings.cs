/*
 * Keeps the application's settings in an XML file under the user's application-data folder and
 * mirrors them in static properties grouped into nested classes. The static constructor creates
 * the folder and a default file when needed, upgrades an older layout according to the root
 * Version attribute, loads the values with Read, and may start database upgrade threads. Read
 * copies the file into the properties, and Write copies them back into the loaded document and
 * saves it. Both find root children by name, but they take the children of Database, Logs and
 * Notifications and the attributes of LastConnection by position, so NewFile, VersionUpgrade, Read
 * and Write must keep the same order. A FileSystemWatcher calls Read again whenever the file
 * raises Changed, including after Write's own save, and then raises Reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Windows.Forms;

namespace GaldaNex
{
    public static class Settings
    {
        /// <summary>
        /// Read fills this from the LastConnection attributes. It stays at its earlier value, null
        /// at first, when any of them fails to parse, as the empty Host of a new file does. While
        /// it is null, Write leaves LastConnection as it is.
        /// </summary>
        public static BattleNET.BattlEyeLoginCredentials LastLoginCredentials { get; set; }
        /// <summary>
        /// Holds the text of the BanReason element. While this is null, Write leaves the element
        /// unchanged, because setting an XElement value to null throws and that section's catch
        /// swallows it.
        /// </summary>
        public static string BanReason { get; set; }
        /// <summary>
        /// Read replaces this with a new list on every load instead of clearing it. A reference
        /// kept from before a reload therefore no longer sees the file's contents. Write rebuilds
        /// the Favourites element from whatever list is current.
        /// </summary>
        public static List<Favourite> Favourites { get; set; }
        /// <summary>
        /// Read parses AutoWriteBans without a catch of its own. A missing element, or a value
        /// other than True or False (case ignored), sends Read to its malformed-file path.
        /// </summary>
        public static bool AutoWriteBans { get; set; }
        /// <summary>
        /// Every load and save in this class uses this path, while the watcher was bound at
        /// construction to Settings.xml in folderPath.
        /// </summary>
        public static string FilePath { get; set; }
        /// <summary>
        /// This is the version that new files are written with and that upgraded files are
        /// restamped to. The constructor compares it with the root Version attribute to decide
        /// whether VersionUpgrade runs.
        /// </summary>
        public static string Version { get; set; }

        public static string playerName { get; set; }

        private static string folderPath;
        /// <summary>
        /// This is the root Version attribute as found at start-up, before any upgrade.
        /// VersionUpgrade branches on it.
        /// </summary>
        private static string fileVersion;

        /// <summary>
        /// Besides raising Changed, this object is the lock that keeps a reload in FileChanged and
        /// the save in Write from overlapping.
        /// </summary>
        private static FileSystemWatcher watcher;
        /// <summary>
        /// Raised after each reload the watcher triggers, passing on the watcher's sender and event
        /// arguments. No SynchronizingObject is set, so it runs on the watcher's thread-pool
        /// thread, not the UI thread.
        /// </summary>
        public static event FileSystemEventHandler Reloaded;

        static Settings()
        {
            Version = "1.4";
            Favourites = new List<Favourite>();

            // The list is created here so it is not null if Read fails before it rebuilds the
            // list.
            GaldaNex.Settings.Notifications.Notification = new List<string>();

            // Settings live in a fixed subfolder of the roaming application-data folder, and
            // Settings.old is kept beside Settings.xml there.
            folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WELVAZA DayZ RCon Tool");
            FilePath = Path.Combine(folderPath, "Settings.xml");

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // Watching starts before NewFile or VersionUpgrade write the file, so those writes can
            // also raise Changed and lead to a later reload and a Reloaded event.
            watcher = new FileSystemWatcher(folderPath, "Settings.xml");
            watcher.Changed += FileChanged;
            watcher.EnableRaisingEvents = true;

            // A missing file is replaced by the defaults from NewFile. An existing one is kept and
            // only extended by VersionUpgrade.
            if (!File.Exists(FilePath))
            {
                NewFile();
            }

            XDocument Configuration;
            try
            {
                Configuration = XDocument.Load(FilePath);
            }
            catch (XmlException)
            {
                // A file that is not well-formed XML goes to Read's malformed-file handling, which
                // sets it aside and writes a new one.
                Read();
                Configuration = XDocument.Load(FilePath);
            }
            // Only the Version attribute of the root Settings element is taken. A file just made
            // by NewFile carries the current Version, so no upgrade runs for it.
            var fileVersionQuery = from a in Configuration.Elements("Settings").Attributes("Version") select a;
            fileVersion = fileVersionQuery.ElementAt(0).Value;

            // For example, a file stamped 1.3 gets AdminName and PrivateDBVersion added and is
            // restamped 1.4 before Read sees it.
            if (fileVersion != Version)
            {
                VersionUpgrade();
            }

            // Read comes after NewFile and VersionUpgrade, which bring the file into the shape Read
            // expects, and before the database upgrades below, whose connections are built from
            // the settings it reads.
            Read();

            // This query runs over the document loaded before VersionUpgrade and Read, so it sees
            // the Database element as it was on disk at start-up. A 1.0 file has no Database
            // element, so ElementAt throws and the catch starts the local upgrade, even though
            // VersionUpgrade has since added the element.
            var databaseVersion = from a in Configuration.Elements("Settings").Elements("Database") select a;

            try
            {
                // A new file carries Database Version 1.2, so no local upgrade thread starts for
                // it. Any other value, or a missing element or attribute, starts one.
                if (databaseVersion.ElementAt(0).Attribute("Version").Value != "1.2")
                {
                    // The thread is started and never joined, so the constructor returns while it
                    // runs. As a foreground thread, it keeps the process alive until it ends.
                    Thread DBUpgrade = new Thread(() => LocalDatabase.Upgrade());
                    DBUpgrade.Start();
                }
            }
            catch
            {
                Thread DBUpgrade = new Thread(() => LocalDatabase.Upgrade());
                DBUpgrade.Start();
            }

            try
            {
                // NewFile and every upgrade branch write PrivateDBVersion 1.0, so on such a file
                // this comparison with 1.1 fails and the private upgrade thread starts. A missing
                // element also starts it through the catch, whether the Database element is
                // absent, as in a 1.0 file, or only PrivateDBVersion is.
                if (databaseVersion.ElementAt(0).Element("PrivateDBVersion").Value != "1.1")
                {
                    Thread privateDBUpgrade = new Thread(() => PrivateDatabase.Upgrade());
                    privateDBUpgrade.Start();
                }
            }
            catch
            {
                Thread privateDBUpgrade = new Thread(() => PrivateDatabase.Upgrade());
                privateDBUpgrade.Start();
            }
        }

        private static void FileChanged(object sender, FileSystemEventArgs e) 
        {
            // The one-second pause gives the writing process time to finish and release the file
            // before it is loaded again. Changed can fire more than once for a single save, so a
            // reload can happen more than once; those reloads run one at a time, or two of them
            // fill the same new favourites list.
            Thread.Sleep(1000);
            lock (watcher)
            {
                Read();
            }

            // Reloaded is raised even when Read fell back to rebuilding the file, so handlers see
            // whatever values Read and the rebuild left.
            if (Reloaded != null)
            {
                Reloaded(sender, e);
            }
        }

        /// <summary>
        /// Writes the complete default layout and replaces any file at FilePath. The child order
        /// inside Database, Logs and Notifications, and the attribute order of LastConnection, is
        /// the order Read and Write index by. A new child must therefore go at the same position
        /// here, in VersionUpgrade, and in both index lists.
        /// </summary>
        private static void NewFile()
        {
            try
            {
                XmlWriterSettings writerSettings = new XmlWriterSettings();
                writerSettings.Indent = true;
                // A failure anywhere in this block is reported with a message box and is not
                // rethrown.
                XmlWriter XmlWriter = XmlWriter.Create(FilePath, writerSettings);

                XmlWriter.WriteStartDocument();
                XmlWriter.WriteStartElement("Settings");

                XmlWriter.WriteStartAttribute("Version");
                XmlWriter.WriteString(Version);
                XmlWriter.WriteEndAttribute();

                XmlWriter.WriteStartElement("LastConnection");
                XmlWriter.WriteStartAttribute("Host"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Port"); XmlWriter.WriteString("2302"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Password"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("Favourites");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("BanReason");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("AdminName");
                XmlWriter.WriteString(""); 
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("AutoWriteBans");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                // Database holds the Version 1.2 attribute the constructor checks. It then holds
                // exactly five children in the order Display, SendGlobal, SendLocal, SendPrivate,
                // PrivateDBVersion, which match Read's indexes 0 to 4.
                XmlWriter.WriteStartElement("Database");
                XmlWriter.WriteStartAttribute("Version"); XmlWriter.WriteString("1.2"); XmlWriter.WriteEndAttribute();

                XmlWriter.WriteStartElement("Display");
                XmlWriter.WriteString(DatabaseType.Local.ToString());
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SendGlobal");
                XmlWriter.WriteString("True");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SendLocal");
                XmlWriter.WriteString("True");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SendPrivate");
                XmlWriter.WriteString("True");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("PrivateDBVersion");
                XmlWriter.WriteString("1.0");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteEndElement();

                // Private, TS3 and TS3Admins carry their values as attributes, which Read and
                // Write look up by name, so the order of these attributes does not matter.
                XmlWriter.WriteStartElement("Private");
                XmlWriter.WriteStartAttribute("Host"); XmlWriter.WriteString("127.0.0.1"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Port"); XmlWriter.WriteString("3306"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("User"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Password"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Database"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteEndElement();

                // Read and Write take the Logs children by index 0 to 5, in this order.
                XmlWriter.WriteStartElement("Logs");

                XmlWriter.WriteStartElement("AutoSave");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SaveAll");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SaveChat");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SaveLog");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SavePath");
                // The default save path is the process's working directory at the time the file is
                // created, not a fixed folder.
                XmlWriter.WriteString(Environment.CurrentDirectory);
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("SaveTimestamps");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("TS3");
                XmlWriter.WriteStartAttribute("Host"); XmlWriter.WriteString("127.0.0.1"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Port"); XmlWriter.WriteString("10011"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Username"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("Password"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("serverID"); XmlWriter.WriteString("1"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("TS3Admins");
                XmlWriter.WriteStartAttribute("nickname"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteStartAttribute("uniqueID"); XmlWriter.WriteEndAttribute();
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("MinimizeToTray");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                // Read and Write take the Notifications children by index 0 to 4, and
                // playerNotification at index 4 holds the keyword text.
                XmlWriter.WriteStartElement("Notifications");

                XmlWriter.WriteStartElement("Cooldown");
                XmlWriter.WriteString("15");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("WindowFlash");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("TS3Notification");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteStartElement("PlaySound");
                XmlWriter.WriteString("False");
                XmlWriter.WriteEndElement();

                // This element is left empty, so Read builds an empty keyword list from it.
                XmlWriter.WriteStartElement("playerNotification");
                XmlWriter.WriteEndElement();

                XmlWriter.WriteEndElement();

                XmlWriter.WriteEndElement();

                XmlWriter.WriteEndDocument();

                XmlWriter.Close();
            }
            catch
            {
                MessageBox.Show("Could not create Settings.xml\nDo you have permission to write in AppData?");
            }
        }

        /// <summary>
        /// Adds whatever sections the old layout lacks by appending them to the end of the root or
        /// of Database, then restamps the root with Version. Root children are found by name, so
        /// appending keeps them readable, but the positional children inside Database must land in
        /// the right slots. A version that matches no branch is saved back unchanged, so it keeps
        /// its stamp and this method runs again on every start.
        /// </summary>
        private static void VersionUpgrade()
        {
            XDocument Configuration = XDocument.Load(FilePath);

            // The 1.0 layout is taken to have none of the sections added here. Unlike NewFile,
            // this branch sets SendGlobal and SendPrivate to False.
            if (fileVersion == "1.0")
            {
                var list = from a in Configuration.Elements("Settings") select a;

                XElement autoWriteBans = new XElement("AutoWriteBans");
                autoWriteBans.Value = "False";
                list.ElementAt(0).Add(autoWriteBans);

                // Database gets Version 1.2 and all five positional children, so Read's indexes
                // line up without relying on anything already in the file.
                XElement database = new XElement("Database", new XAttribute("Version", "1.2"));
                database.Add(new XElement("Display", DatabaseType.Local.ToString()));
                database.Add(new XElement("SendGlobal", "False"));
                database.Add(new XElement("SendLocal", "True"));
                database.Add(new XElement("SendPrivate", "False"));
                database.Add(new XElement("PrivateDBVersion", "1.0"));

                list.ElementAt(0).Add(database);

                XElement privateDatabase = new XElement("Private");
                privateDatabase.Add(new XAttribute("Host", "127.0.0.1"));
                privateDatabase.Add(new XAttribute("Port", "3306"));
                privateDatabase.Add(new XAttribute("User", ""));
                privateDatabase.Add(new XAttribute("Password", ""));
                privateDatabase.Add(new XAttribute("Database", ""));

                list.ElementAt(0).Add(privateDatabase);

                XElement logs = new XElement("Logs");
                logs.Add(new XElement("AutoSave", "False"));
                logs.Add(new XElement("SaveAll", "False"));
                logs.Add(new XElement("SaveChat", "False"));
                logs.Add(new XElement("SaveLog", "False"));
                logs.Add(new XElement("SavePath", Environment.CurrentDirectory));
                logs.Add(new XElement("SaveTimestamps", "False"));

                list.ElementAt(0).Add(logs);
                list.ElementAt(0).Add(new XElement("TS3", new XAttribute("Host", "127.0.0.1"), new XAttribute("Port", "10011"), new XAttribute("Username", ""), new XAttribute("Password", ""), new XAttribute("serverID", "1")));
                list.ElementAt(0).Add(new XElement("TS3Admins", new XAttribute("nickname", ""), new XAttribute("uniqueID", "")));
                list.ElementAt(0).Add(new XElement("AdminName", ""));

                XElement minimizeToTray = new XElement("MinimizeToTray");
                minimizeToTray.Value = "False";
                list.ElementAt(0).Add(minimizeToTray);

                XElement notifications = new XElement("Notifications");
                notifications.Add(new XElement("Cooldown", "15"));
                notifications.Add(new XElement("WindowFlash", "False"));
                notifications.Add(new XElement("TS3Notification", "False"));
                notifications.Add(new XElement("PlaySound", "False"));
                notifications.Add(new XElement("playerNotification"));

                list.ElementAt(0).Add(notifications);

                XElement banReason = new XElement("BanReason");

                list.ElementAt(0).Add(banReason);

                // The root becomes the current Version, so the next start skips this method.
                list.ElementAt(0).Attribute("Version").Value = Version;
            }

            else if (fileVersion == "1.1" || fileVersion == "1.2")
            {
                // These layouts are taken to have a Database element whose first three children
                // are Display, SendGlobal and SendLocal. The SendPrivate and PrivateDBVersion
                // elements appended below then land at indexes 3 and 4.
                var list = from a in Configuration.Elements("Settings") select a;

                XElement privateDatabase = new XElement("Private");
                privateDatabase.Add(new XAttribute("Host", "127.0.0.1"));
                privateDatabase.Add(new XAttribute("Port", "3306"));
                privateDatabase.Add(new XAttribute("User", ""));
                privateDatabase.Add(new XAttribute("Password", ""));
                privateDatabase.Add(new XAttribute("Database", ""));
                list.ElementAt(0).Add(privateDatabase);

                XElement ts3 = new XElement("TS3");
                ts3.Add(new XAttribute("Host", "127.0.0.1"));
                ts3.Add(new XAttribute("Port", "10011"));
                ts3.Add(new XAttribute("Username", ""));
                ts3.Add(new XAttribute("Password", ""));
                ts3.Add(new XAttribute("serverID", "1"));
                list.ElementAt(0).Add(ts3);

                XElement ts3Admins = new XElement("TS3Admins");
                ts3Admins.Add(new XAttribute("nickname", ""));
                ts3Admins.Add(new XAttribute("uniqueID", ""));
                list.ElementAt(0).Add(ts3Admins);

                XElement minimizeToTray = new XElement("MinimizeToTray");
                minimizeToTray.Value = "False";
                list.ElementAt(0).Add(minimizeToTray);

                XElement notifications = new XElement("Notifications");
                notifications.Add(new XElement("Cooldown", "15"));
                notifications.Add(new XElement("WindowFlash", "False"));
                notifications.Add(new XElement("TS3Notification", "False"));
                notifications.Add(new XElement("PlaySound", "False"));
                notifications.Add(new XElement("playerNotification"));
                list.ElementAt(0).Add(notifications);

                XElement adminName = new XElement("AdminName");
                list.ElementAt(0).Add(adminName);

                XElement banReason = new XElement("BanReason");

                list.ElementAt(0).Add(banReason);

                var database = from a in Configuration.Elements("Settings").Elements("Database") select a;

                database.ElementAt(0).Add(new XElement("SendPrivate", "False"));
                database.ElementAt(0).Add(new XAttribute("Version", "1.1"));
                database.ElementAt(0).Add(new XElement("PrivateDBVersion", "1.0"));

                if (fileVersion == "1.1")
                {
                    database.ElementAt(0).SetAttributeValue("Version", "1.2");
                }

                list.ElementAt(0).Attribute("Version").Value = Version;
                
            }
            else if (fileVersion == "1.3")
            {
                // A 1.3 layout lacks only AdminName and PrivateDBVersion. PrivateDBVersion is
                // appended as Database's fifth child, at index 4.
                var list = from a in Configuration.Elements("Settings") select a;
                XElement adminName = new XElement("AdminName", "");
                list.ElementAt(0).Add(adminName);

                var database = from a in Configuration.Elements("Settings").Elements("Database") select a;

                database.ElementAt(0).Add(new XElement("PrivateDBVersion", "1.0"));

                list.ElementAt(0).Attribute("Version").Value = Version;
            }

            // A failed save is swallowed, so the file keeps its old layout and stamp and Read
            // works on that. A 1.0 file, for instance, then fails at the first Database lookup
            // without a catch of its own and goes through Read's malformed-file path.
            try
            {
                Configuration.Save(FilePath);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Loads the file and copies each section into the static properties. Sections inside their
        /// own try keep their earlier values on a bad or missing entry, after setting every value
        /// up to the failing one. The rest, such as the favourites, the Database flags,
        /// AutoWriteBans and the Notifications values, have no inner catch, so one failure there
        /// sends the whole read to the outer catch. That catch saves a copy as Settings.old, writes
        /// a new default file and then calls Write.
        /// </summary>
        private static void Read()
        {
            try
            {
                XDocument Configuration = XDocument.Load(FilePath);

                ///Last Connection start
                var lastConnAttributes = from a in Configuration.Elements("Settings").Elements("LastConnection").Attributes() select a;
                try
                {
                    // The attributes are taken by position as Host, Port and Password, so their
                    // order in the file matters here and in Write.
                    LastLoginCredentials = new BattleNET.BattlEyeLoginCredentials(IPAddress.Parse(lastConnAttributes.ElementAt(0).Value), Int32.Parse(lastConnAttributes.ElementAt(1).Value), GaldaNex.Crypto.DecryptString(lastConnAttributes.ElementAt(2).Value));
                }
                catch
                {
                    ;
                }
                ///Last Connection end

                ///Favourites start
                var favourites = from a in Configuration.Elements("Settings").Elements("Favourites").Elements() select a;
                Favourites = new List<Favourite>();
                // Every child element of Favourites counts, whatever its name. A missing Name,
                // Host, Port or Password attribute, or an unparsable host or port, has no inner
                // catch and triggers the malformed-file path. Favourites was already replaced, so
                // the favourites parsed before the failure are the ones Write saves into the
                // rebuilt file.
                foreach (XElement element in favourites)
                {
                    Favourite favourite = new Favourite(element.Attribute("Name").Value, IPAddress.Parse(element.Attribute("Host").Value),
                                                                          Int32.Parse(element.Attribute("Port").Value), 
                                                                         GaldaNex.Crypto.DecryptString(element.Attribute("Password").Value));
                    Favourites.Add(favourite);
                }
                ///Favourites end

                var banReasons = from a in Configuration.Elements("Settings").Elements("BanReason") select a;
                try
                {
                    // An empty BanReason element gives an empty string, and a missing one keeps
                    // the earlier value.
                    BanReason = banReasons.ElementAt(0).Value;
                }
                catch
                {

                }
                ///Database start
                var database = from a in Configuration.Elements("Settings").Elements("Database").Elements() select a;
                try
                {
                    // Enum.Parse here is case-sensitive. An unknown name, or a missing first
                    // child, falls back to Local.
                    GaldaNex.Settings.Database.Display = (DatabaseType)Enum.Parse(typeof(DatabaseType), database.ElementAt(0).Value);
                }
                catch
                {
                    GaldaNex.Settings.Database.Display = DatabaseType.Local;
                }
                // Indexes 1 to 4 have no inner catch. A Database element with fewer than five
                // children, or a flag that is not True or False, sends Read to its malformed-file
                // path.
                GaldaNex.Settings.Database.SendGlobal = Boolean.Parse(database.ElementAt(1).Value);
                GaldaNex.Settings.Database.SendLocal = Boolean.Parse(database.ElementAt(2).Value);
                GaldaNex.Settings.Database.SendPrivate = Boolean.Parse(database.ElementAt(3).Value);
                GaldaNex.Settings.Database.PrivateDBVersion = database.ElementAt(4).Value;

                var privateDatabase = from a in Configuration.Elements("Settings").Elements("Private") select a;
                try
                {
                    // Port is parsed first, so a bad port leaves all five private settings at
                    // their earlier values, while a bad host leaves only the port updated.
                    GaldaNex.Settings.Database.PrivatePort = Int32.Parse(privateDatabase.ElementAt(0).Attribute("Port").Value);
                    GaldaNex.Settings.Database.PrivateAddress = IPAddress.Parse(privateDatabase.ElementAt(0).Attribute("Host").Value);
                    GaldaNex.Settings.Database.PrivateUser = privateDatabase.ElementAt(0).Attribute("User").Value;
                    GaldaNex.Settings.Database.PrivatePassword = GaldaNex.Crypto.DecryptString(privateDatabase.ElementAt(0).Attribute("Password").Value);
                    GaldaNex.Settings.Database.PrivateDatabase = privateDatabase.ElementAt(0).Attribute("Database").Value;
                }
                catch
                {

                }
                var logs = from a in Configuration.Elements("Settings").Elements("Logs").Elements() select a;
                try
                {
                    // The Logs values are set in order until the first failure, which is
                    // swallowed, and the later ones keep their earlier values.
                    GaldaNex.Settings.Logs.AutoSave = Boolean.Parse(logs.ElementAt(0).Value);
                    GaldaNex.Settings.Logs.SaveAll = Boolean.Parse(logs.ElementAt(1).Value);
                    GaldaNex.Settings.Logs.SaveChat = Boolean.Parse(logs.ElementAt(2).Value);
                    GaldaNex.Settings.Logs.SaveLog = Boolean.Parse(logs.ElementAt(3).Value);
                    GaldaNex.Settings.Logs.SavePath = logs.ElementAt(4).Value;
                    GaldaNex.Settings.Logs.SaveTimestamps = Boolean.Parse(logs.ElementAt(5).Value);

                }
                catch
                {

                }

                var autowrite = from a in Configuration.Elements("Settings").Elements("AutoWriteBans") select a;
                AutoWriteBans = Boolean.Parse(autowrite.ElementAt(0).Value);

                ///Database end
                var notifications = from a in Configuration.Elements("Settings").Elements("Notifications").Elements() select a;
                // The five Notifications values have no inner catch, so a missing child, or a bad
                // number or flag, sends Read to its malformed-file path.
                GaldaNex.Settings.Notifications.Cooldown = Int32.Parse(notifications.ElementAt(0).Value);
                GaldaNex.Settings.Notifications.Flash = Boolean.Parse(notifications.ElementAt(1).Value);
                GaldaNex.Settings.Notifications.TS3 = Boolean.Parse(notifications.ElementAt(2).Value);
                GaldaNex.Settings.Notifications.Sound = Boolean.Parse(notifications.ElementAt(3).Value);
                // XElement.Value joins the text of every descendant, so the text inside
                // Notification child elements is also part of this string.
                GaldaNex.Settings.Notifications.customNotification = notifications.ElementAt(4).Value;

                // The keyword text is split on commas and empty pieces are dropped. For example,
                // "admin,,hack," yields two entries, "admin" and "hack".
                // The list is rebuilt on every read, so a keyword removed from the file no longer
                // notifies after the reload.
                GaldaNex.Settings.Notifications.Notification = new List<string>();
                try
                {
                    string[] customNotification = GaldaNex.Settings.Notifications.customNotification.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);   
                    foreach (var keyword in customNotification)
                    {
                        GaldaNex.Settings.Notifications.Notification.Add(keyword);
                    }
                }
                catch
                {
                }

                // Each Notification element under playerNotification adds its text as one more
                // keyword, after the comma-separated ones.
                foreach (var keywords in notifications.ElementAt(4).Descendants("Notification"))
                {
                    GaldaNex.Settings.Notifications.Notification.Add(keywords.Value);
                }

                var ts3 = from a in Configuration.Elements("Settings").Elements("TS3") select a;
                try
                {
                    // Port and serverID are parsed before Host, so an unparsable port leaves every
                    // TS3 setting at its earlier value.
                    GaldaNex.Settings.TS3Connection.Port = Int32.Parse(ts3.ElementAt(0).Attribute("Port").Value);
                    GaldaNex.Settings.TS3Connection.serverID = Int32.Parse(ts3.ElementAt(0).Attribute("serverID").Value);
                    GaldaNex.Settings.TS3Connection.Host = IPAddress.Parse(ts3.ElementAt(0).Attribute("Host").Value);
                    GaldaNex.Settings.TS3Connection.Password = GaldaNex.Crypto.DecryptString(ts3.ElementAt(0).Attribute("Password").Value);
                    GaldaNex.Settings.TS3Connection.Username = ts3.ElementAt(0).Attribute("Username").Value;
                }

                catch
                {

                }

                var ts3Admins = from a in Configuration.Elements("Settings").Elements("TS3Admins") select a;
                try
                {
                    GaldaNex.Settings.TS3Connection.uniqueID = ts3Admins.ElementAt(0).Attribute("uniqueID").Value;
                    GaldaNex.Settings.TS3Connection.NickName = ts3Admins.ElementAt(0).Attribute("nickname").Value;
                }
                catch
                {

                }

                // NewFile and VersionUpgrade write "MinimizeToTray", and this lookup matches that
                // exact name. XML element names are case-sensitive.
                var formControl = from a in Configuration.Elements("Settings").Elements("MinimizeToTray") select a;
                try
                {
                    GaldaNex.Settings.FormControl.minimizeToTray = Boolean.Parse(formControl.ElementAt(0).Value);
                }
                catch
                {
                }

                var adminName = from a in Configuration.Elements("Settings").Elements("AdminName") select a;
                try
                {
                    // An empty AdminName element gives an empty name, and a missing one keeps the
                    // earlier value.
                    GaldaNex.Settings.AdminName.adminName = adminName.ElementAt(0).Value;
                }
                catch
                {
                }
                
            }
            catch
            {
                // Any exception not caught inside, including a failure to load the file, ends up
                // here.
                MessageBox.Show("Malformed Settings.xml detected!\nThe file has been renamed to Settings.old");

                // The folder is created again in case it was removed after start-up, so that the
                // copy and NewFile have somewhere to write.
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                if (File.Exists(FilePath))
                {
                    // A Settings.old from an earlier malformed file is replaced. Any error is
                    // swallowed, and NewFile then overwrites the bad file in place.
                    try
                    {
                        File.Copy(FilePath, Path.Combine(folderPath, "Settings.old"), true);
                    }
                    catch
                    {

                    }
                }

                // NewFile overwrites FilePath with defaults. Write then puts back whatever this
                // Read set before it failed, so those values survive the reset.
                NewFile();
                Write();
            }
        }

        /// <summary>
        /// Loads the current file and overwrites only the entries it knows, leaving everything
        /// else, such as the root and Database Version attributes, as it is. Each section has its
        /// own catch, so a null or missing entry skips the rest of that section but not the other
        /// sections. Write adds no missing element, so a value whose element is absent is not
        /// saved. If the file cannot be loaded, nothing is saved and no error is shown.
        /// </summary>
        public static void Write()
        {
            try
            {
                XDocument Configuration = XDocument.Load(FilePath);

                ///Last Connection start
                var lastConnAttributes = (from a in Configuration.Elements("Settings").Elements("LastConnection").Attributes() select a);
                try
                {
                    // A null LastLoginCredentials throws here and leaves all three attributes as
                    // they were.
                    lastConnAttributes.ElementAt(0).Value = LastLoginCredentials.Host.ToString();
                    lastConnAttributes.ElementAt(1).Value = LastLoginCredentials.Port.ToString();
                    lastConnAttributes.ElementAt(2).Value = GaldaNex.Crypto.EncryptToString(LastLoginCredentials.Password);
                }
                catch
                {
                    ;
                }

                ///Last Connection end
                ///Favourites start
                var favourites = from a in Configuration.Elements("Settings").Elements("Favourites") select a;
                try
                {
                    // RemoveAll drops the attributes and children of Favourites, so the element
                    // ends up holding one Favourite per list entry, in list order. An empty list
                    // leaves it empty.
                    favourites.ElementAt(0).RemoveAll();
                    foreach (Favourite favourite in Favourites)
                    {
                        favourites.ElementAt(0).Add(new XElement("Favourite",
                                                                            new XAttribute("Name", favourite.Name), 
                                                                            new XAttribute("Host", favourite.Host.ToString()),
                                                                            new XAttribute("Port", favourite.Port.ToString()), 
                                                                            new XAttribute("Password", GaldaNex.Crypto.EncryptToString(favourite.Password))));
                    }
                }
                catch
                {
                }
                ///Favourites end

                var banReason = from a in Configuration.Elements("Settings").Elements("BanReason") select a;
                try
                {
                    banReason.ElementAt(0).Value = GaldaNex.Settings.BanReason;
                }
                catch
                {

                }

                ///Database start
                var database = from a in Configuration.Elements("Settings").Elements("Database").Elements() select a;
                try
                {
                    // These values are written by index, so this relies on the same five-child
                    // order as Read. A null PrivateDBVersion throws at the last step, after the
                    // first four values have been written.
                    database.ElementAt(0).Value = GaldaNex.Settings.Database.Display.ToString();
                    database.ElementAt(1).Value = GaldaNex.Settings.Database.SendGlobal.ToString();
                    database.ElementAt(2).Value = GaldaNex.Settings.Database.SendLocal.ToString();
                    database.ElementAt(3).Value = GaldaNex.Settings.Database.SendPrivate.ToString();
                    database.ElementAt(4).Value = GaldaNex.Settings.Database.PrivateDBVersion.ToString();

                }
                catch
                {
                }

                var privateDatabase = from a in Configuration.Elements("Settings").Elements("Private") select a;
                try
                {
                    // Host is written first, so a null PrivateAddress skips the whole Private
                    // element.
                    privateDatabase.ElementAt(0).Attribute("Host").Value = GaldaNex.Settings.Database.PrivateAddress.ToString();
                    privateDatabase.ElementAt(0).Attribute("Port").Value = GaldaNex.Settings.Database.PrivatePort.ToString();
                    privateDatabase.ElementAt(0).Attribute("User").Value = GaldaNex.Settings.Database.PrivateUser;
                    privateDatabase.ElementAt(0).Attribute("Password").Value = GaldaNex.Crypto.EncryptToString(GaldaNex.Settings.Database.PrivatePassword);
                    privateDatabase.ElementAt(0).Attribute("Database").Value = GaldaNex.Settings.Database.PrivateDatabase;

                }
                catch
                {

                }
                var logs = from a in Configuration.Elements("Settings").Elements("Logs").Elements() select a;
                try
                {
                    logs.ElementAt(0).Value = GaldaNex.Settings.Logs.AutoSave.ToString();
                    logs.ElementAt(1).Value = GaldaNex.Settings.Logs.SaveAll.ToString();
                    logs.ElementAt(2).Value = GaldaNex.Settings.Logs.SaveChat.ToString();
                    logs.ElementAt(3).Value = GaldaNex.Settings.Logs.SaveLog.ToString();
                    logs.ElementAt(4).Value = GaldaNex.Settings.Logs.SavePath;
                    logs.ElementAt(5).Value = GaldaNex.Settings.Logs.SaveTimestamps.ToString();
                }
                catch
                {

                }

                var autowrite = from a in Configuration.Elements("Settings").Elements("AutoWriteBans") select a;
                try
                {
                    autowrite.ElementAt(0).Value = AutoWriteBans.ToString();
                }
                catch
                {

                }

                ///Database end
                var notifications = from a in Configuration.Elements("Settings").Elements("Notifications").Elements() select a;
                try
                {
                    notifications.ElementAt(0).Value = GaldaNex.Settings.Notifications.Cooldown.ToString();
                    notifications.ElementAt(1).Value = GaldaNex.Settings.Notifications.Flash.ToString();
                    notifications.ElementAt(2).Value = GaldaNex.Settings.Notifications.TS3.ToString();
                    notifications.ElementAt(3).Value = GaldaNex.Settings.Notifications.Sound.ToString();
                    // Setting Value replaces any Notification child elements with this text. A
                    // null keywords throws here, after the first four values have been written.
                    notifications.ElementAt(4).Value = GaldaNex.Settings.Notifications.keywords;
                }
                catch
                {

                }

                var ts3 = from a in Configuration.Elements("Settings").Elements("TS3") select a;
                try
                {
                    // Host is written first, so a null TS3 host skips the whole TS3 element.
                    ts3.ElementAt(0).Attribute("Host").Value = GaldaNex.Settings.TS3Connection.Host.ToString();
                    ts3.ElementAt(0).Attribute("Port").Value = GaldaNex.Settings.TS3Connection.Port.ToString();
                    ts3.ElementAt(0).Attribute("Username").Value = GaldaNex.Settings.TS3Connection.Username;
                    ts3.ElementAt(0).Attribute("Password").Value = GaldaNex.Crypto.EncryptToString(GaldaNex.Settings.TS3Connection.Password);
                    ts3.ElementAt(0).Attribute("serverID").Value = GaldaNex.Settings.TS3Connection.serverID.ToString();
                }
                catch
                {

                }

                var ts3Admins = from a in Configuration.Elements("Settings").Elements("TS3Admins") select a;
                try
                {
                    ts3Admins.ElementAt(0).Attribute("uniqueID").Value = GaldaNex.Settings.TS3Connection.uniqueID;
                    ts3Admins.ElementAt(0).Attribute("nickname").Value = GaldaNex.Settings.TS3Connection.NickName;
                }
                catch
                {

                }

                var formControl = from a in Configuration.Elements("Settings").Elements("MinimizeToTray") select a;
                try
                {
                    formControl.ElementAt(0).Value = GaldaNex.Settings.FormControl.minimizeToTray.ToString();
                }
                catch
                {
                }

                var adminName = from a in Configuration.Elements("Settings").Elements("AdminName") select a;
                try
                {
                    adminName.ElementAt(0).Value = GaldaNex.Settings.AdminName.adminName;
                }
                catch
                {

                }

                // This save changes Settings.xml and raises the watcher's Changed event, which
                // reloads the file and fires Reloaded. No reload reads the file while it is saved.
                lock (watcher)
                {
                    Configuration.Save(FilePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Holds the values of the Database and Private elements, which Read fills and Write saves.
        /// Display is Database's child at index 0, and PrivateDBVersion is the child at index 4.
        /// </summary>
        public static class Database
        {
            public static DatabaseType Display { get; set; }
            public static bool SendGlobal { get; set; }
            public static bool SendLocal { get; set; }
            public static bool SendPrivate { get; set; }
            public static IPAddress PrivateAddress { get; set; }
            public static int PrivatePort { get; set; }
            public static string PrivateUser { get; set; }
            public static string PrivatePassword { get; set; }
            public static string PrivateDatabase { get; set; }
            /// <summary>
            /// Write saves this into the file's PrivateDBVersion element, which is what the
            /// constructor compares with 1.1 on the next start.
            /// </summary>
            public static string PrivateDBVersion { get; set; }
        }

        /// <summary>
        /// Holds the values of the Logs element, which are read and written by child index 0 to 5
        /// in the order declared here.
        /// </summary>
        public static class Logs
        {
            public static bool AutoSave { get; set; }
            public static bool SaveAll { get; set; }
            public static bool SaveChat { get; set; }
            public static bool SaveLog { get; set; }
            public static string SavePath { get; set; }
            public static bool SaveTimestamps { get; set; }
        }

        /// <summary>
        /// Notification collects keywords from both sources Read uses. Every Read makes it anew.
        /// </summary>
        public static class Notifications
        {
            /// <summary>
            /// This integer comes from the Notifications child at index 0, and new and upgraded
            /// files start it at 15.
            /// </summary>
            public static int Cooldown { get; set; }
            /// <summary>
            /// This is the keyword text Write saves into playerNotification. Read does not set it,
            /// and while it is null, Write leaves the stored keywords unchanged.
            /// </summary>
            public static string keywords { get; set; }
            public static List<string> Notification { get; set; }
            public static bool Flash { get; set; }
            public static bool Sound { get; set; }
            public static bool TS3 { get; set; }
            /// <summary>
            /// Holds the raw text of playerNotification as last read, including the text of any
            /// Notification children. Write does not save it.
            /// </summary>
            public static string customNotification { get; set; }
        }

        /// <summary>
        /// Holds the values of the TS3 and TS3Admins elements, with uniqueID and NickName coming
        /// from TS3Admins.
        /// </summary>
        public static class TS3Connection
        {
            public static IPAddress Host { get; set; }
            public static int Port { get; set; }
            public static string Username { get; set; }
            public static string Password { get; set; }
            public static int serverID { get; set; }
            public static string uniqueID { get; set; }
            public static string NickName { get; set; }
            
        }

        /// <summary>
        /// Holds the text of the AdminName element, which new and upgraded files start empty.
        /// </summary>
        public static class AdminName
        {
            public static string adminName { get; set; }
        }

        public static class FormControl
        {
            public static bool minimizeToTray { get; set; }
        }
    }
}

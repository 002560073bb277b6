/*
 * Keeps a list of schedules and a list of database logins, reads both from one file whose text
 * passes through Library.Decript before XML parsing, and writes them back through Library.Encript.
 * Load fills the lists: each Schedule element becomes an eleSchedule that SetNamedItem stores by
 * name. Every stored schedule also hands its server, login, password and database to
 * AddConnection, so the login list follows what the schedules use. Connection elements are added
 * next, and a non-empty Culture element replaces the default culture. Save rebuilds the whole
 * document and overwrites the file at the path Load recorded, so Load must run before Save or a
 * Culture change.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

public class clsSchedules
{
    #region "Variables & Properties"
    /// <summary>
    /// Path recorded by Load and used by Save; it stays empty until Load runs.
    /// </summary>
    private string _Filename = "";
    /// <summary>
    /// These numbers are what fillXML writes and the XML constructor casts back, so changing them
    /// changes how existing files are read.
    /// </summary>
    public enum Frequency { OneTimeOccurrence = 0, Daily = 1, Monthly = 2, Weekly = 3 };
    /// <summary>
    /// Stored by number in the SC_OccursEveryUnits attribute, so the values must stay as they are
    /// for existing files to read the same.
    /// </summary>
    public enum Units { Hour = 0, Minute = 1, Seconds = 2 }
    /// <summary>
    /// Holds eleSchedule objects whose names are unique ignoring case, because SetNamedItem, the
    /// only way in, replaces a match instead of appending.
    /// </summary>
    private System.Collections.ArrayList oSchedules = new ArrayList();
    /// <summary>
    /// Holds eleConnection objects; while entries go through AddConnection, server plus login is
    /// unique ignoring case, and the most recently added entry is last and the only one with
    /// Default set.
    /// </summary>
    private System.Collections.ArrayList oAvailablesConnections = new ArrayList();
    private string _Culture = "";
    /// <summary>
    /// Assigning a different value writes the whole file at once; assigning the same value writes
    /// nothing. Load sets _Culture directly, so reading the file does not trigger a save.
    /// </summary>
    public string Culture { get { return _Culture; } set { bool bChange = _Culture != value; _Culture = value; if (bChange) Save(); } }
    /// <summary>
    /// Returns the held list itself, so entries added through it skip AddConnection's rules and
    /// still reach the file on the next Save.
    /// </summary>
    public System.Collections.ArrayList Connections { get { return oAvailablesConnections; } }
    #endregion

    #region "Load & Save"
    public clsSchedules() { }
    /// <summary>
    /// Neither list is cleared, so a second call merges into what is already held. A missing file
    /// leaves the lists as they are, keeps DefaultCulture and creates nothing. Reading and
    /// Library.Decript run outside the try block; only failures in parsing or building the elements
    /// are logged and turned into the new exception.
    /// </summary>
    public void Load(string FileName, string DefaultCulture)
    {
        _Filename = FileName;
        _Culture = DefaultCulture;

        if (System.IO.File.Exists(_Filename))
        {
            string sDoc = Library.Decript(System.IO.File.ReadAllText(_Filename));

            System.Xml.XmlDocument oxmlDoc = new System.Xml.XmlDocument();
            try {
                oxmlDoc.LoadXml(sDoc);

                // '//Schedule' matches Schedule elements at any depth, not only those under
                // Schedules.
                System.Xml.XmlNodeList oNodes = oxmlDoc.SelectNodes("//Schedule");
                for (int i = 0; i < oNodes.Count; i++) {
                    System.Xml.XmlNode oNode = oNodes[i];

                    eleSchedule oeleSchedule = new eleSchedule(oNode);

                    // Schedules come first, so their logins are in the list before the Connection
                    // elements; a stored connection with the same server and login then replaces
                    // the one built from a schedule.
                    SetNamedItem(oeleSchedule);
                }

                oNodes = oxmlDoc.SelectNodes("//Connection");
                for (int i = 0; i < oNodes.Count; i++) {
                    System.Xml.XmlNode oNode = oNodes[i];

                    eleConnection oeleConnection = new eleConnection(oNode);

                    // Because AddConnection overrides Default, the attribute read from the file
                    // does not survive; after this loop the last Connection element holds Default,
                    // or the last schedule's login when there are no Connection elements.
                    AddConnection(oeleConnection);
                }

                System.Xml.XmlNode oDefaultCulture = oxmlDoc.SelectSingleNode("//Culture");
                if (oDefaultCulture != null) {
                    // An empty Culture element keeps DefaultCulture.
                    if (oDefaultCulture.InnerText != "") {
                        _Culture = oDefaultCulture.InnerText;
                    }
                }

            } catch (Exception e) {
                Log.Write("CFG_File", clsLanguage.getText("Incorrect_File_Format_In_Schedule", "Incorrect format in Schedule File") + " '" + _Filename + "'", e);
                // The caught exception goes only to the log; the thrown one carries just the
                // localized message and file name.
                throw new Exception(clsLanguage.getText("Incorrect_File_Format_In_Schedule", "Incorrect format in Schedule File") + " '" + _Filename + "'");
            }

        }
    }
    /// <summary>
    /// Writes a UDBT root with Schedules, Connections and Culture children in that order, the
    /// element names Load searches for. Only the root element's markup is written, with no XML
    /// declaration, and the file is written even when nothing changed.
    /// </summary>
    public void Save()
    {
        System.Xml.XmlDocument oXmlDoc = new System.Xml.XmlDocument();
        System.Xml.XmlNode oNodeUDBT = oXmlDoc.CreateElement("UDBT");
        System.Xml.XmlNode oNodeSchedules = oXmlDoc.CreateElement("Schedules");
        oXmlDoc.AppendChild(oNodeUDBT);
        oNodeUDBT.AppendChild(oNodeSchedules);

        for (int i = 0; i < count; i++)
        {
            System.Xml.XmlNode oNodeSchedule = oXmlDoc.CreateElement("Schedule");
            oNodeSchedules.AppendChild(oNodeSchedule);
            this[i].fillXML(oNodeSchedule);
            // After this every stored schedule has IsNew false, the same as schedules read by
            // Load.
            this[i].IsNew = false;
        }

        System.Xml.XmlNode oNodeConnections = oXmlDoc.CreateElement("Connections");
        oNodeUDBT.AppendChild(oNodeConnections);
        for (int i = 0; i < oAvailablesConnections.Count; i++)
        {
            System.Xml.XmlNode oNodeConnection = oXmlDoc.CreateElement("Connection");
            oNodeConnections.AppendChild(oNodeConnection);
            ((clsSchedules.eleConnection)oAvailablesConnections[i]).fillXML(oNodeConnection);
        }

        System.Xml.XmlNode oNodeCulture = oXmlDoc.CreateElement("Culture");
        oNodeCulture.InnerText = _Culture;
        oNodeUDBT.AppendChild(oNodeCulture);

        // WriteAllText creates or overwrites the file; with an empty _Filename it throws, which is
        // why Load must have run first.
        System.IO.File.WriteAllText(_Filename, Library.Encript(oXmlDoc.DocumentElement.OuterXml));
    }
    /// <summary>
    /// Stores a schedule by name, ignoring case: a match is replaced in place and keeps its
    /// position, otherwise the schedule is appended. Either way its login details go through
    /// AddConnection, so storing a schedule also makes its server and login the default connection.
    /// Example: with 'Nightly' stored, a schedule named 'NIGHTLY' replaces it instead of becoming a
    /// second entry. Nothing is saved here.
    /// </summary>
    public void SetNamedItem(eleSchedule oeleSchedule)
    {
        for (int i = 0; i < oSchedules.Count; i++)
        {
            eleSchedule oeleScheduleN = (eleSchedule)oSchedules[i];
            if (oeleScheduleN.Name.ToUpper() == oeleSchedule.Name.ToUpper())
            {
                oSchedules[i] = oeleSchedule;
                AddConnection(new eleConnection(oeleSchedule.DBServer, oeleSchedule.DBLoginName, oeleSchedule.DBPassword, oeleSchedule.DBDatabase));
                return;
            }
        }
        oSchedules.Add(oeleSchedule);
        AddConnection(new eleConnection(oeleSchedule.DBServer, oeleSchedule.DBLoginName, oeleSchedule.DBPassword, oeleSchedule.DBDatabase)); 
    }
    /// <summary>
    /// Adds a login, or replaces the one with the same server and login name, ignoring case. The
    /// incoming login always becomes Default, Default is cleared on every other entry, and the
    /// login goes to the end of the list, where Load finds the last one used.
    /// </summary>
    public void AddConnection(eleConnection oeleConnection)
    {
        oeleConnection.Default = true;
        // Walking backwards keeps RemoveAt from shifting entries that are still to be visited.
        for (int i = oAvailablesConnections.Count - 1; i >= 0; i--)
        {
            ((clsSchedules.eleConnection)oAvailablesConnections[i]).Default = false;
            clsSchedules.eleConnection oeleConnectionN = (clsSchedules.eleConnection)oAvailablesConnections[i];
            // Example: with [SRV1/sa, SRV2/sa] and an incoming SRV1/SA, index 1 is only cleared,
            // index 0 is cleared and removed, and the list becomes [SRV2/sa not default, SRV1/SA
            // default].
            if (oeleConnectionN.DBServer.ToUpper() == oeleConnection.DBServer.ToUpper() && oeleConnectionN.DBLoginName.ToUpper() == oeleConnection.DBLoginName.ToUpper())
            {
                oAvailablesConnections.RemoveAt(i);
            }
        }
        oAvailablesConnections.Add(oeleConnection);
    }
    /// <summary>
    /// Matches on server alone, ignoring case, and returns the first in list order, so with several
    /// logins for one server the one added longest ago wins, not the default. With no match it
    /// returns a new empty eleConnection instead of null, every string empty and Default false.
    /// </summary>
    public eleConnection getConnection(string DBServer)
    {
        for (int i = 0; i < oAvailablesConnections.Count; i++)
        {
            eleConnection oeleConnectionN = (eleConnection)oAvailablesConnections[i];
            if (oeleConnectionN.DBServer.ToUpper() == DBServer.ToUpper())
            {
                return oeleConnectionN;
            }
        }
        return new eleConnection();
    }
    /// <summary>
    /// Removes the first schedule whose name matches ignoring case and reports whether one was
    /// found. Its login stays in the connection list, and the file is unchanged until Save.
    /// </summary>
    public bool RemoveNamedItem(eleSchedule oeleSchedule)
    {
        for (int i = 0; i < oSchedules.Count; i++)
        {
            eleSchedule oeleScheduleN = (eleSchedule)oSchedules[i];
            if (oeleScheduleN.Name.ToUpper() == oeleSchedule.Name.ToUpper())
            {
                oSchedules.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Never returns null: with no match it returns a fresh eleSchedule with a new GUID name and
    /// the constructor's default times, which is not in the list until passed to SetNamedItem.
    /// </summary>
    public eleSchedule getNamedItem(string Name)
    {
        for (int i = 0; i < oSchedules.Count; i++)
        {
            eleSchedule oeleScheduleN = (eleSchedule)oSchedules[i];
            if (oeleScheduleN.Name.ToUpper() == Name.ToUpper())
            {
                return oeleScheduleN;
            }
        }
        return new eleSchedule();
    }
    /// <summary>
    /// Positions follow insertion order, and a replacing schedule takes the slot of the one it
    /// replaced; an index outside 0 to count-1 makes ArrayList throw ArgumentOutOfRangeException.
    /// </summary>
    public eleSchedule this[int i]
    {
        get
        {
            return (eleSchedule)oSchedules[i];
        }
    }
    public int count
    {
        get
        {
            return oSchedules.Count;
        }
    }
    #endregion
    #region "eleSchedule"
    /// <summary>
    /// One schedule's settings as public fields, built either with defaults for a new entry or from
    /// a Schedule element, and written back by fillXML; attribute names in the XML constructor and
    /// fillXML must match for a round trip.
    /// </summary>
    public class eleSchedule
    {
        /// <summary>
        /// A new schedule gets a fresh GUID string as its name, so SetNamedItem adds it as a new
        /// entry; IsNew stays true from its initializer.
        /// </summary>
        public eleSchedule()
        {
            _Name = Guid.NewGuid().ToString();

            DateTime oDateTime = DateTime.Now;

            // Seconds are dropped and five minutes added: at 14:37:42 the start becomes 14:42:00,
            // and after 23:55 it falls on the next day.
            this.SC_StartBoundary = new DateTime(oDateTime.Year, oDateTime.Month, oDateTime.Day, oDateTime.Hour, oDateTime.Minute, 0);
            this.SC_StartBoundary = this.SC_StartBoundary.AddMinutes(5);

            // The end boundary is one year ahead on the next whole hour, for example 14:37 becomes
            // 15:00 on the same date next year (28 February when today is 29 February).
            this.SC_EndBoundary = new DateTime(oDateTime.Year, oDateTime.Month, oDateTime.Day, oDateTime.Hour, 0, 0).AddYears(1);
            this.SC_EndBoundary = this.SC_EndBoundary.AddHours(1);

            // The daily window defaults to the whole current day, 00:00:00 to 23:59:59.
            SC_StartingAt = new DateTime(oDateTime.Year, oDateTime.Month, oDateTime.Day, 0, 0, 0);
            SC_EndingAt = new DateTime(oDateTime.Year, oDateTime.Month, oDateTime.Day, 23, 59, 59);

            // The one-time run defaults to the next whole hour: 14:37 gives 15:00, and any time
            // from 23:00 gives midnight of the next day.
            this.SC_OccursOnceAtTime = new DateTime(oDateTime.Year, oDateTime.Month, oDateTime.Day, oDateTime.Hour, 0, 0);
            this.SC_OccursOnceAtTime = this.SC_OccursOnceAtTime.AddHours(1);

            WeeekDays = "";
        }
        /// <summary>
        /// Every attribute is optional and a missing one keeps the field initializer; a missing
        /// Name leaves the name empty, since only the parameterless constructor makes a GUID. IsNew
        /// ends false.
        /// </summary>
        public eleSchedule(System.Xml.XmlNode oNodeSchedule)
        {
            System.Xml.XmlAttribute oAttr = null;
            // Up to AC_WorkingDirectory, an attribute that is present but empty is still assigned,
            // so empty strings pass straight through to the fields.
            oAttr = oNodeSchedule.Attributes["Name"]; if (oAttr != null) this._Name = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["Title"]; if (oAttr != null) this.Title = oAttr.Value;

            oAttr = oNodeSchedule.Attributes["DBServer"]; if (oAttr != null) this.DBServer = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["DBLoginName"]; if (oAttr != null) this.DBLoginName = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["DBPassword"]; if (oAttr != null) this.DBPassword = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["DBDatabase"]; if (oAttr != null) this.DBDatabase = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["DBTimeOut"]; if (oAttr != null) this.DBTimeOut = Library.DB_ReadInt(oAttr.Value);

            oAttr = oNodeSchedule.Attributes["BKPathLocal"]; if (oAttr != null) this.BKPathLocal = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["BKPathTarget"]; if (oAttr != null) this.BKPathTarget = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["BKCredentialDomain"]; if (oAttr != null) this.BKCredentialDomain = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["BKCredentialUserName"]; if (oAttr != null) this.BKCredentialUserName = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["BKCredentialPassword"]; if (oAttr != null) this.BKCredentialPassword = oAttr.Value;
            // A flag is true only when the number read is exactly 1; '0' or any other number gives
            // false.
            oAttr = oNodeSchedule.Attributes["BKCopyFile"]; if (oAttr != null) this.BKCopyFile = Library.DB_ReadInt(oAttr.Value) == 1;
            oAttr = oNodeSchedule.Attributes["BKRequiresLogin"]; if (oAttr != null) this.BKRequiresLogin = Library.DB_ReadInt(oAttr.Value) == 1;
            oAttr = oNodeSchedule.Attributes["BKTargetDynamic"]; if (oAttr != null) this.BKTargetDynamic = Library.DB_ReadInt(oAttr.Value) == 1;
            oAttr = oNodeSchedule.Attributes["BKTargetRemove"]; if (oAttr != null) this.BKTargetRemove = Library.DB_ReadInt(oAttr.Value) == 1;
            oAttr = oNodeSchedule.Attributes["BKRemoveOlderThan"]; if (oAttr != null) this.BKRemoveOlderThan = Library.DB_ReadInt(oAttr.Value);
            oAttr = oNodeSchedule.Attributes["BKTagetFilenameFixed"]; if (oAttr != null) this.BKTagetFilenameFixed = oAttr.Value;

            // The int is cast to Frequency without a range check, so a value such as 7 is stored
            // as an undefined member.
            oAttr = oNodeSchedule.Attributes["SC_Frequency"]; if (oAttr != null) this.SC_Frequency = (Frequency)Library.DB_ReadInt(oAttr.Value);
            oAttr = oNodeSchedule.Attributes["AC_Path"]; if (oAttr != null) this.AC_Path = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["AC_Arguments"]; if (oAttr != null) this.AC_Arguments = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["AC_WorkingDirectory"]; if (oAttr != null) this.AC_WorkingDirectory = oAttr.Value;

            // From here each field is reset before reading and an empty attribute keeps the reset
            // value, so the empty string fillXML writes for an unset date reads back as
            // DateTime.MinValue.
            this.SC_StartBoundary = new DateTime();
            oAttr = oNodeSchedule.Attributes["SC_StartBoundary"]; if (oAttr != null && oAttr.Value != "") this.SC_StartBoundary = Library.StringToDate(oAttr.Value);
            this.SC_EndBoundary = new DateTime();
            oAttr = oNodeSchedule.Attributes["SC_EndBoundary"]; if (oAttr != null && oAttr.Value != "") this.SC_EndBoundary = Library.StringToDate(oAttr.Value);
            this.SC_RecurEvery = 1;
            oAttr = oNodeSchedule.Attributes["SC_RecurEvery"]; if (oAttr != null && oAttr.Value != "") this.SC_RecurEvery = Library.DB_ReadShort(oAttr.Value);
            this.SC_HasEndBoundary = false;
            oAttr = oNodeSchedule.Attributes["SC_HasEndBoundary"]; if (oAttr != null && oAttr.Value != "") this.SC_HasEndBoundary = Library.DB_ReadInt(oAttr.Value) == 1;
            this.SC_OccursOnce = true;
            oAttr = oNodeSchedule.Attributes["SC_OccursOnce"]; if (oAttr != null && oAttr.Value != "") this.SC_OccursOnce = Library.DB_ReadInt(oAttr.Value) == 1;
            this.SC_OccursOnceAtTime = new DateTime();
            oAttr = oNodeSchedule.Attributes["SC_OccursOnceAtTime"]; if (oAttr != null && oAttr.Value != "") this.SC_OccursOnceAtTime = Library.StringToDate(oAttr.Value);
            this.SC_OccursEveryCounter = 1;
            oAttr = oNodeSchedule.Attributes["SC_OccursEveryCounter"]; if (oAttr != null && oAttr.Value != "") this.SC_OccursEveryCounter = Library.DB_ReadInt(oAttr.Value);
            this.SC_OccursEveryUnits = clsSchedules.Units.Hour;
            oAttr = oNodeSchedule.Attributes["SC_OccursEveryUnits"]; if (oAttr != null && oAttr.Value != "") this.SC_OccursEveryUnits = (Units)Library.DB_ReadInt(oAttr.Value);
            SC_StartingAt = new DateTime();
            oAttr = oNodeSchedule.Attributes["SC_StartingAt"]; if (oAttr != null && oAttr.Value != "") this.SC_StartingAt = Library.StringToDate(oAttr.Value);
            SC_EndingAt = new DateTime();
            oAttr = oNodeSchedule.Attributes["SC_EndingAt"]; if (oAttr != null && oAttr.Value != "") this.SC_EndingAt = Library.StringToDate(oAttr.Value);
            // WeeekDays and OccursDay have no reset line and keep their initializers, '' and 1,
            // when absent or empty.
            oAttr = oNodeSchedule.Attributes["WeeekDays"]; if (oAttr != null && oAttr.Value != "") this.WeeekDays = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["OccursDay"]; if (oAttr != null && oAttr.Value != "") this.OccursDay = Library.DB_ReadInt(oAttr.Value);
            oAttr = oNodeSchedule.Attributes["Active"]; if (oAttr != null && oAttr.Value != "") this.Active = Library.DB_ReadInt(oAttr.Value) == 1;

            _IsNew = false;
        }
        /// <summary>
        /// The element must belong to a document, because AddAttribute creates attributes through
        /// OwnerDocument. Flags become '1' or '0' and enums their int value.
        /// </summary>
        public void fillXML(System.Xml.XmlNode oNodeSchedule)
        {
            AddAttribute(oNodeSchedule, "Name", Name);
            AddAttribute(oNodeSchedule, "Title", Title);

            AddAttribute(oNodeSchedule, "DBServer", DBServer);
            AddAttribute(oNodeSchedule, "DBLoginName", DBLoginName);
            AddAttribute(oNodeSchedule, "DBPassword", DBPassword);
            AddAttribute(oNodeSchedule, "DBDatabase", DBDatabase);
            AddAttribute(oNodeSchedule, "DBTimeOut", DBTimeOut.ToString());

            AddAttribute(oNodeSchedule, "BKPathLocal", BKPathLocal);
            AddAttribute(oNodeSchedule, "BKPathTarget", BKPathTarget);
            AddAttribute(oNodeSchedule, "BKCredentialDomain", BKCredentialDomain);
            AddAttribute(oNodeSchedule, "BKCredentialUserName", BKCredentialUserName);
            AddAttribute(oNodeSchedule, "BKCredentialPassword", BKCredentialPassword);
            AddAttribute(oNodeSchedule, "BKCopyFile", Library.iif(BKCopyFile, "1", "0"));
            AddAttribute(oNodeSchedule, "BKRequiresLogin", Library.iif(BKRequiresLogin, "1", "0"));
            AddAttribute(oNodeSchedule, "BKTargetDynamic", Library.iif(BKTargetDynamic, "1", "0"));
            AddAttribute(oNodeSchedule, "BKTargetRemove", Library.iif(BKTargetRemove, "1", "0"));
            AddAttribute(oNodeSchedule, "BKRemoveOlderThan", BKRemoveOlderThan.ToString());
            AddAttribute(oNodeSchedule, "BKTagetFilenameFixed", BKTagetFilenameFixed);

            AddAttribute(oNodeSchedule, "SC_Frequency", ((int)SC_Frequency).ToString("0"));
            // A date at or before 1 January 2000 is written as an empty string, which the XML
            // constructor turns back into DateTime.MinValue, so an unset date stays unset across a
            // save and load.
            if (SC_StartBoundary > new DateTime(2000, 1, 1))
            {
                AddAttribute(oNodeSchedule, "SC_StartBoundary", SC_StartBoundary.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            else
            {
                AddAttribute(oNodeSchedule, "SC_StartBoundary", "");
            }
            if (SC_EndBoundary > new DateTime(2000, 1, 1))
            {
                AddAttribute(oNodeSchedule, "SC_EndBoundary", SC_EndBoundary.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            else
            {
                AddAttribute(oNodeSchedule, "SC_EndBoundary", "");
            }
            AddAttribute(oNodeSchedule, "SC_RecurEvery", SC_RecurEvery.ToString("0"));
            AddAttribute(oNodeSchedule, "SC_HasEndBoundary", Library.iif(SC_HasEndBoundary, "1", "0"));
            AddAttribute(oNodeSchedule, "SC_OccursOnce", Library.iif(SC_OccursOnce, "1", "0"));
            if (SC_OccursOnceAtTime > new DateTime(2000, 1, 1))
            {
                AddAttribute(oNodeSchedule, "SC_OccursOnceAtTime", SC_OccursOnceAtTime.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            else
            {
                AddAttribute(oNodeSchedule, "SC_OccursOnceAtTime", "");
            }
            AddAttribute(oNodeSchedule, "SC_OccursEveryCounter", SC_OccursEveryCounter.ToString("0"));
            AddAttribute(oNodeSchedule, "SC_OccursEveryUnits", ((int)SC_OccursEveryUnits).ToString("0"));
            if (SC_StartingAt > new DateTime(2000, 1, 1))
            {
                AddAttribute(oNodeSchedule, "SC_StartingAt", SC_StartingAt.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            else
            {
                AddAttribute(oNodeSchedule, "SC_StartingAt", "");
            }
            if (SC_EndingAt > new DateTime(2000, 1, 1))
            {
                AddAttribute(oNodeSchedule, "SC_EndingAt", SC_EndingAt.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            else
            {
                AddAttribute(oNodeSchedule, "SC_EndingAt", "");
            }
            AddAttribute(oNodeSchedule, "WeeekDays", WeeekDays);
            AddAttribute(oNodeSchedule, "OccursDay", OccursDay.ToString());
            AddAttribute(oNodeSchedule, "AC_Path", AC_Path);
            AddAttribute(oNodeSchedule, "AC_Arguments", AC_Arguments);
            AddAttribute(oNodeSchedule, "AC_WorkingDirectory", AC_WorkingDirectory);
            AddAttribute(oNodeSchedule, "Active", Library.iif(Active, "1", "0"));
        }
        /// <summary>
        /// SetNamedItem on the attribute collection replaces an attribute of the same name, so
        /// calling fillXML twice on one element overwrites values instead of duplicating them.
        /// </summary>
        private void AddAttribute(System.Xml.XmlNode oNode, string Name, string Value)
        {
            System.Xml.XmlAttribute oAttr = oNode.OwnerDocument.CreateAttribute(Name);
            oAttr.Value = Value;
            oNode.Attributes.SetNamedItem(oAttr);
        }

        /// <summary>
        /// Read-only; only the two constructors set it, so the name that SetNamedItem and
        /// getNamedItem match on does not change after construction.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
        }
        /// <summary>
        /// True for schedules made by the parameterless constructor until Save runs; false for
        /// those read from XML.
        /// </summary>
        public bool IsNew { get { return _IsNew; } set { _IsNew = value;} }

        private bool _IsNew = true;
        private string _Name = "";
        public string Title = "";
        public string DBServer = "";
        public string DBLoginName = "";
        public string DBPassword = "";
        public string DBDatabase = "";
        public int DBTimeOut = 10;
        public string BKPathLocal = "";
        public string BKPathTarget = "";
        public string BKCredentialDomain = "";
        public string BKCredentialUserName = "";
        public string BKCredentialPassword = "";
        public bool BKCopyFile = false;
        public bool BKRequiresLogin = false;
        public bool BKTargetDynamic = true;
        public bool BKTargetRemove = false;
        public int BKRemoveOlderThan = 30;
        public string BKTagetFilenameFixed = "";
        /// <summary>
        /// With no SC_Frequency attribute this stays 0, OneTimeOccurrence.
        /// </summary>
        public Frequency SC_Frequency;
        public DateTime SC_StartBoundary = new DateTime();
        public DateTime SC_EndBoundary = new DateTime();
        public Int16 SC_RecurEvery = 1;
        public bool SC_HasEndBoundary = false;
        public bool SC_OccursOnce = true;
        public DateTime SC_OccursOnceAtTime = new DateTime();
        public int SC_OccursEveryCounter = 1;
        /// <summary>
        /// Defaults to 0, Hour, which the XML constructor also sets explicitly before reading.
        /// </summary>
        public Units SC_OccursEveryUnits;
        public DateTime SC_StartingAt = new DateTime();
        public DateTime SC_EndingAt = new DateTime();
        public string WeeekDays = "";
        public int OccursDay = 1;
        public string AC_Path = "";
        public string AC_Arguments = "";
        public string AC_WorkingDirectory = "";
        public bool Active = true;
    }
    /// <summary>
    /// One set of database login details; both filling constructors store the server in upper case.
    /// </summary>
    public class eleConnection
    {
        /// <summary>
        /// This is getConnection's fallback when no server matches: every string empty and Default
        /// false.
        /// </summary>
        public eleConnection() { }
        public eleConnection(string DBServer, string DBLoginName, string DBPassword, string DBDatabase) {
            this.DBServer = DBServer.ToUpper();
            this.DBLoginName = DBLoginName;
            this.DBPassword = DBPassword;
            this.DBDatabase = DBDatabase;  
        }
        /// <summary>
        /// Reads only DBServer, DBLoginName, DBPassword, DBDatabase and Default, so the same
        /// attributes on any element give the same result.
        /// </summary>
        public eleConnection(System.Xml.XmlNode oNodeSchedule)
        {
            System.Xml.XmlAttribute oAttr = null;
            oAttr = oNodeSchedule.Attributes["DBServer"]; if (oAttr != null) this.DBServer = oAttr.Value.ToUpper();
            oAttr = oNodeSchedule.Attributes["DBLoginName"]; if (oAttr != null) this.DBLoginName = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["DBPassword"]; if (oAttr != null) this.DBPassword = oAttr.Value;
            oAttr = oNodeSchedule.Attributes["DBDatabase"]; if (oAttr != null) this.DBDatabase = oAttr.Value;
            this.Default = false;
            // This flag is overwritten whenever the entry passes through AddConnection, as every
            // entry Load reads does.
            oAttr = oNodeSchedule.Attributes["Default"]; if (oAttr != null) this.Default = Library.DB_ReadInt(oAttr.Value) == 1;
        }
        /// <summary>
        /// Writes the same five attributes the XML constructor reads, with Default as '1' or '0'.
        /// </summary>
        public void fillXML(System.Xml.XmlNode oNodeSchedule)
        {
            AddAttribute(oNodeSchedule, "DBServer", DBServer);
            AddAttribute(oNodeSchedule, "DBLoginName", DBLoginName);
            AddAttribute(oNodeSchedule, "DBPassword", DBPassword);
            AddAttribute(oNodeSchedule, "DBDatabase", DBDatabase);
            AddAttribute(oNodeSchedule, "Default", Library.iif(Default, "1", "0"));
        }
        private void AddAttribute(System.Xml.XmlNode oNode, string Name, string Value)
        {
            System.Xml.XmlAttribute oAttr = oNode.OwnerDocument.CreateAttribute(Name);
            oAttr.Value = Value;
            oNode.Attributes.SetNamedItem(oAttr);
        }

        /// <summary>
        /// While entries go only through AddConnection, this is set on just the last one added.
        /// </summary>
        public bool Default = false;
        public string DBServer = "";
        public string DBLoginName = "";
        public string DBPassword = "";
        public string DBDatabase = "";
    }
    #endregion
}

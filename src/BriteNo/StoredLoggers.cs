/*
 * Keeps one static StoredLoggers instance whose list of StoredLogger entries, each identified by
 * area, site and logger names, is saved to and read from an XML file with XmlSerializer. Load
 * replaces that instance from the file and then prepares each entry: curve data path and rebuild,
 * next auto-download time and time selection. Store, Add, Remove and LoadAutoDownloadList hold a
 * Monitor lock on whichever instance is current when they run, while the name lookups and address
 * listing iterate without it. StoreLoggerAddress combines lookup, Add and Store, so each address
 * change rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Threading;
using System.IO;
using System.Xml;

namespace BriteNo
{
    /// <summary>
    /// A collection manager of loggers. Stored loggers list addresses and last known time data was selected for.
    /// </summary>
	public class StoredLoggers
	{
        /// <summary>
        /// Starts empty, so lookups and DataSource work before Load runs.
        /// </summary>
        private static StoredLoggers configFile = new StoredLoggers();
        private List< StoredLogger > _Items = null;

        /// <summary>
        /// Returns the live list rather than a copy, so callers see every Add and Remove.
        /// </summary>
        public static List<StoredLogger> DataSource
        {
            get { return configFile._Items; }
        }

        /// <summary>
        /// Opens the logger addresses file to read out any information saved. Should be called at application startup.
        /// </summary>
        public static void Load()
        {
            // Reset first, so a missing file leaves an empty list, and a failed deserialization
            // also leaves this empty instance while the exception propagates.
            configFile = new StoredLoggers();

            // XmlSerializer round-trips the public Items property; _Items is reached only through
            // it.
            XmlSerializer serializer = new XmlSerializer( typeof( StoredLoggers ) );

            if ( File.Exists( ApplicationDefs.LoggerAddressesFileName ) )
            {
                TextReader textReader = new StreamReader( ApplicationDefs.LoggerAddressesFileName );
                XmlTextReader reader = new XmlTextReader( textReader );
                // DTD processing is prohibited and no resolver is set, so the file cannot pull in
                // external entities.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.XmlResolver = null;
                try
                {
                    configFile = (StoredLoggers)serializer.Deserialize( reader );
                }
                finally
                {
                    if ( reader != null )
                        reader.Close();
                    if ( textReader != null )
                        textReader.Close();
                }

                DateTime now = DateTime.Now; // Use same now, so next auto times are proper
                foreach ( StoredLogger logger in configFile.Items )
                {
                    // Reset the path as of now
                    if ( logger.Curves != null )
                    {
                        logger.Curves.RootDataPath = ApplicationOptions.DataPath;
                        // Rebuild the dynamic information
                        logger.Curves.BuildAfterLoad();
                        logger.Curves.ClearModified();
                    }

                    // With a previous run, the next run is computed from that run's time; without
                    // one, it is computed from the shared now.
                    if ( logger.LastAutoDownloadRun != null )
                        logger.NextAutoDownloadRun = logger.GetNextAutoDownload( logger.LastAutoDownloadRun.Value );
                    else
                        logger.NextAutoDownloadRun = logger.GetNextAutoDownload( now );
                    // Runs for every logger, including those with no curves.
                    logger.MoveTimeSelection();
                }
            }
        }

        /// <summary>
        /// Saves loggers to the logger addresses file
        /// </summary>
        public static void Store()
        {
            XmlSerializer serializer = new XmlSerializer( typeof( StoredLoggers ) );
            FileStream writer = null;
            // FileMode.Create truncates an existing file, so a serialization failure can leave it
            // partly written.
            Monitor.Enter( configFile );
            try
            {
                //Open a file for writing
                writer = new FileStream( ApplicationDefs.LoggerAddressesFileName, FileMode.Create, FileAccess.Write );

                //Write the Xml into the file
                serializer.Serialize( writer, configFile );
            }
            finally
            {
                // writer stays null if the FileStream constructor threw; the lock is released in
                // every case.
                if ( writer != null )
                    writer.Close();
                Monitor.Exit( configFile );
            }
        }

        public static void Add( StoredLogger storedLogger )
        {
            Monitor.Enter( configFile );
            try
            {
                configFile._Items.Add( storedLogger );
            }
            finally
            {
                Monitor.Exit( configFile );
            }
        }

        public static void Remove( StoredLogger storedLogger )
        {
            Monitor.Enter( configFile );
            try
            {
                configFile._Items.Remove( storedLogger );
            }
            finally
            {
                Monitor.Exit( configFile );
            }
        }
		public static bool Exists( string area, string site, string logger )
		{
			return getStoredLogger( area, site, logger ) != null;
		}

        /// <summary>
        /// Returns null both for an unknown logger and for a known logger whose Address is null.
        /// </summary>
        public static LoggerAddress LoadLoggerAddress( string area, string site, string logger )
        {
            StoredLogger storedLogger = getStoredLogger( area, site, logger );
            if ( storedLogger == null )
                return null;
            return storedLogger.Address;
        }

        public static void StoreLoggerAddress( string area, string site, string logger, LoggerAddress address )
        {
            StoredLogger storedLogger = getStoredLogger( area, site, logger );
            if ( storedLogger == null )
            {
                // A missing entry is created and added before the address is set, and Store then
                // writes the whole file.
                storedLogger = new StoredLogger( area, site, logger );
                Add( storedLogger );
            }
            storedLogger.Address = address;
            Store();
        }

        /// <summary>
        /// Matches the exact runtime type, so subclasses of addressType are excluded, and keeps the
        /// first of any Equals-equal addresses. For example, three loggers holding two equal
        /// addresses give two results.
        /// </summary>
        public static LoggerAddress[] LoadLoggerAddressList( Type addressType )
        {
            List<LoggerAddress> addresses = new List<LoggerAddress>();
            foreach ( StoredLogger logger in configFile._Items )
            {
                if ( logger.Address != null && logger.Address.GetType() == addressType )
                {
                    if ( !AddressExistsInList( addresses, logger.Address ) )
                        addresses.Add( logger.Address );
                }
            }
            return addresses.ToArray();
        }

        /// <summary>
        /// Linear scan using LoggerAddress.Equals, so building the list is quadratic in the number
        /// of loggers.
        /// </summary>
        private static bool AddressExistsInList( List<LoggerAddress> aList, LoggerAddress aLoggerAddress )
        {
            foreach ( LoggerAddress existing in aList )
            {
                if ( existing.Equals( aLoggerAddress ) )
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a snapshot array of loggers with auto-download settings, taken under the lock so
        /// later list changes do not affect it.
        /// </summary>
        public static StoredLogger[] LoadAutoDownloadList()
        {
            List< StoredLogger > list = new List< StoredLogger >();
            Monitor.Enter( configFile ); // Iterate list must lock it
            try
            {
                foreach ( StoredLogger logger in configFile._Items )
                {
                    if ( logger.AutoDownloadSettings != null )
                        list.Add( logger );
                }
            }
            finally
            {
                Monitor.Exit( configFile );
            }
            return list.ToArray();
        }

		/// <summary>
		/// XmlSerializer requires this public parameterless constructor; Load replaces the empty
		/// list when it reads the file.
		/// </summary>
		public StoredLoggers()
		{
            _Items = new List< StoredLogger >();
		}

        public List< StoredLogger > Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

		/// <summary>
		/// Uses ordinal string equality on all three names and returns the first match; null names
		/// match only null.
		/// </summary>
		private static StoredLogger getStoredLogger( string area, string site, string logger )
		{
            foreach ( StoredLogger loggerWrapper in configFile._Items )
            {
                if ( loggerWrapper.Area == area && loggerWrapper.Site == site && loggerWrapper.Logger == logger )
                    return loggerWrapper;
            }
            return null;
		}
	}
}

using System.IO;
using System.Text;

namespace BriteNo
{
    /// <summary>
    /// Contains the actual selected SL
    /// </summary>
    public static class LoggerSelection
    {
        /// <summary>
        /// This is one selection shared by the whole application. Select replaces all five values
        /// together.
        /// </summary>
        private static string _Area;
        private static string _Site;
        private static string _Logger;
        private static string _Channel;
        private static bool _SelectedChannel;      

        /// <summary>
        /// Gets the Area.
        /// </summary>
        public static string Area
        {
            get { return _Area; }
        }

        /// <summary>
        /// Gets the Site.
        /// </summary>
        public static string Site
        {
            get { return _Site; }
        }

        /// <summary>
        /// Gets the Logger.
        /// </summary>
        public static string Logger
        {
            get { return _Logger; }
        }

        /// <summary>
        /// Gets the channel.
        /// </summary>
        public static string Channel
        {
            get { return _Channel; }
        }

        /// <summary>
        /// Gets a value indicating whether [selected channel].
        /// </summary>
        public static bool SelectedChannel
        {
            get { return _SelectedChannel; }
        }

        /// <summary>
        /// Selects the specified area, site and logger.
        /// </summary>
        /// <param name="aArea">The area.</param>
        /// <param name="aSite">The site.</param>
        /// <param name="aLogger">The logger.</param>
        /// <param name="aChannel">The channel.</param>
        /// <param name="aSelectedChannel">if set to <c>true</c> [selected channel].</param>
        public static void Select(string aArea, string aSite, string aLogger, string aChannel, bool aSelectedChannel)
        {
            _Area = aArea;
            _Site = aSite;
            _Logger = aLogger;
            _Channel = aChannel;
            _SelectedChannel = aSelectedChannel;
        }

        /// <summary>
        /// Gets Area/Site/Logger Path. 
        /// </summary>
        /// <param name="aWithDataPath">set true to get the path separated with directory separator char and prepended with
        /// <see cref="ApplicationOptions.DataPath"/> in front; set false to get instant SL path separated with '/'.</param>
        /// <param name="aWithChannel">Append also <see cref="Channel"/> information.</param>
        /// <returns>path.</returns>
        public static string GetPath(bool aWithDataPath, bool aWithChannel)
        {
            // Without the data path the result looks like "A/S/L/C". With it, the platform
            // directory separator is used instead.
            var separator = aWithDataPath ? Path.DirectorySeparatorChar : '/';

            string path = "";
            // Building stops at the first null level. A null Area gives an empty relative path,
            // and a null Site gives the Area alone.
            if (_Area != null)
            {
                path = _Area;
                if (_Site != null)
                {
                    path += separator + _Site;
                    if (_Logger != null)
                    {
                        path += separator + _Logger;
                        // The channel is appended only for non-data paths, and only when
                        // aWithChannel is set. Data paths never include it.
                        if(_Channel != null && !aWithDataPath)
                        {
                            if(aWithChannel)
                                path += separator + _Channel;
                        }
                    }
                }
            }

            // The relative part is appended under DataPath, so an empty selection yields DataPath
            // itself.
            if (aWithDataPath)
                path = Path.Combine(ApplicationOptions.DataPath, path);

            return path;
        }

        /// <summary>
        /// Gets Area/Site/Logger Path from given <see cref="FrameChannelList.RowChannel"/>. 
        /// </summary>
        /// <param name="aWithDataPath">set true to get the path separated with directory separator char and prepended with
        /// <see cref="ApplicationOptions.DataPath"/> in front; set false to get instant SL path separated with '/'.</param>
        /// <param name="aWithChannel">Append also Channel information of the referenced row, if path is not used for data.</param>
        /// <param name="row">referenced row.</param>
        /// <returns>path.</returns>
        public static string GetPath(bool aWithDataPath, bool aWithChannel, FrameChannelList.RowChannel row)
        {
            var separator = aWithDataPath ? Path.DirectorySeparatorChar : '/';

            // Applies the same rules as the overload above, but takes the parts from the given row
            // instead of the current selection.
            var path = new StringBuilder(50);
            if (row.Area != null)
            {
                path.Append(row.Area);
                if (row.Site != null)
                {
                    path.Append(separator);
                    path.Append(row.Site);
                    if (row.LoggerID != null)
                    {
                        path.Append(separator);
                        path.Append(row.LoggerID);
                        if (row.Channel != null && !aWithDataPath)
                        {
                            if (aWithChannel)
                            {
                                path.Append(separator);
                                path.Append(row.Channel);
                            }
                        }
                    }
                }
            }

            if (aWithDataPath)
                return Path.Combine(ApplicationOptions.DataPath, path.ToString());
            else
                return path.ToString();
        }
    }
}

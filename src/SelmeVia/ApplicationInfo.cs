	/*
	 * Gives read-only facts about the executing assembly and folders derived from them. Each
	 * property computes its value on the first read that finds its backing field null, stores it,
	 * and returns the stored value afterwards. CommonDataPath and UsersDataPath append
	 * ApplicationName to a system folder, so both depend on the assembly's title attribute being
	 * present.
	 */
	namespace SelmeVia
	{

		#region Using

		using System;
		using System.IO;
		using System.Management;
		using System.Reflection;
		using System.Security.Permissions;
		using System.Xml.Serialization;

		#endregion

		/// <summary>
		/// Information about application
		/// </summary>
		public static class ApplicationInfo
		{
				/// <summary>
				/// Returns Application name
				/// </summary>
				public static string ApplicationName
				{
						get
						{
								if ( _ApplicationName == null )
								{
										Assembly assembly = Assembly.GetExecutingAssembly();
										// With no title attribute the lookup yields null and
										// reading Title throws; a null Title leaves the field
										// null, so the lookup repeats on later reads.
										AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute( assembly, typeof( AssemblyTitleAttribute ) );
										_ApplicationName = title.Title;
								}
								return _ApplicationName;
						}
				}
				private static string _ApplicationName;

				/// <summary>
				/// Returns Application directory
				/// </summary>
				public static string ApplicationDirectory
				{
						get
						{
								if ( _ApplicationDirectory == null )
								{
										// The directory holding the executing assembly's file,
										// from its Location.
										_ApplicationDirectory = System.IO.Path.GetDirectoryName( System.Reflection.Assembly.GetExecutingAssembly().Location );
								}
								return _ApplicationDirectory;
						}
				}
				private static string _ApplicationDirectory;

				/// <summary>
				/// Returns Copmany name
				/// </summary>
				public static string CompanyName
				{
						get
						{
								if ( _CompanyName == null )
								{
										Assembly assembly = Assembly.GetExecutingAssembly();
										// As with the title, a missing company attribute makes
										// this lookup null and reading Company throws.
										AssemblyCompanyAttribute title = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute( assembly, typeof( AssemblyCompanyAttribute ) );
										_CompanyName = title.Company;
								}
								return _CompanyName;
						}
				}
				private static string _CompanyName;

				/// <summary>
				/// Returns Software version
				/// </summary>
				public static Version Version
				{
						get
						{
								if ( _Version == null )
								{
										Assembly assembly = Assembly.GetExecutingAssembly();
										AssemblyName assemblyName = assembly.GetName();
										// The version recorded in the assembly name, that is the
										// assembly version.
										_Version = assemblyName.Version;
								}
								return _Version;
						}
				}
				private static Version _Version;

				/// <summary>
				/// Returns path for Common data
				/// </summary>
				public static string CommonDataPath
				{
						get
						{
								if ( _CommonDataPath == null )
								{
										// The machine-wide application data folder plus the title,
										// e.g. a title "Tool" gives that folder joined with
										// "Tool".
										_CommonDataPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.CommonApplicationData ), ApplicationName );
								}
								return _CommonDataPath;
						}
				}
				private static string _CommonDataPath;

				/// <summary>
				/// Returns path for User data
				/// </summary>
				public static string UsersDataPath
				{
						get
						{
								if ( _UsersDataPath == null )
								{
										// Same pattern under the current user's application data
										// folder, so each user gets a separate directory.
										_UsersDataPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), ApplicationName );
								}
								return _UsersDataPath;
						}
				}
				private static string _UsersDataPath;

		}
}

using System.IO;
using SQLite;
using Windows.Storage;

namespace Storage
{
	/// <summary>
	/// the connection to the database file in the app's local folder
	/// </summary>
	public class GymLogConnection : SQLiteAsyncConnection
	{
		/// <summary>
		/// Changing this name makes the app open a different database file.
		/// </summary>
		public const string DB_FILE_NAME = "GymLog.sqlite";

		public GymLogConnection()
			: base(Path.Combine(ApplicationData.Current.LocalFolder.Path, DB_FILE_NAME))
		{
		}
	}
}

/*
 * Holds the fixed status texts for the application and for each stage of a project's life, as
 * string constants in two nested classes. Only the autosave status is built at run time, from a
 * time string the caller supplies.
 */
namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	public class Messages
	{
		public Messages()
		{
		}

		public class ApplicationStatus
		{
			public const string READY = "Ready";
		}

		public class ProjectStatus
		{
			public const string UNSTARTED = "Project: Ready";
			public const string RUNNING = "Project: Running...";
			/// <summary>
			/// Inserts the time text exactly as given, so "10:15" yields "Project: Running
			/// (Autosaved at 10:15)...". A null time concatenates as an empty string, giving
			/// "(Autosaved at )".
			/// </summary>
			public static string getAutoSavedStatus(string time)
			{
				return "Project: Running (Autosaved at " + time + ")...";
			}
			public const string PAUSED = "Project: Paused";
			public const string STOPPED = "Project: Stopped";
			public const string COMPLETED = "Project: Completed!";
			public const string RESTARTED = "Project: Restarted";
			public const string RESTARTED_ALL = "Project: Restarted All";
			public const string UPDATED = "Project: Properties Updated";
			public const string AUTOSAVING = "Autosaving project, please wait...";
			public const string OPENING = "Opening project, please wait...";
			public const string SAVING = "Saving project, please wait...";
			public const string CLOSING = "Closing project, please wait...";
			public const string UPDATING_CONNECTION = "Updating connections, please wait...";
			public const string OPEN_ERROR = "Unable to open the file.";
		}
	}
}

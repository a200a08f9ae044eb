using System;

namespace Crawler
{
	public class UserFolders
	{
		/// <summary>
		/// The folder under which the default save folder of a project lies: the user's documents.
		/// </summary>
		internal static string GetDocumentsFolder()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}
	}
}

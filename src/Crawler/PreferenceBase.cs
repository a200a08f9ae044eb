using System;

namespace Crawler
{
	/// <summary>
	/// Common base of the project's preference objects, which are stored with the project.
	/// </summary>
	[Serializable]
	public abstract class PreferenceBase
	{
	}
}

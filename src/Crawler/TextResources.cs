/*
 * Holds one read-only string, computed once when the type is first used, that DefaultSaveDirectory
 * appends to the save path.
 */
using System.Windows.Forms;

namespace Crawler
{
	internal sealed class TextResources
	{
        public static readonly string Text = Velrinia.Application.WebSpiderFamily.UserInterface.Model.ProxyServerOptions.DecryptString(600299255, 5);
    }
}

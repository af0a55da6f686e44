/*
 * Shows a confirmation dialog with the caller's command followed by Cancel; the caller's action
 * runs only through that command's Invoked handler.
 */
using System.Threading.Tasks;
using Windows.UI.Popups;

namespace Common.Utils
{
    public static class MessageDialogHelper
    {
        /// <summary>
        /// confirmation: the given command and a cancel
        /// </summary>
        public static async Task ShowDialogAsync(string title, string content, IUICommand command)
        {
            var dialog = new MessageDialog(content, title);
            dialog.Commands.Add(command);
            dialog.Commands.Add(new UICommand("Cancel"));
            await dialog.ShowAsync();
        }
    }
}

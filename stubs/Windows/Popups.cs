// Windows Runtime stand-in (the phone's platform): only the members GYMm calls.
// ShowAsync prints the dialog, then invokes on the dispatcher the handler of the command whose
// label ChosenLabel names (unset or not found: the first command, as the default key would).
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Windows.UI.Popups
{
    public delegate void UICommandInvokedHandler(IUICommand command);

    public interface IUICommand
    {
        string Label { get; }
        UICommandInvokedHandler Invoked { get; }
    }

    public class UICommand : IUICommand
    {
        public UICommand(string label, UICommandInvokedHandler action = null)
        {
            Label = label;
            Invoked = action;
        }

        public string Label { get; private set; }
        public UICommandInvokedHandler Invoked { get; private set; }
    }

    public sealed class MessageDialog
    {
        /// <summary>The label of the command the user taps; set by a test or a run.</summary>
        public static string ChosenLabel { get; set; }

        public MessageDialog(string content, string title = "")
        {
            Content = content;
            Title = title;
        }

        public string Content { get; private set; }
        public string Title { get; private set; }
        public IList<IUICommand> Commands { get; } = new List<IUICommand>();

        public Task<IUICommand> ShowAsync()
        {
            global::System.Console.WriteLine("dialog: " + Title + " | " + Content + " | " + string.Join(", ", Commands.Select(x => x.Label)));
            var chosen = Commands.FirstOrDefault(x => x.Label == ChosenLabel) ?? Commands.FirstOrDefault();
            if (chosen != null && chosen.Invoked != null)
                SynchronizationContext.Current.Post(_ => chosen.Invoked(chosen), null);
            return Task.FromResult(chosen);
        }
    }
}

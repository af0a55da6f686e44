// Windows Runtime stand-in (the phone's platform): only the members GYMm calls.
// A composed mail is written into outbox/ in the local folder (message.txt and each attachment),
// and a launched address is printed, where the phone would open the mail and store apps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace Windows.ApplicationModel.Email
{
    public sealed class EmailRecipient
    {
        public EmailRecipient(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }

    public sealed class EmailAttachment
    {
        public EmailAttachment(string fileName, RandomAccessStreamReference data)
        {
            FileName = fileName;
            Data = data;
        }

        public string FileName { get; private set; }
        public RandomAccessStreamReference Data { get; private set; }
    }

    public sealed class EmailMessage
    {
        public string Body { get; set; }
        public IList<EmailAttachment> Attachments { get; } = new List<EmailAttachment>();
        public IList<EmailRecipient> To { get; } = new List<EmailRecipient>();
    }

    public static class EmailManager
    {
        public static Task ShowComposeNewEmailAsync(EmailMessage message)
        {
            var folder = Path.Combine(ApplicationData.Current.LocalFolder.Path, "outbox", DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff"));
            Directory.CreateDirectory(folder);
            var to = string.Join(", ", message.To.Select(x => x.Address));
            File.WriteAllText(Path.Combine(folder, "message.txt"), "To: " + to + Environment.NewLine + Environment.NewLine + message.Body);
            foreach (var attachment in message.Attachments)
                File.WriteAllBytes(Path.Combine(folder, attachment.FileName), ((MemoryStream)attachment.Data.Stream.AsStream()).ToArray());
            Console.WriteLine("mail composed to " + to + ": " + folder);
            return Task.CompletedTask;
        }
    }
}

namespace Windows.System
{
    public static class Launcher
    {
        /// <summary>
        /// Reports success for every address, whereas Windows returns false when no app could be
        /// launched.
        /// </summary>
        public static Task<bool> LaunchUriAsync(Uri uri)
        {
            Console.WriteLine("address launched: " + uri);
            return Task.FromResult(true);
        }
    }
}

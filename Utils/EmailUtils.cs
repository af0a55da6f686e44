/*
 * Opens the system email compose window with a body, an optional attachment and an optional
 * recipient. The stream overload wraps the stream in a RandomAccessStreamReference and passes
 * everything on to the reference overload, which builds the message.
 */
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel.Email;
using Windows.Storage.Streams;

namespace GYMm.Utils
{
    public class EmailUtils
    {
        public static async Task ShowComposeNewEmailAsync(IRandomAccessStream stream, string filename, string messageBody, string emailTo = null)
        {
            await ShowComposeNewEmailAsync(RandomAccessStreamReference.CreateFromStream(stream), filename, messageBody, emailTo);
        }

        public static async Task ShowComposeNewEmailAsync(RandomAccessStreamReference stream, string filename, string messageBody, string emailTo = null)
        {
            var emailMessage = new EmailMessage();
            emailMessage.Body = messageBody;

            // With a null stream no attachment is added and filename goes unused.
            if (stream != null)
            {
                var attachment = new EmailAttachment(filename, stream);
                emailMessage.Attachments.Add(attachment);
            }



            // A null emailTo leaves the To list empty for the user to fill in.
            if (emailTo != null)
            {
                var emailRecipient = new EmailRecipient(emailTo);
                emailMessage.To.Add(emailRecipient);
            }

            // This call only shows the compose window; the user sends the message.
            await EmailManager.ShowComposeNewEmailAsync(emailMessage);
        }

    }
}

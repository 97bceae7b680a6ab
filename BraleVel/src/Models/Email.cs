/*
 * Holds an email's recipient, copy, subject and body as plain strings.
 */
namespace BraleVel.Models
{
    public class Email
    {
        public string to { get; set; }
        public string cc { get; set; }
        public string subject { get; set; }
        public string email_body { get; set; }
    }
}

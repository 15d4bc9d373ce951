// Stand-in for Outlook's interop assembly (Microsoft.Office.Interop.Outlook), because Outlook is not
// on these machines. It serves the mailbox folder named by the environment variable OUTLOOK_MAILBOX:
// every folder on disk is a MAPIFolder and every file a MailItem whose HTMLBody is the file's text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Outlook
{
    public class Application
    {
        private readonly string mailbox = Environment.GetEnvironmentVariable("OUTLOOK_MAILBOX");

        // Throws as the real one does where Outlook is missing.
        public Application()
        {
            if (string.IsNullOrEmpty(mailbox) || !Directory.Exists(mailbox))
                throw new COMException("Outlook is not available: OUTLOOK_MAILBOX names no folder.");
        }

        public NameSpace GetNamespace(string type)
        {
            return new NameSpace { Folders = { new MAPIFolder(mailbox) } };
        }
    }

    public class NameSpace
    {
        public Folders Folders { get; } = new Folders();
    }

    public class Folders : List<MAPIFolder> { }

    public class Items : List<object> { }

    public class MAPIFolder
    {
        public Folders Folders { get; } = new Folders();
        public Items Items { get; } = new Items();

        internal MAPIFolder(string path)
        {
            foreach (string folder in Directory.GetDirectories(path).OrderBy(name => name))
                Folders.Add(new MAPIFolder(folder));
            foreach (string file in Directory.GetFiles(path).OrderBy(name => name))
                Items.Add(new MailItem(file));
        }
    }

    public class MailItem
    {
        public string HTMLBody { get; }
        public string Body { get; }

        internal MailItem(string file)
        {
            HTMLBody = File.ReadAllText(file);
            Body = Regex.Replace(HTMLBody, "<[^>]*>", "");
        }
    }
}

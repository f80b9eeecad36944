/*
 * The application's event log: Message records an entry with its time and raises MessageEvent;
 * Flush appends the recorded entries to a text file and forgets them.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Alderix.Core
{
    public enum MessageType
    {
        Info,
        Warning,
        Error
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageType MessageType { get; set; }
        public string Message { get; set; }
        public Exception Exception { get; set; }
    }

    public static class EventLog
    {
        private static readonly List<string> entries = new List<string>();

        public static event EventHandler<MessageEventArgs> MessageEvent;

        public static void Message(string text, MessageType type, Exception exception)
        {
            lock (entries)
            {
                entries.Add(String.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}", DateTime.Now, type, text, exception?.Message));
            }
            MessageEvent?.Invoke(null, new MessageEventArgs { MessageType = type, Message = text, Exception = exception });
        }

        public static void Flush(string path)
        {
            lock (entries)
            {
                File.AppendAllLines(path, entries);
                entries.Clear();
            }
        }
    }
}

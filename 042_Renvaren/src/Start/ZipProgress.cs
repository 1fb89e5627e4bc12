using System;
using Ionic.Zip;

namespace Start
{
    /// <summary>
    /// What the Ionic.Zip build this code was written for adds to DotNetZip 1.16.0: progress events
    /// that carry a message for the progress panel (type Info, the text in ArchiveName), and one
    /// count of the entries done for any kind of progress event.
    /// </summary>
    internal static class ZipProgress
    {
        public const ZipProgressEventType Info = (ZipProgressEventType)(-1);

        /// <summary>
        /// A progress event of the given type (DotNetZip's event classes have no public constructor).
        /// </summary>
        public static ExtractProgressEventArgs Event(string info, ZipProgressEventType type = Info)
        {
            var e = (ExtractProgressEventArgs)Activator.CreateInstance(typeof(ExtractProgressEventArgs), true);
            e.EventType = type;
            e.ArchiveName = info;
            return e;
        }

        public static int EntriesProcessed(ZipProgressEventArgs e)
        {
            if (e is ExtractProgressEventArgs)
                return ((ExtractProgressEventArgs)e).EntriesExtracted;
            if (e is SaveProgressEventArgs)
                return ((SaveProgressEventArgs)e).EntriesSaved;
            return 0;
        }
    }
}

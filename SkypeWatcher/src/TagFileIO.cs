/*
 * Reads a tag by loading the whole file into a byte array and parsing it from an in-memory stream,
 * and saves a tag by serializing it first and then overwriting the file. Load failures are traced
 * and give back the default value, while save failures are traced and passed on to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using ID3v2NameSpace;

internal static partial class TagFileIO
{
    internal static ID3Tag LoadTag(string path)
    {
        // Stays at its default value when opening, reading or parsing throws, so callers must
        // check the result.
        var tag = default(ID3Tag);
        try
        {
            var file = new FileStream(path, FileMode.Open, FileAccess.Read);
            try
            {
                var buffer = new byte[file.Length];
                file.Read(buffer, 0, (int) file.Length);

                using (var memory = new MemoryStream(buffer))
                {
                    tag = ParseTag(memory);
                }
            }
            finally
            {
                file.Dispose();
            }
        }
        catch (Exception ex)
        {
            Trace.TraceInformation(ca.sn(-269301360) + ex.Source + ca.sn(-269301334) + ex.Message);
        }

        return tag;
    }

    internal static void SaveTag(ID3Tag tag, string path)
    {
        try
        {
            // The tag is serialized before FileMode.Create truncates an existing file; a failed
            // write can still leave it empty or partial, and is rethrown to the caller.
            var memory = SerializeTag(tag);
            var file = new FileStream(path, FileMode.Create);
            try
            {
                // GetBuffer exposes the stream's whole backing array, which can be longer than the
                // data, so only Length bytes are written.
                file.Write(memory.GetBuffer(), 0, (int) memory.Length);
                file.Flush();
            }
            finally
            {
                file.Dispose();
            }
        }
        catch (Exception ex)
        {
            Trace.TraceInformation(ca.sn(-269301298) + ex.Source + ca.sn(-269301334) + ex.Message);
            throw;
        }
    }
}

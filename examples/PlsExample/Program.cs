using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Script.Serialization;
using SkypeSecurityExtra.Basics;

// A PLS arrives, its sss JSON becomes an SSS again and is compared with the stored SSS.
internal static class Program
{
    private static byte[] Serialize(object value)
    {
        using (var ms = new MemoryStream())
        {
            new BinaryFormatter().Serialize(ms, value);
            return ms.ToArray();
        }
    }

    private static void Main()
    {
        var json = new JavaScriptSerializer();
        var stored = new SSS { PI = "iv", PR = "key", h = "hash", mc = "m1;m2" };
        var sent = new SSS { PI = "iv", PR = "key", h = "hash", mc = "m2;m3" };
        // a holds the JSON string serialized by BinaryFormatter, which PLS reads back as sss.
        var pls = new PLS { i = Guid.NewGuid(), a = Serialize(json.Serialize(sent)) };

        var arrived = (PLS) new BinaryFormatter().Deserialize(new MemoryStream(Serialize(pls)));
        Console.WriteLine("sss: " + arrived.sss);
        // Prints True: h, PI and PR match, and the mc lists share m2.
        Console.WriteLine("equal to stored: " + json.Deserialize<SSS>(arrived.sss).IsEqualWith(stored));
    }
}

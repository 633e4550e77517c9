using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SkypeSecurityExtra.Basics;
using Xunit;

public class SecurityExtraTests
{
    [Serializable]
    private sealed class Probe : System.Runtime.Serialization.IDeserializationCallback
    {
        /// <summary>
        /// Static so the test can still read it after deserialization has finished. It is set only
        /// if a Probe was rebuilt.
        /// </summary>
        public static bool Read;
        public void OnDeserialization(object sender) { Read = true; }
    }

    /// <summary>
    /// Equal needs the same h, PI and PR and at least one shared entry in the semicolon lists.
    /// "m3;m2" shares m2; "m3;m4" shares nothing.
    /// </summary>
    [Theory]
    [InlineData("h", "iv", "key", "m3;m2", true)]
    [InlineData("h", "iv", "key", "m3;m4", false)]
    [InlineData("x", "iv", "key", "m1", false)]
    [InlineData("h", "x", "key", "m1", false)]
    [InlineData("h", "iv", "x", "m1", false)]
    public void IsEqualWith_NeedsSameHashKeysAndOneSharedMask(string h, string pi, string pr, string mc, bool equal)
    {
        var stored = new SSS { h = "h", PI = "iv", PR = "key", mc = "m1;m2" };
        Assert.Equal(equal, stored.IsEqualWith(new SSS { h = h, PI = pi, PR = pr, mc = mc }));
    }

    private static byte[] Serialize(object value)
    {
        var ms = new MemoryStream();
        new BinaryFormatter().Serialize(ms, value);
        return ms.ToArray();
    }

    [Fact]
    public void Pls_ReadsOnlyAPlainStringOutOfA()
    {
        var withString = new PLS { a = Serialize("{\"h\":\"h\"}") };
        var withOther = new PLS { a = Serialize(new Probe()) };

        Assert.Equal("{\"h\":\"h\"}", ((PLS) new BinaryFormatter().Deserialize(new MemoryStream(Serialize(withString)))).sss);
        Assert.Null(((PLS) new BinaryFormatter().Deserialize(new MemoryStream(Serialize(withOther)))).sss);
        // Stays false, so the object in a was never deserialized.
        Assert.False(Probe.Read);
    }
}

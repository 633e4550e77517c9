using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.IO;
namespace SkypeSecurityExtra.Basics{
  [Serializable]
  public struct SSS
  {
    public string PI;
    public string PR;
    public string mc;
    /// <summary>
    /// challenge for sender to read reply of receiver, plain text
    /// </summary>
    public string h;
    /// <summary>
    /// This is here for comparison of two objects of this type - SSS and SSS. From SSS received from interface, and from SSS stored I assume that if Initialization vector, public key and "hash" (readed from their certificate) of both are same, it is enough
    /// UPD. nevermind, decided to add mask checking
    /// </summary>
    /// <param name="sc">Whatever</param>
    public bool IsEqualWith(SSS sc) {
      if (h != sc.h || PI != sc.PI || PR != sc.PR)
        return false;
      // Masks are ';'-separated lists, and one shared entry is enough, so "a;b" matches "b;c".
      // Both mc values must be non-null. An empty mc splits into one empty entry, so two empty
      // masks match.
      string[] masks0=mc.Split(';');
      string[] masks1 = sc.mc.Split(';');
      for (int i=0;i<masks0.Length;i++) {
        for (int j=0;j<masks1.Length;j++) {
          if (masks0[i] == masks1[j])
            return true;
        }
      }
      return false;
    }

  }
  /// <summary>
  /// Personal Link Structure
  /// This is a structure, that processes all of the necessary information for personal link establishment
  /// </summary>
  [Serializable]
  public struct PLS : IDeserializationCallback
  {
    /// <summary>
    /// This is a good option to choose your owns settings for programs that use this library (yeah, it is a huge question about whether this BELONGS TO THE LIBRARYS core union, but fuck it)
    /// </summary>
    public Guid i;
    /// <summary>
    /// true - it is encrypted by certain public key; false - by symmetrical key
    /// </summary>
    public bool f;
    /// <summary>
    /// Here we store SSS json string serialized as byte[]
    /// </summary>
    public byte[] a;
    [NonSerialized]
    /// <summary>
    /// Json serialised SSS, can be later DESERIALIZED into SSS type
    /// </summary>
    public string sss;
    /// <summary>
    /// Public key
    /// </summary>
    public byte[] p;
    void IDeserializationCallback.OnDeserialization(Object sender) {
      BinaryFormatter binaryFormatter = new BinaryFormatter();
      binaryFormatter.Binder = new StringOnlyBinder();
      // a must not be null, because the stream is built before the try and its exception is not
      // caught here.
      MemoryStream ms = new MemoryStream(a);
      // Any failure, including a type the binder rejects, is swallowed and leaves sss null.
      try {
        sss = (string)binaryFormatter.Deserialize(ms);
      } catch (Exception) { } finally {
        ms.Close();
      }
    }
  }
  /// <summary>
  /// Lets only plain strings through when reading the embedded SSS text
  /// </summary>
  internal sealed class StringOnlyBinder : SerializationBinder
  {
    public override Type BindToType(string assemblyName, string typeName) {
      // Only the type name is checked; the assembly name is ignored.
      if (typeName == typeof(string).FullName)
        return typeof(string);
      throw new SerializationException("Unexpected type in serialized data: " + typeName);
    }
  }
  [Serializable]
  public struct APS
  {
    public bool Ad;
    public byte[] An; //nickname
    public byte[] Pa; // Passphrase
  }
  [Serializable]
  public struct SPS
  {
    public Guid LD;
    public byte[] Se; //message
    public byte[] Sy; //Symm Key
    public byte[] SV; //Symm Key IV
  }
}

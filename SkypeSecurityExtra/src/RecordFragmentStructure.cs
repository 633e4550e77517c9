namespace SkypeSecurityExtra
{
  //this record stores meta-data for an incoming file, one part ("fragment") of it at a time

  public struct RecordFragmentStructure {
    /// <summary>
    /// filename for record
    /// </summary>
    public string FileName;
    public int PartNumber;
    /// <summary>
    /// size of the "chunk", or the included part of the file
    /// </summary>
    public int ChunkSize;
    public int TotalSize;
    public byte[] RecordBytes;

    public RecordFragmentStructure(string fileName, int partNumber, int chunkSize, int totalSize, byte[] recordBytes) {
      RecordBytes = recordBytes;
      TotalSize = totalSize;
      ChunkSize = chunkSize;
      PartNumber = partNumber;
      FileName = fileName;
    }
  }

}

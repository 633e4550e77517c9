/*
 * Integer codes for selecting a VBR method, with -1 marking none and 0 the default.
 */
namespace SkypeWatcher
{
  public enum myVBRMethod
  {
    VBR_METHOD_NONE = -1,
    VBR_METHOD_DEFAULT = 0,
    VBR_METHOD_OLD = 1,
    VBR_METHOD_NEW = 2,
    VBR_METHOD_MTRH = 3,
    VBR_METHOD_ABR = 4,
  };
}

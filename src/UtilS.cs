using System;

namespace PrilaTix
  {
  public static class UtilS
    {
    //------------------------------------------------------------------------------------------------------------------
    public static string URLEncode(string _data)
      {
      return System.Uri.EscapeDataString (_data);
      }

    //------------------------------------------------------------------------------------------------------------------
    public static int CharCount(string _sourceSTR, char _charToFind)
      {
      // Splitting on the character yields one more part than it has matches: "a/b/c" with '/'
      // gives 3 parts, so 2.
      return _sourceSTR.Split(_charToFind).Length - 1;
      }

    public static string Trim_ProtocolText(string _source)
      {
      if (string.IsNullOrEmpty (_source)) return "";

      // Removes at most one prefix: "//" must match exactly, while the schemes match
      // case-insensitively.
      if (_source.StartsWith ("//"))
        _source = _source.Substring (2);
      
      else if (_source.ToLowerInvariant ().StartsWith ("https://"))
        _source = _source.Substring (8);
      
      else if (_source.ToLowerInvariant ().StartsWith ("http://"))
        _source = _source.Substring (7);

      if (_source.ToLowerInvariant ().StartsWith ("www."))
        _source = _source.Substring (4);

      return _source;
      }
    }
  }

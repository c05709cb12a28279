using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
namespace Bravivia
{
    /// <summary>
    /// Unicode variant that reads into char buffers, which also allows listing keys and sections.
    /// </summary>
    public class IniFile2
    {
    public string path;

    /// <summary>
    /// API Function to read the INI File
    /// </summary>
    /// <param name="lpAppName">INI Category Name</param>
    /// <param name="lpKeyName">Key Name to Read From, can be NULL</param>
    /// <param name="lpDefault">Default Value</param>
    /// <param name="lpReturnString">Returned buffer to receive the String</param> 
    /// <param name="nSize">Length of String to be retrieved</param>
    /// <param name="lpFilename">Filename to read from</param>
    /// <returns></returns>
    [DllImport("KERNEL32.DLL", SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    static extern int GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault,
                                                [In, Out] char[] lpReturnString, int nSize, string lpFilename);
    /// <summary>
    /// API Function to write value to the INI File
    /// </summary>
    /// <param name="lpAppName">INI Category Name</param>
    /// <param name="lpKeyName">Key to Write to, can be NULL</param>
    /// <param name="lpString">Value to Write</param>
    /// <param name="lpFilename">Filename to Write</param>
    /// <returns>non zero if success else 0 </returns>
    [DllImport("KERNEL32.DLL", SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
    static extern int WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, 
                                                string lpFilename);

    public IniFile2(string INIPath)
    {
        path = INIPath;
    }

    public string GetIniFileString(string category, string key)
    {
        string filename = path;
        //Returned string
        char[] tmp = new string(' ', 1024).ToCharArray();

        //Read the INI value
        GetPrivateProfileString(category, key, "", tmp, 1024, filename);

        // The buffer is pre-filled with spaces and the API writes a null-terminated value, so only
        // the text before the first '\0' is kept. At most 1023 characters are returned.
        return new string(tmp).Split('\0')[0];
    }

    public List<string> GetKeys(string category)
    {
        string filename = path;
        // Up to 32768 characters of key names are read.
        char[] returnString = new string(' ', 32768).ToCharArray();
        // A null key makes the API return every key name in the section, each ending in '\0', with
        // one more '\0' after the last.
        GetPrivateProfileString(category, null, null, returnString, 32768, filename);
        List<string> result = new List<string>(new string(returnString).Split('\0'));
        // For "a\0b\0\0" followed by spaces, Split yields a, b, "", and the leftover spaces. The
        // last two are dropped.
        result.RemoveRange(result.Count - 2, 2);
        return result;
    }

    public List<string> GetCategories()
    {
        string filename = path;
        char[] returnString = new string(' ', 65536).ToCharArray();
        // A null section lists every section name in the same '\0'-separated form, up to 65536
        // characters.
        GetPrivateProfileString(null, null, null, returnString, 65536, filename);
        List<string> result = new List<string>(new string(returnString).Split('\0'));
        result.RemoveRange(result.Count - 2, 2);
        return result;
    }
    }


}

/*
 * Reads and writes INI file values through the Windows profile-string functions, with each
 * instance bound to the one file path given to its constructor.
 */
using System.Runtime.InteropServices;
using System.Text;
namespace Bravivia
{
    class IniFile
    {
        public string path; //nama Ini 

                            //deklarasi fungsi Windows (kernel32.dll)
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,
         string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);


        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value) //mennulis nilai ke ini
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

        /// <summary>
        /// Returns "" when the section or key is absent, since "" is passed as the default. The
        /// 255-character buffer holds at most 254 characters of value, so longer values come back
        /// truncated.
        /// </summary>
        public string  IniReadValue(string Section, string Key)//membaca nilai dari ini
        {
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp,
                                            255, this.path);
            return temp.ToString();

        }

    }

}

/*
 * Keeps the program's settings in a text file under the application's ini folder, parsed into
 * capConfig and written back from it. LoadConfig reads the file into strconf and readSetting pulls
 * four [Main] values out with getvalue. saveSetting rebuilds the text from a default template with
 * setvalue. Call LoadConfig before saveSetting so filepath already points into the ini folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace BookDriveEditorPro
{
    public class Configure
    {
        /// <summary>
        /// Parsed settings: two comma-separated lists plus two integers.
        /// </summary>
        public struct ConfigCap
        {
            public string[] SettingName;
            public string[] SettingFile;
            public int LastUseIndex;
            public int Language;
        }
        public ConfigCap capConfig = new ConfigCap();
        /// <summary>
        /// Stays a relative name until LoadConfig first prefixes the ini folder, so an earlier
        /// saveSetting writes to the working directory.
        /// </summary>
        private string filepath = "configure.con";
        private string[] strName = new string[] { };
        private string[] strFile = new string[] { };
        const string sesMain = "[Main]";

        private string strconf;
        private char[] charSeparators = new char[] { ',' };

        public Configure()
        {
        }

        public void LoadConfig()
        {
            string path = Application.StartupPath + "\\ini";
            // The ini folder is prepended to the file name on the first run only.
            if (!filepath.StartsWith(path + "\\"))
            {
                filepath = path + "\\" + filepath;
            }
            strconf = "";
            if (File.Exists(filepath))
            {
                using (StreamReader r = File.OpenText(filepath))
                {
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        strconf = strconf + line + '\n';
                    }
                    r.Close();
                }
                if (strconf != null)
                {
                    readSetting();
                }
            }
            else
            {
                // When the file is missing, capConfig keeps its previous values, which are null
                // arrays on a first run.
                MessageBox.Show("File not found configure.con. " + filepath);
            }
        }
        private void readSetting()
        {
            bool resave = false;
            // Entries are trimmed, e.g. "a, b" gives "a" and "b", so a listed file path opens.
            strName = Array.ConvertAll(getvalue(strconf, sesMain, "SettingName").Split(charSeparators), s => s.Trim());
            strFile = Array.ConvertAll(getvalue(strconf, sesMain, "SettingFile").Split(charSeparators), s => s.Trim());
            capConfig.SettingName = strName;
            // Only the first file entry is checked, and it counts as a bare name if it has no
            // backslash or one at position 0: "book.ini" becomes StartupPath\ini\book.ini, and
            // that expanded path is saved back.
            if (strFile[0].IndexOf("\\") <= 0)
            {
                strFile[0] = Application.StartupPath + "\\ini\\" +  strFile[0];
                resave = true;
            }
            capConfig.SettingFile = strFile;
            // Convert.ToInt32 throws FormatException on an empty or non-numeric value.
            capConfig.LastUseIndex = Convert.ToInt32(getvalue(strconf, sesMain, "LastUseIndex"));
            capConfig.Language = Convert.ToInt32(getvalue(strconf, sesMain, "Language"));

            if (resave)
            {
                saveSetting();
            }
        }

        /// <summary>
        /// Reverses the split-and-trim in readSetting: ["a", " b"] becomes "a, b". A null array or
        /// entry throws.
        /// </summary>
        private string mergeString(string[] strin)
        {
            string str = "";
            for (int i = 0; i < strin.Length; i++)
            {
                str = str + strin[i].Trim();
                if (i < strin.Length - 1)
                {
                    str = str + ", ";
                }
            }
            return str;
        }
        public void saveSetting()
        {
            BookDriveEditorPro.Tools.SettingFile set = new BookDriveEditorPro.Tools.SettingFile();
            // Only the four keys below are carried over from capConfig. Each must appear in the
            // template with '=' and a closing ';'.
            strconf = set.defaultConfig;
            strconf = setvalue(strconf, sesMain, "SettingName", mergeString(capConfig.SettingName));
            strconf = setvalue(strconf, sesMain, "SettingFile", mergeString(capConfig.SettingFile));
            strconf = setvalue(strconf, sesMain, "LastUseIndex", capConfig.LastUseIndex.ToString());
            strconf = setvalue(strconf, sesMain, "Language", capConfig.Language.ToString());
            StreamWriter w = new StreamWriter(filepath);
            w.Write(strconf);
            w.Flush();
            w.Close();
            File.WriteAllText(filepath, strconf);
        }

        /// <summary>
        /// Finds section, then the first later occurrence of param, and takes the text up to the
        /// next ';' with every '=' removed and trimmed: "SettingName = A, B;" gives "A, B". A
        /// missing section or ';' gives a negative index and throws.
        /// </summary>
        private string getvalue(string ini, string section, string param)
        {
            string str = "";
            if (ini.Length > 0)
            {
                int index1 = ini.IndexOf(section);
                int index2 = ini.IndexOf(param, index1);
                int length = index2 + param.Length;
                int eof = ini.IndexOf(";", length);
                int numVal = eof - length;
                str = ini.Substring(length, numVal);
                str = str.Replace("=", "").Trim();
            }
            return str;
        }
        /// <summary>
        /// Replaces the text between the '=' after param and the next ';' with a space and the
        /// value: "Language=0;" with "1" becomes "Language= 1;". The ';' is kept, so getvalue can
        /// still read it.
        /// </summary>
        private string setvalue(string ini, string section, string param, string value)
        {
            if (ini.Length > 0)
            {
                int index1 = ini.IndexOf(section);
                int index2 = ini.IndexOf(param, index1);
                index2 = ini.IndexOf("=", index2);
                int nIndex = index2 + 1;
                int eof = ini.IndexOf(";", nIndex);
                int numVal = eof - nIndex;
                ini = ini.Remove(nIndex, numVal);
                ini = ini.Insert(nIndex, " " + value);
            }
            return ini;
        }
    }
}

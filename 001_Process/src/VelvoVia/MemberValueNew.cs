/*
 * Holds string settings for a temporary path and subdirectory, a destination name, an extension, a
 * file filter and a multi-document format. Destination, temporary path and subdirectory each have
 * a write-only Set property and a separate read-only Get property over the same field, so a value
 * set through one is read back through the other.
 */
using Process.Imaging.Filters;
using Process.Math;
using System.Windows.Forms;

namespace VelvoVia
{
    public class MemberValueNew
    {
        private string m_pathTmp;
        private string m_destFullName;
        private string m_subDirTmp;

        private string m_extension;
        private string m_fileFilter;
        private string m_multiDocFormat;
        public string MultiDocFormat{
            get{return m_multiDocFormat;} set { m_multiDocFormat = value; }
        }
        public string FileFilter
        {
            get { return m_fileFilter; }  set { m_fileFilter = value; }
        }
        public string Extension{
            get { return m_extension; }    set { m_extension = value; }
            }
        
        /// <summary>
        /// Writes m_destFullName, which is read back through GetDesFullName.
        /// </summary>
        public string SetDestFullName
        {
            set { m_destFullName = value; }
        }
        public string GetDesFullName
        {
            get { return m_destFullName; }
        }

        public string SetPathTmp
        {
           set { m_pathTmp  = value; }
        }
        public string GetPathTmp
        {
            get { return m_pathTmp; }
        }
        public string GetSubDirTmp
        {
            get { return m_subDirTmp; }
        }
        public string SetSubDirTmp
        {
            set { m_subDirTmp = value; }
        }

    }
}

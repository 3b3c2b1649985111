/*
 * Loads the folder catalogue into a DataSet. It prefers a cached copy that carries its schema and
 * falls back to the XML source, which is then written back as the cache. Both readers prohibit
 * DTDs and use no resolver. On success m_FolderTree is the second table and Globals.InitDB is set;
 * if both reads fail, m_DS ends null.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BrimeFen {
    class DataAccess {
        public DataSet m_DS;
        public DataTable m_FolderTree;
        string DbFilePath;
        public DataAccess() {
            m_DS = new DataSet();
            DbFilePath = Globals.BaseFolder + "FolderTree.bin";
            // A cache that exists but cannot be read shows an error and then falls back to the
            // XML.
            if ( File.Exists( DbFilePath ) ) { if ( ! ReadFolderTreeFromFile() ) ReadFolderTreeFromXml(); }
            else ReadFolderTreeFromXml();
        }
        private static XmlReaderSettings SafeXmlSettings() {
            return new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        }
        private bool ReadFolderTreeFromFile() {
            try {
                DataSet ds = new DataSet();
                using ( FileStream fs = new FileStream( DbFilePath , FileMode.Open ) )
                using ( XmlReader xr = XmlReader.Create( fs , SafeXmlSettings() ) ) {
                    // ReadSchema restores the schema written by SaveDbFile, and m_DS is replaced
                    // only after a full read, so a failed read leaves the empty DataSet for the
                    // fallback.
                    ds.ReadXml( xr , XmlReadMode.ReadSchema );
                }
                m_DS = ds;
                // Table index 1 is taken as the folder tree, so the file must hold at least two
                // tables.
                m_FolderTree = m_DS.Tables[1];
                Globals.InitDB = true;
                return true;
            } catch ( Exception ex) {
                MessageBox.Show( ex.Message, "Error - שגיאה", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }
        }
        public void ReadFolderTreeFromXml() {
            try {
                using ( XmlReader xr = XmlReader.Create( Globals.BaseFolder + "FolderTree.xml" , SafeXmlSettings() ) ) {
                    m_DS.ReadXml( xr , XmlReadMode.Auto );
                }
                m_FolderTree = m_DS.Tables[1];
                Globals.InitDB = true;
                // Writes the loaded data with its schema so the next start reads the cache;
                // FileMode.Create overwrites any unreadable copy.
                SaveDbFile();
            } catch ( Exception ex ) {
                // A cache that cannot be written leaves the loaded data in place.
                if ( m_FolderTree == null ) m_DS = null;
                MessageBox.Show( ex.Message , "Error - שגיאה" , MessageBoxButtons.OK , MessageBoxIcon.Error );
            }
        }
        public void SaveDbFile() {
            using ( FileStream fs = new FileStream( DbFilePath , FileMode.Create ) )
                m_DS.WriteXml( fs , XmlWriteMode.WriteSchema );
        }
    }
}

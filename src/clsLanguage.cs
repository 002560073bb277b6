/*
 * Holds one static table of localized strings, loaded from Resources\Language.<culture>.resx when
 * Culture is set. getText returns the entry for a key, or the caller's default if the key is
 * absent or nothing is loaded. LanguagesAvailables lists the culture codes found by scanning that
 * folder.
 */
using System;
using System.Windows.Forms;
using System.Collections;

public class clsLanguage
{
    #region "Propiedades"

    static private string _Culture = "";
    static Hashtable oList = new Hashtable();

    static public string Culture
    {
        get
        {            
            return clsLanguage._Culture;
        }
        set
        {
            clsLanguage._Culture = value;
            // Every assignment reloads the file, even when the culture has not changed.
            LoadLanguage();
        }
    }

    #endregion


    #region "Metodos de Clase"

    static private void LoadLanguage()
    {
        string strFilename;

        // The table is cleared before loading, so if the file is missing or unreadable the table
        // stays empty and getText returns the defaults.
        oList.Clear();

        strFilename = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Language." + _Culture + ".resx";

        try
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // With no resolver, the loader does not fetch external DTDs or entities the file
            // refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(strFilename);

            //Obtenemos los datos desde XML            
            System.Xml.XmlNodeList MItems = xmlDoc.SelectNodes("//data");

            // A data element with no name attribute is stored under the key "". A repeated key
            // makes Hashtable.Add throw, and the catch then ends loading with only the entries
            // read so far.
            for (int noti = 0; noti < MItems.Count; noti++)
            {
                System.Xml.XmlAttribute nameAttribute = MItems[noti].Attributes["name"];
                string key = "";

                if (nameAttribute != null)
                {
                    key = nameAttribute.Value;
                }

                if (MItems[noti].ChildNodes.Count > 0)
                {
                    System.Xml.XmlNode valueTag = MItems[noti].SelectSingleNode("value");
                    if (valueTag != null)
                    {
                        oList.Add(key, valueTag.InnerText);
                    }
                }


            }
        }
        catch (Exception)
        {
        }
    }

    static public string getText(string key, string DefaultValue)
    {
        try
        {
            // A missing key makes the Hashtable indexer return null, not throw, so the default is
            // returned.
            object oValue = oList[key];
            if (oValue != null)
                return (string)oValue;
        }
        catch (Exception)
        {
        }

        return DefaultValue;
    }    

    static public string[] LanguagesAvailables()
    {
        string[] files = System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "Resources\\", "Language.*.resx");

        for (int i=0; i<files.Length;i++)
        {
            // Only the file name is kept, so "...\Resources\Language.ES.resx" gives "ES".
            files[i] = System.IO.Path.GetFileName(files[i]).Replace("Language.", "").Replace(".resx", "");
        }

        // The codes come back in whatever order GetFiles lists the files.
        return files;
    }
    #endregion
}

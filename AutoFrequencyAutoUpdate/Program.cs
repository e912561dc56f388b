using System;
using System.Net;
using System.IO;
using System.Windows.Forms;
using AFXMLFullAccess;
using AFLanguage;

namespace AutoFrequencyAutoUpdate
{
    class Program
    {
        static void Main(string[] args)
        {
            // Specification de l'URL de la version en ligne :
            string newVersion = null;
            string xmlUrl = "http://www.vendor-site.example/_autofrequency.php";
            // The language setting is read from the AutoFrequency folder under the user's roaming
            // application data.
            string AutoFrequencyPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\AutoFrequency";
            AFXMLFullAccess.AFXMLFullAccessClass afxmlfullaccessclass = new AFXMLFullAccess.AFXMLFullAccessClass(AutoFrequencyPath);
            string chooseLanguage = afxmlfullaccessclass.GetLanguage();
            string[] AutoUpdateWindow;
            AFLanguage.AFLanguageClass afLanguageClass = new AFLanguage.AFLanguageClass();
            // With no language saved yet, the class keeps its default language, as the Settings window does.
            if (chooseLanguage != "")
                afLanguageClass.chooseLanguage = chooseLanguage;
            // The returned array is read at indexes 0 to 4, so it needs at least five entries.
            AutoUpdateWindow = afLanguageClass.getText("autoupdate");
            Console.WriteLine(AutoUpdateWindow[0] + Application.ProductVersion);
            try
            {
                WebRequest request = WebRequest.Create(xmlUrl);
                Console.WriteLine(AutoUpdateWindow[1]);
                WebResponse response = request.GetResponse();
                // Récupération de la version en ligne :
                StreamReader reader = new StreamReader(response.GetResponseStream());
                // Ecriture dans une variable :
                newVersion = reader.ReadToEnd();
            }
            catch
            {
                // Any request or read failure is treated as having no online version.
                newVersion = null;
            }
            // Versions are compared part by part, so 1.10 is newer than 1.9.0.0; an answer that is
            // no version, such as an error page, counts as no online version.
            Version newVersionValue;
            if (newVersion != null && Version.TryParse(newVersion, out newVersionValue))
            {
                // Si la version en ligne est supérieure à la version actuelle on propose d'aller télécharger la dernière version :
                if (newVersionValue > new Version(Application.ProductVersion))
                {
                    DialogResult rep = MessageBox.Show(AutoUpdateWindow[2], AutoUpdateWindow[3], MessageBoxButtons.YesNo);
                    if (rep == DialogResult.Yes)
                    {
                        System.Diagnostics.Process.Start("http://www.vendor-site.example/downloads.html");
                    }
                }
                else
                {
                    Console.WriteLine(AutoUpdateWindow[4]);
                }
            }
            else
            {
                // A failed check prints the same up-to-date message as a successful one.
                Console.WriteLine(AutoUpdateWindow[4]);
            }
        }
    }
}

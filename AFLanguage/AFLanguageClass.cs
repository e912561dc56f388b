using System;
using System.Collections.Generic;
using System.IO; // reader / streamer
using System.Reflection; // for loading the embedded xml hard-linked resource
using System.Xml; // manager
using System.Windows.Forms; // formulare class

namespace AFLanguage
{
    /// <summary>
    /// Translates Windows Forms windows from per-form, per-language XML files embedded in this
    /// assembly, and writes the same XML layout back out from a live window for translators.
    /// </summary>
    public class AFLanguageClass
    {
        /// <summary>
        /// The order of the values matters: the first one is the default language, and each name's
        /// first three letters pick the resource file.
        /// </summary>
        public enum language { Français , English , Polski};
        
        private string ChooseLanguage;
        public string chooseLanguage { get { return ChooseLanguage; } set { ChooseLanguage = value; } }

        /// <summary>
        /// Starts on the first language of the enum, Français.
        /// </summary>
        public AFLanguageClass()
        {
            // Default, init the variables : the language selection
            chooseLanguage = Enum.GetName(typeof(language), 0);

        }
        
        /// <summary>
        /// Returns the language names in enum order, ready to fill a selection list.
        /// </summary>
        public string[]  LanguagesList()
        {
            return Enum.GetNames(typeof(language));            
        }
        
        private XmlDocument GetInternalXmlFile(string _formName)
        {
            Stream stream;
            XmlDocument dom = new XmlDocument();
            string langSelect;

            // XML embedded resource name : {AssemblyName}.{FormName}.{Language}.xml
            langSelect = _formName + "." + ChooseLanguage.Substring(0,3) + ".xml";
            // The assembly name prefix is not lower-cased, only the form and language part; the
            // lookup is case-sensitive, so embedded file names must keep the form name in lower
            // case.
            langSelect = GetType().Assembly.GetName().Name + "." + langSelect.ToLower();

            // The name is built from the assembly of the runtime type but the stream is read from
            // the executing assembly; both are the assembly holding this class unless a subclass
            // lives elsewhere.
            stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(langSelect);

            // When no resource matches this form and language, null is returned instead of an
            // empty document, and callers must cope with that.
            if (stream != null)
            {
                // Load the stream content to a XMLDocument
                dom.Load(stream);
            }
            else
            {
                // Nothing to load , XMLDocument remain empty
                dom = null;
            }
                    
            return dom;
        }
        
        /// <summary>
        /// Every lookup is the flat path {FormName}/{ControlName}, whatever the nesting depth, so
        /// control names must be unique across the whole form. Controls with no matching element
        /// keep their current text.
        /// </summary>
        public void TranslateForm(ref Form _form)
        {
            XmlDocument xmlDoc;
            string f_classname;
            XmlNode xnFromXml;
            Control ctl;

            xmlDoc = GetInternalXmlFile(_form.Name);
            // GetInternalXmlFile returns null when no resource exists; the form then keeps its texts.
            if (xmlDoc == null)
                return;
            XmlElement root = xmlDoc.DocumentElement;
            
            // Get and update the formular name
            _form.Text = root.GetAttribute("Description");
            
            // Get and update each controls windows found with {RootName}/{ControlName} identifier
            // We use root form name identifier because we can attach more then one windows on the stack

            foreach (Control ctlExplorer in _form.Controls)
            {
                // We ignore control name ending with 'NoTrans' indicator in aim to prevent translation occurs.
                if (ctlExplorer.Name.EndsWith("NoTrans") == false)
                {

                    // The switch uses the exact runtime type name, so a subclass such as a custom
                    // Panel falls to the default branch and its children are not visited.
                    f_classname = ctlExplorer.GetType().Name;
                    // Check specific class object
                    switch (f_classname)
                    {
                        case "TabControl":
                            xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }

                            // Recursion
                            ctl = ctlExplorer;
                            // Children are looked up under the form's name rather than their
                            // container's, matching the flat layout writeXML produces.
                            TranslateChildren(ref ctl, xmlDoc, _form.Name);
                            break;

                        case "GroupBox":
                            xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }

                            // Recursion
                            ctl = ctlExplorer;
                            TranslateChildren(ref ctl, xmlDoc, _form.Name);
                            break;

                        // A Panel has no text of its own to translate; only its children are
                        // visited.
                        case "Panel":
                            // Recursion
                            ctl = ctlExplorer;
                            TranslateChildren(ref ctl, xmlDoc, _form.Name);
                            break;

                        case "ListView":
                            // Caption of each columns
                            ListView Lstview = (ListView)ctlExplorer;
                            
                            for (int i = 0; i < Lstview.Columns.Count; i++)
                            {
                                // Column keys have the index glued to the control name with no
                                // separator, e.g. listView10 for column 0 of listView1, which
                                // looks the same as column 10 of listView1; names ending in digits
                                // can clash.
                                xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name + i);

                                if (xnFromXml != null)
                                {
                                    Lstview.Columns[i].Text = xnFromXml.InnerText;
                                }
                            }

                            // Init list item in listview
                            for (int i = 0; i < Lstview.Items.Count; i++)
                            {
                                // Items use the "item" infix, e.g. listView1item2; writeXML does
                                // not write these, so they must be added to the translation files
                                // by hand.
                                xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name + "item" + i);

                                if (xnFromXml != null)
                                {
                                    Lstview.Items[i].Text = xnFromXml.InnerText;
                                }
                            }

                            break;

                        case "ListBox":
                            // Init list item in listBox
                            ListBox Lstbox = (ListBox)ctlExplorer;
                            
                            for (int i = 0; i < Lstbox.Items.Count; i++)
                            {
                                xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name + i);

                                if (xnFromXml != null)
                                {
                                    // Replacing an item this way puts a plain string in place of
                                    // any object previously stored in the list.
                                    Lstbox.Items[i] = xnFromXml.InnerText;
                                }
                            }

                            break;

                        case "ComboBox":
                            // Init list item in comboBox
                            ComboBox cmbBox = (ComboBox)ctlExplorer;

                            for (int i = 0; i < cmbBox.Items.Count; i++)
                            {
                                xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name + i);

                                if (xnFromXml != null)
                                {
                                    cmbBox.Items[i] = xnFromXml.InnerText;
                                }
                            }

                            break;


                        // Any other control, such as Label, Button or TextBox, only has its Text
                        // replaced.
                        default:

                            xnFromXml = xmlDoc.SelectSingleNode(_form.Name + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }
                            break;

                    }

                }

            }

        }

        /// <summary>
        /// Same rules as TranslateForm for one container's children, adding TabPage, which can only
        /// appear inside a TabControl. _rootName keeps the form name so keys stay flat at every
        /// depth.
        /// </summary>
        private void TranslateChildren(ref Control _control, XmlDocument _xmlDocument, string _rootName)
        {

            string f_classname;
            XmlNode xnFromXml;
            Control ctl;

            foreach (Control ctlExplorer in _control.Controls)
            {
                if (ctlExplorer.Name.EndsWith("NoTrans") == false)
                {

                    f_classname = ctlExplorer.GetType().Name;
                    // Check specific class object
                    switch (f_classname)
                    {
                        case "TabControl":
                            xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }

                            // Recursion
                            ctl = ctlExplorer;
                            TranslateChildren(ref ctl, _xmlDocument, _rootName);
                            break;

                        case "TabPage":
                            xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }

                            // Recursion
                            ctl = ctlExplorer;
                            TranslateChildren(ref ctl, _xmlDocument, _rootName);
                            break;


                        case "GroupBox":
                            xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }

                            // Recursion
                            ctl = ctlExplorer;
                            TranslateChildren(ref ctl, _xmlDocument, _rootName);
                            break;


                        case "Panel":
                            // Recursion
                            ctl = ctlExplorer;
                            TranslateChildren(ref ctl, _xmlDocument, _rootName);
                            break;


                        case "ListView":
                            // Caption of each columns
                            ListView Lstview = (ListView)ctlExplorer;

                            for (int i = 0; i < Lstview.Columns.Count; i++)
                            {
                                xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name + i);

                                if (xnFromXml != null)
                                {
                                    Lstview.Columns[i].Text = xnFromXml.InnerText;
                                }
                            }

                            // Init list item in listview
                            for (int i = 0; i < Lstview.Items.Count; i++)
                            {
                                xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name + "item" + i);

                                if (xnFromXml != null)
                                {
                                    Lstview.Items[i].Text = xnFromXml.InnerText;
                                }
                            }
                            break;


                        case "ListBox":
                            // Init list item in listBox
                            ListBox Lstbox = (ListBox)ctlExplorer;

                            for (int i = 0; i < Lstbox.Items.Count; i++)
                            {
                                xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name + i);

                                if (xnFromXml != null)
                                {
                                    Lstbox.Items[i] = xnFromXml.InnerText;
                                }
                            }
                            break;


                        case "ComboBox":
                            // Init list item in comboBox
                            ComboBox cmbBox = (ComboBox)ctlExplorer;

                            for (int i = 0; i < cmbBox.Items.Count; i++)
                            {
                                xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name + i);

                                if (xnFromXml != null)
                                {
                                    cmbBox.Items[i] = xnFromXml.InnerText;
                                }
                            }
                            break;


                        default:

                            xnFromXml = _xmlDocument.SelectSingleNode(_rootName + "/" + ctlExplorer.Name);

                            if (xnFromXml != null)
                            {
                                ctlExplorer.Text = xnFromXml.InnerText;
                            }
                            break;

                    }

                }

            }

        }
        
        /// <summary>
        /// Returns the text of every child element of the form's file in document order, so callers
        /// index strings by position; reordering elements in the XML shifts every index.
        /// </summary>
        public string[] getText(string _fileName)
        {
            XmlDocument xmlDoc;
            XmlElement root;
            // Starts with one slot, so a root with no child elements still returns a one-element
            // array holding null.
            string[] texts = new string[1];
            int i = 0;

            xmlDoc = GetInternalXmlFile(_fileName);
            // With no resource for this name and language, the one-element array is returned as is.
            if (xmlDoc == null)
                return texts;
            root = xmlDoc.DocumentElement;

            // Casting each child node to XmlElement throws if the root holds comments or stray
            // text between the elements.
            foreach (XmlElement item in root.ChildNodes)
            {
                // Growing by one each pass copies the array every time; fine for small files.
                Array.Resize(ref texts, i + 1);
                texts[i] = item.InnerText;
                i++;
            }

            return texts;
        }

        /// <summary>
        /// Writes the form's current texts to {_path}\{FormName}.xml in the layout the embedded
        /// files use. Returns false on any exception, including bad element names or a failed save,
        /// and the cause is lost.
        /// </summary>
        public bool writeXML(Form _form, string _path)
        {
            // Attention cette function permet le recensement xml d'un contenu de fenetre a des fins de traduction.
            // Le format des fichier de traduction doit ce conformer au module embarqué, a savoir : 
            //      {FormName} : identifi une fenetre, l'attribut Description correspond a sont nom
            //      {ControlName} : identifi un objet sur la fenetre, son element text, le texte afficher
            //      {ControlName}{0,1,2,3,4...} : dans le cas des list-views identifie les columns headers,
            //          meme principe pour les items de la liste predefinie des List Boxes et Combo Boxes.
            //      Les controles de base (TextBox / button / label...) sont traités avec leur "Text".
            //      Les types suivant sont traités a part : ListView/TabControl/TabPage/GroupBox/ListBox/ComboBox/Panel.
            //      Les conteneurs (TabControl, TabPage, GroupBox, Panel) sont parcourus recursivement.
            //      Les controles dont le nom se termine par "NoTrans" sont ignorés.
            // 
            //      Les fonction sont diviser 
            //      GetInternalXmlFile        : extraction du XML interanlise de la fenetre
            //      getText (identifer)       : retourne le contenue du XMl de la fenetre en un tableau indexer
            //      writeXML                  : le xml est serialisé comme recensement depuis une vrai fenetre de projet
            //      writeChildren             : Recursivement vise les contenue de panel, pour ecrire les fenetre embarque et les controles les constituant

            XmlDocument xmlDoc;
            XmlDeclaration xmldecl;
            XmlElement root, child;
            XmlText text;

            string f_classname;

            bool ret;

            try
            {
                // DOM
                xmlDoc = new XmlDocument();
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);

                // Root
                root = xmlDoc.CreateElement(_form.Name);
                // The form caption goes into the Description attribute, which TranslateForm reads
                // back as the window title.
                root.SetAttribute("Description", _form.Text);

                // Insert XML declaration before the root element
                xmlDoc.InsertBefore(xmldecl, xmlDoc.DocumentElement);
                // DocumentElement is still null on the line above, so the declaration is inserted
                // first and the root appended after it.
                xmlDoc.AppendChild(root);
                

                foreach (Control ctlExplorer in _form.Controls)
                {
                    // We ignore control name ending with 'NoTrans' indicator in aim to prevent translation occurs.
                    if (ctlExplorer.Name.EndsWith("NoTrans") == false)
                    {

                        f_classname = ctlExplorer.GetType().Name;
                        // Check specific class object
                        switch (f_classname)
                        {
                            case "TabControl":
                                child = xmlDoc.CreateElement(ctlExplorer.Name);
                                text = xmlDoc.CreateTextNode(ctlExplorer.Text);
                                root.AppendChild(child);
                                child.AppendChild(text);

                                // Peut etre recursif dans un Panel, ou Direct sur la fenetre
                                writeChildren(ctlExplorer, xmlDoc, root);

                                break;
                            case "GroupBox":
                                child = xmlDoc.CreateElement(ctlExplorer.Name);
                                text = xmlDoc.CreateTextNode(ctlExplorer.Text);
                                root.AppendChild(child);
                                child.AppendChild(text);

                                // Peut etre recursif dans un Panel, ou Direct sur la fenetre
                                writeChildren(ctlExplorer, xmlDoc, root);

                                break;
                            case "Panel":
                                // Peut etre recursif dans un Panel, ou Direct sur la fenetre
                                writeChildren(ctlExplorer, xmlDoc, root);
                                break;


                            case "ListView":
                                // Caption of each columns
                                ListView Lstview = (ListView)ctlExplorer;

                                for (int i = 0; i < Lstview.Columns.Count; i++)
                                {
                                    // Same index suffix as TranslateForm reads, e.g. listView10
                                    // for column 0. ListView items themselves are not exported.
                                    child = xmlDoc.CreateElement(ctlExplorer.Name + i);
                                    text = xmlDoc.CreateTextNode(Lstview.Columns[i].Text);
                                    root.AppendChild(child);
                                    child.AppendChild(text);
                                }

                                break;

                            case "ListBox":
                                // Init list item in listBox
                                ListBox Lstbox = (ListBox)ctlExplorer;

                                for (int i = 0; i < Lstbox.Items.Count; i++)
                                {
                                    child = xmlDoc.CreateElement(ctlExplorer.Name + i);
                                    // Items are exported through ToString, so for data-bound or
                                    // object items the text may not be what the user sees.
                                    text = xmlDoc.CreateTextNode(Lstbox.Items[i].ToString());
                                    root.AppendChild(child);
                                    child.AppendChild(text);
                                }
                                break;

                            case "ComboBox":
                                // Init list item in comboBox
                                ComboBox cmbBox = (ComboBox)ctlExplorer;

                                for (int i = 0; i < cmbBox.Items.Count; i++)
                                {
                                    child = xmlDoc.CreateElement(ctlExplorer.Name + i);
                                    text = xmlDoc.CreateTextNode(cmbBox.Items[i].ToString());
                                    root.AppendChild(child);
                                    child.AppendChild(text);
                                }
                                break;


                            default:

                                child = xmlDoc.CreateElement(ctlExplorer.Name);
                                text = xmlDoc.CreateTextNode(ctlExplorer.Text);
                                root.AppendChild(child);
                                child.AppendChild(text);
                                break;

                        }

                    }

                }

                // On sauvegarde le fichier XMl dans le dossier _path
                xmlDoc.Save(_path + "\\" + _form.Name + ".xml");
                ret = true;
            }
            catch
            {
                ret = false;
            }

            return ret;

        }

        /// <summary>
        /// Recursive counterpart of writeXML: every descendant is appended directly under the form
        /// root, never nested, so the file stays flat like the lookups in TranslateChildren.
        /// </summary>
        private void writeChildren(Control _control, XmlDocument _xmlDocument, XmlElement _xmlRoot)
        {

            XmlElement _xmlChild;
            XmlText _xmlText;
            string f_classname;


            foreach (Control ctlExplorer in _control.Controls)
            {
                if (ctlExplorer.Name.EndsWith("NoTrans") == false)
                {
                    f_classname = ctlExplorer.GetType().Name;

                    // Check specific class object
                    switch (f_classname)
                    {
                        case "TabControl":
                            _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name);
                            _xmlText = _xmlDocument.CreateTextNode(ctlExplorer.Text);
                            _xmlRoot.AppendChild(_xmlChild);
                            _xmlChild.AppendChild(_xmlText);
                            
                            // Core of the recurssion
                            writeChildren(ctlExplorer, _xmlDocument, _xmlRoot);

                            break;

                        // TabPage is handled only here because tab pages sit only inside a
                        // TabControl, never on the form itself.
                        case "TabPage":
                            _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name);
                            _xmlText = _xmlDocument.CreateTextNode(ctlExplorer.Text);
                            _xmlRoot.AppendChild(_xmlChild);
                            _xmlChild.AppendChild(_xmlText);

                             // Core of the recurssion
                            writeChildren(ctlExplorer, _xmlDocument, _xmlRoot);

                            break;

                        case "GroupBox":
                            _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name);
                            _xmlText = _xmlDocument.CreateTextNode(ctlExplorer.Text);
                            _xmlRoot.AppendChild(_xmlChild);
                            _xmlChild.AppendChild(_xmlText);

                             // Core of the recurssion
                            writeChildren(ctlExplorer, _xmlDocument, _xmlRoot);

                            break;

                        case "Panel":
                            // Core of the recurssion
                            writeChildren(ctlExplorer, _xmlDocument, _xmlRoot);
                            break;


                        case "ListView":
                            // Caption of each columns
                            ListView Lstview = (ListView)ctlExplorer;

                            for (int i = 0; i < Lstview.Columns.Count; i++)
                            {
                                _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name + i);
                                _xmlText = _xmlDocument.CreateTextNode(Lstview.Columns[i].Text);
                                _xmlRoot.AppendChild(_xmlChild);
                                _xmlChild.AppendChild(_xmlText);
                            }

                            break;


                        case "ListBox":
                            // Init list item in listBox
                            ListBox Lstbox = (ListBox)ctlExplorer;

                            for (int i = 0; i < Lstbox.Items.Count; i++)
                            {
                                _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name + i);
                                _xmlText = _xmlDocument.CreateTextNode(Lstbox.Items[i].ToString());
                                _xmlRoot.AppendChild(_xmlChild);
                                _xmlChild.AppendChild(_xmlText);
                            }
                            break;

                        case "ComboBox":
                            // Init list item in comboBox
                            ComboBox cmbBox = (ComboBox)ctlExplorer;

                            for (int i = 0; i < cmbBox.Items.Count; i++)
                            {
                                _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name + i);
                                _xmlText = _xmlDocument.CreateTextNode(cmbBox.Items[i].ToString());
                                _xmlRoot.AppendChild(_xmlChild);
                                _xmlChild.AppendChild(_xmlText);
                            }
                            break;

                        // Default behaviors 
                        default:

                            _xmlChild = _xmlDocument.CreateElement(ctlExplorer.Name);
                            _xmlText = _xmlDocument.CreateTextNode(ctlExplorer.Text);
                            _xmlRoot.AppendChild(_xmlChild);
                            _xmlChild.AppendChild(_xmlText);
                            break;
                    }

                }

            }

        }
        
    }

}

/*
 * Builds a settings editor from an XML file. On load the document is read, and Fill turns the root
 * and its children into items of the scrolling list, one item kind per "type" attribute, with
 * elements that have several children becoming drill-down groups. Each item keeps its XmlNode in
 * Tag, and the change handlers write edited values straight into those nodes, so the loaded
 * document is the only state being edited. The header button saves the document back over the file
 * and closes with OK at top level, or goes back up a level inside a group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StedySoft.SenseSDK;
using System.Xml;
using Extension;
using OpenNETCF.Drawing.Imaging;
using System.Drawing.Imaging;
using Manila.Transparent;
using Microsoft.Drawing;

namespace Manila
{
    public partial class Params : FormBase
    {
        #region Construction
        /// <summary>
        /// Reads nothing yet: the file path is only stored, and the document is loaded in
        /// Params_Load.
        /// </summary>
        public Params(string xmlFile)
        {
            InitializeComponent();
            manilaMenu1.LeftMenu.Text = "Valider";
            // Tapping "Valider" runs the same handler as leaving a text item, which hides this
            // menu and the input panel again.
            manilaMenu1.LeftMenu.Click += new EventHandler(sptbi_LostFocus);
            manilaMenu1.RightMenu.Text = "";
            // Soft input panel, switched on and off by the text items' focus handlers.
            ip = new Microsoft.WindowsCE.Forms.InputPanel();
            _xmlFile = xmlFile;
        }

        private void Params_Load(object sender, EventArgs e)
        {
            // Kept for the form's lifetime; the Tag of every list item points into this document,
            // and the save writes it out.
            _xmlDoc = new XmlDocument ();
            _xmlDoc.Load(_xmlFile);
            // Pwd and ConfigPath must be set before the form loads, because Fill decrypts passwords
            // and opens colour files here.
            Fill(_xmlDoc.DocumentElement);
        }
        #endregion
        #region Variables
        /// <summary>
        /// Edited in place by the change handlers; nothing is copied into separate settings
        /// objects.
        /// </summary>
        private XmlDocument _xmlDoc;
        private XmlNode _parentNode;
        private string _xmlFile;
        private Microsoft.WindowsCE.Forms.InputPanel ip;
        private string _configPath;
        public string ConfigPath
        {
            get { return _configPath; }
            set { _configPath = value; }
        }
        private string _pwd;
        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        #endregion
        #region Methods
        /// <summary>
        /// The XPath "//" searches the whole document and returns the first element in document
        /// order whose ID attribute matches, or null if none does.
        /// </summary>
        private XmlNode GetNodeByID(string id)
        {
            return _xmlDoc.SelectSingleNode(string.Format("//*[@ID='{0}']", id));
        }

        /// <summary>
        /// Returns the first element with this name anywhere in the given document, or null.
        /// </summary>
        private XmlNode SelectNode(XmlDocument doc, string nodeName)
        {
            return doc.SelectSingleNode(string.Format("//{0}",nodeName));
        }

        /// <summary>
        /// Rebuilds the list for one element. The element itself is shown as an item only when it
        /// has a non-empty type attribute, and each child node is then passed to FillNode at top
        /// level. Layout stays suspended while items are added.
        /// </summary>
        private void Fill(XmlNode node)
        {
            _parentNode = node.ParentNode;
            manilaHeader1.Text = node.Attributes ["name"].Value;
            kListControl1.SuspendLayout();
            kListControl1.Clear();
            manilaHeader1.manilaButton1.Click += new EventHandler(manilaButton1_Click);
            try
            {
                // An element without a type attribute makes this lookup throw, and the empty catch
                // skips it, so such an element only supplies its name as the header.
                if (!string.IsNullOrEmpty(node.Attributes["type"].Value))
                {
                    FillNode(node, true, null);
                }
            }
            catch (Exception) {}
            // Children are always listed, whether or not the element itself was shown.
            foreach (XmlNode childnode in node.ChildNodes)
            {
                FillNode(childnode, false, null);
            }
            kListControl1.ResumeLayout();
        }

        /// <summary>
        /// Turns one node into a list item and adds it either to the list (pspmi null) or to the
        /// Children of the group item pspmi. isParent true forces the node to be shown as its own
        /// typed item even if it has several children; that is how a group shows the editable value
        /// of the element that opened it.
        /// </summary>
        private void FillNode(XmlNode n, bool isParent, SensePanelMoreItem pspmi)
        {
            bool InnerTextIsInOtherNode = false;

            string type = string.Empty;
            // Text and other non-element nodes have no Attributes, and elements may lack "type";
            // either way the exception is swallowed, type stays empty and the switch below falls
            // to default.
            try
            {
                type = n.Attributes["type"].Value;
            }
            catch (Exception) { }

            //Wenn Element ist XmlNode
            if (n.HasChildNodes && n.ChildNodes.Count > 1 && !isParent)
            {
                // A leaf element holding only text has exactly one child node, so only elements
                // with two or more children become groups. Example: an element with two child
                // elements becomes a More item named by its "name" attribute.
                SensePanelMoreItem spmi = new SensePanelMoreItem();
                spmi.PrimaryText = n.Attributes["name"].Value;
                spmi.Tag = n;
                if (pspmi == null)
                {
                    kListControl1.AddItem(spmi);
                }
                else
                {
                    pspmi.Children.Add(spmi);
                }
                // Shows the group's own element first, by its type, then each child; an element
                // without a recognised type adds nothing here.
                FillNode (n, true, spmi);
                foreach (XmlNode childnode in n.ChildNodes)
                {
                    FillNode(childnode, false, spmi);
                }
            }
            else
            {
                // The type attribute picks the item kind; each kind reads its start value from the
                // node and hooks a handler that writes edits back into the same node.
                switch (type)
                {
                    case "string":
                        SensePanelTextboxItem sptbi = new SensePanelTextboxItem();
                        sptbi.Tag = n;
                        
                        if (n.HasChildNodes)
                        {
                            // An element with several children has no single text value, so its
                            // "name" attribute stands in for the value, and sptbi_TextChanged
                            // writes edits back to that attribute.
                            InnerTextIsInOtherNode = n.ChildNodes.Count > 1;
                        }
                        sptbi.LabelText = n.Attributes["name"].Value;
                        sptbi.Text = InnerTextIsInOtherNode ? n.Attributes["name"].Value : n.InnerText;
                        sptbi.TextChanged += new EventHandler(sptbi_TextChanged);
                        sptbi.GotFocus += new EventHandler(sptbi_GotFocus);
                        sptbi.LostFocus += new EventHandler(sptbi_LostFocus);
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(sptbi);
                        }
                        else
                        {
                            pspmi.Children.Add(sptbi);
                        }
                        break;
                    // int.Parse throws on a missing or non-numeric min, max or text, and nothing
                    // in this method or Fill catches it.
                    case "int":
                        SensePanelNumericItem spni = new SensePanelNumericItem();
                        spni.Tag = n;
                        spni.AutoShowDialog = true;
                        spni.PrimaryText = n.Attributes["name"].Value;
                        spni.AutoShowDialogText = n.Attributes["name"].Value;                                              
                        spni.Minimum = int.Parse(n.Attributes["min"].Value);
                        spni.Maximum = int.Parse(n.Attributes["max"].Value);
                        spni.Value = int.Parse(n.InnerText);
                        spni.OnValueChanged += new SensePanelNumericItem.ValueChangedEventHandler(spni_OnValueChanged);
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(spni);
                        }
                        else
                        {
                            pspmi.Children.Add(spni);
                        }
                        break;
                    case "time":
                        SensePanelTimeItem spti = new SensePanelTimeItem();
                        spti.Tag = n;
                        spti.AutoShowDialog = true;
                        spti.PrimaryText = n.Attributes["name"].Value;
                        // The node's text is parsed as a full DateTime, but only its time of day
                        // is kept by the Time item.
                        spti.Time = new StedySoft.SenseSDK.Time(DateTime.Parse(n.InnerText));
                        spti.OnTimeChanged += new SensePanelTimeItem.TimeChangedEventHandler(spti_OnTimeChanged);
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(spti);
                        }
                        else
                        {
                            pspmi.Children.Add(spti);
                        }
                        break;
                    // Shown masked; the node stores the text run through Crypt.Md5Decrypt with
                    // Pwd, and each edit stores the new text run through Crypt.Md5Encrypt with the
                    // same Pwd.
                    case "pwd":
                        SensePanelTextboxItem sptbip = new SensePanelTextboxItem();
                        sptbip.Tag = n;
                        sptbip.PasswordChar = '*';
                        sptbip.LabelText = n.Attributes["name"].Value;
                        sptbip.Text = Crypt.Md5Decrypt(n.InnerText,_pwd);
                        sptbip.TextChanged += new EventHandler(sptbiw_TextChanged);
                        sptbip.GotFocus += new EventHandler(sptbiw_GotFocus);
                        sptbip.LostFocus += new EventHandler(sptbiw_LostFocus);
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(sptbip);
                        }
                        else
                        {
                            pspmi.Children.Add(sptbip);
                        }
                        break;
                    // Accepts the exact strings "True" and "False"; any other text must be an
                    // integer and is cast straight to ItemStatus.
                    case "boolean" :                        
                        SensePanelCheckboxItem spcbi = new SensePanelCheckboxItem();
                        spcbi.Tag = n;
                        if (n.InnerText == bool.TrueString || n.InnerText == bool.FalseString)
                        {
                            if (bool.Parse(n.InnerText))
                            {
                                spcbi.Status = ItemStatus.AlwaysChecked;
                            }
                            else
                            {
                                spcbi.Status = ItemStatus.CanBeChecked;
                            }
                        }
                        else
                        {
                            spcbi.Status = (ItemStatus)int.Parse(n.InnerText);
                        }
                        spcbi.PrimaryText = n.Attributes["name"].Value;
                        spcbi.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(spcbi_OnStatusChanged);
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(spcbi);
                        }
                        else
                        {
                            pspmi.Children.Add(spcbi);
                        }
                        break;
                    // A divider with only a title; it gets no Tag and no handler, so it never
                    // writes back.
                    case "panel":
                        SensePanelDividerItem spdi = new SensePanelDividerItem() { Text = n.Attributes["name"].Value };
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(spdi);
                        }
                        else
                        {
                            pspmi.Children.Add(spdi);
                        }
                        break;
                    // The "source" attribute names the ID of an element elsewhere in the same
                    // document whose children are the choices; the node's own text holds the ID of
                    // the chosen child.
                    case "radiobuttonlist":
                        SensePanelMoreItem spmilist = new SensePanelMoreItem();
                        spmilist.Tag = n;
                        spmilist.PrimaryText = n.Attributes["name"].Value;
                        XmlNode node = GetNodeByID(n.Attributes["source"].Value);

                        // With no matching source element the More item is still added, just with
                        // no choices.
                        if (node != null)
                        {
                            foreach (XmlNode childnode in node.ChildNodes)
                            {
                                SensePanelRadioItem spri = new SensePanelRadioItem();
                                spri.Tag = childnode;
                                spri.PrimaryText = childnode.Attributes["name"].Value;

                                // Exact string match of the choice's ID against the stored text;
                                // the matching choice starts checked and its name is shown beside
                                // the group.
                                if (childnode.Attributes["ID"].Value == n.InnerText)
                                {
                                    spri.Status = ItemStatus.AlwaysChecked;
                                    spmilist.SecondaryText = childnode.Attributes["name"].Value;
                                }
                                else
                                {
                                    spri.Status = ItemStatus.CanBeChecked;
                                }
                                spri.OnStatusChanged += new SensePanelRadioItem.StatusEventHandler(spri_OnStatusChanged);
                                spmilist.Children.Add(spri);
                            }
                        }
                        if (pspmi == null)
                        {
                            kListControl1.AddItem(spmilist);
                        }
                        else
                        {
                            pspmi.Children.Add(spmilist);
                        }
                        break;
                    // Choices come from a separate XML file, ConfigPath joined with the "source"
                    // attribute, and the node's text holds the chosen colour's text.
                    case "color":
                        SensePanelMoreItem spmilc = new SensePanelMoreItem();
                        spmilc.Tag = n;
                        spmilc.PrimaryText = n.Attributes["name"].Value;

                        XmlDocument colorsDoc = new XmlDocument();
                        // A missing or unreadable colour file throws here, and nothing in FillNode
                        // or Fill catches it.
                        colorsDoc.Load(_configPath + "\\" + n.Attributes["source"].Value);
                        XmlNode colorsNode = SelectNode(colorsDoc, "colors");

                        if (colorsNode != null)
                        {
                            foreach (XmlNode childnode in colorsNode.ChildNodes)
                            {
                                SensePanelRadioItem spri = new SensePanelRadioItem();
                                spri.Tag = childnode;
                                spri.PrimaryText = childnode.Attributes["name"].Value;
                                try
                                {
                                    // Each choice's text is turned into a colour swatch; text that
                                    // FromHtml cannot turn into a colour leaves the choice without
                                    // a thumbnail.
                                    spri.IThumbnail = GetIImageFromColor(Extension.ExtensionMethods.FromHtml(childnode.InnerText));
                                }
                                catch (Exception) { }
                                // Plain string comparison, so the stored text must match the
                                // choice's text exactly, letter case included, to start checked.
                                if (childnode.InnerText == n.InnerText)
                                {
                                    spri.Status = ItemStatus.AlwaysChecked;
                                    spmilc.SecondaryText = childnode.Attributes["name"].Value;
                                    spmilc.IThumbnail = spri.IThumbnail;
                                }
                                else
                                {
                                    spri.Status = ItemStatus.CanBeChecked;
                                }
                                spri.OnStatusChanged += new SensePanelRadioItem.StatusEventHandler(spric_OnStatusChanged);
                                spmilc.Children.Add(spri);
                            }
                            // Unlike the radio-button list, this item is only added when the file
                            // has a "colors" element.
                            if (pspmi == null)
                            {
                                kListControl1.AddItem(spmilc);
                            }
                            else
                            {
                                pspmi.Children.Add(spmilc);
                            }
                        }
                        break;

                    
                    // Unknown or missing types add nothing.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Makes a 48 by 48 bitmap filled with one colour and converts it to the IImage the list
        /// items use as a thumbnail.
        /// </summary>
        private Microsoft.Drawing.IImage GetIImageFromColor(Color c)
        {
            Bitmap bmp = new Bitmap(48, 48);
            Graphics gfx = Graphics.FromImage(bmp);
            gfx.Clear(c);
            // The Graphics is released before conversion; the bitmap itself is passed on.
            gfx.Dispose();
            return ImageUtils.BitmapToIImageBitmap(bmp);
        }

        #endregion
        #region On Event
        /// <summary>
        /// Colour choice handler. It relies on ParentFocusedItem being the open More item, whose
        /// Tag is the setting's node. Only the newly checked choice acts: its colour text is copied
        /// into the setting, and its name and swatch are shown on the group.
        /// </summary>
        void spric_OnStatusChanged(object Sender, ItemStatus Status)
        {
            SensePanelRadioItem sri = Sender as SensePanelRadioItem;
            SensePanelMoreItem spm = kListControl1.ParentFocusedItem as SensePanelMoreItem;
            XmlNode n1 = spm.Tag as XmlNode;
            XmlNode n2 = sri.Tag as XmlNode;
            if (Status == ItemStatus.AlwaysChecked)
            {
                n1.InnerText = n2.InnerText;
                spm.SecondaryText = n2.Attributes["name"].Value;
                spm.IThumbnail = sri.IThumbnail;
            }
        }

        /// <summary>
        /// Same pattern as the colour handler, but stores the checked choice's ID attribute, which
        /// FillNode later compares with the choices' IDs.
        /// </summary>
        void spri_OnStatusChanged(object Sender, ItemStatus Status)
        {
            SensePanelRadioItem sri = Sender as SensePanelRadioItem;
            SensePanelMoreItem spm = kListControl1.ParentFocusedItem as SensePanelMoreItem;
            XmlNode n1 = spm.Tag as XmlNode;
            XmlNode n2 = sri.Tag as XmlNode;
            if(Status == ItemStatus.AlwaysChecked)
            {
                n1.InnerText = n2.Attributes["ID"].Value;
                spm.SecondaryText = n2.Attributes["name"].Value;                
            }            
        }
        
        /// <summary>
        /// Writes "0" when the box reports AlwaysChecked and "1" otherwise. Because these are
        /// digits, not "True" or "False", a reloaded node takes the integer-cast branch in
        /// FillNode.
        /// </summary>
        void spcbi_OnStatusChanged(object Sender, ItemStatus Status)
        {
            SensePanelCheckboxItem scbm = Sender as SensePanelCheckboxItem;
            XmlNode n = scbm.Tag as XmlNode;
            n.InnerText = scbm.Status == ItemStatus.AlwaysChecked ? "0" : "1";          
        }

        /// <summary>
        /// Encrypts on every keystroke, so the node never holds the plain password.
        /// </summary>
        void sptbiw_TextChanged(object sender, EventArgs e)
        {
            SensePanelTextboxItem sptbi = sender as SensePanelTextboxItem;
            XmlNode n = sptbi.Tag as XmlNode;
            n.InnerText = Crypt.Md5Encrypt(sptbi.Text, _pwd);
        }

        /// <summary>
        /// Uses the same child-count test as FillNode to decide whether the edit belongs in the
        /// "name" attribute or in the node's text.
        /// </summary>
        void sptbi_TextChanged(object sender, EventArgs e)
        {
            SensePanelTextboxItem sptbi = sender as SensePanelTextboxItem;
            XmlNode n = sptbi.Tag as XmlNode;
            bool InnerTextIsInOtherNode = n.HasChildNodes && n.ChildNodes.Count > 1;
            
            if (InnerTextIsInOtherNode)
            {
                n.Attributes["name"].Value = sptbi.Text;
            }
            else
            {
                n.InnerText = sptbi.Text;
            }
        }

        /// <summary>
        /// Stores the item's current Value as decimal text, the form int.Parse reads back in
        /// FillNode.
        /// </summary>
        void spni_OnValueChanged(object Sender, int Value)
        {
            SensePanelNumericItem spni = Sender as SensePanelNumericItem;
            XmlNode n = spni.Tag as XmlNode;
            n.InnerText = spni.Value.ToString();
        }

        /// <summary>
        /// Stores the time as a 24-hour string; FillNode reads it back with DateTime.Parse.
        /// </summary>
        void spti_OnTimeChanged(object Sender, StedySoft.SenseSDK.Time Time)
        {
            SensePanelTimeItem spti = Sender as SensePanelTimeItem;
            XmlNode n = spti.Tag as XmlNode;
            n.InnerText = Time.To24HrFormatString();
        }

        void spmi_OnClick(object Sender)
        {
            SensePanelItem spi = Sender as SensePanelItem;
            Fill(spi.Tag as XmlNode);
        }

        /// <summary>
        /// The header button serves as both back and finish.
        /// </summary>
        void manilaButton1_Click(object sender, EventArgs e)
        {
            // ParentFocusedItem is null only at top level: the whole document, with every edit the
            // handlers wrote into its nodes, is saved over the file it came from, and the dialog
            // closes with OK.
            if (kListControl1.ParentFocusedItem == null)
            {
                _xmlDoc.PreserveWhitespace = true;
                _xmlDoc.Save(_xmlFile);
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Inside a group, steps back to the parent list; nothing is saved yet.
                kListControl1.ShowParent();
            }
        }

        /// <summary>
        /// Password and plain text items share this behaviour: focus shows the menu with "Valider"
        /// and the input panel, and leaving hides both.
        /// </summary>
        void sptbiw_LostFocus(object sender, EventArgs e)
        {
            manilaMenu1.Visible = false;
            ip.Enabled = false;
        }

        void sptbiw_GotFocus(object sender, EventArgs e)
        {
            manilaMenu1.Visible = true;
            ip.Enabled = true;
        }

        void sptbi_LostFocus(object sender, EventArgs e)
        {
            manilaMenu1.Visible = false;
            ip.Enabled = false;
        }

        void sptbi_GotFocus(object sender, EventArgs e)
        {
            manilaMenu1.Visible = true;
            ip.Enabled = true;
        }

        private void Params_Closed(object sender, EventArgs e)
        {
            kListControl1.Dispose();

        }

        /// <summary>
        /// Items are cleared while closing, before the list control is disposed in Params_Closed.
        /// </summary>
        private void Params_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            kListControl1.Clear();
        }
        #endregion
    }     


}

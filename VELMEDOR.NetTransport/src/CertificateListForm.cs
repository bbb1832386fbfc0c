/*
 * Shows a modal picker for X.509 certificates from the CurrentUser and LocalMachine stores and
 * hands back the one the user confirms. Loading the form builds a tree of locations and stores
 * with BuildTree and may preselect a store node from the constructor arguments. Selecting a store
 * node lists its certificates, with the Certificate class supplying the column text. The OK button
 * then publishes the chosen certificate through SelectedCertificate. The "all names" menu check,
 * together with _AllNames, decides whether stores other than My appear, and Refresh rebuilds the
 * tree while keeping that choice and the selected store where it can.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

public class CertificateListForm : Form
{
        /// <summary>
        /// Menu, list and tree controls are created and wired only in InitializeComponent, so new
        /// handlers belong there.
        /// </summary>
        private MainMenu mainMenu;
        private MenuItem menuOptions;
        private MenuItem menuOptionsAllNames;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.TreeView treeView;
        private ImageList imageList;
        private System.Windows.Forms.ListView lvwTreeView;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Panel panelListView;
        private MenuItem menuRefresh;
        private MenuItem menuSeparator1;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Overwritten by every AddStore call, so it holds the last store opened. Each tree node
        /// keeps its own store in its Tag.
        /// </summary>
        private X509Store _Store;
        /// <summary>
        /// Requested "all store names" state, applied by BuildTree through a simulated menu click.
        /// Refresh also uses it to carry the checked state across a rebuild.
        /// </summary>
        private bool _AllNames;
        /// <summary>
        /// Stays null until OK is clicked. It is then the X509Certificate2 stored in the chosen
        /// list item's Tag.
        /// </summary>
        public X509Certificate2 SelectedCertificate;
        /// <summary>
        /// An empty string means no starting location was given. In that case Load selects the
        /// first store of the top node instead.
        /// </summary>
        private string _StartLocation = "";
        private string _StartName = "";

        public CertificateListForm()
        {
                InitializeComponent();
        }
        public CertificateListForm(bool allNames)
        {
                InitializeComponent();
                this._AllNames = allNames;
        }
        /// <summary>
        /// Location and name are kept as enum text because tree nodes are labelled with
        /// StoreLocation.ToString() and StoreName.ToString(), so Load can match them by Text. For
        /// example, LocalMachine with Root selects the "Root" child of "LocalMachine".
        /// </summary>
        public CertificateListForm(bool allNames, StoreLocation location, StoreName name)
        {
                InitializeComponent();
                this._AllNames = allNames;
                this._StartLocation = location.ToString();
                this._StartName = name.ToString();
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList and mainMenu. The X509Store
        /// objects held in node Tags are not included.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
                if( disposing )
                {
                        if (components != null)
                        {
                                components.Dispose();
                        }
                }
                base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out the tree on the left, under a one-row lvwTreeView that serves only as a header.
        /// The right panel holds the details list and the OK and Cancel buttons. OK starts disabled
        /// and returns DialogResult.OK. CancelButton makes Escape close the form with
        /// DialogResult.Cancel. Image indexes 0 to 3 are used for unselected store, selected store,
        /// location and certificate.
        /// </summary>
        private void InitializeComponent()
        {
                this.components = new System.ComponentModel.Container();
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateListForm));
                this.listView = new System.Windows.Forms.ListView();
                this.imageList = new ImageList(this.components);
                this.treeView = new System.Windows.Forms.TreeView();
                this.mainMenu = new MainMenu(this.components);
                this.menuOptions = new MenuItem();
                this.menuOptionsAllNames = new MenuItem();
                this.menuSeparator1 = new MenuItem();
                this.menuRefresh = new MenuItem();
                this.lvwTreeView = new System.Windows.Forms.ListView();
                this.lblStatus = new System.Windows.Forms.Label();
                this.cmdOK = new System.Windows.Forms.Button();
                this.cmdCancel = new System.Windows.Forms.Button();
                this.panelListView = new System.Windows.Forms.Panel();
                this.panelListView.SuspendLayout();
                this.SuspendLayout();

                //
                // listView
                //
                this.listView.Anchor = ( (AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
                this.listView.FullRowSelect = true;
                this.listView.LargeImageList = this.imageList;
                this.listView.Location = new System.Drawing.Point(0, 0);
                this.listView.MultiSelect = false;
                this.listView.Name = "listView";
                this.listView.Size = new System.Drawing.Size(392, 371);
                this.listView.SmallImageList = this.imageList;
                this.listView.TabIndex = 1;
                this.listView.UseCompatibleStateImageBehavior = false;
                this.listView.View = System.Windows.Forms.View.Details;
                this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
                this.listView.DoubleClick += new EventHandler(this.listView_DoubleClick);
                //
                // imageList
                //
                this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
                this.imageList.TransparentColor = System.Drawing.Color.Transparent;
                this.imageList.Images.SetKeyName(0, "");
                this.imageList.Images.SetKeyName(1, "");
                this.imageList.Images.SetKeyName(2, "");
                this.imageList.Images.SetKeyName(3, "");
                //
                // treeView
                //
                this.treeView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left);
                this.treeView.ImageIndex = 0;
                this.treeView.ImageList = this.imageList;
                this.treeView.Location = new System.Drawing.Point(0, 24);
                this.treeView.Name = "treeView";
                this.treeView.SelectedImageIndex = 0;
                this.treeView.Size = new System.Drawing.Size(192, 347);
                this.treeView.TabIndex = 0;
                this.treeView.AfterSelect += new
                    TreeViewEventHandler(treeView_AfterSelect);
                //
                // mainMenu
                //
                this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] 
                {this.menuOptions});
                //
                // menuOptions
                //
                this.menuOptions.Index = 0;
                this.menuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] 
                {this.menuOptionsAllNames, this.menuSeparator1, this.menuRefresh});
                this.menuOptions.Text = "オプション(&O)";
                //
                // menuOptionsAllNames
                //
                this.menuOptionsAllNames.Index = 0;
                this.menuOptionsAllNames.Text = "すべてのストア名を表示(&N)";
                this.menuOptionsAllNames.Click += new EventHandler(this.menuOptionsAllNames_Click);

                // menuSeparator1
                //
                this.menuSeparator1.Index = 1;
                this.menuSeparator1.Text = "-";
                //
                // menuRefresh
                //
                this.menuRefresh.Index = 2;
                this.menuRefresh.Shortcut = Shortcut.F5;
                this.menuRefresh.Text = "再読み込み(&R)";
                this.menuRefresh.Click += new EventHandler(this.menuRefresh_Click);
                //
                // lvwTreeView
                //
                this.lvwTreeView.LargeImageList = this.imageList;
                this.lvwTreeView.Location = new System.Drawing.Point(0, 0);
                this.lvwTreeView.MultiSelect = false;
                this.lvwTreeView.Name = "lvwTreeView";
                this.lvwTreeView.Scrollable = false;
                this.lvwTreeView.Size = new System.Drawing.Size(192, 24);
                this.lvwTreeView.SmallImageList = this.imageList;
                this.lvwTreeView.TabIndex = 3;
                this.lvwTreeView.TabStop = false;
                this.lvwTreeView.UseCompatibleStateImageBehavior = false;
                this.lvwTreeView.View = System.Windows.Forms.View.Details;
                //
                // lblStatus
                //
                this.lblStatus.Anchor = ((AnchorStyles.Bottom 
                | AnchorStyles.Left)
                | AnchorStyles.Right);
                this.lblStatus.Location = new System.Drawing.Point(0, 374);
                this.lblStatus.Name = "lblStatus";
                this.lblStatus.Size = new System.Drawing.Size(406, 25);
                this.lblStatus.TabIndex = 4;
                this.lblStatus.Text = "証明書を選択し OK をクリックしてください";
                this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                //
                // cmdOK
                //
                this.cmdOK.Anchor = (AnchorStyles.Bottom| AnchorStyles.Right);
                this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.cmdOK.Enabled = false;
                this.cmdOK.Location = new System.Drawing.Point(252, 374);
                this.cmdOK.Name = "cmdOK";
                this.cmdOK.Size = new System.Drawing.Size(64, 23);
                this.cmdOK.TabIndex = 2;
                this.cmdOK.Text = "OK";
                this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
                //
                // cmdCancel
                //
                this.cmdCancel.Anchor = (AnchorStyles.Bottom
                        | AnchorStyles.Right);
                this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.cmdCancel.Location = new System.Drawing.Point(324, 374);
                this.cmdCancel.Name = "cmdCancel";
                this.cmdCancel.Size = new System.Drawing.Size(64, 23);
                this.cmdCancel.TabIndex = 3;
                this.cmdCancel.Text = "キャンセル";

                //
                // panelListView
                //
                this.panelListView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
                        | AnchorStyles.Left)
                        | AnchorStyles.Right);
                this.panelListView.Controls.Add(this.listView);
                this.panelListView.Controls.Add(this.cmdCancel);
                this.panelListView.Controls.Add(this.cmdOK);
                this.panelListView.Location = new System.Drawing.Point(192, 0);
                this.panelListView.Name = "panelListView";
                this.panelListView.Size = new System.Drawing.Size(392, 399);
                this.panelListView.TabIndex = 5;
                this.panelListView.Leave += new EventHandler(this.panelListView_Leave);
                //
                // CertificateListForm
                //
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.CancelButton = this.cmdCancel;
                this.ClientSize = new System.Drawing.Size(584, 399);
                this.Controls.Add(this.treeView);
                this.Controls.Add(this.panelListView);
                this.Controls.Add(this.lblStatus);
                this.Controls.Add(this.lvwTreeView);
                this.Font = new System.Drawing.Font("ＭＳ 明朝", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.Menu = this.mainMenu;
                this.MinimumSize = new System.Drawing.Size(400, 300);
                this.Name = "CertificateListForm";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "証明書リスト";
                this.Load += new EventHandler(this.CertificateListForm_Load);
                this.panelListView.ResumeLayout(false);
                this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Adds the columns, builds the tree, then chooses the first selection. Setting
        /// SelectedNode raises AfterSelect, which fills the list.
        /// </summary>
        private void CertificateListForm_Load(object sender, EventArgs e)
        {
                // The header column is four pixels wider than the strip, which has scrolling
                // turned off.
                lvwTreeView.Columns.Add("証明書ストア", lvwTreeView.Width + 4, 
                        HorizontalAlignment.Left);
                // Both controls overlap neighbours in the layout: the tree sits under the header
                // strip, and the status label shares the bottom edge with the panel. Bringing them
                // to the front keeps them drawn on top.
                treeView.BringToFront();
                lblStatus.BringToFront();

                // These seven columns must stay in the same order as the text and subitems added
                // in treeView_AfterSelect.
                listView.Columns.Add("発行先", 150, HorizontalAlignment.Left);
                listView.Columns.Add("発行者", 150, HorizontalAlignment.Left);
                listView.Columns.Add("Email アドレス", 150, HorizontalAlignment.Left);
                listView.Columns.Add("期限", 75, HorizontalAlignment.Left);
                listView.Columns.Add("フレンドリ名", 150, HorizontalAlignment.Left);
                listView.Columns.Add("シリアル番号", 150, HorizontalAlignment.Left);
                listView.Columns.Add("目的", 200, HorizontalAlignment.Left);
                BuildTree();

                // Searches only top-level location nodes. A location is absent when even its My
                // store could not be opened, and then nothing is selected.
                if (this._StartLocation != string.Empty)
                {
                        foreach (TreeNode topNode in this.treeView.Nodes)
                        {
                                if (topNode.Text == this._StartLocation)
                                {
                                        if (this._StartName != string.Empty)
                                        {
                                                foreach (TreeNode node in topNode.Nodes)
                                                {
                                                        if (node.Text == this._StartName)
                                                        {
                                                                this.treeView.SelectedNode = node;
                                                                return;
                                                        }
                                                }
                                                // A named store that was not found, for example one
                                                // without certificates while all names is off,
                                                // leaves no selection.
                                                return;
                                        }
                                        else
                                        {
                                                // With no store name given, the location's first
                                                // store is chosen. If the location has no stores,
                                                // the location node itself is selected.
                                                if (topNode.Nodes.Count > 0)
                                                {
                                                        this.treeView.SelectedNode = topNode.Nodes[0];
                                                        return;
                                                }
                                                else
                                                {
                                                        this.treeView.SelectedNode = topNode;
                                                        return;
                                                }
                                        }
                                }
                        }
                }
                else
                {
                        // TopNode is the first visible root, so this is normally the first store
                        // under CurrentUser.
                        if (this.treeView.Nodes.Count > 0)
                                this.treeView.SelectedNode = this.treeView.TopNode.FirstNode;
                }
        }

        /// <summary>
        /// Rebuilds from scratch. The "all names" menu must be unchecked on entry: AddLocation then
        /// adds only My, and PerformClick toggles the menu to checked and adds the other stores
        /// once. If the menu were left checked, AddLocation would add the stores and the click
        /// would remove them again.
        /// </summary>
        private void BuildTree()
        {
                Cursor.Current = Cursors.WaitCursor;
                // BeginUpdate suppresses repainting while up to fourteen store nodes are added.
                // EndUpdate must follow, so this method keeps the calls paired.
                this.treeView.BeginUpdate();
                this.treeView.Nodes.Clear();
                this.AddLocation(StoreLocation.CurrentUser);
                this.AddLocation(StoreLocation.LocalMachine);
                if (this._AllNames)
                {
                        // Also resets the wait cursor that AddStores sets and never clears.
                        this.menuOptionsAllNames.PerformClick();
                }
                this.treeView.EndUpdate();
                Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Toggles the checked state and applies it to every location currently in the tree.
        /// Locations dropped because My failed to open stay absent.
        /// </summary>
        private void menuOptionsAllNames_Click(object sender, EventArgs e)
        {
                this.menuOptionsAllNames.Checked = !this.menuOptionsAllNames.Checked;
                if (this.menuOptionsAllNames.Checked)
                {
                        foreach (TreeNode locationNode in this.treeView.Nodes )
                        {
                                this.AddStores(locationNode);
                        }
                } 
                else
                {
                        foreach (TreeNode locationNode in this.treeView.Nodes )
                        {
                                this.RemoveStores(locationNode);
                        }
                }
        }

        /// <summary>
        /// The node is tagged with its StoreLocation, which AddStores and Refresh read back. It
        /// joins the tree only if at least one store was added.
        /// </summary>
        private void AddLocation(StoreLocation location)
        {
                TreeNode locationNode = new TreeNode(location.ToString(),2,2);
                locationNode.Tag = location;
                this.AddStore(locationNode, location, StoreName.My);
                if (this.menuOptionsAllNames.Checked) this.AddStores(locationNode);
                if (locationNode.Nodes.Count > 0) 
                        this.treeView.Nodes.Add(locationNode);
        }

        /// <summary>
        /// Removes every root node after the first two, counting down so the remaining indexes stay
        /// valid.
        /// </summary>
        private void RemoveLocations()
        {
                for (int iLocation=this.treeView.Nodes.Count-1; iLocation > 1; iLocation--)
                {
                        this.treeView.Nodes.RemoveAt(iLocation);
                }
        }

        /// <summary>
        /// Adds the six non-My stores in a fixed order. AddStore skips any store that is empty or
        /// cannot be opened.
        /// </summary>
        private void AddStores(TreeNode node)
        {
                StoreLocation location = (StoreLocation)node.Tag;
                Cursor.Current = Cursors.WaitCursor;
                this.AddStore(node, location, StoreName.AddressBook);
                this.AddStore(node, location, StoreName.CertificateAuthority);
                this.AddStore(node, location, StoreName.Disallowed);
                this.AddStore(node, location, StoreName.Root);
                this.AddStore(node, location, StoreName.TrustedPeople);
                this.AddStore(node, location, StoreName.TrustedPublisher);
        }
        /// <summary>
        /// OpenExistingOnly makes a missing store throw rather than be created. Any exception is
        /// swallowed, so that store simply gets no node. My is shown even when empty, which keeps
        /// at least one node under its location.
        /// </summary>
        private void AddStore(TreeNode parent, StoreLocation location, StoreName name)
        {
                try
                {
                        this._Store = new X509Store(name, location);
                        this._Store.Open(OpenFlags.OpenExistingOnly);
                        if (this._Store.Certificates.Count > 0 || name == StoreName.My)
                        {
                                TreeNode n = new TreeNode(name.ToString(),0,1);
                                parent.Nodes.Add(n);
                                // LastNode is the node just added, so the store object becomes
                                // that node's Tag.
                                parent.LastNode.Tag = this._Store;
                        }
                }
                catch(Exception)
                {
                }        				
        }

        /// <summary>
        /// Walks children from last to first so removal does not skip any. Only the My node
        /// survives. If the location ends up with no children, the location node is removed too.
        /// </summary>
        private void RemoveStores(TreeNode node)
        {
                for (int iNode=node.Nodes.Count-1; iNode >= 0 ; iNode--)
                        if (node.Nodes[iNode].Text != StoreName.My.ToString())
                                node.Nodes[iNode].Remove();
                if (node.Nodes.Count == 0) this.treeView.Nodes.Remove(node);
        }

        /// <summary>
        /// Location nodes carry a StoreLocation tag and only update the status text. Store nodes
        /// reopen their store read-only and list it.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
                this.listView.Items.Clear();
                if (e.Node.Tag is X509Store)
                {
                        X509Store store = (X509Store)e.Node.Tag;
                        store.Open(OpenFlags.ReadOnly);

                        // Elements are X509Certificate2 objects, which is why cmdOK_Click can cast
                        // the Tag back.
                        foreach (X509Certificate cert in store.Certificates)
                        { 
                                CertificateListForm.Certificate x509 = new 
                                        CertificateListForm.Certificate(cert);
                                ListViewItem newItem = 
                                        this.listView.Items.Add(x509.IssuedTo, 3);
                                newItem.SubItems.Add(x509.IssuedBy);
                                newItem.SubItems.Add(x509.EmailAddress);
                                newItem.SubItems.Add(x509.ExpirationDate);
                                newItem.SubItems.Add(x509.FriendlyName);
                                newItem.SubItems.Add(x509.SerialNumber);
                                newItem.SubItems.Add(x509.Usage);
                                newItem.Tag = cert;
                        }
                        // The count comes from the same collection, so it matches the rows shown,
                        // for example "My" with 3.
                        this.lblStatus.Text = "\"" + store.Name + "\" 内に " + 
                                store.Certificates.Count + " 個の利用可能な証明書があります";
                }
                else
                {
                        this.lblStatus.Text = 
                                "フォルダを選択すると利用可能な証明書が表示されます";
                }
        }
        /// <summary>
        /// OK is enabled only while a row is selected, which is the precondition for cmdOK_Click
        /// indexing SelectedItems[0].
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
                if (this.listView.SelectedIndices.Count > 0)
                {
                        this.cmdOK.Enabled = true;
                        this.lblStatus.Text = "\"" + 
                                this.listView.SelectedItems[0].Text + 
                                "\" を選択する場合は OK をクリックしてください";
                }
                else
                {
                        this.cmdOK.Enabled = false;
                        this.lblStatus.Text = "証明書を選択して OK をクリックしてください";
                }
        }

        /// <summary>
        /// Fires when focus moves out of the panel, for example into the tree, and then drops the
        /// selection so OK cannot confirm a row the user has moved away from. OK and Cancel sit
        /// inside the panel, so clicking them does not trigger this first.
        /// </summary>
        private void panelListView_Leave(object sender, EventArgs e)
        {
                this.listView.SelectedItems.Clear();
                this.lblStatus.Text = "証明書を選択して OK をクリックしてください";
                this.cmdOK.Enabled = false;
        }

        /// <summary>
        /// The form closes with DialogResult.OK from the button's property.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
                this.SelectedCertificate = 
                        (X509Certificate2)this.listView.SelectedItems[0].Tag;
                this.Close();
        }

        private void listView_DoubleClick(object sender, EventArgs e)
        {
                // Double-clicking a row acts as OK, but only when a row is actually selected.
                if (this.listView.SelectedItems.Count > 0) this.cmdOK.PerformClick();
        }

        /// <summary>
        /// Saves the selected node's text and, for a store node, its store, so the same store can
        /// be reselected after the rebuild.
        /// </summary>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
                string sTocheckpoint = "";
                // When no store node was selected, this parameterless store's Location is
                // CurrentUser. The later search then looks only under CurrentUser for a node with
                // the saved text.
                X509Store store = new X509Store();
                StoreLocation location;
                if (this.treeView.SelectedNode != null)
                {
                        sTocheckpoint = this.treeView.SelectedNode.Text;
                        if (this.treeView.SelectedNode.Tag is X509Store)
                        {
                                store = (X509Store)this.treeView.SelectedNode.Tag;
                                location = store.Location;
                        }
                }
                // The current check state is moved into _AllNames and the menu is cleared, as
                // BuildTree requires. The rebuild then restores the same view.
                this._AllNames = this.menuOptionsAllNames.Checked;
                this.menuOptionsAllNames.Checked = false;
                this.BuildTree();
                foreach (TreeNode locationNode in this.treeView.Nodes)
                {
                        location = (StoreLocation)locationNode.Tag;
                        if (store.Location == location)
                        {
                                foreach (TreeNode storeNode in locationNode.Nodes)
                                {
                                        if (storeNode.Text == sTocheckpoint)
                                        {
                                                this.treeView.SelectedNode = storeNode;
                                                return;
                                        }
                                }
                        }
                }
                // Falls back to the first store of the top node when the old store is gone, for
                // example a store that became empty.
                if (this.treeView.Nodes.Count > 0)
                        this.treeView.SelectedNode = this.treeView.TopNode.FirstNode;
        }

        /// <summary>
        /// Turns one certificate into the display strings used by the list columns, all computed
        /// once in the constructor.
        /// </summary>
        public class Certificate 
        {

                private string _IssuedTo;
                private string _IssuedBy;
                private string _EmailAddress;
                private string _ExpirationDate;
                private string _FriendlyName;
                private string _SerialNumber;
                private string _Usage;
                private X509Certificate2 _TempCertificate;

                /// <summary>
                /// Copies the certificate into an X509Certificate2 to read its names, dates and
                /// extensions. Missing CN or E parts become empty strings.
                /// </summary>
                public Certificate(X509Certificate cert) 
                {
                        this._TempCertificate = new X509Certificate2(cert);
                        this._IssuedTo = parseX500Format(
                                this._TempCertificate.Subject, "CN");
                        this._IssuedBy = parseX500Format(
                                this._TempCertificate.Issuer, "CN");
                        this._EmailAddress = parseX500Format(
                                this._TempCertificate.Subject, "E");
                        // Short date format of the current culture.
                        this._ExpirationDate = this._TempCertificate.NotAfter.ToShortDateString();
                        this._FriendlyName = this._TempCertificate.FriendlyName;
                        this._SerialNumber = this._TempCertificate.SerialNumber;
                        // Certificates without that extension show an empty purpose column.
                        this._Usage = (this._TempCertificate.Extensions["Enhanced Key Usage"] == null) ? "" : 
                                parseUses(this._TempCertificate.Extensions["Enhanced Key Usage"]);
                }

                public string IssuedTo 
                {
                        get { return this._IssuedTo; }
                }

                public string IssuedBy 
                {
                        get { return this._IssuedBy; }
                }

                public string EmailAddress 
                {
                        get { return this._EmailAddress; }
                }

                public string ExpirationDate 
                {
                        get { return this._ExpirationDate; }
                }

                public string FriendlyName 
                {
                        get { return this._FriendlyName; }
                }

                public string SerialNumber 
                {
                        get { return this._SerialNumber; }
                }

                public string Usage 
                {
                        get { return this._Usage; }
                }

                public static string GetIssuedBy(X509Certificate cert)
                {
                        return parseX500Format(cert.Issuer, "CN");
                }

                public static string GetFriendlyName(X509Certificate cert)
                {
                        X509Certificate2 x509 = new X509Certificate2(cert);
                        return x509.FriendlyName;
                }

                /// <summary>
                /// Splits the distinguished name on commas and returns the text after the first
                /// part whose trimmed form starts with the label, skipping label plus '='. For
                /// "CN=host01, OU=Dept" with label "CN", this gives "host01". It returns "" when no
                /// part matches.
                /// </summary>
                private static string parseX500Format(string subject, string label)
                {
                        string[] slots = subject.Split(new char[] {','});
                        string workString = "";
                        foreach (string slot in slots)
                        {
                                workString = slot.Trim();
                                if (workString.StartsWith(label))
                                        return workString.Substring(label.Length + 1);
                        }
                        return "";
                }

                /// <summary>
                /// Joins the OID friendly names with ", ". Trim removes the trailing space and
                /// Trim(',') the trailing comma, so "Server Authentication, Client Authentication,
                /// " becomes "Server Authentication, Client Authentication". No usages give "".
                /// </summary>
                private string parseUses(X509Extension extension)
                {
                        X509EnhancedKeyUsageExtension keyUsage = 
                                (X509EnhancedKeyUsageExtension)extension;
                        string workString = "";
                        foreach (System.Security.Cryptography.Oid oid in keyUsage.EnhancedKeyUsages)
                        {
                                workString = workString + oid.FriendlyName + ", ";
                        }
                        return workString.Trim().Trim(new char[]{','});
                }
        }

}

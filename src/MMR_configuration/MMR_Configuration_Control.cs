/*
 * Hosts a configuration screen split in two: a tree on the left lists the editable sections found
 * among the supplied files, and the right panel shows one editor for the selected section. The
 * constructor that takes files loads the language XML, wraps it in Lang and only then calls
 * OpenFile, because building the tree reads node captions from lang. Selecting a node clears the
 * right panel and creates the editor matching the node's Name, handing it this control and the
 * path remembered for that file. Node names and image keys both use the treeKey value names, which
 * also key the image list.
 */
using MMR_configuration.Limits;
using MMR_configuration.interfaceSetting;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ComponentFactory.Krypton.Toolkit;


namespace MMR_configuration
{
    public class MMR_Configuration_Control: UserControl
    {
        public MMR_Configuration_Control()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Language loading must come before OpenFile. The parameterless constructor sets neither
        /// lang nor any tree nodes, leaving an empty control.
        /// </summary>
        public MMR_Configuration_Control(string[] files, string LangSygnature)
            : this()
        {
            lang = new Lang(Zasoby.LoadLang(LangSygnature));
            currentLang = lang.WczytajJezyk();
            OpenFile(files);
        }

        internal Lang lang;
        internal string currentLang;


        private string[] SaveAndGetFileList()
        {
            List<string> fileList = new List<string>();
            return fileList.ToArray();
        }

        protected override void DestroyHandle()
        {
            base.DestroyHandle();
        }

        /// <summary>
        /// Set by OpenFile from the matching entry in the file list. It stays null when that file
        /// was not supplied, and Open then hands null to the editor it builds.
        /// </summary>
        private string dataListFilePath;
        private string interfaceConfigPath;

        private System.ComponentModel.IContainer components;
        private KryptonTreeView treeView;
        private KryptonSplitContainer kryptonSplitContainer1;
        private ImageList treeImageList;

        /// <summary>
        /// Recognises files by exact, case-sensitive file name only, ignoring the folder.
        /// dataList.db adds a group node with five child sections, interfaceConfig.db adds one
        /// top-level node, and other names are skipped. If a name appears twice, the later path
        /// wins and the nodes are added again.
        /// </summary>
        private void OpenFile(string[] fileList)
        {
            for (int i = 0; i < fileList.Length; i++)
            {
                if (Path.GetFileName(fileList[i]) == "dataList.db")
                {
                    dataListFilePath = fileList[i];
                    // Each Nodes.Add uses the enum name as the node key and as the image and
                    // selected-image key, with the caption taken from lang's treeKey section.
                    // These image keys match the names set on treeImageList in
                    // InitializeComponent, so each node shows its own icon.
                    System.Windows.Forms.TreeNode Group = treeView.Nodes.Add(treeKey.dataList_Group.ToString(), lang.ReadString("treeKey", treeKey.dataList_Group.ToString(), treeKey.dataList_Group.ToString()), treeKey.dataList_Group.ToString(), treeKey.dataList_Group.ToString());

                    Group.Nodes.Add(treeKey.dataList_ObiektTyp.ToString(), lang.ReadString("treeKey", treeKey.dataList_ObiektTyp.ToString(), treeKey.dataList_ObiektTyp.ToString()), treeKey.dataList_ObiektTyp.ToString(), treeKey.dataList_ObiektTyp.ToString());
                    Group.Nodes.Add(treeKey.dataList_ObiektName.ToString(), lang.ReadString("treeKey", treeKey.dataList_ObiektName.ToString(), treeKey.dataList_ObiektName.ToString()), treeKey.dataList_ObiektName.ToString(), treeKey.dataList_ObiektName.ToString());
                    Group.Nodes.Add(treeKey.dataList_LimitsT.ToString(), lang.ReadString("treeKey", treeKey.dataList_LimitsT.ToString(), treeKey.dataList_LimitsT.ToString()), treeKey.dataList_LimitsT.ToString(), treeKey.dataList_LimitsT.ToString());
                    Group.Nodes.Add(treeKey.dataList_LimitsR.ToString(), lang.ReadString("treeKey", treeKey.dataList_LimitsR.ToString(), treeKey.dataList_LimitsR.ToString()), treeKey.dataList_LimitsR.ToString(), treeKey.dataList_LimitsR.ToString());
                    Group.Nodes.Add(treeKey.dataList_Materials.ToString(), lang.ReadString("treeKey", treeKey.dataList_Materials.ToString(), treeKey.dataList_Materials.ToString()), treeKey.dataList_Materials.ToString(), treeKey.dataList_Materials.ToString());
                }
                if (Path.GetFileName(fileList[i]) == "interfaceConfig.db")
                {
                    interfaceConfigPath = fileList[i];
                    treeView.Nodes.Add(treeKey.interfaceSetting.ToString(), lang.ReadString("treeKey", treeKey.interfaceSetting.ToString(), treeKey.interfaceSetting.ToString()), treeKey.interfaceSetting.ToString(), treeKey.interfaceSetting.ToString());
                }
            }
            treeView.ExpandAll();
        }
      
        /// <summary>
        /// Dispatch is by node Name. The group node and any unrecognised node only clear the right
        /// panel, so selecting the group shows nothing.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Name == treeKey.dataList_ObiektName.ToString())
            {
                Open(treeKey.dataList_ObiektName);
            }
            else if (e.Node.Name == treeKey.dataList_ObiektTyp.ToString())
            {
                Open(treeKey.dataList_ObiektTyp);
            }
            else if (e.Node.Name == treeKey.dataList_Materials.ToString())
            {
                Open(treeKey.dataList_Materials);
            }
            else if (e.Node.Name == treeKey.dataList_LimitsT.ToString())
            {
                Open(treeKey.dataList_LimitsT);
            }
            else if (e.Node.Name == treeKey.dataList_LimitsR.ToString())
            {
                Open(treeKey.dataList_LimitsR);
            }
            else if (e.Node.Name == treeKey.interfaceSetting.ToString())
            {
                Open(treeKey.interfaceSetting);
            }
            else
            {
                deleteControl();
            }
        }

        private void deleteControl()
        {
            // Walks backwards because disposing a child control also removes it from Controls;
            // counting forward would shift the indexes and skip every other child.
            for (int i = kryptonSplitContainer1.Panel2.Controls.Count - 1; i >= 0; i--)
            {
                kryptonSplitContainer1.Panel2.Controls[i].Dispose();
            }
        }

        private void Open(treeKey key)
        {
            // Clearing first keeps at most one editor in the right panel, and an unmatched key
            // leaves the panel empty.
            deleteControl();
            Control editor = null;

            if (key == treeKey.dataList_ObiektTyp)
            {
                editor = new ListObiectTypControls(this, dataListFilePath);
            }
            if (key == treeKey.dataList_ObiektName)
            {
                editor = new ListObiectNameControls(this, dataListFilePath);
            }
            if (key == treeKey.dataList_Materials)
            {
                 editor = new ListMaterialsControls(this, dataListFilePath);
            }
            if (key == treeKey.dataList_LimitsT)
            {
                 editor = new ListTempLimitsControls(this, dataListFilePath);
            }
            if (key == treeKey.dataList_LimitsR)
            {
                editor = new ListRLimitsControls(this,  dataListFilePath);
            }
            if (key == treeKey.interfaceSetting)
            {
                editor = new interfaceSetting.interfaceSetting(this, interfaceConfigPath);
            }

            if (editor != null)
            {
                // Fill docking makes the editor take up the whole right panel.
                editor.Dock = DockStyle.Fill;
                kryptonSplitContainer1.Panel2.Controls.Add(editor);
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tree's ImageList, so disposing it frees the icons along with the
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: a split container whose left panel holds the tree (32-pixel
        /// rows, icons from treeImageList keyed by section name) and whose empty right panel is
        /// later filled by Open. AfterSelect is wired to the dispatch handler here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MMR_Configuration_Control));
            treeView = new KryptonTreeView();
            treeImageList = new ImageList(components);
            kryptonSplitContainer1 = new KryptonSplitContainer();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel1).BeginInit();
            kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel2).BeginInit();
            kryptonSplitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // treeView
            // 
            treeView.BackStyle = (PaletteBackStyle)34;
            treeView.BorderStyle = (PaletteBorderStyle)34;
            treeView.Dock = DockStyle.Fill;
            treeView.FullRowSelect = true;
            treeView.ImageIndex = 0;
            treeView.ImageList = treeImageList;
            treeView.ItemHeight = 32;
            treeView.ItemStyle = (ButtonStyle)12;
            treeView.Location = new System.Drawing.Point(0, 0);
            treeView.Name = "treeView";
            treeView.SelectedImageIndex = 0;
            treeView.Size = new System.Drawing.Size(235, 458);
            treeView.StateImageList = treeImageList;
            treeView.TabIndex = 0;
            treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
            // 
            // treeImageList
            // 
            treeImageList.ImageStream = (ImageListStreamer)resources.GetObject("treeImageList.ImageStream");
            treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            treeImageList.Images.SetKeyName(0, "dataList_Group");
            treeImageList.Images.SetKeyName(1, "interfaceSetting");
            treeImageList.Images.SetKeyName(2, "dataList_ObiektTyp");
            treeImageList.Images.SetKeyName(3, "dataList_ObiektName");
            treeImageList.Images.SetKeyName(4, "dataList_Materials");
            treeImageList.Images.SetKeyName(5, "dataList_LimitsT");
            treeImageList.Images.SetKeyName(6, "dataList_LimitsR");
            // 
            // kryptonSplitContainer1
            // 
            kryptonSplitContainer1.Cursor = Cursors.Default;
            kryptonSplitContainer1.Dock = DockStyle.Fill;
            kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            kryptonSplitContainer1.Panel1.Controls.Add(treeView);
            kryptonSplitContainer1.Size = new System.Drawing.Size(706, 458);
            kryptonSplitContainer1.SplitterDistance = 235;
            kryptonSplitContainer1.TabIndex = 1;
            // 
            // MMR_Configuration_Control
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(kryptonSplitContainer1);
            Name = "MMR_Configuration_Control";
            Size = new System.Drawing.Size(706, 458);
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel1).EndInit();
            kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1.Panel2).EndInit();
            ((System.ComponentModel.ISupportInitialize)kryptonSplitContainer1).EndInit();
            kryptonSplitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

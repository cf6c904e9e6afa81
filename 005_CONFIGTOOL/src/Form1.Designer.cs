namespace CONFIGTOOL
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.verticalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.treeViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TV_ExpandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_FoldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tvToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TV_DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_InsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_PropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tvToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TV_SettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_NoEquipmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_NoEquipmentBatchSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TV_NoEquipmentBatchReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iconImageList = new System.Windows.Forms.ImageList(this.components);
            this.horizontalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.errorListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.errorContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Error_CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InsertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.settingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.NoEquipmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NoEquipmentBatchSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NoEquipmentBatchReleaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DefinitionCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ATMakerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertyContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Property_CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Property_PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Insert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Property = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Implement = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_NotImplementAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ImplementAll = new System.Windows.Forms.ToolStripButton();
            this.rasHistoryComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.RAScontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rasCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rasSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.verticalSplitContainer.Panel1.SuspendLayout();
            this.verticalSplitContainer.Panel2.SuspendLayout();
            this.verticalSplitContainer.SuspendLayout();
            this.treeViewContextMenuStrip.SuspendLayout();
            this.horizontalSplitContainer.Panel1.SuspendLayout();
            this.horizontalSplitContainer.Panel2.SuspendLayout();
            this.horizontalSplitContainer.SuspendLayout();
            this.errorContextMenuStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.propertyContextMenuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.RAScontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // verticalSplitContainer
            // 
            resources.ApplyResources(this.verticalSplitContainer, "verticalSplitContainer");
            this.verticalSplitContainer.Name = "verticalSplitContainer";
            this.verticalSplitContainer.Panel1.Controls.Add(this.treeView);
            this.verticalSplitContainer.Panel2.Controls.Add(this.horizontalSplitContainer);
            this.verticalSplitContainer.TabStop = false;
            // 
            // treeView
            // 
            this.treeView.ContextMenuStrip = this.treeViewContextMenuStrip;
            resources.ApplyResources(this.treeView, "treeView");
            this.treeView.HideSelection = false;
            this.treeView.ImageList = this.iconImageList;
            this.treeView.Name = "treeView";
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            // 
            // treeViewContextMenuStrip
            // 
            this.treeViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TV_ExpandToolStripMenuItem,
            this.TV_FoldToolStripMenuItem,
            this.tvToolStripSeparator1,
            this.TV_DeleteToolStripMenuItem,
            this.TV_InsertToolStripMenuItem,
            this.TV_PropertyToolStripMenuItem,
            this.TV_CopyToolStripMenuItem,
            this.TV_PasteToolStripMenuItem,
            this.tvToolStripSeparator2,
            this.TV_SettingToolStripMenuItem,
            this.TV_NoEquipmentToolStripMenuItem,
            this.TV_NoEquipmentBatchSettingToolStripMenuItem,
            this.TV_NoEquipmentBatchReleaseToolStripMenuItem});
            this.treeViewContextMenuStrip.Name = "contextMenuStrip1";
            this.treeViewContextMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.treeViewContextMenuStrip, "treeViewContextMenuStrip");
            this.treeViewContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.treeViewContextMenuStrip_Opening);
            // 
            // TV_ExpandToolStripMenuItem
            // 
            this.TV_ExpandToolStripMenuItem.Name = "TV_ExpandToolStripMenuItem";
            resources.ApplyResources(this.TV_ExpandToolStripMenuItem, "TV_ExpandToolStripMenuItem");
            this.TV_ExpandToolStripMenuItem.Click += new System.EventHandler(this.TV_ExpandToolStripMenuItem_Click);
            // 
            // TV_FoldToolStripMenuItem
            // 
            this.TV_FoldToolStripMenuItem.Name = "TV_FoldToolStripMenuItem";
            resources.ApplyResources(this.TV_FoldToolStripMenuItem, "TV_FoldToolStripMenuItem");
            this.TV_FoldToolStripMenuItem.Click += new System.EventHandler(this.TV_FoldToolStripMenuItem_Click);
            // 
            // tvToolStripSeparator1
            // 
            this.tvToolStripSeparator1.Name = "tvToolStripSeparator1";
            resources.ApplyResources(this.tvToolStripSeparator1, "tvToolStripSeparator1");
            // 
            // TV_DeleteToolStripMenuItem
            // 
            resources.ApplyResources(this.TV_DeleteToolStripMenuItem, "TV_DeleteToolStripMenuItem");
            this.TV_DeleteToolStripMenuItem.Name = "TV_DeleteToolStripMenuItem";
            this.TV_DeleteToolStripMenuItem.Click += new System.EventHandler(this.TV_DeleteToolStripMenuItem_Click);
            // 
            // TV_InsertToolStripMenuItem
            // 
            resources.ApplyResources(this.TV_InsertToolStripMenuItem, "TV_InsertToolStripMenuItem");
            this.TV_InsertToolStripMenuItem.Name = "TV_InsertToolStripMenuItem";
            this.TV_InsertToolStripMenuItem.Click += new System.EventHandler(this.TV_InsertToolStripMenuItem_Click);
            // 
            // TV_PropertyToolStripMenuItem
            // 
            this.TV_PropertyToolStripMenuItem.Name = "TV_PropertyToolStripMenuItem";
            resources.ApplyResources(this.TV_PropertyToolStripMenuItem, "TV_PropertyToolStripMenuItem");
            this.TV_PropertyToolStripMenuItem.Click += new System.EventHandler(this.TV_PropertyToolStripMenuItem_Click);
            // 
            // TV_CopyToolStripMenuItem
            // 
            this.TV_CopyToolStripMenuItem.Name = "TV_CopyToolStripMenuItem";
            resources.ApplyResources(this.TV_CopyToolStripMenuItem, "TV_CopyToolStripMenuItem");
            this.TV_CopyToolStripMenuItem.Click += new System.EventHandler(this.TV_CopyToolStripMenuItem_Click);
            // 
            // TV_PasteToolStripMenuItem
            // 
            resources.ApplyResources(this.TV_PasteToolStripMenuItem, "TV_PasteToolStripMenuItem");
            this.TV_PasteToolStripMenuItem.Name = "TV_PasteToolStripMenuItem";
            this.TV_PasteToolStripMenuItem.Click += new System.EventHandler(this.TV_PasteToolStripMenuItem_Click);
            // 
            // tvToolStripSeparator2
            // 
            this.tvToolStripSeparator2.Name = "tvToolStripSeparator2";
            resources.ApplyResources(this.tvToolStripSeparator2, "tvToolStripSeparator2");
            // 
            // TV_SettingToolStripMenuItem
            // 
            this.TV_SettingToolStripMenuItem.Name = "TV_SettingToolStripMenuItem";
            resources.ApplyResources(this.TV_SettingToolStripMenuItem, "TV_SettingToolStripMenuItem");
            this.TV_SettingToolStripMenuItem.Click += new System.EventHandler(this.settingToolStripMenuItem_Click);
            // 
            // TV_NoEquipmentToolStripMenuItem
            // 
            this.TV_NoEquipmentToolStripMenuItem.Name = "TV_NoEquipmentToolStripMenuItem";
            resources.ApplyResources(this.TV_NoEquipmentToolStripMenuItem, "TV_NoEquipmentToolStripMenuItem");
            this.TV_NoEquipmentToolStripMenuItem.Click += new System.EventHandler(this.TV_NoEquipmentToolStripMenuItem_Click);
            // 
            // TV_NoEquipmentBatchSettingToolStripMenuItem
            // 
            this.TV_NoEquipmentBatchSettingToolStripMenuItem.Name = "TV_NoEquipmentBatchSettingToolStripMenuItem";
            resources.ApplyResources(this.TV_NoEquipmentBatchSettingToolStripMenuItem, "TV_NoEquipmentBatchSettingToolStripMenuItem");
            this.TV_NoEquipmentBatchSettingToolStripMenuItem.Click += new System.EventHandler(this.TV_NoEquipmentBatchSettingToolStripMenuItem_Click);
            // 
            // TV_NoEquipmentBatchReleaseToolStripMenuItem
            // 
            this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Name = "TV_NoEquipmentBatchReleaseToolStripMenuItem";
            resources.ApplyResources(this.TV_NoEquipmentBatchReleaseToolStripMenuItem, "TV_NoEquipmentBatchReleaseToolStripMenuItem");
            this.TV_NoEquipmentBatchReleaseToolStripMenuItem.Click += new System.EventHandler(this.TV_NoEquipmentBatchReleaseToolStripMenuItempMenuItem_Click);
            // 
            // iconImageList
            // 
            this.iconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconImageList.ImageStream")));
            this.iconImageList.TransparentColor = System.Drawing.Color.Indigo;
            this.iconImageList.Images.SetKeyName(0, "netadapter.bmp");
            this.iconImageList.Images.SetKeyName(1, "netadapterun.bmp");
            this.iconImageList.Images.SetKeyName(2, "slot.bmp");
            this.iconImageList.Images.SetKeyName(3, "slotun.bmp");
            this.iconImageList.Images.SetKeyName(4, "TlinkM.bmp");
            this.iconImageList.Images.SetKeyName(5, "TlinkMun.bmp");
            this.iconImageList.Images.SetKeyName(6, "RT1.bmp");
            this.iconImageList.Images.SetKeyName(7, "RT1un.bmp");
            this.iconImageList.Images.SetKeyName(8, "com.bmp");
            this.iconImageList.Images.SetKeyName(9, "comun.bmp");
            this.iconImageList.Images.SetKeyName(10, "dummark.bmp");
            this.iconImageList.Images.SetKeyName(11, "HEAVY.BMP");
            this.iconImageList.Images.SetKeyName(12, "LIGHT.bmp");
            this.iconImageList.Images.SetKeyName(13, "HVYLT.bmp");
            this.iconImageList.Images.SetKeyName(14, "com.bmp");
            this.iconImageList.Images.SetKeyName(15, "comun.bmp");
            this.iconImageList.Images.SetKeyName(16, "POW.BMP");
            this.iconImageList.Images.SetKeyName(17, "FUNC.BMP");
            this.iconImageList.Images.SetKeyName(18, "system.bmp");
            this.iconImageList.Images.SetKeyName(19, "cpu.bmp");
            this.iconImageList.Images.SetKeyName(20, "esxTerminal.bmp");
            this.iconImageList.Images.SetKeyName(21, "property.bmp");
            this.iconImageList.Images.SetKeyName(22, "idbm_pod.bmp");
            this.iconImageList.Images.SetKeyName(23, "idbm_podun.bmp");
            this.iconImageList.Images.SetKeyName(24, "idbm_podun.bmp");
            this.iconImageList.Images.SetKeyName(25, "idbm_iotun.bmp");
            this.iconImageList.Images.SetKeyName(26, "idbm_pow.bmp");
            this.iconImageList.Images.SetKeyName(27, "pod.bmp");
            this.iconImageList.Images.SetKeyName(28, "podun.bmp");
            this.iconImageList.Images.SetKeyName(29, "idbm_iotun.bmp");
            this.iconImageList.Images.SetKeyName(30, "idbm_pow.bmp");
            this.iconImageList.Images.SetKeyName(31, "spc.bmp");
            this.iconImageList.Images.SetKeyName(32, "propertyun.bmp");
            // 
            // horizontalSplitContainer
            // 
            resources.ApplyResources(this.horizontalSplitContainer, "horizontalSplitContainer");
            this.horizontalSplitContainer.Name = "horizontalSplitContainer";
            this.horizontalSplitContainer.Panel1.Controls.Add(this.tabControl1);
            this.horizontalSplitContainer.Panel2.Controls.Add(this.errorListView);
            this.horizontalSplitContainer.TabStop = false;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // errorListView
            // 
            this.errorListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.errorListView.ContextMenuStrip = this.errorContextMenuStrip;
            resources.ApplyResources(this.errorListView, "errorListView");
            this.errorListView.FullRowSelect = true;
            this.errorListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.errorListView.HideSelection = false;
            this.errorListView.Name = "errorListView";
            this.errorListView.UseCompatibleStateImageBehavior = false;
            this.errorListView.View = System.Windows.Forms.View.Details;
            this.errorListView.DoubleClick += new System.EventHandler(this.errorListView_DoubleClick);
            this.errorListView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.errorListView_PreviewKeyDown);
            // 
            // errorContextMenuStrip
            // 
            this.errorContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Error_CopyToolStripMenuItem});
            this.errorContextMenuStrip.Name = "contextMenuStrip3";
            this.errorContextMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.errorContextMenuStrip, "errorContextMenuStrip");
            // 
            // Error_CopyToolStripMenuItem
            // 
            this.Error_CopyToolStripMenuItem.Name = "Error_CopyToolStripMenuItem";
            resources.ApplyResources(this.Error_CopyToolStripMenuItem, "Error_CopyToolStripMenuItem");
            this.Error_CopyToolStripMenuItem.Click += new System.EventHandler(this.Error_CopyToolStripMenuItem_Click);
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "hight.gif");
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.EditToolStripMenuItem,
            this.ToolToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.TabStop = true;
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExitToolStripMenuItem,
            this.fileSaveToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            resources.ApplyResources(this.FileToolStripMenuItem, "FileToolStripMenuItem");
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            resources.ApplyResources(this.ExitToolStripMenuItem, "ExitToolStripMenuItem");
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // fileSaveToolStripMenuItem
            // 
            this.fileSaveToolStripMenuItem.Name = "fileSaveToolStripMenuItem";
            resources.ApplyResources(this.fileSaveToolStripMenuItem, "fileSaveToolStripMenuItem");
            this.fileSaveToolStripMenuItem.Click += new System.EventHandler(this.fileSToolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteToolStripMenuItem,
            this.InsertToolStripMenuItem,
            this.propertyToolStripMenuItem,
            this.toolStripSeparator1,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.toolStripSeparator2,
            this.settingToolStripMenuItem1,
            this.NoEquipmentToolStripMenuItem,
            this.NoEquipmentBatchSettingToolStripMenuItem,
            this.NoEquipmentBatchReleaseToolStripMenuItem});
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            resources.ApplyResources(this.EditToolStripMenuItem, "EditToolStripMenuItem");
            this.EditToolStripMenuItem.DropDownOpening += new System.EventHandler(this.EditToolStripMenuItem_DropDownOpening);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            resources.ApplyResources(this.DeleteToolStripMenuItem, "DeleteToolStripMenuItem");
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // InsertToolStripMenuItem
            // 
            this.InsertToolStripMenuItem.Name = "InsertToolStripMenuItem";
            resources.ApplyResources(this.InsertToolStripMenuItem, "InsertToolStripMenuItem");
            this.InsertToolStripMenuItem.Click += new System.EventHandler(this.InsertToolStripMenuItem_Click);
            // 
            // propertyToolStripMenuItem
            // 
            this.propertyToolStripMenuItem.Name = "propertyToolStripMenuItem";
            resources.ApplyResources(this.propertyToolStripMenuItem, "propertyToolStripMenuItem");
            this.propertyToolStripMenuItem.Click += new System.EventHandler(this.propertyToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            resources.ApplyResources(this.CopyToolStripMenuItem, "CopyToolStripMenuItem");
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            resources.ApplyResources(this.PasteToolStripMenuItem, "PasteToolStripMenuItem");
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // settingToolStripMenuItem1
            // 
            this.settingToolStripMenuItem1.Name = "settingToolStripMenuItem1";
            resources.ApplyResources(this.settingToolStripMenuItem1, "settingToolStripMenuItem1");
            this.settingToolStripMenuItem1.Click += new System.EventHandler(this.settingToolStripMenuItem1_Click);
            // 
            // NoEquipmentToolStripMenuItem
            // 
            this.NoEquipmentToolStripMenuItem.Name = "NoEquipmentToolStripMenuItem";
            resources.ApplyResources(this.NoEquipmentToolStripMenuItem, "NoEquipmentToolStripMenuItem");
            this.NoEquipmentToolStripMenuItem.Click += new System.EventHandler(this.NoEquipmentToolStripMenuItem_Click);
            // 
            // NoEquipmentBatchSettingToolStripMenuItem
            // 
            this.NoEquipmentBatchSettingToolStripMenuItem.Name = "NoEquipmentBatchSettingToolStripMenuItem";
            resources.ApplyResources(this.NoEquipmentBatchSettingToolStripMenuItem, "NoEquipmentBatchSettingToolStripMenuItem");
            this.NoEquipmentBatchSettingToolStripMenuItem.Click += new System.EventHandler(this.NoEquipmentBatchSettingToolStripMenuItem_Click);
            // 
            // NoEquipmentBatchReleaseToolStripMenuItem
            // 
            this.NoEquipmentBatchReleaseToolStripMenuItem.Name = "NoEquipmentBatchReleaseToolStripMenuItem";
            resources.ApplyResources(this.NoEquipmentBatchReleaseToolStripMenuItem, "NoEquipmentBatchReleaseToolStripMenuItem");
            this.NoEquipmentBatchReleaseToolStripMenuItem.Click += new System.EventHandler(this.NoEquipmentBatchReleaseToolStripMenuItem_Click);
            // 
            // ToolToolStripMenuItem
            // 
            this.ToolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DefinitionCheckToolStripMenuItem,
            this.ATMakerToolStripMenuItem});
            this.ToolToolStripMenuItem.Name = "ToolToolStripMenuItem";
            resources.ApplyResources(this.ToolToolStripMenuItem, "ToolToolStripMenuItem");
            // 
            // DefinitionCheckToolStripMenuItem
            // 
            this.DefinitionCheckToolStripMenuItem.Name = "DefinitionCheckToolStripMenuItem";
            resources.ApplyResources(this.DefinitionCheckToolStripMenuItem, "DefinitionCheckToolStripMenuItem");
            this.DefinitionCheckToolStripMenuItem.Click += new System.EventHandler(this.DefinitionCheckToolStripMenuItem_Click);
            // 
            // ATMakerToolStripMenuItem
            // 
            this.ATMakerToolStripMenuItem.Name = "ATMakerToolStripMenuItem";
            resources.ApplyResources(this.ATMakerToolStripMenuItem, "ATMakerToolStripMenuItem");
            this.ATMakerToolStripMenuItem.Click += new System.EventHandler(this.ATMakerToolStripMenuItem_Click);
            // 
            // propertyContextMenuStrip
            // 
            this.propertyContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Property_CopyToolStripMenuItem,
            this.Property_PasteToolStripMenuItem});
            this.propertyContextMenuStrip.Name = "contextMenuStrip2";
            this.propertyContextMenuStrip.ShowImageMargin = false;
            resources.ApplyResources(this.propertyContextMenuStrip, "propertyContextMenuStrip");
            this.propertyContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.propertyContextMenuStrip_Opening);
            // 
            // Property_CopyToolStripMenuItem
            // 
            this.Property_CopyToolStripMenuItem.Name = "Property_CopyToolStripMenuItem";
            resources.ApplyResources(this.Property_CopyToolStripMenuItem, "Property_CopyToolStripMenuItem");
            this.Property_CopyToolStripMenuItem.Click += new System.EventHandler(this.Property_CopyToolStripMenuItem_Click);
            // 
            // Property_PasteToolStripMenuItem
            // 
            this.Property_PasteToolStripMenuItem.Name = "Property_PasteToolStripMenuItem";
            resources.ApplyResources(this.Property_PasteToolStripMenuItem, "Property_PasteToolStripMenuItem");
            this.Property_PasteToolStripMenuItem.Click += new System.EventHandler(this.Property_PasteToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(15, 15);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_Delete,
            this.toolStripButton_Insert,
            this.toolStripButton_Property,
            this.toolStripSeparator3,
            this.toolStripButton_Implement,
            this.toolStripButton_NotImplementAll,
            this.toolStripButton_ImplementAll,
            this.rasHistoryComboBox});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.TabStop = true;
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_Delete, "toolStripButton_Delete");
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripButton_Insert
            // 
            this.toolStripButton_Insert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_Insert, "toolStripButton_Insert");
            this.toolStripButton_Insert.Name = "toolStripButton_Insert";
            this.toolStripButton_Insert.Click += new System.EventHandler(this.toolStripButton_Insert_Click);
            // 
            // toolStripButton_Property
            // 
            this.toolStripButton_Property.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_Property, "toolStripButton_Property");
            this.toolStripButton_Property.Name = "toolStripButton_Property";
            this.toolStripButton_Property.Click += new System.EventHandler(this.toolStripButton_Property_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButton_Implement
            // 
            this.toolStripButton_Implement.CheckOnClick = true;
            this.toolStripButton_Implement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_Implement, "toolStripButton_Implement");
            this.toolStripButton_Implement.Name = "toolStripButton_Implement";
            this.toolStripButton_Implement.Click += new System.EventHandler(this.toolStripButton_Implement_Click);
            // 
            // toolStripButton_NotImplementAll
            // 
            this.toolStripButton_NotImplementAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_NotImplementAll, "toolStripButton_NotImplementAll");
            this.toolStripButton_NotImplementAll.Name = "toolStripButton_NotImplementAll";
            this.toolStripButton_NotImplementAll.Click += new System.EventHandler(this.toolStripButton_NotImplementAll_Click);
            // 
            // toolStripButton_ImplementAll
            // 
            this.toolStripButton_ImplementAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton_ImplementAll, "toolStripButton_ImplementAll");
            this.toolStripButton_ImplementAll.Name = "toolStripButton_ImplementAll";
            this.toolStripButton_ImplementAll.Click += new System.EventHandler(this.toolStripButton_ImplementAll_Click);
            // 
            // rasHistoryComboBox
            // 
            this.rasHistoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rasHistoryComboBox.Name = "rasHistoryComboBox";
            resources.ApplyResources(this.rasHistoryComboBox, "rasHistoryComboBox");
            this.rasHistoryComboBox.SelectedIndexChanged += new System.EventHandler(this.rasHistoryComboBox_SelectedIndexChanged);
            // 
            // RAScontextMenuStrip
            // 
            this.RAScontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rasCopyToolStripMenuItem});
            this.RAScontextMenuStrip.Name = "RAScontextMenuStrip";
            resources.ApplyResources(this.RAScontextMenuStrip, "RAScontextMenuStrip");
            // 
            // rasCopyToolStripMenuItem
            // 
            this.rasCopyToolStripMenuItem.Name = "rasCopyToolStripMenuItem";
            resources.ApplyResources(this.rasCopyToolStripMenuItem, "rasCopyToolStripMenuItem");
            this.rasCopyToolStripMenuItem.Click += new System.EventHandler(this.rasCopyToolStripMenuItem_Click);
            // 
            // rasSaveFileDialog
            // 
            resources.ApplyResources(this.rasSaveFileDialog, "rasSaveFileDialog");
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.verticalSplitContainer);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.verticalSplitContainer.Panel1.ResumeLayout(false);
            this.verticalSplitContainer.Panel2.ResumeLayout(false);
            this.verticalSplitContainer.ResumeLayout(false);
            this.treeViewContextMenuStrip.ResumeLayout(false);
            this.horizontalSplitContainer.Panel1.ResumeLayout(false);
            this.horizontalSplitContainer.Panel2.ResumeLayout(false);
            this.horizontalSplitContainer.ResumeLayout(false);
            this.errorContextMenuStrip.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.propertyContextMenuStrip.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.RAScontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList listViewImageList;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem InsertToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem NoEquipmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DefinitionCheckToolStripMenuItem;
        private System.Windows.Forms.SplitContainer verticalSplitContainer;
        private System.Windows.Forms.ContextMenuStrip treeViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TV_ExpandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_FoldToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tvToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TV_InsertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_DeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_PasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator tvToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TV_NoEquipmentToolStripMenuItem;
        private System.Windows.Forms.SplitContainer horizontalSplitContainer;
        private System.Windows.Forms.ListView errorListView;
        private System.Windows.Forms.ContextMenuStrip propertyContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem Property_CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Property_PasteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip errorContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem Error_CopyToolStripMenuItem;
        public System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ToolStripMenuItem ATMakerToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripMenuItem TV_PropertyToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripButton toolStripButton_Insert;
        private System.Windows.Forms.ToolStripButton toolStripButton_Property;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButton_Implement;
        private System.Windows.Forms.ToolStripButton toolStripButton_NotImplementAll;
        private System.Windows.Forms.ToolStripButton toolStripButton_ImplementAll;
        private System.Windows.Forms.ImageList iconImageList;
        private System.Windows.Forms.ToolStripMenuItem NoEquipmentBatchSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NoEquipmentBatchReleaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_NoEquipmentBatchSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_NoEquipmentBatchReleaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem propertyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip RAScontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem rasCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TV_SettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem1;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.ToolStripComboBox rasHistoryComboBox;
        private System.Windows.Forms.ToolStripMenuItem fileSaveToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog rasSaveFileDialog;
    }
}

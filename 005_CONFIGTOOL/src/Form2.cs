/*
 * A WinForms dialog that either inserts a new module node into the configuration tree or edits the
 * module on an existing node, choosing its path by nMode (1 edits, any other value inserts). The
 * caller fills the public properties, including InsertNode, the model names, the slot number and
 * cfr, before showing it. Form2_Load looks up product records for the node and its parent, sets
 * the number spinner's range, and fills the module list and group filter. Each list selection
 * stores the chosen record in m_sSelectPm, recomputes the number range through setNumericUpDown,
 * and resets the user-name controls and noEquipmentCheckBox. buttonOK_Click validates the number,
 * the CPU resource, duplicates, slot width and forbidden number ranges, then either rewrites the
 * edited node or builds a new TreeNode (with set children from addSetNode). It exposes the result
 * through InsertNode, Potision and Form2Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using static CONFIGTOOL.CfileReader;
using CONFIGTOOL.Properties;

namespace CONFIGTOOL
{
    public class Form2 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label spendPowerLabel;
        private System.Windows.Forms.Label ModuleLabel;
        private System.Windows.Forms.Label label_spendPowerLabel;
        private System.Windows.Forms.Label label_ModuleLabel;
        private System.Windows.Forms.ListView moduleListView;
        private System.Windows.Forms.CheckBox noEquipmentCheckBox;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TextBox UserNameTextBox;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_module;
        private System.Windows.Forms.NumericUpDown numericUpDown;
        private System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.ComboBox groupComboBox;
        private System.Windows.Forms.Label numLabel;
        private System.Windows.Forms.ComboBox numericCombobox;
        private System.Windows.Forms.ComboBox UserNameComboBox;

        /// <summary>
        /// Selects the dialog's path everywhere: the value 1 takes the edit/replace branches in
        /// Form2_Load, buttonOK_Click and setNumericUpDown, and every other value takes the insert
        /// branches.
        /// </summary>
        private int nMode;
        /// <summary>
        /// Only the value 1 is tested, in Form2_Load's insert branch, where it numbers the new
        /// module against the selected node's parent instead of the selected node.
        /// </summary>
        private int nInsertCategory;
        /// <summary>
        /// Set by the caller and copied into selectedNode at load; buttonOK_Click later replaces
        /// it, with the newly built node on insert or with a repositioned clone when a node under a
        /// sort-11 parent is edited.
        /// </summary>
        private TreeNode insertNode;
        /// <summary>
        /// The node the dialog works on, equal to insertNode from Form2_Load onward; range,
        /// duplicate and width checks are computed relative to it or its parent.
        /// </summary>
        private TreeNode selectedNode;
        /// <summary>
        /// Passed unchanged to the product reader when listing replaceable or insertable modules,
        /// and when deciding, per list selection, whether the chosen module becomes a child.
        /// </summary>
        private int nSelectSlotNo;
        /// <summary>
        /// Copy of nSelectNo taken in Form2_Load before the insert branch increments it;
        /// setNumericUpDown pins the spinner to this value in its fixed-number cases, so those keep
        /// the caller's number, not the incremented one.
        /// </summary>
        private int nInitialSelectNo;
        private int nChildNo;
        private int nSiblingNo;
        /// <summary>
        /// Implement flag of the edited node as passed in; it seeds noEquipmentCheckBox, and in
        /// edit mode buttonOK_Click writes the checkbox state back into it.
        /// </summary>
        private bool bSelectImplement;
        /// <summary>
        /// Becomes true only after Form2_Load has listed at least one module; until then
        /// numericUpDown_ValueChanged ignores the value changes made while the ranges are being set
        /// up.
        /// </summary>
        private bool bForm2Open;
        /// <summary>
        /// Result flag read through Form2Close: set to true only by the OK paths that finish a
        /// change, and left false on cancel, on a rejected check and when no module is selected.
        /// </summary>
        private bool bForm2Close;
        /// <summary>
        /// When true, Form2_Load disables the list, spinner, name box, group box and checkbox after
        /// everything else is set up.
        /// </summary>
        private bool bProtectFlg;
        /// <summary>
        /// Candidate module records for the list; list items carry only type code and spec, so the
        /// selection handlers find the record again by comparing szTypeCode, taking the first
        /// match.
        /// </summary>
        private CproductInfoFileReader.SproductModule[] aProductModule;
        /// <summary>
        /// The group filter entries: the All entry first, then each distinct non-empty category
        /// name in the order it first appears in aProductModule.
        /// </summary>
        private string[] aGroup;
        /// <summary>
        /// Record for szSelectModel, while stParentProductModule holds the one for
        /// szSelectParentModel; both are looked up with the same parent type in Form2_Load and
        /// supply the limits, sort and type values that drive most branches below.
        /// </summary>
        private CproductInfoFileReader.SproductModule stSelectProductModule;
        private CproductInfoFileReader.SproductModule stParentProductModule;
        /// <summary>
        /// Index of the most recent list selection; moduleListView_Enter reselects it when the list
        /// gets focus with nothing selected.
        /// </summary>
        private int oldSelectedIndex;
        /// <summary>
        /// True after a typed number passed the digit-length test; buttonOK_Click and the unfocused
        /// branch of numericUpDown_TextChanged use it to show the out-of-range message once,
        /// clearing it as they do.
        /// </summary>
        private bool bTextChanged;
        /// <summary>
        /// Code name of the chosen module, set on each list selection; it is the first format
        /// argument of the number error messages and the match key in isEmptyESXnode.
        /// </summary>
        private string szCodeName;
        /// <summary>
        /// Rebuilt in setNumericUpDown's sort-11 branch with the same numbers, in the same order,
        /// as numericCombobox's items.
        /// </summary>
        private List<int> RIONoList;

        private string szSelectModule = "";
        private string szSelectModel = "";
        /// <summary>
        /// Working number for the node: seeded by the caller, adjusted by Form2_Load and by the
        /// selection and spinner handlers, and written to the node tag or new NodeInfo by
        /// buttonOK_Click.
        /// </summary>
        private int nSelectNo = -1;
        private string szSelectParentModel = "";
        private bool bSelectParentImplement = true;
        /// <summary>
        /// Whether the chosen module goes in as a child of selectedNode (true) or beside it under
        /// selectedNode.Parent (false); refreshed from isParentChildNode on each selection, except
        /// when the selected node's record has nType 2, where the previous value stays.
        /// </summary>
        private bool bOldIsChild = true;
        /// <summary>
        /// Insert position computed by buttonOK_Click and read by the caller through Potision; for
        /// sort-11 containers it is the child count plus one.
        /// </summary>
        private int nPotision = -1;
        /// <summary>
        /// Record matching the current list selection, set by moduleListView_SelectedIndexChanged;
        /// buttonOK_Click uses it as the module to insert or swap in.
        /// </summary>
        private CproductInfoFileReader.SproductModule m_sSelectPm = new CproductInfoFileReader.SproductModule();
        private string szSettingModule = "";
        /// <summary>
        /// Starts true; numericUpDown_TextChanged clears it when parsing or assigning a typed
        /// number throws, which arms the out-of-range message for the next text change made while
        /// the spinner is not focused.
        /// </summary>
        private bool bArgumentOutOfRangeException = true;
        /// <summary>
        /// Instance reader for the lookups this class calls on an instance: insertable module
        /// arrays, free remote-IO word counts and per-node IO word sizes.
        /// </summary>
        CproductInfoFileReader pfr = new CproductInfoFileReader();
        /// <summary>
        /// Used only for the series test on CPU models in buttonOK_Click.
        /// </summary>
        CSysApp sysApp = new CSysApp();

        //----------------------------------
        // メンバープロパティー
        //----------------------------------
        // 親画面のインスタンスを取得・設定
        public Form1 form1 { get; set; }
        //モード（0:選択　１：置き換え　２：挿入）
        public int Mode { get { return this.nMode; } set { this.nMode = value; } }

        //挿入の状態（１：同階層の挿入）
        public int InsertCategory { get { return this.nInsertCategory; } set { this.nInsertCategory = value; } }

        /// <summary>
        /// Set by the caller before showing; after a successful insert it holds the new node built
        /// by buttonOK_Click, which this class never adds to a tree itself.
        /// </summary>
        public TreeNode InsertNode { get { return this.insertNode; } set { this.insertNode = value; } }
        public TreeNode SelectedNode { get { return this.selectedNode; } set { this.selectedNode = value; } }
        public string SelectModule { get { return this.szSelectModule; } set { this.szSelectModule = value; } }
        public string SelectModel { get { return this.szSelectModel; } set { this.szSelectModel = value; } }
        public int SelectSlotNo { get { return this.nSelectSlotNo; } set { this.nSelectSlotNo = value; } }
        public int SelectNo { get { return this.nSelectNo; } set { this.nSelectNo = value; } }
        public int ChildNo { get { return this.nChildNo; } set { this.nChildNo = value; } }
        /// <summary>
        /// Read only by setNumericUpDown, as the fixed number for a module inserted beside a node
        /// whose parent is of sort 5 or 6.
        /// </summary>
        public int SiblingNo { get { return this.nSiblingNo; } set { this.nSiblingNo = value; } }
        public bool SelectImplement { get { return this.bSelectImplement; } set { this.bSelectImplement = value; } }
        public string SelectParentModel { get { return this.szSelectParentModel; } set { this.szSelectParentModel = value; } }
        public bool SelectParentImplement { get { return this.bSelectParentImplement; } set { this.bSelectParentImplement = value; } }
        /// <summary>
        /// Exposes bOldIsChild, so after OK the caller can tell whether the new node was meant as a
        /// child of the selected node or as its sibling.
        /// </summary>
        public bool IsChildNode { get { return this.bOldIsChild; } set { this.bOldIsChild = value; } }
        public bool Form2Close { get { return this.bForm2Close; } set { this.bForm2Close = value; } }
        public int Potision { get { return this.nPotision; } set { this.nPotision = value; } }
        public bool ProtectFlg { get { return bProtectFlg; } set { bProtectFlg = value; } }
        /// <summary>
        /// Must be set before the form loads: Form2_Load calls cfr.getParentType at once, and the
        /// selection and OK handlers use it for node text, tooltips, parent types and the CPU
        /// resource names.
        /// </summary>
        public CconfigFileReader cfr { get; set; }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面部品の初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.spendPowerLabel = new System.Windows.Forms.Label();
            this.ModuleLabel = new System.Windows.Forms.Label();
            this.label_spendPowerLabel = new System.Windows.Forms.Label();
            this.label_ModuleLabel = new System.Windows.Forms.Label();
            this.moduleListView = new System.Windows.Forms.ListView();
            this.noEquipmentCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.UserNameTextBox = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_module = new System.Windows.Forms.Label();
            this.numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label_Group = new System.Windows.Forms.Label();
            this.groupComboBox = new System.Windows.Forms.ComboBox();
            this.numLabel = new System.Windows.Forms.Label();
            this.numericCombobox = new System.Windows.Forms.ComboBox();
            this.UserNameComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // spendPowerLabel
            //
            this.spendPowerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.spendPowerLabel, "spendPowerLabel");
            this.spendPowerLabel.Name = "spendPowerLabel";
            //
            // ModuleLabel
            //
            this.ModuleLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.ModuleLabel, "ModuleLabel");
            this.ModuleLabel.Name = "ModuleLabel";
            //
            // label_spendPowerLabel
            //
            resources.ApplyResources(this.label_spendPowerLabel, "label_spendPowerLabel");
            this.label_spendPowerLabel.Name = "label_spendPowerLabel";
            //
            // label_ModuleLabel
            //
            resources.ApplyResources(this.label_ModuleLabel, "label_ModuleLabel");
            this.label_ModuleLabel.Name = "label_ModuleLabel";
            //
            // moduleListView
            //
            this.moduleListView.FullRowSelect = true;
            this.moduleListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.moduleListView.HideSelection = false;
            resources.ApplyResources(this.moduleListView, "moduleListView");
            this.moduleListView.MultiSelect = false;
            this.moduleListView.Name = "moduleListView";
            this.moduleListView.UseCompatibleStateImageBehavior = false;
            this.moduleListView.View = System.Windows.Forms.View.Details;
            this.moduleListView.SelectedIndexChanged += new System.EventHandler(this.moduleListView_SelectedIndexChanged);
            this.moduleListView.Enter += new System.EventHandler(this.moduleListView_Enter);
            this.moduleListView.Click += new System.EventHandler(this.moduleListView_Click);
            //
            // noEquipmentCheckBox
            //
            resources.ApplyResources(this.noEquipmentCheckBox, "noEquipmentCheckBox");
            this.noEquipmentCheckBox.Name = "noEquipmentCheckBox";
            this.noEquipmentCheckBox.UseVisualStyleBackColor = true;
            //
            // buttonOK
            //
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // UserNameTextBox
            //
            resources.ApplyResources(this.UserNameTextBox, "UserNameTextBox");
            this.UserNameTextBox.Name = "UserNameTextBox";
            //
            // label_Name
            //
            resources.ApplyResources(this.label_Name, "label_Name");
            this.label_Name.Name = "label_Name";
            //
            // label_module
            //
            resources.ApplyResources(this.label_module, "label_module");
            this.label_module.Name = "label_module";
            //
            // numericUpDown
            //
            resources.ApplyResources(this.numericUpDown, "numericUpDown");
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            this.numericUpDown.Enter += new System.EventHandler(this.numericUpDown_Enter);
            //
            // label_Group
            //
            resources.ApplyResources(this.label_Group, "label_Group");
            this.label_Group.Name = "label_Group";
            //
            // groupComboBox
            //
            this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.groupComboBox, "groupComboBox");
            this.groupComboBox.Name = "groupComboBox";
            this.groupComboBox.SelectedIndexChanged += new System.EventHandler(this.groupComboBox_SelectedIndexChanged);
            //
            // numLabel
            //
            resources.ApplyResources(this.numLabel, "numLabel");
            this.numLabel.Name = "numLabel";
            //
            // numericCombobox
            //
            this.numericCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.numericCombobox, "numericCombobox");
            this.numericCombobox.FormattingEnabled = true;
            this.numericCombobox.Name = "numericCombobox";
            //
            // UserNameComboBox
            //
            this.UserNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.UserNameComboBox, "UserNameComboBox");
            this.UserNameComboBox.FormattingEnabled = true;
            this.UserNameComboBox.Name = "UserNameComboBox";
            this.UserNameComboBox.SelectionChangeCommitted += new System.EventHandler(this.UserNameComboBox_SelectionChangeCommitted);
            //
            // Form2
            //
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.UserNameComboBox);
            this.Controls.Add(this.numericCombobox);
            this.Controls.Add(this.groupComboBox);
            this.Controls.Add(this.label_Group);
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.spendPowerLabel);
            this.Controls.Add(this.ModuleLabel);
            this.Controls.Add(this.label_spendPowerLabel);
            this.Controls.Add(this.label_ModuleLabel);
            this.Controls.Add(this.moduleListView);
            this.Controls.Add(this.noEquipmentCheckBox);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_module);
            this.Controls.Add(this.numLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.Shown += new System.EventHandler(this.Form2_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form2()
        {
            // Builds the controls first, since the lines below write into UserNameTextBox and
            // moduleListView, which exist only after InitializeComponent.
            InitializeComponent();

            //------------------------
            // 文字列
            //------------------------
            UserNameTextBox.Text = Resources.UserInput;

            //------------------------
            // 一覧のソート設定
            //------------------------
            moduleListView.Columns.Add(Resources.Type);
            // Column 0 holds each module's type code as the item text and column 1 its spec as
            // SubItems[1]; the selection handler reads the spec back from that sub-item.
            moduleListView.Columns.Add(Resources.OutlineSpecification);

            moduleListView.Columns[0].Width=100;
            moduleListView.Columns[1].Width=600;
        }

        /// <summary>
        /// Runs before the dialog is first shown: it resolves product records for the node and its
        /// parent, sets the spinner range and initial number for edit or insert, then fills the
        /// module list and group filter and applies the protect lock. Setting the list and group
        /// selections here raises the selection handlers, which can override label, spinner and
        /// name state chosen earlier in this method.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {
            szSettingModule = szSelectModule;
            selectedNode = insertNode;
            // Both lookups pass the same parent type, taken from the node itself.
            int nParentType = cfr.getParentType(selectedNode);
            stSelectProductModule = CproductInfoFileReader.searchProductModule(szSelectModel, nParentType);
            stParentProductModule = CproductInfoFileReader.searchProductModule(szSelectParentModel, nParentType);

            int nNo = 0;
            //置き換えでクリックされたノードが実装済みの場合は、チェックをつける
            if (this.bSelectParentImplement) {
                noEquipmentCheckBox.Enabled = false;
            }
            else {
                noEquipmentCheckBox.Enabled = true;
            }

            // An empty szCodeNameF2 falls back to the generic slot-number label;
            // moduleListView_SelectedIndexChanged repeats this choice for each selected module.
            if (string.IsNullOrEmpty(stSelectProductModule.szCodeNameF2)) {
                numLabel.Text = numLabel.Text = Resources.SlotNoLabel;
            } else {
                numLabel.Text = numLabel.Text = stSelectProductModule.szCodeNameF2;
            }

            this.nInitialSelectNo = nSelectNo;
            if (nMode == 1) {
                this.Text = Resources.ModuleProperty;
                // Edit mode shows the node's stored user name; the selection handlers may
                // overwrite it during load, so Form2_Shown reads it again.
                UserNameTextBox.Text = CconfigFileReader.getTagUserName(insertNode);
                if (bSelectImplement) {
                    noEquipmentCheckBox.Checked = true;
                }
                
                // Overrides the check above: when the parent is implemented or the module has a
                // non-zero nSingleImp, the box only mirrors the node's flag and cannot be changed.
                if (bSelectParentImplement || (stSelectProductModule.nSingleImp != 0)) {
                    noEquipmentCheckBox.Checked = bSelectImplement;
                    noEquipmentCheckBox.Enabled = false;
                }

                //-----------------------------------
                // ベース、空きスロットの場合
                //-----------------------------------
                if (stSelectProductModule.szCodeName == Resources.NotUsed) {
                    // A module whose code name is the NotUsed text gets number -1 and leaves the
                    // spinner range untouched.
                    nSelectNo = -1;
                }
                //-------------------------
                // CPUモジュールの場合
                //-------------------------
                else if (selectedNode.Parent == null) {
                    if (stSelectProductModule.nNoMax == -1) {
                        nNo = nSelectNo;
                        numericUpDown.Minimum = nNo;
                        numericUpDown.Maximum = nNo;
                        numericUpDown.Value = nNo;
                        numericUpDown.Enabled = false;
                    }
                    else {
                        numericUpDown.Minimum = stSelectProductModule.nNoMin;
                        numericUpDown.Maximum = stSelectProductModule.nNoMax;
                        numericUpDown.Value = nSelectNo;
                        numericUpDown.Enabled = true;
                    }
                }
                //-------------------------
                // ESX系
                //-------------------------
                else if (
                    (stParentProductModule.nSort == 0) ||
                    (stParentProductModule.nSort == 1) ||
                    (stParentProductModule.nSort == 5) ||
                    (stParentProductModule.nSort == 6)
                    ) {
                    // Parents of sort 0, 1, 5 or 6 fix the child's number: the spinner is pinned
                    // to the current number and disabled.
                    nNo = nSelectNo;
                    numericUpDown.Minimum = nNo;
                    numericUpDown.Maximum = nNo;
                    numericUpDown.Value = nNo;
                    numericUpDown.Enabled = false;
                }
                else {
                    // Other parents: the range comes from the module's limits adjusted for the
                    // parent when nNoMax is set, otherwise from the parent's child-number range.
                    if (stSelectProductModule.nNoMax != -1) {
                        numericUpDown.Minimum = CproductInfoFileReader.getNoMin(stSelectProductModule, selectedNode.Parent);
                        numericUpDown.Maximum = CproductInfoFileReader.getNoMax(stSelectProductModule, selectedNode.Parent);
                    }
                    else {
                        numericUpDown.Minimum = CproductInfoFileReader.getChildNoMin(selectedNode.Parent);
                        numericUpDown.Maximum = CproductInfoFileReader.getChildNoMax(selectedNode.Parent);
                    }

                    // Clamps the caller's number into the range and keeps nSelectNo in step.
                    // Example: range 1..16 with nSelectNo 20 gives Value 16 and nSelectNo 16;
                    // nSelectNo 0 gives 1.
                    if (numericUpDown.Maximum < nSelectNo) {
                        numericUpDown.Value = numericUpDown.Maximum;
                        nSelectNo = (int)numericUpDown.Value;
                    }
                    else if (numericUpDown.Minimum > nSelectNo) {
                        numericUpDown.Value = numericUpDown.Minimum;
                        nSelectNo = (int)numericUpDown.Value;
                    }
                    else {
                        numericUpDown.Value = nSelectNo;
                    }
                }

                // Applied after the whole chain above: any nNo other than -100 pins the spinner to
                // that fixed number, overriding the range just set.
                if (stSelectProductModule.nNo != -100) {
                    nNo = stSelectProductModule.nNo;
                    numericUpDown.Minimum = nNo;
                    numericUpDown.Maximum = nNo;
                    numericUpDown.Value = nNo;
                    numericUpDown.Enabled = false;
                }
            }
            else {
                // Insert mode: the list is enabled and the proposed number starts one above the
                // caller's, so a caller passing 3 sees 4 unless a branch below replaces it.
                this.Text = Resources.InsertModule;
                moduleListView.Enabled = true;
                nSelectNo++;

                //----------------------
                // 同階層挿入ノードの場合
                // 挿入モジュールは子、親ではないがEXSWも対象
                //----------------------
                if (nInsertCategory == 1) {
                    if (
                        (stParentProductModule.nSort == 0) ||
                        (stParentProductModule.nSort == 1) ||
                        (stParentProductModule.nSort == 5) ||
                        (stParentProductModule.nSort == 6)
                    ) {
                        nNo = nSelectNo;
                        numericUpDown.Minimum = nNo;
                        numericUpDown.Maximum = nNo;
                        numericUpDown.Value = nNo;
                        numericUpDown.Enabled = false;
                    }
                    else {
                        numericUpDown.Minimum = CproductInfoFileReader.getChildNoMin(selectedNode.Parent);
                        numericUpDown.Maximum = CproductInfoFileReader.getChildNoMax(selectedNode.Parent);

                        if (numericUpDown.Maximum < nSelectNo) {
                            numericUpDown.Value = numericUpDown.Maximum;
                            nSelectNo = (int)numericUpDown.Value;
                        }
                        else if (numericUpDown.Minimum > nSelectNo) {
                            numericUpDown.Value = numericUpDown.Minimum;
                            nSelectNo = (int)numericUpDown.Value;
                        }
                        else {
                            numericUpDown.Value = nSelectNo;
                        }
                    }
                }

                //-------------------
                // 挿入モジュールがESXOS系の場合
                //-------------------
                else if (
                    (stSelectProductModule.nSort == 0) ||
                    (stSelectProductModule.nSort == 1)
                ) {
                    // A selected node of sort 0 or 1 keeps the incremented number, fixed.
                    nNo = nSelectNo;
                    numericUpDown.Minimum = nNo;
                    numericUpDown.Maximum = nNo;
                    numericUpDown.Value = nNo;
                    numericUpDown.Enabled = false;
                }
                //----------------------------------
                // 挿入モジュールがFLの親（挿入対象ノードがFL系の子）
                //----------------------------------
                else if (
                    (stSelectProductModule.nSort == 5) ||
                    (stSelectProductModule.nSort == 6)
                ) {
                    // Sort 5 or 6: the new child is numbered right after the existing children, at
                    // the node's tag number plus its child count; both branches give that value,
                    // since the count is 0 without children. Example: tag 10 with 3 children gives
                    // 13.
                    if (selectedNode.Nodes.Count == 0) {
                        nSelectNo = CconfigFileReader.getTagNo(selectedNode);
                    }
                    else {
                        nSelectNo = CconfigFileReader.getTagNo(selectedNode) + selectedNode.Nodes.Count;
                    }

                    numericUpDown.Minimum = nSelectNo;
                    numericUpDown.Maximum = nSelectNo;
                    numericUpDown.Value = nSelectNo;
                    numericUpDown.Enabled = false;
                }

                //-------------------
                // 親(Selected), 選択挿入モジュール, 　子モジュール
                //-------------------
                else {
                    // Any other node: the range is the node's own child-number range, and the
                    // incremented number is clamped into it as above.
                    numericUpDown.Minimum = CproductInfoFileReader.getChildNoMin(selectedNode);
                    numericUpDown.Maximum = CproductInfoFileReader.getChildNoMax(selectedNode);

                    if (numericUpDown.Maximum < nSelectNo) {
                        numericUpDown.Value = numericUpDown.Maximum;
                        nSelectNo = (int)numericUpDown.Value;
                    }
                    else if (numericUpDown.Minimum > nSelectNo) {
                        numericUpDown.Value = numericUpDown.Minimum;
                        nSelectNo = (int)numericUpDown.Value;
                    }
                    else {
                        numericUpDown.Value = nSelectNo;
                    }
                }
            }
            // Refills the list from scratch for this mode; the spinner set-up above is already
            // finished.
            moduleListView.Items.Clear();
            if (nMode == 1) {
                // Edit mode lists the modules that may replace the current one; when the reader
                // returns null, the current module alone is listed.
                aProductModule = CproductInfoFileReader.getReplacableModule(nSelectSlotNo, nParentType, stSelectProductModule, stParentProductModule);
                if (aProductModule == null) {
                    aProductModule = new CproductInfoFileReader.SproductModule[1];
                    aProductModule[0] = stSelectProductModule;
                }
                // A record with a null szModule ends the load here, before the list, group filter,
                // edit-mode reselection and protect lock below are applied.
                if (aProductModule[0].szModule == null) {
                    return;
                }
            }
            else {
                // Insert mode lists modules that may go in as a child of the node or beside it;
                // each later selection decides which through isParentChildNode.
                aProductModule = pfr.searchInsertChildAndSiblingModuleArray(selectedNode, nSelectSlotNo, szSelectModel);
            }

            ArrayList aModuleCategoryName = new ArrayList();
            // An empty array lists nothing, leaves the group box empty and leaves bForm2Open
            // false.
            if (aProductModule.Length != 0) {

                // The All entry goes first, so group index 0 always shows the full list.
                aModuleCategoryName.Add(Resources.All);

                foreach (CproductInfoFileReader.SproductModule stModuleData in aProductModule) {
                    ListViewItem m = new ListViewItem();
                    
                    // Modules without a category name are listed but add no group; Contains keeps
                    // each name once.
                    if (!string.IsNullOrEmpty(stModuleData.szModuleCategoryName)){

                        if (!aModuleCategoryName.Contains(stModuleData.szModuleCategoryName)) {
                        aModuleCategoryName.Add(stModuleData.szModuleCategoryName);
                        }
                    }

                    // Only type code and spec are shown; the record is found again later by
                    // matching szTypeCode.
                    m.Text = stModuleData.szTypeCode;
                    m.SubItems.Add(stModuleData.szSpec);
                    moduleListView.Items.Add(m);
                }

                // Selecting item 0 and then group index 0 raises the selection handlers; the group
                // handler rebuilds the list with every module and selects item 0 again, which sets
                // the record, number range and user name for the first module.
                if (moduleListView.Items.Count > 0) {
                    moduleListView.Items[0].Selected = true;
                    aGroup = (string[])aModuleCategoryName.ToArray(typeof(string));
                    groupComboBox.Items.AddRange(aGroup);
                    groupComboBox.SelectedIndex = 0;
                    // Set only after the handlers above have run, so their spinner changes do not
                    // reach numericUpDown_ValueChanged's update of nSelectNo.
                    bForm2Open = true;
                }
            }
            {
                // Edit mode reselects the item whose text equals szSelectModel; with MultiSelect
                // off this moves the selection off item 0 and runs the selection handler for that
                // item.
                if (nMode == 1) {
                    for (int i = 0; i < moduleListView.Items.Count; i++) {
                        if (moduleListView.Items[i].Text == szSelectModel) {
                            moduleListView.Items[i].Selected = true;
                            moduleListView.EnsureVisible(i);
                        }
                    }
                }

                // プロテクト時は編集不可
                if (bProtectFlg) {
                    // Applied last, so the handlers run above cannot undo the lock; the OK and
                    // Cancel buttons stay usable.
                    moduleListView.Enabled = false;
                    numericUpDown.Enabled = false;
                    UserNameTextBox.Enabled = false;
                    groupComboBox.Enabled = false;
                    noEquipmentCheckBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Restores the stored user name in edit mode, because the list selection made during load
        /// may have replaced the text box with the module spec.
        /// </summary>
        private void Form2_Shown(object sender, EventArgs e)
        {
            if (this.nMode == 1) {
                UserNameTextBox.Text = CconfigFileReader.getTagUserName(insertNode);
            }
            // Subscribes to the spinner's embedded edit box (Controls[1]) only now, so text set
            // while Form2_Load arranged the ranges never reaches numericUpDown_TextChanged.
            numericUpDown.Controls[1].TextChanged += new EventHandler(numericUpDown_TextChanged);
        }

        /// <summary>
        /// Validates the typed number, the chosen module and the CPU resource, then rewrites the
        /// node in edit mode or builds a new node in insert mode. Each failed check shows a message
        /// and returns with the dialog still open; only the finishing paths set bForm2Close.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int nNo = 0;
            int nErrorNoMax = -1;
            // Typing can empty the spinner's edit box; an empty box is rejected before parsing.
            if (string.IsNullOrEmpty(numericUpDown.Controls[1].Text))
            {
                MessageBox.Show(string.Format(Resources.Error_NullNo, szCodeName),
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            else
            {
                // A parse failure returns without a message and leaves the dialog open.
                try
                {
                    nNo = int.Parse(numericUpDown.Controls[1].Text);
                }
                catch
                {
                    return;
                }

                // The range is rechecked only for typed input; changes made with the spinner
                // arrows are already bounded by Minimum and Maximum.
                if (bTextChanged && ((nNo < numericUpDown.Minimum) || (nNo > numericUpDown.Maximum)))
                {
                    bTextChanged = false;
                    overNumericValueMsg();
                    return;
                }
            }
            // With nothing selected the dialog closes without any change, and Form2Close stays
            // false.
            if (moduleListView.SelectedItems.Count < 1) {
                this.Close();
                return;
            }

            // 選択されたモジュール情報の取得
            CproductInfoFileReader.SproductModule stInsert = m_sSelectPm;
            
            //--------------------------
            // ユーザ定義の場合は
            // RESファイルのプロセッサ＝PCのプロセッサチェック
            //--------------------------
            if (stInsert.nType == 0) {
                // SXXEROシリーズのチェック
                if (sysApp.IsSXXEROSeries(stInsert.szModel) && (UserNameComboBox.SelectedIndex < 2)) {
                    // For type-0 modules the two fixed combo entries (indexes 0 and 1) are
                    // rejected for models that IsSXXEROSeries accepts; those models need an actual
                    // resource name.
                    MessageBox.Show(string.Format(Resources.PLC_SYS_IDS_SYSMSG192, stInsert.szModel),
                                    this.Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning);
                    return;
                }

                // A resource name was chosen: its DATAAREA.INI must name exactly the module's
                // model as processor type; a missing file or key gives an empty string, which
                // never equals a non-empty model.
                if (UserNameComboBox.SelectedIndex >= 2) {
                    string szProcessortype = "";                    			// プロセッサータイプ文字列
                    getResCpuProcTypeData(Program.AppSetting.ConfigDir, UserNameTextBox.Text, ref szProcessortype);

                    if (szProcessortype != stInsert.szModel) {
                        MessageBox.Show(Resources.PLC_SYS_IDS_SYSMSG69,
                                        this.Text,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                        return;
                    }
                }
            }
            // Edit mode: which number checks apply depends on where the node sits; a module whose
            // code name is NotUsed skips them.
            if (nMode == 1) {
                if (stInsert.szCodeName != Resources.NotUsed) {

                    // CPUモジュールの場合
                    if (SelectedNode.Parent == null) {
                        // A top-level node must not reuse another top-level node's number.
                        if (!isNoEmpty(selectedNode, nSelectNo)) {
                            MessageBox.Show(string.Format(Resources.Error_Duplicate, szCodeName), this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    // ESXOS系の場合
                    else if (stParentProductModule.nSort == 11) {
                        // Nodes under a sort-11 parent take the number from numericCombobox
                        // instead of the spinner; an empty selection is rejected.
                        if (numericCombobox.SelectedIndex < 0) {
                            MessageBox.Show(string.Format(Resources.Error_NullNo, szCodeName), this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        nSelectNo = int.Parse(numericCombobox.Items[numericCombobox.SelectedIndex].ToString());
                        // Moves the node to the chosen position: the original is removed and a
                        // clone is inserted at the combo index among the remaining children, so
                        // index 2 makes it the third child. Close does not end this method, so the
                        // update steps after this chain also run, with insertNode now holding the
                        // clone.
                        TreeNode myNewNode = (TreeNode)insertNode.Clone();
                        TreeNode myParent = insertNode.Parent;
                        insertNode.Remove();
                        myParent.Nodes.Insert(
                            numericCombobox.SelectedIndex,
                            myNewNode
                        );
                        insertNode = myNewNode;
                        form1.setNoRetry(insertNode);
                        this.bForm2Close = true;
                        this.Close();
                    }
                    //EtherCAT系製品置き換え時は何もしない
                    else if (
                        (stParentProductModule.nSort == 0) ||
                        (stParentProductModule.nSort == 5) ||
                        (stParentProductModule.nSort == 6)
                        ) {
                        // Parents of sort 0, 5 or 6 get no number checks in edit mode.
                        ;// 何もしない
                    }
                    else {
                        // Other parents: the number must be free among the siblings, then must not
                        // fall in the module's forbidden range. Example: forbidden range 8..11 in
                        // a spinner of 1..16 rejects 9, and the message offers 1..7 and 12..16.
                        nErrorNoMax = CproductInfoFileReader.getErrorNoMax(stSelectProductModule, selectedNode);
                        //同じ製品型式×２(2page)の場合、相手のノードを探しているためエラーになるのでそこを判別
                        if(!isNoEmpty(selectedNode, nSelectNo)){
                            MessageBox.Show(string.Format(Resources.Error_Duplicate, szCodeName), this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }else if ((nErrorNoMax != -1) && (CproductInfoFileReader.getErrorNoMin(stSelectProductModule,selectedNode) <= nSelectNo) && nSelectNo <= nErrorNoMax) {
                            MessageBox.Show(string.Format(Resources.Error_InsertErrorNo2, szCodeName, numericUpDown.Minimum, 
                                CproductInfoFileReader.getErrorNoMin(stSelectProductModule,selectedNode) - 1 , nErrorNoMax + 1 ,numericUpDown.Maximum), this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }


                // Looks up the selected item's record by its text and rejects it when it would
                // overfill a width-limited parent.
                if (!slotWidthCheck(CproductInfoFileReader.searchProductModule(moduleListView.SelectedItems[0].Text))) {
                    return;
                }
                //モジュール登録処理
                //---------------------
                //モジュールが選択されてい時
                //---------------------
                if (moduleListView.SelectedItems.Count != 0 &&
                    moduleListView.SelectedItems[0].Text != szSelectModel) {
                    szSelectModel = moduleListView.SelectedItems[0].Text;
                    CfileReader.Smodule stSetModuleData = CfileReader.copySmodule(stInsert.property);

                    //----------------
                    // IO配置分類メンテナンス
                    //----------------
                    // 異なるカテゴリ番号への置き換え
                    if (stInsert.ipuData.nIOcategory != stSelectProductModule.ipuData.nIOcategory) {
                        // A change of IO category, of input or output word length, or of IO type
                        // resets the node's IO grouping before the new model is written; the tests
                        // run in that order and at most one reset happens.
                        CconfigFileReader.setIOGroupDefault(selectedNode);
                    }
                    // ワードサイズ変更への置き換え
                    else if (
                        (stInsert.ipuData.nInputWordLength != stSelectProductModule.ipuData.nInputWordLength) ||
                        (stInsert.ipuData.nOutputWordLength != stSelectProductModule.ipuData.nOutputWordLength)
                        ) {
                        CconfigFileReader.setIOGroupDefault(selectedNode);
                    }
                    // 製品型式の変更への置き換え
                    else if (stInsert.ipuData.szType != stSelectProductModule.ipuData.szType) {
                        CconfigFileReader.setIOGroupDefault(selectedNode);
                    }
                    // ノードにモデル情報を設定
                    CconfigFileReader.setNewModel(selectedNode, stInsert, stSetModuleData);
                }

                // 各情報
                CconfigFileReader.setTagNo(insertNode, nSelectNo);
                // The number goes to insertNode and the user name to selectedNode; these are the
                // same node unless the sort-11 branch above has replaced insertNode with a clone.
                CconfigFileReader.setTagUserName(selectedNode, UserNameTextBox.Text);

                // 表示画面を変更
                cfr.setNodeText(insertNode, stInsert, (CconfigFileReader.NodeInfo)selectedNode.Tag);
                cfr.setNodeToolTipText(insertNode, stInsert);
                // The checkbox result is handed back to the caller through SelectImplement.
                bSelectImplement = noEquipmentCheckBox.Checked;

                nPotision = CconfigFileReader.getInsertPotisionFix(insertNode, insertNode.Parent);

                // 子モジュールのNoを振りなおす
                if (stSelectProductModule.nSort == 5 || stSelectProductModule.nSort == 6 ) {
                    // Renumbers the children of a sort 5 or 6 node consecutively from the spinner
                    // value: value 20 with three children gives 20, 21 and 22, and nSelectNo ends
                    // one past the last.
                    nSelectNo = (int)numericUpDown.Value;

                    // Noを振り直す
                    foreach (TreeNode node in selectedNode.Nodes) {
                        CconfigFileReader.setTagNo(node, nSelectNo);
                        CconfigFileReader.setNodeText(nSelectNo, node);
                        nSelectNo++;
                    }
                }
                else if ((stSelectProductModule.nSort == 11) && (selectedNode.Nodes.Count != 0)){
                    form1.setNoRetry(selectedNode.Nodes[0]);
                }

                // Restores default IO grouping for the node and marks the edit as done.
                cfr.setDefaultIOGroup(selectedNode);
                this.bForm2Close = true;
            }
            // 挿入処理
            else {
                // A missing selection leaves Form2Close false. Otherwise, for modules with nNo
                // other than -1 and a code name other than NotUsed, the capacity and number checks
                // below form a chain where the first matching case wins, so the sort-11 parent
                // test comes before the child and sibling tests.
                if (moduleListView.SelectedItems.Count == 0) {
                    this.bForm2Close = false;
                }
                else {
                    //ベース、CPUの場合はIO
                    if ((stInsert.nNo != -1) && (stInsert.szCodeName != Resources.NotUsed)) {
                        //ESXOS系場合は空きサイズチェック(挿入対象ノードの親を指定)
                        if (stParentProductModule.nSort == 11) {
                            // Sort-11 parent: the module's input plus output word length must fit
                            // in the words still free under selectedNode.Parent. Example: 6 free
                            // words and a module of 4 + 4 words is rejected; the
                            // page-configuration override below is applied before the comparison.
                            int nRemainingIOCapacitySize = pfr.getEmptyRIOWordSize(selectedNode.Parent, stParentProductModule);
                            int nEmptyRIOCapacitySize = stInsert.ipuData.nInputWordLength + stInsert.ipuData.nOutputWordLength;
                            //仮想IOの場合は８ワード固定
                            if (stInsert.wordInput.nPageConf != -1) {
                                nEmptyRIOCapacitySize = 8;                               
                            }
                            if (nEmptyRIOCapacitySize > nRemainingIOCapacitySize) {
                                MessageBox.Show(Resources.Error_CannotInsert, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        //子の場合は挿入対象ノードを指定
                        else if (stSelectProductModule.nSort == 11 && bOldIsChild == true) {
                            // The same capacity test when the selected node itself is sort 11 and
                            // the module goes in as its child, measured against selectedNode.
                            int nRemainingIOCapacitySize = pfr.getEmptyRIOWordSize(selectedNode, stSelectProductModule);
                            int nEmptyRIOCapacitySize = stInsert.ipuData.nInputWordLength + stInsert.ipuData.nOutputWordLength;
                            //仮想IOの場合は８ワード固定
                            if (stInsert.wordInput.nPageConf != -1) {
                                nEmptyRIOCapacitySize = 8;
                            }
                            if (nEmptyRIOCapacitySize > nRemainingIOCapacitySize) {
                                MessageBox.Show(Resources.Error_CannotInsert, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        //子への挿入は挿入対象ノードを指定
                        else if ((stSelectProductModule.nSort != 0) &&
                                 (stSelectProductModule.nSort != 5) &&
                                 (stSelectProductModule.nSort != 6) &&
                                 (bOldIsChild == true)) {
                            // Other children must take a number that isEmptyChildNo reports free
                            // under selectedNode for this module.
                            if (!CconfigFileReader.isEmptyChildNo(selectedNode, nSelectNo, stInsert)) {
                                MessageBox.Show(string.Format(Resources.Error_Duplicate, szCodeName), this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        //同一階層挿入は挿入の親ノードを指定
                        else if ((stParentProductModule.nSort != 0) &&
                                 (stParentProductModule.nSort != 5) &&
                                 (stParentProductModule.nSort != 6) &&
                                 (bOldIsChild == false)) {
                            // Siblings under a parent not of sort 0, 5 or 6 are checked the same
                            // way against that parent.
                            if (!CconfigFileReader.isEmptyChildNo(selectedNode.Parent, nSelectNo, stInsert)) {
                                MessageBox.Show(string.Format(Resources.Error_Duplicate, szCodeName), this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                        else {
                            //同階層で挿入時はサイズチェックを行う
                            if (((stParentProductModule.nSort == 5) ||
                                 (stParentProductModule.nSort == 6)) &&
                                (bOldIsChild == false)) {
                                // Remaining cases: beside a node whose parent is of sort 5 or 6,
                                // or inside a sort 5 or 6 node, the number after the container's
                                // last child must be free (isInsertableNoFTL); any other case
                                // passes without a number check.
                                if (!isInsertableNoFTL(selectedNode.Parent)) {
                                    MessageBox.Show(string.Format(Resources.Error_Duplicate, szCodeName), this.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }

                            //子に挿入時はサイズチェックを行う
                            if (((stSelectProductModule.nSort == 5) ||
                                 (stSelectProductModule.nSort == 6)) &&
                                (bOldIsChild == true)) {
                                if (!isInsertableNoFTL(selectedNode)) {
                                    MessageBox.Show(string.Format(Resources.Error_Duplicate, szCodeName), this.Text,
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                        }
                    }

                    //サイズチェック
                    if (bOldIsChild && !slotWidthCheck(selectedNode, stSelectProductModule, stInsert)) {
                        return;
                    } else if (!bOldIsChild && !slotWidthCheck(selectedNode.Parent, stParentProductModule, stInsert)) {
                        return;
                    }

                    //Noの禁則チェック
                    nErrorNoMax = CproductInfoFileReader.getErrorNoMax(stInsert, selectedNode);
                    // The forbidden range here is taken from the inserted module's record, while
                    // edit mode uses the original node's record.
                    if ((nErrorNoMax != -1) && (CproductInfoFileReader.getErrorNoMin(stInsert, selectedNode) <= nSelectNo) && nSelectNo <= nErrorNoMax) {
                        MessageBox.Show(string.Format(Resources.Error_InsertErrorNo2,                             szCodeName, numericUpDown.Minimum,
                            CproductInfoFileReader.getErrorNoMin(stInsert, selectedNode) - 1 ,
                            nErrorNoMax + 1 ,
                            numericUpDown.Maximum), this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    TreeNode myNode = new TreeNode();
                    CconfigFileReader.NodeInfo info = new CconfigFileReader.NodeInfo();
                    // Number for the new node: a fixed nNo (anything but -100) wins, the first two
                    // branches giving the same value; a NotUsed module gets -1; otherwise the
                    // spinner-derived nSelectNo.
                    if ((stSelectProductModule.nType == 2) && (stInsert.nNo != -100)) {
                        info.No = stInsert.nNo;
                    }
                    else if (stInsert.nNo != -100) {
                        info.No = stInsert.nNo;
                    }
                    else if (stInsert.szCodeName == Resources.NotUsed) {
                        info.No = -1;
                    }
                    else {
                        info.No = nSelectNo;
                    }
                    info.Type = stInsert.nType;

                    info.UserName = UserNameTextBox.Text;

                    info.Model = stInsert.szModel;
                    info.TypeCode = stInsert.szTypeCode;
                    info.Module = stInsert.szModule;
                    info.Property = CfileReader.copySmodule(stInsert.property);
                    info.Implement = noEquipmentCheckBox.Checked;

                    // エキスパートアプリの場合は縮退情報を設定する
                    if (CfileReader.getConfXML().szCallAplName == Resources.APPNAME_EXPERT) {
                        // Only when the calling application name in the config XML equals
                        // APPNAME_EXPERT does the node carry bSyukutai.
                        info.Syukutai = stInsert.bSyukutai;
                    }

                    // The image index depends only on type and implement flag and serves as both
                    // the normal and the selected icon.
                    info.Image = CconfigFileReader.getImage(info.Type, info.Implement);

                    myNode.ImageIndex = info.Image;
                    myNode.SelectedImageIndex = info.Image;
                    myNode.ToolTipText = string.Format(Resources.NodeTextFormat, info.Module, info.UserName, info.TypeCode);
                    myNode.Tag = info;

                    CconfigFileReader.setNodeText(info.No, myNode);
                    
                    //挿入ポジションの設定
                    // 挿入
                    if (!bOldIsChild) {
                        // Sibling: position among the parent's children comes from
                        // getInsertPotisionFix, except that a sort-11 parent puts it last, at
                        // child count plus one.
                        nPotision = CconfigFileReader.getInsertPotisionFix(myNode, selectedNode.Parent);

                        //同レベルに挿入した場合は最下位に追加する
                        if (stParentProductModule.nSort == 11) {
                                nPotision = selectedNode.Parent.Nodes.Count + 1;
                            }
                    }
                    // 追加
                    else {
                        // Child: the same rule inside selectedNode.
                        nPotision = CconfigFileReader.getInsertPotisionFix(myNode, selectedNode);

                        //子に挿入した場合は最下位に追加する
                        if (stSelectProductModule.nSort == 11) {
                                nPotision = selectedNode.Nodes.Count + 1;
                            }
                    }

                    // セットNoが含まれる場合はセットの子ノードを作成
                    if ((stInsert.aSet != null) && (stInsert.nSetMode == 0)) {
                        // Set modules are added as children only when aSet exists and nSetMode is
                        // 0; addSetNode recurses through nested sets.
                        addSetNode(myNode, stInsert);
                    }

                    // 挿入されるノードを末端まで表示する
                    myNode.ExpandAll();

                    // The finished node, with its set children, replaces InsertNode for the
                    // caller, and Form2Close marks success.
                    this.insertNode = myNode;
                    this.bForm2Close = true;
                }
            }
            // Reached by the edit path and by the insert path, including the insert case with
            // nothing selected.
            Close();
        }

        /// <summary>
        ///  セットモジュールを子ノードに挿入
        /// </summary>
        /// <param name="node"></param>
        /// <param name="stInsertModule"></param>
        private void addSetNode(TreeNode node, CproductInfoFileReader.SproductModule stInsertModule) {
            int nChildNo = stInsertModule.nChildNoMin;
            TreeNode myChildNode = new TreeNode();
            CconfigFileReader.NodeInfo myInfo;
            CproductInfoFileReader.SproductModule stChildModule;
            // The parent type is computed once for node and applies to every member; nested calls
            // compute it for their own node.
            int nType =  cfr.getParentType(node);
            foreach (string szSetModule in stInsertModule.aSet) {

                myChildNode = new TreeNode();
                myInfo = new CconfigFileReader.NodeInfo();
                // Each member is looked up by name. The four tests below drop it by parent type:
                // type 14 drops nESX 1, types other than 14 and 20 drop nESX 2, type 26 drops nESX
                // 3 and type 20 drops nESX 4; a dropped member consumes no number.
                stChildModule = CproductInfoFileReader.searchProductModule(szSetModule);

                // スロットタイプが同じセットの場合は子に登録できない
                if ((nType == 14) && (stChildModule.nESX == 1)) {
                    continue;
                }
                if ((nType != 14) && (nType != 20) && (stChildModule.nESX == 2)) {
                    continue;
                }
                if ((nType == 26) && (stChildModule.nESX == 3)) {
                    continue;
                }
                if ((nType == 20) && (stChildModule.nESX == 4)) {
                    continue;
                }
                //親に自分、自分より上位が存在すれば挿入不可とする
                if (stChildModule.cannnotInsertData != null) {
                    // Builds a throwaway copy of where node will sit: a clone of selectedNode
                    // (child insert) or of its parent (sibling insert) with a clone of node added,
                    // so the real tree is untouched. Walking nLevel minus 1 steps up from the node
                    // clone reaches the ancestor to test, and a model equal to the forbidden one
                    // drops the member. Example: nLevel 2 tests the cloned container; if the walk
                    // runs past the top, the counter stays above 1 and nothing is dropped.
                    TreeNode myParentNode;
                    int nLevelCounter;
                    if (bOldIsChild) {
                        myParentNode = (TreeNode)selectedNode.Clone();
                    }
                    else {
                        myParentNode = (TreeNode)selectedNode.Parent.Clone();
                    }
                    nLevelCounter = stChildModule.cannnotInsertData.Value.nLevel;
                    TreeNode myCheckNode = (TreeNode)node.Clone();
                    myParentNode.Nodes.Add(myCheckNode);
                    for (; nLevelCounter > 1; nLevelCounter--) {
                        myCheckNode = myCheckNode.Parent;
                        if (myCheckNode == null) {
                            break;
                        }
                    }
                    if ((nLevelCounter == 1) &&
                        (CconfigFileReader.getTagModel(myCheckNode) == stChildModule.cannnotInsertData.Value.szModel)) {
                        continue;
                    }
                }

                // 情報をセット
                myInfo.Type = stChildModule.nType;

                // Numbering: a fixed nNo wins, a NotUsed member gets -1, type 21 always gets 254,
                // and any other member takes the running counter. Example: nChildNoMin 0 with
                // three plain members gives 0, 1 and 2.
                if (stChildModule.nNo != -100) {
                    myInfo.No = stChildModule.nNo;
                }
                else if (stChildModule.szCodeName == Resources.NotUsed) {
                    myInfo.No = -1;
                }else if(stChildModule.nType == 21){
                    //コンバイボはNo最大値を設定
                    myInfo.No = 254;
                }
                else {
                    myInfo.No = nChildNo++;
                }

                //EtherCAT、DNETスレーブのスロットNoはカテゴリNo
                if (stChildModule.nType == 2) {
                    // Members of type 2 also take nNo as their SlotNo.
                    myInfo.SlotNo = stChildModule.nNo;
                }

                myInfo.Model = stChildModule.szModel;
                // LINE members are named from selectedNode's slot number (1 or 2) and their own
                // number (0 or 1), giving four fixed names; any other combination leaves the name
                // unset.
                if (myInfo.Model == "LINE") {
                    if ((CconfigFileReader.getTagSlotNo(selectedNode) == 1) && (myInfo.No == 0)) {
                        myInfo.UserName = Resources.Line0;
                    }
                    else if ((CconfigFileReader.getTagSlotNo(selectedNode) == 1) && (myInfo.No == 1)) {
                        myInfo.UserName = Resources.Line1;
                    }
                    else if ((CconfigFileReader.getTagSlotNo(selectedNode) == 2) && (myInfo.No == 0)) {
                        myInfo.UserName = Resources.Line2;
                    }
                    else if ((CconfigFileReader.getTagSlotNo(selectedNode) == 2) && (myInfo.No == 1)) {
                        myInfo.UserName = Resources.Line3;
                    }
                }
                // プログラマブル端末・ＩＰＣの場合はＯｐｅｎＦｉｌｅを表示しない
                else if (myInfo.Type == 12) 
                {
                    // Types 12 and 13 get fixed names; other members use the record's spec text if
                    // present, else the dialog's user-name text.
                    myInfo.UserName = Resources.POWA;
                }
                else if (myInfo.Type == 13)
                {
                    myInfo.UserName = Resources.BIMA;
                }
                //その他で規定文字が設定されている場合はスレーブはOpenFileを非表示にする
                else if(!string.IsNullOrEmpty(stChildModule.szSpec)){
                    myInfo.UserName = stChildModule.szSpec;
                }else
                {
                    myInfo.UserName = UserNameTextBox.Text;
                }

                myInfo.TypeCode = stChildModule.szTypeCode;
                myInfo.Module = stChildModule.szModule;
                myInfo.Property = stChildModule.property;
                // Only implementable members follow the checkbox; others are always marked not
                // implemented.
                if (stChildModule.bImplementable) {
                    myInfo.Implement = noEquipmentCheckBox.Checked;
                }
                else {
                    myInfo.Implement = false;
                }
                myInfo.Image = CconfigFileReader.getImage(myInfo.Type, myInfo.Implement);

                myChildNode.ImageIndex = myInfo.Image;
                myChildNode.SelectedImageIndex = myInfo.Image;
                myChildNode.Tag = myInfo;

                CconfigFileReader.setNodeText(myInfo.No, myChildNode);
                cfr.setNodeToolTipText(myChildNode, stChildModule);

                // セットを配置

                node.Nodes.Add(myChildNode);
                // セットが存在すれば掘り下げる
                if (stChildModule.aSet != null) {
                    // The member is attached before recursing, so nested set members end up
                    // beneath it.
                    addSetNode(myChildNode, stChildModule);
                }
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without any change to the tree; Form2Close stays false.
            Close();
        }

        /// <summary>
        /// 番号チェック
        /// </summary>
        /// <param name="no"></param>
        /// <param name="selectNode"></param>
        private bool isNotDuplicateNoProperty(int no, TreeNode selectNode)
        {
            // A top-level node always passes; otherwise the number must differ from every
            // sibling's tag number, the node's own number excluded.
            if (selectNode.Parent == null)
            {
                return true;
            }

            // 重複チェック
            foreach (TreeNode myNode in selectNode.Parent.Nodes)
            {
                if (myNode == selectNode) continue;

                if (no == CconfigFileReader.getTagNo(myNode))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the spend-power text of the first candidate whose szModel equals the argument,
        /// or an empty string when none does.
        /// </summary>
        private string setSpendPower(string szSelectModel)
        {
            string szSpendPowerValue = "";

            foreach (CproductInfoFileReader.SproductModule module in aProductModule)
            {
                if (module.szModel == szSelectModel)
                {
                    szSpendPowerValue = module.szSpendPower;

                    break;
                }
            }
            return szSpendPowerValue;
        }

        /// <summary>
        /// Runs on every selection change, including the deselect step of a change and the
        /// selections made in Form2_Load. For a selected item it refreshes m_sSelectPm, the number
        /// label, the spinner range, the child/sibling flag, the user-name controls, the info
        /// labels and the checkbox, in that order; later steps read values set by earlier ones.
        /// </summary>
        private void moduleListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected only the labels are cleared; everything else keeps the
            // previous selection's state.
            if (moduleListView.SelectedItems.Count == 0)
            {
                ModuleLabel.Text = "";
                spendPowerLabel.Text = "";
                return;
            }
            // True when the chosen module becomes a child of the node rather than a sibling; it
            // steers the spinner set-up, the label choice and the checkbox rules below.
            bool bChildNodeFlag = CproductInfoFileReader.isParentChildNode(nSelectSlotNo, CconfigFileReader.getTagModel(insertNode), getSelectItemModel());
            ListViewItem oldText = new ListViewItem();

            oldSelectedIndex = moduleListView.SelectedItems[0].Index;
            moduleListView.EnsureVisible(oldSelectedIndex);
            oldText = moduleListView.SelectedItems[0];
            // If no record has the item's type code, m_sSelectPm and szSettingModule keep their
            // previous values.
            foreach (CproductInfoFileReader.SproductModule stModuleData in aProductModule)
            {
                if (moduleListView.SelectedItems[0].Text == stModuleData.szTypeCode)
                {
                    szSettingModule = stModuleData.szModule;
                    m_sSelectPm = stModuleData;
                    break;
                }
            }
            // Label rules: no F2 code name shows the slot-number label. TLinkNo is shown when
            // getParentType(insertNode) is 26 and the module type is 6, 29 or 30, or when a
            // type-26 module meets getParentType 26 for insertNode (child insert) or for its
            // parent (sibling insert). Otherwise the module's own F2 code name is shown.
            if (string.IsNullOrEmpty(m_sSelectPm.szCodeNameF2))
            {
                numLabel.Text = numLabel.Text = Resources.SlotNoLabel;
            }
            else {
                //ESX系モジュールの型式はノード番号つきのラベルに書き換え
                if ((cfr.getParentType(insertNode) == 26) &&
                    ((m_sSelectPm.nType == 6) ||
                     (m_sSelectPm.nType == 30) ||
                     (m_sSelectPm.nType == 29))) {
                    numLabel.Text = Resources.TLinkNo;
                }
                //リンク同士の場合はLinkNo表示。親でリンクが押下されているか子でTLinkが押下されているか
                else if (bChildNodeFlag && (cfr.getParentType(insertNode) == 26) && m_sSelectPm.nType == 26) {
                    numLabel.Text = Resources.TLinkNo;
                }else if (!bChildNodeFlag && cfr.getParentType(insertNode.Parent) == 26 && m_sSelectPm.nType == 26) {
                    numLabel.Text = Resources.TLinkNo;
                }else {
                    numLabel.Text = numLabel.Text = m_sSelectPm.szCodeNameF2;
                }
            }
            szCodeName = m_sSelectPm.szCodeName;

            // ベースを選択不可
            if (m_sSelectPm.szCodeNameF2 == Resources.NotUsed)
            {
                // When the F2 code name equals NotUsed, the spinner and its label are hidden and
                // disabled, and the range set-up below is skipped.
                numericUpDown.Visible = false;
                numLabel.Visible = false;
                numericUpDown.Enabled = false;
            }
            else
            {
                numericUpDown.Visible = true;
                numLabel.Visible = true;
                numericUpDown.Enabled = true;
            }

            // 同階層挿入
            if(numericUpDown.Visible){
                // Insert: a fixed nNo pins the spinner; a child takes its range from the selected
                // node and a sibling from the parent, but the sibling case is skipped when the
                // selected node's record is type 2. The final spinner value becomes nSelectNo.
                // Edit mode always takes the range from the parent, passing the edited node.
                if (nMode == 0)
                {
                    //固定NoであればNo固定
                    if (m_sSelectPm.nNo != -100) {
                        numericUpDown.Minimum = m_sSelectPm.nNo;
                        numericUpDown.Maximum = m_sSelectPm.nNo;
                        numericUpDown.Value = m_sSelectPm.nNo;
                        numericUpDown.Enabled = false;
                    }
                    //子としての挿入
                    else if(bChildNodeFlag){
                        setNumericUpDown(selectedNode, stSelectProductModule, null, m_sSelectPm ,nMode , bChildNodeFlag);
                    }
                    //親としての挿入
                    else if(stSelectProductModule.nType != 2){
                        setNumericUpDown(selectedNode.Parent, stParentProductModule, null, m_sSelectPm , nMode, bChildNodeFlag);
                    }
                    nSelectNo = (int)this.numericUpDown.Value;
                }
                // 置き換え
                else
                {
                    //-------------------------
                    // 親モジュールの取得
                    //-------------------------
                    setNumericUpDown(selectedNode.Parent, stParentProductModule, selectedNode, m_sSelectPm, nMode,bChildNodeFlag);
                }
            }
            if(stSelectProductModule.nType != 2){
                // Stored for buttonOK_Click's child and sibling branches.
                bOldIsChild = bChildNodeFlag;
            }

            // CPU
            if ( ((nMode == 1) && (this.stSelectProductModule.nType == 0)) ||
                ((this.nMode == 0) && (this.m_sSelectPm.nType == 0))
            )
            {
                // ユーザ名のテキストボックスは変更不可
                UserNameTextBox.Enabled = false;
                // CPU case, where edit mode tests the node's own record and insert mode the chosen
                // one: the name comes from UserNameComboBox instead of free text.
                UserNameTextBox.Visible = false;

                // ユーザ名のコンボボックスは変更可
                UserNameComboBox.Enabled = true;
                UserNameComboBox.Visible = true;

                // コンボボックスの初期化
                UserNameComboBox.Items.Clear();

                // ツリー全体からCPU　ユニットを探す
                List<TreeNode> myList = getAllNode(0);
                // nCnt is the combo index the next added name will get; it starts at 2 because two
                // fixed entries come first.
                int nCnt = 2;
                bool bEmpty = true;

                UserNameComboBox.Items.Add(Resources.PLC_SYS_IDS_RESNOTSELECT);
                UserNameComboBox.Items.Add(Resources.PLC_SYS_IDS_RESBACKUPCPU);
                UserNameComboBox.SelectedIndex = 0;

                // CPU名
                foreach (String cpuName in cfr.m_aSzResName)
                {
                    // A resource name is offered only when no type-0 node in the tree carries it;
                    // in edit mode the node being edited is ignored. Example: names A, B and C
                    // with B used elsewhere give entries [not selected, backup, A, C], and a
                    // current name of C selects index 3.
                    foreach (TreeNode myNode in myList)
                    {
                        // 新規登録の場合はツリーのCPU全部
                        if (nMode == 0)
                        {
                            if (CconfigFileReader.getTagUserName(myNode) == cpuName)
                            {
                                bEmpty = false;
                            }
                        }
                        // 置き換えの場合は選択してるい以外のCPU
                        else
                        {
                            // ターゲットとCPU名が一緒で選択してるい以外
                            if (CconfigFileReader.getTagUserName(myNode) == cpuName &&
                                myNode != selectedNode) {
                                bEmpty = false;
                            }
                        }
                    }

                    // 使われていないCPUはコンボボックスに追加
                    if (bEmpty)
                    {
                        UserNameComboBox.Items.Add(cpuName);

                        // すでにセットされているならコンボボックスのインデックスをセット
                        if (UserNameTextBox.Text == cpuName)
                        {
                            UserNameComboBox.SelectedIndex = nCnt;

                        }
                        nCnt++;
                    }
                    bEmpty = true;
                }
                // The text box takes the text of the selected combo entry, which is the first
                // fixed entry when no existing name matched.
                UserNameTextBox.Text = UserNameComboBox.Items[UserNameComboBox.SelectedIndex].ToString();
            }
            else
            {
                UserNameTextBox.Enabled = true;
                UserNameTextBox.Visible = true;
                UserNameComboBox.Enabled = false;
                UserNameComboBox.Visible = false;

                //-------------------
                // 製品情報の取得
                //-------------------
                string szMyNodeText = oldText.SubItems[1].Text;

                //------------------
                // 初期表示文字（moduleList:規定文字の表示）
                //------------------
                if (cfr.getUserNameFix(m_sSelectPm.nType, ref szMyNodeText, -1))
                {
                    // getUserNameFix may replace the spec text with a fixed name and return true;
                    // insert mode then uses that name, edit mode keeps the current name, and the
                    // box is locked. Otherwise the box is editable and set to the spec, in edit
                    // mode as well, where Form2_Shown restores the stored name when the dialog is
                    // first shown.
                    if (nMode == 0)
                    {
                        UserNameTextBox.Text = szMyNodeText;
                    }
                    UserNameTextBox.Enabled = false;
                }
                else
                {
                    UserNameTextBox.Enabled = true;
                    UserNameTextBox.Text = szMyNodeText;
                }
            }

            // The module label shows the type code, and spend power is looked up by that same text
            // against szModel.
            ModuleLabel.Text = oldText.Text;
            spendPowerLabel.Text = setSpendPower(oldText.Text);

            // 空きスロット登録不可
            if (m_sSelectPm.bImplementable == false)
            {
                // Checkbox rules start here: a non-implementable module clears and locks the box.
                noEquipmentCheckBox.Checked = false;
                noEquipmentCheckBox.Enabled = false;
            }
            // 同階層挿入
            else if (!bSelectParentImplement && nMode == 0)
            {
                // Insert under a non-implemented parent: a child of an implemented node is forced
                // checked and locked; a single-implement module mirrors SelectImplement, locked;
                // otherwise a box left locked by an earlier selection is cleared and unlocked.
                if (bChildNodeFlag && bSelectImplement)
                {
                    noEquipmentCheckBox.Checked = true;
                    noEquipmentCheckBox.Enabled = false;
                }
                else if (m_sSelectPm.nSingleImp != 0)
                {
                    noEquipmentCheckBox.Checked = bSelectImplement;
                    noEquipmentCheckBox.Enabled = false;
                }
                else if (!noEquipmentCheckBox.Enabled)          //子に挿入後同階層に挿入した場合（前の子のチェック状態を戻す）
                {
                    noEquipmentCheckBox.Checked = false;
                    noEquipmentCheckBox.Enabled = true;
                }
            }

            // 置き換え
            else
            {
                //置き換えモード同階層への挿入はスロット未実装取得しない（不具合対応）
                if(!bChildNodeFlag){
                    // Edit mode, or insert under an implemented parent, for a sibling: walks up
                    // from selectedNode, without testing it, until an ancestor reports implemented
                    // or the top is passed. An implemented ancestor forces the box checked and
                    // locked; none leaves it editable, showing SelectImplement.
                    bool bSingleImplement = false;
                    TreeNode tmNode = selectedNode;
                    while (!bSingleImplement)
                    {
                        if (tmNode.Parent == null)
                        {
                            break;
                        }
                        else
                        {
                            tmNode = tmNode.Parent;
                            bSingleImplement = CconfigFileReader.getImplement(tmNode);
                        }
                    }

                    if (!bSingleImplement) 
                    {
                        noEquipmentCheckBox.Checked = bSelectImplement;
                        noEquipmentCheckBox.Enabled = true;
                    }
                    else {
                        noEquipmentCheckBox.Checked = true;
                        noEquipmentCheckBox.Enabled = false;
                    }
                }
                else
                {
                    //----------
                    // 設定可能
                    //----------
                    if (bSelectParentImplement)
                    {
                        // Child case: an implemented parent forces the box checked and locked; a
                        // single-implement module mirrors SelectImplement, locked; otherwise the
                        // box is left as it was.
                        noEquipmentCheckBox.Checked = true;
                        noEquipmentCheckBox.Enabled = false;
                    }
                    else if (m_sSelectPm.nSingleImp != 0)
                    {
                        noEquipmentCheckBox.Checked = bSelectImplement;
                        noEquipmentCheckBox.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the list for the chosen group: All lists every module, any other entry only
        /// modules whose category name equals it exactly, so modules without a category appear only
        /// under All. Item 0 is then selected, which runs the selection handler again.
        /// </summary>
        private void groupComboBox_SelectedIndexChanged(object sender, EventArgs e) {

            string szGroupNameTemp = groupComboBox.SelectedItem.ToString();
            moduleListView.Items.Clear();
            // The list is cleared before this test, so a null array leaves it empty.
            if(aProductModule == null){
                return;
            }

            if (szGroupNameTemp == Resources.All) {
                foreach (CproductInfoFileReader.SproductModule stModuleData in aProductModule) {
                    ListViewItem m = new ListViewItem();
                    m.Text = stModuleData.szTypeCode;
                    m.SubItems.Add(stModuleData.szSpec);
                    moduleListView.Items.Add(m);
                }
            }else {
               foreach (CproductInfoFileReader.SproductModule stModuleData in aProductModule) {
                   if (stModuleData.szModuleCategoryName == szGroupNameTemp) {
                        ListViewItem m = new ListViewItem();
                        m.Text = stModuleData.szTypeCode;
                        m.SubItems.Add(stModuleData.szSpec);
                        moduleListView.Items.Add(m);
                    }
                }
            }

            if (moduleListView.Items.Count > 0) {
                moduleListView.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Gives the list a focused, selected item on entry: with nothing selected it reselects
        /// oldSelectedIndex, otherwise it focuses the current selection.
        /// </summary>
        private void moduleListView_Enter(object sender, EventArgs e)
        {
            if(moduleListView.Items.Count == 0){
                return;

            }else if (moduleListView.SelectedItems.Count == 0) {
                moduleListView.FocusedItem = moduleListView.Items[oldSelectedIndex];
                moduleListView.Items[oldSelectedIndex].Selected = true;

            }else {
                moduleListView.Items[moduleListView.SelectedItems[0].Index].Focused = true;
            }
        }

        private void numericUpDown_Enter(object sender, EventArgs e)
        {
            numericUpDown.Select(0, numericUpDown.ToString().Length);
        }

        private void moduleListView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hooked to the edit box in Form2_Shown. While the spinner has focus, every change is
        /// checked: more characters than the digits of Maximum shows the range message and restores
        /// the current Value, otherwise bTextChanged is set. The text is then parsed into
        /// nSelectNo, as hexadecimal when the spinner is in hex mode, and assigned to Value.
        /// </summary>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            if (numericUpDown.Focused)
            {
                try
                {
                    // Re-armed on each focused change; a throw below clears it.
                    bArgumentOutOfRangeException = true;
                    string temp = numericUpDown.Controls[1].Text;
                    // Example: Maximum 255 allows three characters, so typing 1000 is refused at
                    // once, while 300 passes this test but fails the Value assignment.
                    if (temp.ToString().Length > numericUpDown.Maximum.ToString().Length)
                    {
                        bTextChanged = false;
                        overNumericValueMsg();
                        numericUpDown.Controls[1].Text = numericUpDown.Value.ToString();
                    }
                    else
                    {
                        bTextChanged = true;
                    }

                    if (numericUpDown.Hexadecimal)
                    {
                        nSelectNo = Convert.ToInt32(numericUpDown.Controls[1].Text, 16);
                    }
                    else
                    {
                        nSelectNo = int.Parse(numericUpDown.Controls[1].Text);
                    }
                    // Assigning a number outside Minimum..Maximum throws
                    // ArgumentOutOfRangeException; nSelectNo already holds the typed number by
                    // then, and the catch only records the failure.
                    numericUpDown.Value = nSelectNo;
                }
                catch
                {
                    // Also reached for text that does not parse, such as an empty box.
                    bArgumentOutOfRangeException = false;
                }
            }
            else if (!bArgumentOutOfRangeException)
            {
                // Without focus, the first change after a failed typed value shows the range
                // message once, since the flag is cleared before the message.
                if (bTextChanged)
                {
                    bTextChanged = false;
                    overNumericValueMsg();
                }
            }
        }

        /// <summary>
        /// Keeps nSelectNo in step with spinner changes once Form2_Load has filled the list;
        /// changes made during set-up are ignored.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (bForm2Open)
            {
                // テキストフィールド直接入力時は未動作
                if (numericUpDown.Hexadecimal)
                {
                    nSelectNo = Convert.ToInt32(numericUpDown.Value.ToString(), 16);
                }
                else
                {
                    nSelectNo = int.Parse(numericUpDown.Value.ToString());
                }

            }
        }

        /// <summary>
        /// Builds the range message from the original node's record: with a forbidden range it
        /// lists the two allowed runs, else the plain Minimum..Maximum. nSelectNo is reset to the
        /// spinner's current Value before the message appears. Example: 0..31 with forbidden 10..15
        /// lists 0..9 and 16..31.
        /// </summary>
        private void overNumericValueMsg()
        {
            string szErrorMessage;
            int nErrorNoMax = CproductInfoFileReader.getErrorNoMax(stSelectProductModule, selectedNode);
            if(nErrorNoMax != -1){
                szErrorMessage = string.Format(Resources.Error_InsertErrorNo2, szCodeName, numericUpDown.Minimum,
                    CproductInfoFileReader.getErrorNoMin(stSelectProductModule, selectedNode) - 1 ,
                    nErrorNoMax + 1 ,numericUpDown.Maximum);
            }else{
                szErrorMessage = string.Format(Resources.Error_InsertErrorNo1, szCodeName,numericUpDown.Minimum, numericUpDown.Maximum);
            }

            nSelectNo = (int)numericUpDown.Value;

            MessageBox.Show(szErrorMessage, this.Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// True when nNewNo is free for node. A top-level node is compared with the numbers of the
        /// other top-level tree nodes. Otherwise the number must not be in the list getArrayFullNo
        /// returns for the parent and node; under a parent of sort 12 the node also needs the
        /// following numbers free, one per child when the parent's nExt is 1, otherwise one per IO
        /// word of its children.
        /// </summary>
        private bool isNoEmpty(TreeNode node, int nNewNo)
        {
            ArrayList aFullList = new ArrayList();
            if (node.Parent == null)
            {
                foreach (TreeNode myNode in form1.treeView.Nodes)
                {
                    if (myNode != node) aFullList.Add(CconfigFileReader.getTagNo(myNode));
                }
                if (aFullList.Contains(nNewNo))
                {
                    return false;
                }

                return true;
            }

            aFullList = CconfigFileReader.getArrayFullNo(node.Parent, node);
            if (aFullList.Contains(nNewNo))
            {
                return false;
            }
            CproductInfoFileReader.SproductModule myInfo = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node.Parent));

            // 子のワード数分のNoが空いているか
            if (myInfo.nSort == 12) {
                int nTmpNo = 0;
                int nExt = myInfo.nExt;
                if (nExt == 1) {
                    nTmpNo = node.Nodes.Count;
                }
                else {
                    foreach (TreeNode child in node.Nodes) {
                        nTmpNo += pfr.getIOWordSize(child);
                    }
                }

                // Example: nNewNo 4 with children of 2 and 1 words gives nTmpNo 3, so 5 and 6 must
                // be free as well; nTmpNo 0 or 1 checks nothing more.
                for (int i = 1; i < nTmpNo; i++) {
                    if (aFullList.Contains(nNewNo + i)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True when the number just after node's last child, its tag number plus child count, is
        /// not in getArrayFullNo for its parent. Example: tag 10 with 2 children tests 12. A
        /// top-level node always fails.
        /// </summary>
        private bool isInsertableNoFTL(TreeNode node){
            TreeNode myParentNode = node.Parent;
            ArrayList aFullList = new ArrayList();
            int nTmpNo = CconfigFileReader.getTagNo(node);

            if (myParentNode == null) {
                return false;
            }

            aFullList = CconfigFileReader.getArrayFullNo(myParentNode, node);
            nTmpNo += node.Nodes.Count;
            if (aFullList.Contains(nTmpNo)) {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Edit-mode width test: only a parent record of type 5 limits width. The nPossession of
        /// every sibling except the edited node, plus the new module's, must not exceed the
        /// parent's nSlotWidth. Example: width 10, siblings 3 and 4 and a new module of 5 give 12;
        /// the message reports 10 - 12 + 5 = 3, the width left for the new module.
        /// </summary>
        private bool slotWidthCheck(CproductInfoFileReader.SproductModule sSetModuleData){

            int nTotalSlotWidth = 0;

            if (selectedNode.Parent == null) {
                return true;
            }
            if (stParentProductModule.nType != 5) {
                return true;
            }
            foreach (TreeNode myNode in selectedNode.Parent.Nodes) {
                if (myNode != selectedNode) {
                    nTotalSlotWidth += CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(myNode)).nPossession;
                }
            }
            nTotalSlotWidth += sSetModuleData.nPossession;
            if (stParentProductModule.nSlotWidth < nTotalSlotWidth) {
                MessageBox.Show(
                    string.Format(Resources.ErrorOutOfSlotMessage,
                        stParentProductModule.nSlotWidth - nTotalSlotWidth + sSetModuleData.nPossession),
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Insert-mode variant: node is the container, every existing child counts plus the
        /// inserted module, and only a container record of type 5 is limited.
        /// </summary>
        private bool slotWidthCheck(TreeNode node, CproductInfoFileReader.SproductModule sModuleData , CproductInfoFileReader.SproductModule sInsertModuleData){
            int nTotalSlotWidth = 0;

            if (sModuleData.nType != 5) {
                return true;
            }

            foreach (TreeNode myNode in node.Nodes) {
                nTotalSlotWidth += CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(myNode)).nPossession;
            }

            nTotalSlotWidth += sInsertModuleData.nPossession;
            if (sModuleData.nSlotWidth < nTotalSlotWidth) {
                MessageBox.Show(
                    string.Format(Resources.ErrorOutOfSlotMessage, 
                        sModuleData.nSlotWidth - nTotalSlotWidth + sInsertModuleData.nPossession),
                        this.Text,MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// False when a child of any node under node.Parent (node included) whose record's code
        /// name equals szCodeName already has number no; true otherwise.
        /// </summary>
        private bool isEmptyESXnode(TreeNode node, int no)
        {
            int max = CproductInfoFileReader.getChildNoMax(node);
            int min = CproductInfoFileReader.getChildNoMin(node);

            ArrayList myList = new ArrayList();

            foreach (TreeNode myNode in node.Parent.Nodes)
            {
                foreach (TreeNode childNode in myNode.Nodes)
                {
                    if (CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(childNode)).szCodeName == szCodeName)
                    {
                        myList.Add(CconfigFileReader.getTagNo(childNode));
                    }
                }
            }

            if (myList.Contains(no))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Undoes any selection: an item that becomes selected is at once deselected.
        /// </summary>
        private void moduleListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {

            if (e.IsSelected)
            {
                e.Item.Selected = false;
            }
        }

        /// <summary>
        /// Sets the spinner, or for sort-11 edits the number combo, for moduleData placed under
        /// pNode, whose record pModuleData supplies the sort. node is the edited node in edit mode
        /// and null on insert. Each path either pins Minimum, Maximum and Value to one number and
        /// disables the spinner, or sets a range with a proposed number; the sort-4 edit path
        /// changes nothing.
        /// </summary>
        public void setNumericUpDown(TreeNode pNode, CproductInfoFileReader.SproductModule pModuleData, TreeNode node, CproductInfoFileReader.SproductModule moduleData, int mode, bool bInsertNodeIsChild)
        {
            int nSort = pModuleData.nSort;
            int max = -1; // 最大値
            int min = -1; // 最小値
            int no = -1;  // no値
            int eMax = -1; // 禁則Noのみの最大値
            int eMin = -1; // 禁則Noのみの最小値
            // A parent record without a model is treated as sort -1.
            if (string.IsNullOrEmpty(pModuleData.szModel))
            {
                nSort = -1;
            }

            // The combo is hidden by default; only the sort-11 edit branch shows it.
            numericCombobox.Enabled = false;
            numericCombobox.Visible = false;
            this.numericUpDown.Visible = true;
            
            // 固定Noの場合はNo固定
            if (moduleData.nNo != -100) {
                numericUpDown.Minimum = moduleData.nNo;
                numericUpDown.Maximum = moduleData.nNo;
                numericUpDown.Value = moduleData.nNo;
                numericUpDown.Enabled = false;
                return;
            }

            // 同階層挿入 特殊処理
            if (nMode == 0)
            {
                // Insert beside or under sort 0 or 1: pinned to the caller's original number.
                if (nSort == 0 || nSort == 1) {
                    this.numericUpDown.CausesValidation = false;
                    numericUpDown.Minimum = nInitialSelectNo;
                    numericUpDown.Maximum = nInitialSelectNo;
                    numericUpDown.Value = nInitialSelectNo;
                    numericUpDown.Enabled = false;
                    return;
                }

               // 親がFL系の場合は固定値
                else if (nSort == 5 || nSort == 6) {
                    // Sort 5 or 6: a child is numbered after selectedNode's existing children; a
                    // sibling takes SiblingNo from the caller.
                    if (bInsertNodeIsChild) {
                        nSelectNo = CconfigFileReader.getTagNo(pNode) + selectedNode.Nodes.Count;
                    }
                    else {
                        nSelectNo = this.nSiblingNo;
                    }
                    numericUpDown.Minimum = nSelectNo;
                    numericUpDown.Maximum = nSelectNo;
                    numericUpDown.Value = nSelectNo;
                    numericUpDown.Enabled = false;
                    return;
                } 
                else if (nSort == 11) {
                    // 任意ポジション
                    int nRackNo = CproductInfoFileReader.searchProductModule(
                        CconfigFileReader.getTagModel(pNode.Parent)
                        ).nExt;

                    // Sort 11: the new module goes after pNode's last child, at pNode's tag plus
                    // one per child when nRackNo (nExt of pNode's parent record) is 1, otherwise
                    // plus the children's IO word sizes. Example: tag 0 with children of 2 and 4
                    // words gives 6.
                    if (pNode.Nodes.Count == 0) {
                        nSelectNo = CconfigFileReader.getTagNo(pNode);
                    }
                    else {
                        nSelectNo = CconfigFileReader.getTagNo(pNode);

                        if (nRackNo == 1) {
                            nSelectNo += pNode.Nodes.Count;
                        }
                        else {
                            foreach (TreeNode node1 in pNode.Nodes) {
                                nSelectNo += pfr.getIOWordSize(node1);
                            }
                        }
                    }
                    numericUpDown.Minimum = nSelectNo;
                    numericUpDown.Maximum = nSelectNo;
                    numericUpDown.Value = nSelectNo;
                    numericUpDown.Enabled = false;
                    return;
                }


                numericUpDown.Enabled = true;

                // General insert: a module with its own limits is narrowed to the parent's child
                // range where that is set (not -1), so own limits 0..63 inside a child range of
                // 1..16 give 1..16; getEmptyNoMinMax then proposes a number inside.
                if (moduleData.nNoMax != -1)
                {
                    max = CproductInfoFileReader.getNoMax(moduleData, pNode);
                    min = CproductInfoFileReader.getNoMin(moduleData, pNode);

                    int nChildMax = CproductInfoFileReader.getChildNoMax(pNode);
                    if (nChildMax != -1)
                    {
                        max = max > nChildMax ? nChildMax : max;
                    }

                    int nChildMin = CproductInfoFileReader.getChildNoMin(pNode);
                    if (nChildMin != -1)
                    {
                        min = min < nChildMin ? nChildMin : min;
                    }

                    no = CconfigFileReader.getEmptyNoMinMax(pNode, moduleData, min, max);
                }
                else
                {
                    max = CproductInfoFileReader.getChildNoMax(pNode);
                    min = CproductInfoFileReader.getChildNoMin(pNode);
                    no = CconfigFileReader.getEmptyNoMinMax(pNode, moduleData, min, max);
                }

                // Reassigned only when something differs, Minimum before Maximum before Value; the
                // proposed number must lie within min..max, or the Value assignment throws.
                if (numericUpDown.Minimum != min ||
                    numericUpDown.Maximum != max ||
                    numericUpDown.Value != no)
                {
                    numericUpDown.Minimum = min;
                    numericUpDown.Maximum = max;
                    numericUpDown.Value = no;
                }

                // Type 24 keeps the proposed number but locks it.
                if (moduleData.nType == 24)
                {
                    numericUpDown.Enabled = false;
                }
            }
            else
            {
                //------------------
                // ESXノードその他情報
                //------------------
                
                if (nSort == -1)
                {
                    // Edit, sort -1: the edited record's own limits, the same way Form2_Load
                    // numbers a node without a parent.
                    if (stSelectProductModule.nNoMax == -1)
                    {
                        numericUpDown.Minimum = nSelectNo;
                        numericUpDown.Maximum = nSelectNo;
                        numericUpDown.Value = nSelectNo;
                        numericUpDown.Enabled = false;
                        return;
                    }
                    else
                    {
                        numericUpDown.Minimum = stSelectProductModule.nNoMin;
                        numericUpDown.Maximum = stSelectProductModule.nNoMax;
                        numericUpDown.Value = nSelectNo;
                        numericUpDown.Enabled = true;
                        return;
                    }
                }
                else if (nSort == 0 || nSort == 1 ||
                         nSort == 5 || nSort == 6 || moduleData.nNo != -100)
                {
                    // Edit under sort 0, 1, 5 or 6, or with a fixed nNo: pinned to the original
                    // number.
                    numericUpDown.Minimum = nInitialSelectNo;
                    numericUpDown.Maximum = nInitialSelectNo;
                    numericUpDown.Value = nInitialSelectNo;
                    numericUpDown.Enabled = false;

                    return;
                }
                else {

                    // ESX製品型式の場合はコンボボックスを有効とする
                    if (nSort == 11) {
                        
                        // Sort-11 edit: the position is chosen from numericCombobox. Entries start
                        // with pNode's tag number and, when pNode has more than one child, gain
                        // one per child, the edited node adding one only when nRackNo (nExt of
                        // node's grandparent record) is 1. With nRackNo 1 entries run
                        // consecutively: tag 0 and three children give 0, 1, 2, 3. Otherwise a
                        // sibling with tag t and s words gives t + s - w, with w the edited node's
                        // word size, which is 0 until the loop reaches the node.
                        numericCombobox.Items.Clear();
                        numericCombobox.Enabled = true;
                        numericCombobox.Visible = true;

                        numericUpDown.Enabled = false;
                        numericUpDown.Visible = false;

                        int nTmp = CconfigFileReader.getTagNo(pNode);
                        numericUpDown.Minimum = nTmp;

                        int nRackNo = CproductInfoFileReader.searchProductModule(CconfigFileReader.getTagModel(node.Parent.Parent)).nExt;
                        int nTmpWord = 0;
                        int nTmpWord2 = 0;
                        
                        RIONoList = new List<int>();

                        RIONoList.Add(nTmp);
                        numericCombobox.Items.Add(nTmp);
                        
                        // 追加Noの場合はノードがない
                        if (pNode.Nodes.Count > 1){
                            foreach(TreeNode children in pNode.Nodes){
                                nTmpWord2 = 0;
                                if(children == node){
                                    if (nRackNo != 1) {
                                        //同じ製品型式×２の場合は１ページ目のワード数で取得
                                        nTmpWord = pfr.getIOWordSize(children);
                                    }
                                    else {
                                        numericUpDown.Maximum = nTmp++;
                                        RIONoList.Add(nTmp);
                                        numericCombobox.Items.Add(nTmp);
                                    }
                                    
                                }else if(nRackNo == 1){
                                    numericUpDown.Maximum = nTmp++;
                                    RIONoList.Add(nTmp);
                                    numericCombobox.Items.Add(nTmp);
                                }else {
                                    nTmp = CconfigFileReader.getTagNo(children);
                                    nTmpWord2 = pfr.getIOWordSize(children);
                                    numericUpDown.Maximum = nTmp + nTmpWord2 - nTmpWord;
                                    RIONoList.Add(nTmp + nTmpWord2 - nTmpWord);
                                    numericCombobox.Items.Add(nTmp + nTmpWord2 - nTmpWord);
                                }
                            }
                        }
                        // Selects the entry equal to the node's current number; with no equal
                        // entry nothing is selected, and buttonOK_Click then reports a missing
                        // number.
                        numericCombobox.SelectedIndex = numericCombobox.Items.IndexOf(CconfigFileReader.getTagNo(node));
                        return;
                    }
                    else if (nSort != 4) {
                        // Other sorts except 4: keep the original number when it lies within the
                        // module's limits, otherwise propose one from getEmptyNoMinMax; without
                        // module limits, use the parent's child range and the original number. The
                        // spinner is rewritten only when Maximum differs.
                        numericUpDown.Enabled = true;
                        
                        if (moduleData.nNoMax != -1)
                        {
                            max = CproductInfoFileReader.getNoMax(moduleData, pNode);
                            min = CproductInfoFileReader.getNoMin(moduleData, pNode);

                            if (max < nInitialSelectNo || min > nInitialSelectNo)
                            {
                                no = CconfigFileReader.getEmptyNoMinMax(pNode, node, min, max);
                            }
                            else
                            {
                                no = nInitialSelectNo;
                            }
                        }
                        else
                        {
                            max = CproductInfoFileReader.getChildNoMax(pNode);
                            min = CproductInfoFileReader.getChildNoMin(pNode);
                            no = nInitialSelectNo;
                        }

                        if (numericUpDown.Maximum != max)
                        {
                            numericUpDown.Minimum = min;
                            numericUpDown.Maximum = max;
                            numericUpDown.Value = no;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ユーザ名のドロップダウンが変更された時はユーザ名に格納
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserNameComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Copies the chosen resource name into the text box, which buttonOK_Click reads for
            // the resource check and the node's user name.
            UserNameTextBox.Text = UserNameComboBox.Items[UserNameComboBox.SelectedIndex].ToString();
        }

        /// <summary>
        /// 全ノード取得
        /// </summary>
        /// <param name="nType"></param>
        /// <returns></returns>
        private List<TreeNode> getAllNode(int nType)
        {

            // Filters every node that cfr.getAllNode lists under Form1.m_rootNode down to those
            // whose tag type equals nType; the selection handler passes 0.
            List<TreeNode> myList = cfr.getAllNode(Form1.m_rootNode);
            List<TreeNode> nodeList = new List<TreeNode>();

            // TreeNode
            foreach (TreeNode myNode in myList)
            {
                if (CconfigFileReader.getTagType(myNode) == nType)
                {
                    nodeList.Add(myNode);
                }
            }
            return nodeList;
        }

        /// <summary>
        /// CPU情報を取得
        /// </summary>
        /// <param name="lpszCfgPath"></param>
        /// <param name="lpszResName"></param>
        /// <param name="lpszProcType"></param>
        /// <returns></returns>
        private bool getResCpuProcTypeData(
            string lpszCfgPath,
            string lpszResName,
            ref string lpszProcType
        ){
            // Reads the Processortype value of the Profile section from the resource's
            // DATAAREA.INI through the Windows profile API into a 256-character buffer; a missing
            // file or key yields the empty default. Example: config dir cfg and name RES1 give
            // cfg\R\RES1\DATAAREA.INI.
            bool ret = false;
            
            // INIファイル名
            string lpszDataAreaIniPath = lpszCfgPath;
            
            // DATAAREA.INIパスの作成
            // C:/***/***/RESファイル名/DATAAREA.INI

            lpszDataAreaIniPath =
                Path.Combine(lpszDataAreaIniPath, @"R\");

            // Appended without a separator because Path.Combine already ended the path with R\.
            lpszDataAreaIniPath += lpszResName;

            string lpszIniPath =
                Path.Combine(lpszDataAreaIniPath, "DATAAREA.INI");

            //プロセッサータイプの取得
            StringBuilder resSb = new StringBuilder(256);
            NativeMethods.GetPrivateProfileString(
                "Profile",
                "Processortype",
                "",
                resSb,
                (uint)resSb.Capacity,
                lpszIniPath
            );
            lpszProcType = resSb.ToString();




            return ret;
        }

        /// <summary>
        /// 選択してるpm情報よりModelを検索
        /// </summary>
        /// <returns></returns>
        private string getSelectItemModel() {
            // Returns the model of the first candidate whose type code matches the selected item,
            // or an empty string; it needs a selected item, which its one caller checks just
            // before.
            foreach (CproductInfoFileReader.SproductModule module in aProductModule) {
                if (module.szTypeCode == moduleListView.SelectedItems[0].Text) {
                    return module.szModel;
                }
            }
            return "";
        }
    }
}

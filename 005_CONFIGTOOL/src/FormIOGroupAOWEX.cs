/*
 * Shows a dialog with 64 check boxes, one per output word, and lets the user mark which words to
 * turn fully on. The constructor collects the boxes into an index-ordered array by reflecting over
 * the `button_bitNN` fields. It then disables the boxes for indexes at or beyond the word count,
 * or whose input word is nonzero, and ticks the boxes whose output word is nonzero. OK turns the
 * first word-count boxes into a hex string, four characters per word, then closes. The result is
 * left in public fields for whoever opened the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;

namespace CONFIGTOOL
{
    public class FormIOGroupAOWEX : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The two lowercase hex digits after `button_bit` give each box its index in
        /// `buttonArray`; the declaration order here does not.
        /// </summary>
        private CheckBox button_bit00;
        private CheckBox button_bit01;
        private CheckBox button_bit02;
        private CheckBox button_bit03;
        private CheckBox button_bit04;
        private CheckBox button_bit05;
        private CheckBox button_bit06;
        private CheckBox button_bit07;
        private CheckBox button_bit08;
        private CheckBox button_bit09;
        private CheckBox button_bit0a;
        private CheckBox button_bit0b;
        private CheckBox button_bit0c;
        private CheckBox button_bit0d;
        private CheckBox button_bit0e;
        private CheckBox button_bit0f;
        private CheckBox button_bit1f;
        private CheckBox button_bit1e;
        private CheckBox button_bit1d;
        private CheckBox button_bit1c;
        private CheckBox button_bit1b;
        private CheckBox button_bit1a;
        private CheckBox button_bit19;
        private CheckBox button_bit18;
        private CheckBox button_bit17;
        private CheckBox button_bit16;
        private CheckBox button_bit15;
        private CheckBox button_bit14;
        private CheckBox button_bit13;
        private CheckBox button_bit12;
        private CheckBox button_bit11;
        private CheckBox button_bit10;
        private CheckBox button_bit2f;
        private CheckBox button_bit2e;
        private CheckBox button_bit2d;
        private CheckBox button_bit2c;
        private CheckBox button_bit2b;
        private CheckBox button_bit2a;
        private CheckBox button_bit29;
        private CheckBox button_bit28;
        private CheckBox button_bit27;
        private CheckBox button_bit26;
        private CheckBox button_bit25;
        private CheckBox button_bit24;
        private CheckBox button_bit23;
        private CheckBox button_bit22;
        private CheckBox button_bit21;
        private CheckBox button_bit20;
        private CheckBox button_bit3f;
        private CheckBox button_bit3e;
        private CheckBox button_bit3d;
        private CheckBox button_bit3c;
        private CheckBox button_bit3b;
        private CheckBox button_bit3a;
        private CheckBox button_bit39;
        private CheckBox button_bit38;
        private CheckBox button_bit37;
        private CheckBox button_bit36;
        private CheckBox button_bit35;
        private CheckBox button_bit34;
        private CheckBox button_bit33;
        private CheckBox button_bit32;
        private CheckBox button_bit31;
        private CheckBox button_bit30;
        private Button button_all;
        private Button button_cancel;
        private Button button_OK;
        private GroupBox groupBox1;

        /// <summary>
        /// Filled by name lookup, so element 0 is `button_bit00` and element 63 is `button_bit3f`.
        /// </summary>
        private CheckBox[] buttonArray;

        /// <summary>
        /// Both arrays are replaced by the caller's arrays in the constructor; a nonzero input word
        /// locks its box.
        /// </summary>
        private ushort[] m_aryFullInputWord = new ushort[64 ];
        private ushort[] m_aryFullOutputWord = new ushort[64];
        /// <summary>
        /// Number of leading words that can be edited and that OK reports.
        /// </summary>
        private int m_nOutWordLen;
        /// <summary>
        /// Stays false unless OK is pressed; Cancel and the close box leave it as is.
        /// </summary>
        public bool m_bOK;
        public string m_szOut;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Text, positions and sizes come from the form's resources through `ApplyResources`, not
        /// from this code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIOGroupAOWEX));
            this.button_bit00 = new System.Windows.Forms.CheckBox();
            this.button_bit01 = new System.Windows.Forms.CheckBox();
            this.button_bit02 = new System.Windows.Forms.CheckBox();
            this.button_bit03 = new System.Windows.Forms.CheckBox();
            this.button_bit04 = new System.Windows.Forms.CheckBox();
            this.button_bit05 = new System.Windows.Forms.CheckBox();
            this.button_bit06 = new System.Windows.Forms.CheckBox();
            this.button_bit07 = new System.Windows.Forms.CheckBox();
            this.button_bit08 = new System.Windows.Forms.CheckBox();
            this.button_bit09 = new System.Windows.Forms.CheckBox();
            this.button_bit0a = new System.Windows.Forms.CheckBox();
            this.button_bit0b = new System.Windows.Forms.CheckBox();
            this.button_bit0c = new System.Windows.Forms.CheckBox();
            this.button_bit0d = new System.Windows.Forms.CheckBox();
            this.button_bit0e = new System.Windows.Forms.CheckBox();
            this.button_bit0f = new System.Windows.Forms.CheckBox();
            this.button_bit1f = new System.Windows.Forms.CheckBox();
            this.button_bit1e = new System.Windows.Forms.CheckBox();
            this.button_bit1d = new System.Windows.Forms.CheckBox();
            this.button_bit1c = new System.Windows.Forms.CheckBox();
            this.button_bit1b = new System.Windows.Forms.CheckBox();
            this.button_bit1a = new System.Windows.Forms.CheckBox();
            this.button_bit19 = new System.Windows.Forms.CheckBox();
            this.button_bit18 = new System.Windows.Forms.CheckBox();
            this.button_bit17 = new System.Windows.Forms.CheckBox();
            this.button_bit16 = new System.Windows.Forms.CheckBox();
            this.button_bit15 = new System.Windows.Forms.CheckBox();
            this.button_bit14 = new System.Windows.Forms.CheckBox();
            this.button_bit13 = new System.Windows.Forms.CheckBox();
            this.button_bit12 = new System.Windows.Forms.CheckBox();
            this.button_bit11 = new System.Windows.Forms.CheckBox();
            this.button_bit10 = new System.Windows.Forms.CheckBox();
            this.button_bit2f = new System.Windows.Forms.CheckBox();
            this.button_bit2e = new System.Windows.Forms.CheckBox();
            this.button_bit2d = new System.Windows.Forms.CheckBox();
            this.button_bit2c = new System.Windows.Forms.CheckBox();
            this.button_bit2b = new System.Windows.Forms.CheckBox();
            this.button_bit2a = new System.Windows.Forms.CheckBox();
            this.button_bit29 = new System.Windows.Forms.CheckBox();
            this.button_bit28 = new System.Windows.Forms.CheckBox();
            this.button_bit27 = new System.Windows.Forms.CheckBox();
            this.button_bit26 = new System.Windows.Forms.CheckBox();
            this.button_bit25 = new System.Windows.Forms.CheckBox();
            this.button_bit24 = new System.Windows.Forms.CheckBox();
            this.button_bit23 = new System.Windows.Forms.CheckBox();
            this.button_bit22 = new System.Windows.Forms.CheckBox();
            this.button_bit21 = new System.Windows.Forms.CheckBox();
            this.button_bit20 = new System.Windows.Forms.CheckBox();
            this.button_bit3f = new System.Windows.Forms.CheckBox();
            this.button_bit3e = new System.Windows.Forms.CheckBox();
            this.button_bit3d = new System.Windows.Forms.CheckBox();
            this.button_bit3c = new System.Windows.Forms.CheckBox();
            this.button_bit3b = new System.Windows.Forms.CheckBox();
            this.button_bit3a = new System.Windows.Forms.CheckBox();
            this.button_bit39 = new System.Windows.Forms.CheckBox();
            this.button_bit38 = new System.Windows.Forms.CheckBox();
            this.button_bit37 = new System.Windows.Forms.CheckBox();
            this.button_bit36 = new System.Windows.Forms.CheckBox();
            this.button_bit35 = new System.Windows.Forms.CheckBox();
            this.button_bit34 = new System.Windows.Forms.CheckBox();
            this.button_bit33 = new System.Windows.Forms.CheckBox();
            this.button_bit32 = new System.Windows.Forms.CheckBox();
            this.button_bit31 = new System.Windows.Forms.CheckBox();
            this.button_bit30 = new System.Windows.Forms.CheckBox();
            this.button_all = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_bit00 .. button_bit3f
            // 
            resources.ApplyResources(this.button_bit00, "button_bit00");
            this.button_bit00.Name = "button_bit00";
            this.button_bit00.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit01, "button_bit01");
            this.button_bit01.Name = "button_bit01";
            this.button_bit01.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit02, "button_bit02");
            this.button_bit02.Name = "button_bit02";
            this.button_bit02.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit03, "button_bit03");
            this.button_bit03.Name = "button_bit03";
            this.button_bit03.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit04, "button_bit04");
            this.button_bit04.Name = "button_bit04";
            this.button_bit04.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit05, "button_bit05");
            this.button_bit05.Name = "button_bit05";
            this.button_bit05.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit06, "button_bit06");
            this.button_bit06.Name = "button_bit06";
            this.button_bit06.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit07, "button_bit07");
            this.button_bit07.Name = "button_bit07";
            this.button_bit07.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit08, "button_bit08");
            this.button_bit08.Name = "button_bit08";
            this.button_bit08.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit09, "button_bit09");
            this.button_bit09.Name = "button_bit09";
            this.button_bit09.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit0a, "button_bit0a");
            this.button_bit0a.Name = "button_bit0a";
            this.button_bit0a.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit0b, "button_bit0b");
            this.button_bit0b.Name = "button_bit0b";
            this.button_bit0b.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit0c, "button_bit0c");
            this.button_bit0c.Name = "button_bit0c";
            this.button_bit0c.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit0d, "button_bit0d");
            this.button_bit0d.Name = "button_bit0d";
            this.button_bit0d.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit0e, "button_bit0e");
            this.button_bit0e.Name = "button_bit0e";
            this.button_bit0e.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit0f, "button_bit0f");
            this.button_bit0f.Name = "button_bit0f";
            this.button_bit0f.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit1f, "button_bit1f");
            this.button_bit1f.Name = "button_bit1f";
            this.button_bit1f.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit1e, "button_bit1e");
            this.button_bit1e.Name = "button_bit1e";
            this.button_bit1e.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit1d, "button_bit1d");
            this.button_bit1d.Name = "button_bit1d";
            this.button_bit1d.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit1c, "button_bit1c");
            this.button_bit1c.Name = "button_bit1c";
            this.button_bit1c.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit1b, "button_bit1b");
            this.button_bit1b.Name = "button_bit1b";
            this.button_bit1b.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit1a, "button_bit1a");
            this.button_bit1a.Name = "button_bit1a";
            this.button_bit1a.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit19, "button_bit19");
            this.button_bit19.Name = "button_bit19";
            this.button_bit19.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit18, "button_bit18");
            this.button_bit18.Name = "button_bit18";
            this.button_bit18.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit17, "button_bit17");
            this.button_bit17.Name = "button_bit17";
            this.button_bit17.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit16, "button_bit16");
            this.button_bit16.Name = "button_bit16";
            this.button_bit16.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit15, "button_bit15");
            this.button_bit15.Name = "button_bit15";
            this.button_bit15.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit14, "button_bit14");
            this.button_bit14.Name = "button_bit14";
            this.button_bit14.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit13, "button_bit13");
            this.button_bit13.Name = "button_bit13";
            this.button_bit13.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit12, "button_bit12");
            this.button_bit12.Name = "button_bit12";
            this.button_bit12.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit11, "button_bit11");
            this.button_bit11.Name = "button_bit11";
            this.button_bit11.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit10, "button_bit10");
            this.button_bit10.Name = "button_bit10";
            this.button_bit10.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit2f, "button_bit2f");
            this.button_bit2f.Name = "button_bit2f";
            this.button_bit2f.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit2e, "button_bit2e");
            this.button_bit2e.Name = "button_bit2e";
            this.button_bit2e.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit2d, "button_bit2d");
            this.button_bit2d.Name = "button_bit2d";
            this.button_bit2d.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit2c, "button_bit2c");
            this.button_bit2c.Name = "button_bit2c";
            this.button_bit2c.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit2b, "button_bit2b");
            this.button_bit2b.Name = "button_bit2b";
            this.button_bit2b.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit2a, "button_bit2a");
            this.button_bit2a.Name = "button_bit2a";
            this.button_bit2a.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit29, "button_bit29");
            this.button_bit29.Name = "button_bit29";
            this.button_bit29.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit28, "button_bit28");
            this.button_bit28.Name = "button_bit28";
            this.button_bit28.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit27, "button_bit27");
            this.button_bit27.Name = "button_bit27";
            this.button_bit27.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit26, "button_bit26");
            this.button_bit26.Name = "button_bit26";
            this.button_bit26.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit25, "button_bit25");
            this.button_bit25.Name = "button_bit25";
            this.button_bit25.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit24, "button_bit24");
            this.button_bit24.Name = "button_bit24";
            this.button_bit24.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit23, "button_bit23");
            this.button_bit23.Name = "button_bit23";
            this.button_bit23.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit22, "button_bit22");
            this.button_bit22.Name = "button_bit22";
            this.button_bit22.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit21, "button_bit21");
            this.button_bit21.Name = "button_bit21";
            this.button_bit21.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit20, "button_bit20");
            this.button_bit20.Name = "button_bit20";
            this.button_bit20.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit3f, "button_bit3f");
            this.button_bit3f.Name = "button_bit3f";
            this.button_bit3f.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit3e, "button_bit3e");
            this.button_bit3e.Name = "button_bit3e";
            this.button_bit3e.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit3d, "button_bit3d");
            this.button_bit3d.Name = "button_bit3d";
            this.button_bit3d.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit3c, "button_bit3c");
            this.button_bit3c.Name = "button_bit3c";
            this.button_bit3c.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit3b, "button_bit3b");
            this.button_bit3b.Name = "button_bit3b";
            this.button_bit3b.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit3a, "button_bit3a");
            this.button_bit3a.Name = "button_bit3a";
            this.button_bit3a.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit39, "button_bit39");
            this.button_bit39.Name = "button_bit39";
            this.button_bit39.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit38, "button_bit38");
            this.button_bit38.Name = "button_bit38";
            this.button_bit38.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit37, "button_bit37");
            this.button_bit37.Name = "button_bit37";
            this.button_bit37.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit36, "button_bit36");
            this.button_bit36.Name = "button_bit36";
            this.button_bit36.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit35, "button_bit35");
            this.button_bit35.Name = "button_bit35";
            this.button_bit35.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit34, "button_bit34");
            this.button_bit34.Name = "button_bit34";
            this.button_bit34.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit33, "button_bit33");
            this.button_bit33.Name = "button_bit33";
            this.button_bit33.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit32, "button_bit32");
            this.button_bit32.Name = "button_bit32";
            this.button_bit32.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit31, "button_bit31");
            this.button_bit31.Name = "button_bit31";
            this.button_bit31.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_bit30, "button_bit30");
            this.button_bit30.Name = "button_bit30";
            this.button_bit30.UseVisualStyleBackColor = true;
            // 
            // button_all
            // 
            resources.ApplyResources(this.button_all, "button_all");
            this.button_all.Name = "button_all";
            this.button_all.UseVisualStyleBackColor = true;
            this.button_all.Click += new System.EventHandler(this.button_all_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_bit00);
            this.groupBox1.Controls.Add(this.button_bit0f);
            this.groupBox1.Controls.Add(this.button_bit0e);
            this.groupBox1.Controls.Add(this.button_all);
            this.groupBox1.Controls.Add(this.button_bit0d);
            this.groupBox1.Controls.Add(this.button_bit30);
            this.groupBox1.Controls.Add(this.button_bit0c);
            this.groupBox1.Controls.Add(this.button_bit31);
            this.groupBox1.Controls.Add(this.button_bit0b);
            this.groupBox1.Controls.Add(this.button_bit32);
            this.groupBox1.Controls.Add(this.button_bit0a);
            this.groupBox1.Controls.Add(this.button_bit33);
            this.groupBox1.Controls.Add(this.button_bit09);
            this.groupBox1.Controls.Add(this.button_bit34);
            this.groupBox1.Controls.Add(this.button_bit08);
            this.groupBox1.Controls.Add(this.button_bit35);
            this.groupBox1.Controls.Add(this.button_bit07);
            this.groupBox1.Controls.Add(this.button_bit36);
            this.groupBox1.Controls.Add(this.button_bit06);
            this.groupBox1.Controls.Add(this.button_bit37);
            this.groupBox1.Controls.Add(this.button_bit05);
            this.groupBox1.Controls.Add(this.button_bit38);
            this.groupBox1.Controls.Add(this.button_bit04);
            this.groupBox1.Controls.Add(this.button_bit39);
            this.groupBox1.Controls.Add(this.button_bit03);
            this.groupBox1.Controls.Add(this.button_bit3a);
            this.groupBox1.Controls.Add(this.button_bit02);
            this.groupBox1.Controls.Add(this.button_bit3b);
            this.groupBox1.Controls.Add(this.button_bit01);
            this.groupBox1.Controls.Add(this.button_bit3c);
            this.groupBox1.Controls.Add(this.button_bit1f);
            this.groupBox1.Controls.Add(this.button_bit3d);
            this.groupBox1.Controls.Add(this.button_bit1e);
            this.groupBox1.Controls.Add(this.button_bit3e);
            this.groupBox1.Controls.Add(this.button_bit1d);
            this.groupBox1.Controls.Add(this.button_bit3f);
            this.groupBox1.Controls.Add(this.button_bit1c);
            this.groupBox1.Controls.Add(this.button_bit20);
            this.groupBox1.Controls.Add(this.button_bit1b);
            this.groupBox1.Controls.Add(this.button_bit21);
            this.groupBox1.Controls.Add(this.button_bit1a);
            this.groupBox1.Controls.Add(this.button_bit22);
            this.groupBox1.Controls.Add(this.button_bit19);
            this.groupBox1.Controls.Add(this.button_bit23);
            this.groupBox1.Controls.Add(this.button_bit18);
            this.groupBox1.Controls.Add(this.button_bit24);
            this.groupBox1.Controls.Add(this.button_bit17);
            this.groupBox1.Controls.Add(this.button_bit25);
            this.groupBox1.Controls.Add(this.button_bit16);
            this.groupBox1.Controls.Add(this.button_bit26);
            this.groupBox1.Controls.Add(this.button_bit15);
            this.groupBox1.Controls.Add(this.button_bit27);
            this.groupBox1.Controls.Add(this.button_bit14);
            this.groupBox1.Controls.Add(this.button_bit28);
            this.groupBox1.Controls.Add(this.button_bit13);
            this.groupBox1.Controls.Add(this.button_bit29);
            this.groupBox1.Controls.Add(this.button_bit12);
            this.groupBox1.Controls.Add(this.button_bit2a);
            this.groupBox1.Controls.Add(this.button_bit11);
            this.groupBox1.Controls.Add(this.button_bit2b);
            this.groupBox1.Controls.Add(this.button_bit10);
            this.groupBox1.Controls.Add(this.button_bit2c);
            this.groupBox1.Controls.Add(this.button_bit2f);
            this.groupBox1.Controls.Add(this.button_bit2d);
            this.groupBox1.Controls.Add(this.button_bit2e);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FormIOGroupAOWEX
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormIOGroupAOWEX";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    public FormIOGroupAOWEX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Expects the output array to hold at least 64 entries, because the loop reads it for
        /// every box.
        /// </summary>
        public FormIOGroupAOWEX(int nOutWordLen, ushort[] aryFullInputWord, ushort[] aryFullOutputWord)
        {
            InitializeComponent();
           // Inverts whatever `MaximizeBox` and `MinimizeBox` values `InitializeComponent`
           // applied.
           MaximizeBox = !(MaximizeBox);
            MinimizeBox = !(MinimizeBox);       
            m_nOutWordLen = nOutWordLen;
            m_aryFullInputWord = aryFullInputWord;
            m_aryFullOutputWord = aryFullOutputWord;
            // Must run after `InitializeComponent`: before that the fields are null and the lookup
            // stops at index 0.
            buttonArray = (CheckBox[])GetControlArrayByName(this, "button_bit");
            int x;
            for (x = 0; x < 64; x++)
            {
                // For example, with a word count of 10, boxes 10 to 63 are disabled, and the input
                // array is consulted only for boxes 0 to 9.
                if (x + 1 > this.m_nOutWordLen)
                {
                    buttonArray[x].Enabled = false;
                }
                else if (m_aryFullInputWord[x] != 0)
                {
                    buttonArray[x].Enabled = false;
                }
                // This runs whether or not the box is enabled, so a locked box can still show as
                // ticked.
                if (m_aryFullOutputWord[x] != 0)
                {
                    buttonArray[x].Checked = true;
                }
            }
        }

        /// <summary>
        /// With a word count of 3 and boxes 0 and 2 ticked, the result is "ffff0000ffff".
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            this.m_bOK = true;
            this.m_szOut = "";
            int x;
            // The loop reads `Checked` only, so a disabled box that is ticked still yields "ffff".
            for (x = 0; x < m_nOutWordLen; x++)
            {
                if (buttonArray[x].Checked)
                {
                    this.m_szOut = this.m_szOut + "ffff";
                }
                else
                {
                    this.m_szOut = this.m_szOut + "0000";
                }
            }
            base.Close();
        }

        /// <summary>
        /// Converts up to 64 bits at a time and concatenates the hex pieces.
        /// </summary>
        private string convertBinaryToHex(string szBinary)
		{
			string szHexString = "";
			string szHexTmp = "";
			// Integer division: a 10-bit input asks for 2 hex digits.
			int nRequireHexLen = szBinary.Length / 4;
			while (!string.IsNullOrEmpty(szBinary))
			{
				// Each full 64-bit chunk becomes exactly 16 digits. A chunk with a leading 1
				// parses as a negative `Int64`, but base-16 output is two's complement, so the
				// digits still match the bits.
				if (szBinary.Length > 64)
				{
					szHexTmp = System.Convert.ToString(System.Convert.ToInt64(szBinary.Substring(0, 64), 2), 16);
					szHexTmp = szHexTmp.PadLeft(16, '0');
					szHexString = szHexString + szHexTmp;
					szBinary = szBinary.Remove(0, 64);
				}
				else
				{
					szHexTmp = System.Convert.ToString(System.Convert.ToInt64(szBinary, 2), 16);
					// For example, "000010100011" has 12 bits and is worth 163, which gives "a3";
					// padding to 3 digits makes "0a3".
					szHexTmp = szHexTmp.PadLeft(szBinary.Length / 4, '0');
					szHexString = szHexString + szHexTmp;
					szBinary = null;
				}
			}
			return szHexString.PadLeft(nRequireHexLen, '0');
		}

        /// <summary>
        /// Closes without touching `m_bOK` or `m_szOut`.
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button_bit_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The value the next "All" press tries to apply.
        /// </summary>
        bool m_bChg = false;
        /// <summary>
        /// Sets every enabled box to `m_bChg`, unless all of them already hold that value, in which
        /// case they get the opposite. Either way, `m_bChg` ends as the opposite of the value
        /// applied, so repeated presses alternate. From a mixed start with `m_bChg` false, the
        /// first press clears the boxes and the second ticks them.
        /// </summary>
        private void button_all_Click(object sender, EventArgs e)
        {
            bool bChkAllNotSel = false;
           
            int x;
            for (x = 0; x < 64; x++)
            {
                if(buttonArray[x].Enabled )
                { 
                    if (buttonArray[x].Checked != m_bChg)
                    {
                          bChkAllNotSel = true;
                          break;
                    }

                }
            }

      
            if (bChkAllNotSel == false)
            {
                this.m_bChg = !(m_bChg);
            }
       
            for (x = 0; x < 64; x++)
            {
                if (buttonArray[x].Enabled)
                {
                    buttonArray[x].Checked = m_bChg;
                }

            }
            // After this flip, `m_bChg` always holds the opposite of what was just applied.
            this.m_bChg = !(m_bChg);

        }
        /// <summary>
        /// Tries `name` plus index 00, 01, 02 and so on, stopping at the first missing or null
        /// field. Here the search ends at "40", after 64 boxes.
        /// </summary>
        public object GetControlArrayByName(System.Windows.Forms.Form frm, string name)
        {
            ArrayList lst = new ArrayList();
            object ctrl;
            int index = 0;
            while ((ctrl = FindControlByFieldName(frm, name + String.Format("{0:x2}", index)))
                   != null)
            {
                lst.Add(ctrl);
                index++;
            }
            if (lst.Count == 0) return null;
            // Types the array by its first element, so the cast to `CheckBox[]` works; it returns
            // null when nothing matched.
            return lst.ToArray(lst[0].GetType());
        }
        public static object FindControlByFieldName(System.Windows.Forms.Form frm, string name)
        {
            Type type = frm.GetType();
            // Only fields declared on the form's runtime type are searched; inherited fields are
            // not.
            FieldInfo fi = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance |
                                                BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (fi == null) return null;
            return fi.GetValue(frm);
        }
    }
}

/*
 * Shows a dialog of 64 check boxes, one per output bit in four groups of 16, and turns the checked
 * bits into a hex string when OK is pressed. The constructor collects the check boxes into
 * buttonArray by reflection, using their hex-numbered field names. It then disables bits beyond
 * the output length or already set in the input words, and pre-checks bits set in the output
 * words. Each 16-point button checks or unchecks all enabled boxes in its group, using a flag kept
 * per group. OK writes m_bOK and m_szOut before closing; Cancel only closes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CONFIGTOOL
{
    public partial class FormIOGroupDOBIT : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox button_bit0f;
        private System.Windows.Forms.CheckBox button_bit0e;
        private System.Windows.Forms.CheckBox button_bit0c;
        private System.Windows.Forms.CheckBox button_bit0d;
        private System.Windows.Forms.CheckBox button_bit0a;
        private System.Windows.Forms.CheckBox button_bit0b;
        private System.Windows.Forms.CheckBox button_bit08;
        private System.Windows.Forms.CheckBox button_bit09;
        private System.Windows.Forms.CheckBox button_bit00;
        private System.Windows.Forms.CheckBox button_bit01;
        private System.Windows.Forms.CheckBox button_bit02;
        private System.Windows.Forms.CheckBox button_bit03;
        private System.Windows.Forms.CheckBox button_bit04;
        private System.Windows.Forms.CheckBox button_bit05;
        private System.Windows.Forms.CheckBox button_bit06;
        private System.Windows.Forms.CheckBox button_bit07;
        private System.Windows.Forms.CheckBox button_bit10;
        private System.Windows.Forms.CheckBox button_bit11;
        private System.Windows.Forms.CheckBox button_bit12;
        private System.Windows.Forms.CheckBox button_bit13;
        private System.Windows.Forms.CheckBox button_bit14;
        private System.Windows.Forms.CheckBox button_bit15;
        private System.Windows.Forms.CheckBox button_bit16;
        private System.Windows.Forms.CheckBox button_bit17;
        private System.Windows.Forms.CheckBox button_bit18;
        private System.Windows.Forms.CheckBox button_bit19;
        private System.Windows.Forms.CheckBox button_bit1a;
        private System.Windows.Forms.CheckBox button_bit1b;
        private System.Windows.Forms.CheckBox button_bit1c;
        private System.Windows.Forms.CheckBox button_bit1d;
        private System.Windows.Forms.CheckBox button_bit1e;
        private System.Windows.Forms.CheckBox button_bit1f;
        private System.Windows.Forms.CheckBox button_bit20;
        private System.Windows.Forms.CheckBox button_bit21;
        private System.Windows.Forms.CheckBox button_bit22;
        private System.Windows.Forms.CheckBox button_bit23;
        private System.Windows.Forms.CheckBox button_bit24;
        private System.Windows.Forms.CheckBox button_bit25;
        private System.Windows.Forms.CheckBox button_bit26;
        private System.Windows.Forms.CheckBox button_bit27;
        private System.Windows.Forms.CheckBox button_bit28;
        private System.Windows.Forms.CheckBox button_bit29;
        private System.Windows.Forms.CheckBox button_bit2a;
        private System.Windows.Forms.CheckBox button_bit2b;
        private System.Windows.Forms.CheckBox button_bit2c;
        private System.Windows.Forms.CheckBox button_bit2d;
        private System.Windows.Forms.CheckBox button_bit2e;
        private System.Windows.Forms.CheckBox button_bit2f;
        private System.Windows.Forms.CheckBox button_bit30;
        private System.Windows.Forms.CheckBox button_bit31;
        private System.Windows.Forms.CheckBox button_bit32;
        private System.Windows.Forms.CheckBox button_bit33;
        private System.Windows.Forms.CheckBox button_bit34;
        private System.Windows.Forms.CheckBox button_bit35;
        private System.Windows.Forms.CheckBox button_bit36;
        private System.Windows.Forms.CheckBox button_bit37;
        private System.Windows.Forms.CheckBox button_bit38;
        private System.Windows.Forms.CheckBox button_bit39;
        private System.Windows.Forms.CheckBox button_bit3a;
        private System.Windows.Forms.CheckBox button_bit3b;
        private System.Windows.Forms.CheckBox button_bit3c;
        private System.Windows.Forms.CheckBox button_bit3d;
        private System.Windows.Forms.CheckBox button_bit3e;
        private System.Windows.Forms.CheckBox button_bit3f;
        private System.Windows.Forms.Button button_slct16bit_0;
        private System.Windows.Forms.Button button_slct16bit_1;
        private System.Windows.Forms.Button button_slct16bit_2;
        private System.Windows.Forms.Button button_slct16bit_3;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_cancel;
        /// <summary>
        /// All 64 bit check boxes in index order; buttonArray[i] is the field named button_bit plus
        /// i as two lowercase hex digits. Only the parameterized constructor fills it.
        /// </summary>
        private System.Windows.Forms.CheckBox[] buttonArray;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when the container was created and disposal is explicit.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources, so
        /// layout changes belong in the resource file. Only the four group buttons, OK and Cancel
        /// get click handlers here. Per-bit handlers are attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIOGroupDOBIT));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button_bit0f = new System.Windows.Forms.CheckBox();
            this.button_bit0e = new System.Windows.Forms.CheckBox();
            this.button_bit0c = new System.Windows.Forms.CheckBox();
            this.button_bit0d = new System.Windows.Forms.CheckBox();
            this.button_bit0a = new System.Windows.Forms.CheckBox();
            this.button_bit0b = new System.Windows.Forms.CheckBox();
            this.button_bit08 = new System.Windows.Forms.CheckBox();
            this.button_bit09 = new System.Windows.Forms.CheckBox();
            this.button_bit00 = new System.Windows.Forms.CheckBox();
            this.button_bit01 = new System.Windows.Forms.CheckBox();
            this.button_bit02 = new System.Windows.Forms.CheckBox();
            this.button_bit03 = new System.Windows.Forms.CheckBox();
            this.button_bit04 = new System.Windows.Forms.CheckBox();
            this.button_bit05 = new System.Windows.Forms.CheckBox();
            this.button_bit06 = new System.Windows.Forms.CheckBox();
            this.button_bit07 = new System.Windows.Forms.CheckBox();
            this.button_bit10 = new System.Windows.Forms.CheckBox();
            this.button_bit11 = new System.Windows.Forms.CheckBox();
            this.button_bit12 = new System.Windows.Forms.CheckBox();
            this.button_bit13 = new System.Windows.Forms.CheckBox();
            this.button_bit14 = new System.Windows.Forms.CheckBox();
            this.button_bit15 = new System.Windows.Forms.CheckBox();
            this.button_bit16 = new System.Windows.Forms.CheckBox();
            this.button_bit17 = new System.Windows.Forms.CheckBox();
            this.button_bit18 = new System.Windows.Forms.CheckBox();
            this.button_bit19 = new System.Windows.Forms.CheckBox();
            this.button_bit1a = new System.Windows.Forms.CheckBox();
            this.button_bit1b = new System.Windows.Forms.CheckBox();
            this.button_bit1c = new System.Windows.Forms.CheckBox();
            this.button_bit1d = new System.Windows.Forms.CheckBox();
            this.button_bit1e = new System.Windows.Forms.CheckBox();
            this.button_bit1f = new System.Windows.Forms.CheckBox();
            this.button_bit20 = new System.Windows.Forms.CheckBox();
            this.button_bit21 = new System.Windows.Forms.CheckBox();
            this.button_bit22 = new System.Windows.Forms.CheckBox();
            this.button_bit23 = new System.Windows.Forms.CheckBox();
            this.button_bit24 = new System.Windows.Forms.CheckBox();
            this.button_bit25 = new System.Windows.Forms.CheckBox();
            this.button_bit26 = new System.Windows.Forms.CheckBox();
            this.button_bit27 = new System.Windows.Forms.CheckBox();
            this.button_bit28 = new System.Windows.Forms.CheckBox();
            this.button_bit29 = new System.Windows.Forms.CheckBox();
            this.button_bit2a = new System.Windows.Forms.CheckBox();
            this.button_bit2b = new System.Windows.Forms.CheckBox();
            this.button_bit2c = new System.Windows.Forms.CheckBox();
            this.button_bit2d = new System.Windows.Forms.CheckBox();
            this.button_bit2e = new System.Windows.Forms.CheckBox();
            this.button_bit2f = new System.Windows.Forms.CheckBox();
            this.button_bit30 = new System.Windows.Forms.CheckBox();
            this.button_bit31 = new System.Windows.Forms.CheckBox();
            this.button_bit32 = new System.Windows.Forms.CheckBox();
            this.button_bit33 = new System.Windows.Forms.CheckBox();
            this.button_bit34 = new System.Windows.Forms.CheckBox();
            this.button_bit35 = new System.Windows.Forms.CheckBox();
            this.button_bit36 = new System.Windows.Forms.CheckBox();
            this.button_bit37 = new System.Windows.Forms.CheckBox();
            this.button_bit38 = new System.Windows.Forms.CheckBox();
            this.button_bit39 = new System.Windows.Forms.CheckBox();
            this.button_bit3a = new System.Windows.Forms.CheckBox();
            this.button_bit3b = new System.Windows.Forms.CheckBox();
            this.button_bit3c = new System.Windows.Forms.CheckBox();
            this.button_bit3d = new System.Windows.Forms.CheckBox();
            this.button_bit3e = new System.Windows.Forms.CheckBox();
            this.button_bit3f = new System.Windows.Forms.CheckBox();
            this.button_slct16bit_0 = new System.Windows.Forms.Button();
            this.button_slct16bit_1 = new System.Windows.Forms.Button();
            this.button_slct16bit_2 = new System.Windows.Forms.Button();
            this.button_slct16bit_3 = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // button_bit0f
            // 
            resources.ApplyResources(this.button_bit0f, "button_bit0f");
            this.button_bit0f.Name = "button_bit0f";
            this.button_bit0f.UseVisualStyleBackColor = true;
            // 
            // button_bit0e
            // 
            resources.ApplyResources(this.button_bit0e, "button_bit0e");
            this.button_bit0e.Name = "button_bit0e";
            this.button_bit0e.UseVisualStyleBackColor = true;
            // 
            // button_bit0c
            // 
            resources.ApplyResources(this.button_bit0c, "button_bit0c");
            this.button_bit0c.Name = "button_bit0c";
            this.button_bit0c.UseVisualStyleBackColor = true;
            // 
            // button_bit0d
            // 
            resources.ApplyResources(this.button_bit0d, "button_bit0d");
            this.button_bit0d.Name = "button_bit0d";
            this.button_bit0d.UseVisualStyleBackColor = true;
            // 
            // button_bit0a
            // 
            resources.ApplyResources(this.button_bit0a, "button_bit0a");
            this.button_bit0a.Name = "button_bit0a";
            this.button_bit0a.UseVisualStyleBackColor = true;
            // 
            // button_bit0b
            // 
            resources.ApplyResources(this.button_bit0b, "button_bit0b");
            this.button_bit0b.Name = "button_bit0b";
            this.button_bit0b.UseVisualStyleBackColor = true;
            // 
            // button_bit08
            // 
            resources.ApplyResources(this.button_bit08, "button_bit08");
            this.button_bit08.Name = "button_bit08";
            this.button_bit08.UseVisualStyleBackColor = true;
            // 
            // button_bit09
            // 
            resources.ApplyResources(this.button_bit09, "button_bit09");
            this.button_bit09.Name = "button_bit09";
            this.button_bit09.UseVisualStyleBackColor = true;
            // 
            // button_bit00
            // 
            resources.ApplyResources(this.button_bit00, "button_bit00");
            this.button_bit00.Name = "button_bit00";
            this.button_bit00.UseVisualStyleBackColor = true;
            // 
            // button_bit01
            // 
            resources.ApplyResources(this.button_bit01, "button_bit01");
            this.button_bit01.Name = "button_bit01";
            this.button_bit01.UseVisualStyleBackColor = true;
            // 
            // button_bit02
            // 
            resources.ApplyResources(this.button_bit02, "button_bit02");
            this.button_bit02.Name = "button_bit02";
            this.button_bit02.UseVisualStyleBackColor = true;
            // 
            // button_bit03
            // 
            resources.ApplyResources(this.button_bit03, "button_bit03");
            this.button_bit03.Name = "button_bit03";
            this.button_bit03.UseVisualStyleBackColor = true;
            // 
            // button_bit04
            // 
            resources.ApplyResources(this.button_bit04, "button_bit04");
            this.button_bit04.Name = "button_bit04";
            this.button_bit04.UseVisualStyleBackColor = true;
            // 
            // button_bit05
            // 
            resources.ApplyResources(this.button_bit05, "button_bit05");
            this.button_bit05.Name = "button_bit05";
            this.button_bit05.UseVisualStyleBackColor = true;
            // 
            // button_bit06
            // 
            resources.ApplyResources(this.button_bit06, "button_bit06");
            this.button_bit06.Name = "button_bit06";
            this.button_bit06.UseVisualStyleBackColor = true;
            // 
            // button_bit07
            // 
            resources.ApplyResources(this.button_bit07, "button_bit07");
            this.button_bit07.Name = "button_bit07";
            this.button_bit07.UseVisualStyleBackColor = true;
            // 
            // button_bit10
            // 
            resources.ApplyResources(this.button_bit10, "button_bit10");
            this.button_bit10.Name = "button_bit10";
            this.button_bit10.UseVisualStyleBackColor = true;
            // 
            // button_bit11
            // 
            resources.ApplyResources(this.button_bit11, "button_bit11");
            this.button_bit11.Name = "button_bit11";
            this.button_bit11.UseVisualStyleBackColor = true;
            // 
            // button_bit12
            // 
            resources.ApplyResources(this.button_bit12, "button_bit12");
            this.button_bit12.Name = "button_bit12";
            this.button_bit12.UseVisualStyleBackColor = true;
            // 
            // button_bit13
            // 
            resources.ApplyResources(this.button_bit13, "button_bit13");
            this.button_bit13.Name = "button_bit13";
            this.button_bit13.UseVisualStyleBackColor = true;
            // 
            // button_bit14
            // 
            resources.ApplyResources(this.button_bit14, "button_bit14");
            this.button_bit14.Name = "button_bit14";
            this.button_bit14.UseVisualStyleBackColor = true;
            // 
            // button_bit15
            // 
            resources.ApplyResources(this.button_bit15, "button_bit15");
            this.button_bit15.Name = "button_bit15";
            this.button_bit15.UseVisualStyleBackColor = true;
            // 
            // button_bit16
            // 
            resources.ApplyResources(this.button_bit16, "button_bit16");
            this.button_bit16.Name = "button_bit16";
            this.button_bit16.UseVisualStyleBackColor = true;
            // 
            // button_bit17
            // 
            resources.ApplyResources(this.button_bit17, "button_bit17");
            this.button_bit17.Name = "button_bit17";
            this.button_bit17.UseVisualStyleBackColor = true;
            // 
            // button_bit18
            // 
            resources.ApplyResources(this.button_bit18, "button_bit18");
            this.button_bit18.Name = "button_bit18";
            this.button_bit18.UseVisualStyleBackColor = true;
            // 
            // button_bit19
            // 
            resources.ApplyResources(this.button_bit19, "button_bit19");
            this.button_bit19.Name = "button_bit19";
            this.button_bit19.UseVisualStyleBackColor = true;
            // 
            // button_bit1a
            // 
            resources.ApplyResources(this.button_bit1a, "button_bit1a");
            this.button_bit1a.Name = "button_bit1a";
            this.button_bit1a.UseVisualStyleBackColor = true;
            // 
            // button_bit1b
            // 
            resources.ApplyResources(this.button_bit1b, "button_bit1b");
            this.button_bit1b.Name = "button_bit1b";
            this.button_bit1b.UseVisualStyleBackColor = true;
            // 
            // button_bit1c
            // 
            resources.ApplyResources(this.button_bit1c, "button_bit1c");
            this.button_bit1c.Name = "button_bit1c";
            this.button_bit1c.UseVisualStyleBackColor = true;
            // 
            // button_bit1d
            // 
            resources.ApplyResources(this.button_bit1d, "button_bit1d");
            this.button_bit1d.Name = "button_bit1d";
            this.button_bit1d.UseVisualStyleBackColor = true;
            // 
            // button_bit1e
            // 
            resources.ApplyResources(this.button_bit1e, "button_bit1e");
            this.button_bit1e.Name = "button_bit1e";
            this.button_bit1e.UseVisualStyleBackColor = true;
            // 
            // button_bit1f
            // 
            resources.ApplyResources(this.button_bit1f, "button_bit1f");
            this.button_bit1f.Name = "button_bit1f";
            this.button_bit1f.UseVisualStyleBackColor = true;
            // 
            // button_bit20
            // 
            resources.ApplyResources(this.button_bit20, "button_bit20");
            this.button_bit20.Name = "button_bit20";
            this.button_bit20.UseVisualStyleBackColor = true;
            // 
            // button_bit21
            // 
            resources.ApplyResources(this.button_bit21, "button_bit21");
            this.button_bit21.Name = "button_bit21";
            this.button_bit21.UseVisualStyleBackColor = true;
            // 
            // button_bit22
            // 
            resources.ApplyResources(this.button_bit22, "button_bit22");
            this.button_bit22.Name = "button_bit22";
            this.button_bit22.UseVisualStyleBackColor = true;
            // 
            // button_bit23
            // 
            resources.ApplyResources(this.button_bit23, "button_bit23");
            this.button_bit23.Name = "button_bit23";
            this.button_bit23.UseVisualStyleBackColor = true;
            // 
            // button_bit24
            // 
            resources.ApplyResources(this.button_bit24, "button_bit24");
            this.button_bit24.Name = "button_bit24";
            this.button_bit24.UseVisualStyleBackColor = true;
            // 
            // button_bit25
            // 
            resources.ApplyResources(this.button_bit25, "button_bit25");
            this.button_bit25.Name = "button_bit25";
            this.button_bit25.UseVisualStyleBackColor = true;
            // 
            // button_bit26
            // 
            resources.ApplyResources(this.button_bit26, "button_bit26");
            this.button_bit26.Name = "button_bit26";
            this.button_bit26.UseVisualStyleBackColor = true;
            // 
            // button_bit27
            // 
            resources.ApplyResources(this.button_bit27, "button_bit27");
            this.button_bit27.Name = "button_bit27";
            this.button_bit27.UseVisualStyleBackColor = true;
            // 
            // button_bit28
            // 
            resources.ApplyResources(this.button_bit28, "button_bit28");
            this.button_bit28.Name = "button_bit28";
            this.button_bit28.UseVisualStyleBackColor = true;
            // 
            // button_bit29
            // 
            resources.ApplyResources(this.button_bit29, "button_bit29");
            this.button_bit29.Name = "button_bit29";
            this.button_bit29.UseVisualStyleBackColor = true;
            // 
            // button_bit2a
            // 
            resources.ApplyResources(this.button_bit2a, "button_bit2a");
            this.button_bit2a.Name = "button_bit2a";
            this.button_bit2a.UseVisualStyleBackColor = true;
            // 
            // button_bit2b
            // 
            resources.ApplyResources(this.button_bit2b, "button_bit2b");
            this.button_bit2b.Name = "button_bit2b";
            this.button_bit2b.UseVisualStyleBackColor = true;
            // 
            // button_bit2c
            // 
            resources.ApplyResources(this.button_bit2c, "button_bit2c");
            this.button_bit2c.Name = "button_bit2c";
            this.button_bit2c.UseVisualStyleBackColor = true;
            // 
            // button_bit2d
            // 
            resources.ApplyResources(this.button_bit2d, "button_bit2d");
            this.button_bit2d.Name = "button_bit2d";
            this.button_bit2d.UseVisualStyleBackColor = true;
            // 
            // button_bit2e
            // 
            resources.ApplyResources(this.button_bit2e, "button_bit2e");
            this.button_bit2e.Name = "button_bit2e";
            this.button_bit2e.UseVisualStyleBackColor = true;
            // 
            // button_bit2f
            // 
            resources.ApplyResources(this.button_bit2f, "button_bit2f");
            this.button_bit2f.Name = "button_bit2f";
            this.button_bit2f.UseVisualStyleBackColor = true;
            // 
            // button_bit30
            // 
            resources.ApplyResources(this.button_bit30, "button_bit30");
            this.button_bit30.Name = "button_bit30";
            this.button_bit30.UseVisualStyleBackColor = true;
            // 
            // button_bit31
            // 
            resources.ApplyResources(this.button_bit31, "button_bit31");
            this.button_bit31.Name = "button_bit31";
            this.button_bit31.UseVisualStyleBackColor = true;
            // 
            // button_bit32
            // 
            resources.ApplyResources(this.button_bit32, "button_bit32");
            this.button_bit32.Name = "button_bit32";
            this.button_bit32.UseVisualStyleBackColor = true;
            // 
            // button_bit33
            // 
            resources.ApplyResources(this.button_bit33, "button_bit33");
            this.button_bit33.Name = "button_bit33";
            this.button_bit33.UseVisualStyleBackColor = true;
            // 
            // button_bit34
            // 
            resources.ApplyResources(this.button_bit34, "button_bit34");
            this.button_bit34.Name = "button_bit34";
            this.button_bit34.UseVisualStyleBackColor = true;
            // 
            // button_bit35
            // 
            resources.ApplyResources(this.button_bit35, "button_bit35");
            this.button_bit35.Name = "button_bit35";
            this.button_bit35.UseVisualStyleBackColor = true;
            // 
            // button_bit36
            // 
            resources.ApplyResources(this.button_bit36, "button_bit36");
            this.button_bit36.Name = "button_bit36";
            this.button_bit36.UseVisualStyleBackColor = true;
            // 
            // button_bit37
            // 
            resources.ApplyResources(this.button_bit37, "button_bit37");
            this.button_bit37.Name = "button_bit37";
            this.button_bit37.UseVisualStyleBackColor = true;
            // 
            // button_bit38
            // 
            resources.ApplyResources(this.button_bit38, "button_bit38");
            this.button_bit38.Name = "button_bit38";
            this.button_bit38.UseVisualStyleBackColor = true;
            // 
            // button_bit39
            // 
            resources.ApplyResources(this.button_bit39, "button_bit39");
            this.button_bit39.Name = "button_bit39";
            this.button_bit39.UseVisualStyleBackColor = true;
            // 
            // button_bit3a
            // 
            resources.ApplyResources(this.button_bit3a, "button_bit3a");
            this.button_bit3a.Name = "button_bit3a";
            this.button_bit3a.UseVisualStyleBackColor = true;
            // 
            // button_bit3b
            // 
            resources.ApplyResources(this.button_bit3b, "button_bit3b");
            this.button_bit3b.Name = "button_bit3b";
            this.button_bit3b.UseVisualStyleBackColor = true;
            // 
            // button_bit3c
            // 
            resources.ApplyResources(this.button_bit3c, "button_bit3c");
            this.button_bit3c.Name = "button_bit3c";
            this.button_bit3c.UseVisualStyleBackColor = true;
            // 
            // button_bit3d
            // 
            resources.ApplyResources(this.button_bit3d, "button_bit3d");
            this.button_bit3d.Name = "button_bit3d";
            this.button_bit3d.UseVisualStyleBackColor = true;
            // 
            // button_bit3e
            // 
            resources.ApplyResources(this.button_bit3e, "button_bit3e");
            this.button_bit3e.Name = "button_bit3e";
            this.button_bit3e.UseVisualStyleBackColor = true;
            // 
            // button_bit3f
            // 
            resources.ApplyResources(this.button_bit3f, "button_bit3f");
            this.button_bit3f.Name = "button_bit3f";
            this.button_bit3f.UseVisualStyleBackColor = true;
            // 
            // button_slct16bit_0
            // 
            resources.ApplyResources(this.button_slct16bit_0, "button_slct16bit_0");
            this.button_slct16bit_0.Name = "button_slct16bit_0";
            this.button_slct16bit_0.UseVisualStyleBackColor = true;
            this.button_slct16bit_0.Click += new System.EventHandler(this.button_slct16bit_0_Click);
            // 
            // button_slct16bit_1
            // 
            resources.ApplyResources(this.button_slct16bit_1, "button_slct16bit_1");
            this.button_slct16bit_1.Name = "button_slct16bit_1";
            this.button_slct16bit_1.UseVisualStyleBackColor = true;
            this.button_slct16bit_1.Click += new System.EventHandler(this.button_slct16bit_1_Click);
            // 
            // button_slct16bit_2
            // 
            resources.ApplyResources(this.button_slct16bit_2, "button_slct16bit_2");
            this.button_slct16bit_2.Name = "button_slct16bit_2";
            this.button_slct16bit_2.UseVisualStyleBackColor = true;
            this.button_slct16bit_2.Click += new System.EventHandler(this.button_slct16bit_2_Click);
            // 
            // button_slct16bit_3
            // 
            resources.ApplyResources(this.button_slct16bit_3, "button_slct16bit_3");
            this.button_slct16bit_3.Name = "button_slct16bit_3";
            this.button_slct16bit_3.UseVisualStyleBackColor = true;
            this.button_slct16bit_3.Click += new System.EventHandler(this.button_slct16bit_3_Click);
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_cancel
            // 
            resources.ApplyResources(this.button_cancel, "button_cancel");
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // FormIOGroupDOBIT
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_slct16bit_3);
            this.Controls.Add(this.button_bit30);
            this.Controls.Add(this.button_bit31);
            this.Controls.Add(this.button_bit32);
            this.Controls.Add(this.button_bit33);
            this.Controls.Add(this.button_bit34);
            this.Controls.Add(this.button_bit35);
            this.Controls.Add(this.button_bit36);
            this.Controls.Add(this.button_bit37);
            this.Controls.Add(this.button_bit38);
            this.Controls.Add(this.button_bit39);
            this.Controls.Add(this.button_bit3a);
            this.Controls.Add(this.button_bit3b);
            this.Controls.Add(this.button_bit3c);
            this.Controls.Add(this.button_bit3d);
            this.Controls.Add(this.button_bit3e);
            this.Controls.Add(this.button_bit3f);
            this.Controls.Add(this.button_slct16bit_2);
            this.Controls.Add(this.button_bit20);
            this.Controls.Add(this.button_bit21);
            this.Controls.Add(this.button_bit22);
            this.Controls.Add(this.button_bit23);
            this.Controls.Add(this.button_bit24);
            this.Controls.Add(this.button_bit25);
            this.Controls.Add(this.button_bit26);
            this.Controls.Add(this.button_bit27);
            this.Controls.Add(this.button_bit28);
            this.Controls.Add(this.button_bit29);
            this.Controls.Add(this.button_bit2a);
            this.Controls.Add(this.button_bit2b);
            this.Controls.Add(this.button_bit2c);
            this.Controls.Add(this.button_bit2d);
            this.Controls.Add(this.button_bit2e);
            this.Controls.Add(this.button_bit2f);
            this.Controls.Add(this.button_slct16bit_1);
            this.Controls.Add(this.button_bit10);
            this.Controls.Add(this.button_bit11);
            this.Controls.Add(this.button_bit12);
            this.Controls.Add(this.button_bit13);
            this.Controls.Add(this.button_bit14);
            this.Controls.Add(this.button_bit15);
            this.Controls.Add(this.button_bit16);
            this.Controls.Add(this.button_bit17);
            this.Controls.Add(this.button_bit18);
            this.Controls.Add(this.button_bit19);
            this.Controls.Add(this.button_bit1a);
            this.Controls.Add(this.button_bit1b);
            this.Controls.Add(this.button_bit1c);
            this.Controls.Add(this.button_bit1d);
            this.Controls.Add(this.button_bit1e);
            this.Controls.Add(this.button_bit1f);
            this.Controls.Add(this.button_slct16bit_0);
            this.Controls.Add(this.button_bit00);
            this.Controls.Add(this.button_bit01);
            this.Controls.Add(this.button_bit02);
            this.Controls.Add(this.button_bit03);
            this.Controls.Add(this.button_bit04);
            this.Controls.Add(this.button_bit05);
            this.Controls.Add(this.button_bit06);
            this.Controls.Add(this.button_bit07);
            this.Controls.Add(this.button_bit08);
            this.Controls.Add(this.button_bit09);
            this.Controls.Add(this.button_bit0a);
            this.Controls.Add(this.button_bit0b);
            this.Controls.Add(this.button_bit0c);
            this.Controls.Add(this.button_bit0d);
            this.Controls.Add(this.button_bit0e);
            this.Controls.Add(this.button_bit0f);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormIOGroupDOBIT";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    #region クラス

    public partial class FormIOGroupDOBIT : Form
    {
        #region フィールド

        /// <summary>
        /// Number of usable output bits. Check boxes at or beyond this index are disabled, and OK
        /// encodes exactly this many bits.
        /// </summary>
        private int m_nOutBitLen;
        /// <summary>
        /// Replaced by the constructor argument. Only words 0 to 3 are read, each covering 16 check
        /// boxes.
        /// </summary>
        private ushort[] m_aryFullInputWord = new ushort[64];
        private ushort[] m_aryFullOutputWord = new ushort[64];

        /// <summary>
        /// Set to true only by OK. Cancel or closing the window leaves it false.
        /// </summary>
        public bool m_bOK = false;
        /// <summary>
        /// Hex result built by OK, padded to a multiple of four digits. It stays null unless OK
        /// ran.
        /// </summary>
        public string m_szOut;

        /// <summary>
        /// 16点一括指定ボタンの選択状態（選択中は選択解除、未選択は選択指定）
        /// </summary>
        private bool m_bButton_slct16bit_0 = false;
        /// <summary>
        /// Same per-group flag for groups 1 to 3. set16PointBatchOnOff reads and rewrites it by
        /// ref.
        /// </summary>
        private bool m_bButton_slct16bit_1 = false;
        private bool m_bButton_slct16bit_2 = false;
        private bool m_bButton_slct16bit_3 = false;

        /// <summary>
        /// When true, clicking a single bit check box does not toggle it and shows a warning
        /// instead. The 16-point buttons still change the boxes through code.
        /// </summary>
        private bool m_bSPH3000M;

        #endregion

    }

    #endregion

    #region メソッド

    public partial class FormIOGroupDOBIT : Form
    {
        public FormIOGroupDOBIT()
        {
            InitializeComponent();
        }

        public FormIOGroupDOBIT(int nOutBitLen, ushort[] aryFullInputWord, ushort[] aryFullOutputWord, bool bSHP3000M)
        {
            InitializeComponent();

            m_bSPH3000M = bSHP3000M;

            // Inverts whatever the resources set for these boxes rather than assigning fixed
            // values.
            this.MaximizeBox = !(this.MaximizeBox);
            this.MinimizeBox = !(this.MinimizeBox);

            m_nOutBitLen = nOutBitLen;
            m_aryFullInputWord = aryFullInputWord;
            m_aryFullOutputWord = aryFullOutputWord;

            // The cast assumes every button_bitNN field is a CheckBox. The lookup stops at the
            // first missing index, so it yields 64 boxes.
            buttonArray = (CheckBox[])GetControlArrayByName(this, "button_bit");

            // With AutoCheck off, a click no longer flips Checked. Checked set from code still
            // works, so the pre-checking below and the group buttons are unaffected.
            if (m_bSPH3000M)
            {
                for (int i = 0; i < buttonArray.Length; i++)
                {
                    buttonArray[i].AutoCheck = false;
                    buttonArray[i].Click += (button_bitArray_Click);
                }
            }

            int nBit;

            nBit = 0x01;

            // Example: with m_nOutBitLen 16, indices 16 to 63 are disabled, which later disables
            // group buttons 1 to 3 as well.
            for (int i = 0; i < buttonArray.Length; i++)
            {
                if ((i + 1) > m_nOutBitLen)
                {
                    buttonArray[i].Enabled = false;
                }
            }

            // IOモジュールが設定されてるチャネルを選択できないようにする
            for (int j = 0; j < 4; j++)
            {
                nBit = 0x01;

                // ビットチェック
                for (int i = 0; i < 16; i++)
                {
                    if ((m_aryFullInputWord[j] & nBit) != 0)
                    {
                        buttonArray[(j * 16) + i].Enabled = false;
                    }
                    if ((m_aryFullOutputWord[j] & nBit) != 0)
                    {
                        buttonArray[(j * 16) + i].Checked = true;
                    }

                    nBit <<= 1;
                }
            }

            // Each group button is disabled when none of its 16 boxes is enabled, so it cannot act
            // on a group where nothing can change. The four blocks differ only in index range and
            // button.
            bool bButtonEnabled = false;

            for (int i = 0x00; i < 0x10; i++)
            {
                if (buttonArray[i].Enabled)
                {
                    bButtonEnabled = true;
                    break;
                }
            }
            if (!bButtonEnabled)
            {
                button_slct16bit_0.Enabled = false;
            }

            bButtonEnabled = false;

            for (int i = 0x10; i < 0x20; i++)
            {
                if (buttonArray[i].Enabled)
                {
                    bButtonEnabled = true;
                    break;
                }
            }
            if (!bButtonEnabled)
            {
                button_slct16bit_1.Enabled = false;
            }

            bButtonEnabled = false;

            for (int i = 0x20; i < 0x30; i++)
            {
                if (buttonArray[i].Enabled)
                {
                    bButtonEnabled = true;
                    break;
                }
            }
            if (!bButtonEnabled)
            {
                button_slct16bit_2.Enabled = false;
            }

            bButtonEnabled = false;

            for (int i = 0x30; i < 0x40; i++)
            {
                if (buttonArray[i].Enabled)
                {
                    bButtonEnabled = true;
                    break;
                }
            }
            if (!bButtonEnabled)
            {
                button_slct16bit_3.Enabled = false;
            }
        }


        /// <summary>
        /// 「OK」ボタンをクリックした時の動作です。
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            m_bOK = true;

            m_szOut = "";

            // Reads Checked regardless of Enabled. The first character is button_bit00, so bit 0
            // becomes the most significant binary digit.
            for (int i = 0; i < m_nOutBitLen; i++)
            {
                if (buttonArray[i].Checked)
                {
                    m_szOut += "1";
                }
                else
                {
                    m_szOut += "0";
                }
            }

            // Example: length 8 with bits 00 and 01 checked gives "11000000", which converts to
            // "c0". The padding below then makes "00c0".
            m_szOut = convertBinaryToHex(m_szOut);

            // A zero length gives "" and is left empty.
            if (0 != m_szOut.Length % 4)
            {
                m_szOut = new string('0', 4 - m_szOut.Length % 4) + m_szOut;
            }

            Close();
        }

        /// <summary>
        /// 「キャンセル」ボタンをクリックした時の動作です。
        /// </summary>
        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 2進数を16進数に変換するメソッド
        /// </summary>
        /// <param name="szBinary">16進数に変換する2進数</param>
        /// <returns>2進数szBinaryから変換された16進数</returns>
        private string convertBinaryToHex(string szBinary)
        {
            string szHex = "";
            string szHexTemp = "";

            // Expected number of hex digits, rounded down; used as the minimum width of the
            // result.
            int HexSize = szBinary.Length / 4;

            while (!String.IsNullOrEmpty(szBinary))
            {
                // Convert.ToInt64 accepts at most 64 binary digits, so longer input is converted
                // in 64-bit chunks of 16 hex digits each. Convert.ToString with base 16 gives
                // lowercase digits.
                if (szBinary.Length > 0x40)
                {
                    // A chunk whose first digit is 1 parses as a negative long. Converting back
                    // with base 16 prints the same two's-complement bits, so the chunk stays 16
                    // digits.
                    szHexTemp = Convert.ToString(Convert.ToInt64(szBinary.Substring(0, 0x40), 2), 0x10);

                    szHexTemp = szHexTemp.PadLeft(0x10, '0');

                    szHex += szHexTemp;

                    szBinary = szBinary.Remove(0, 0x40);
                }
                else
                {
                    szHexTemp = Convert.ToString(Convert.ToInt64(szBinary, 2), 0x10);

                    // Restores leading zeros lost by the numeric conversion. Example: "00000011"
                    // gives "3", which is padded to "03".
                    szHexTemp = szHexTemp.PadLeft(szBinary.Length / 4, '0');

                    szHex += szHexTemp;

                    szBinary = null;
                }
            }

            return szHex.PadLeft(HexSize, '0');
        }

        public object GetControlArrayByName(Form frm, string name)
        {
            object obj;

            ArrayList array = new ArrayList();

            int i = 0;

            // Probes name+"00", name+"01", and so on in lowercase hex. The first index with no
            // field, or with a null field value, ends the list, so a gap in numbering truncates
            // the array.
            while ((obj = FindControlByFieldName(frm, name + string.Format("{0:x2}", i))) != null)
            {
                array.Add(obj);

                i += 1;
            }

            if (array.Count == 0)
            {
                return (null);
            }
            else
            {
                // Builds an array typed from the first element, so the caller can cast the result
                // to CheckBox[]. With no match it returns null.
                return (array.ToArray(array[0].GetType()));
            }
        }

        public static object FindControlByFieldName(Form frm, string name)
        {
            Type t = frm.GetType();

            // DeclaredOnly limits the search to fields declared directly on the form's runtime
            // type, private ones included.
            System.Reflection.FieldInfo f = t.GetField(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);

            if (f == null)
            {
                return (null);
            }
            else
            {
                return (f.GetValue(frm));
            }
        }

        /// <summary>
        /// bChg is the value to apply. If every enabled box already equals it, the opposite is
        /// applied instead, so a click is never a no-op. Afterwards bChg holds the negation of what
        /// was applied. Trace: with flag false and all unchecked, all are checked and the flag
        /// stays false. The next click unchecks all and sets the flag to true. Disabled boxes keep
        /// their state.
        /// </summary>
        private void set16PointBatchOnOff(int nNo, ref bool bChg)
        {
            bool bSelectNonNum = false;

            for (int i = 0; i < 0x10; i++)
            {
                if (buttonArray[(nNo * 0x10) + i].Enabled && buttonArray[(nNo * 0x10) + i].Checked != bChg)
                {
                    bSelectNonNum = true;
                    break;
                }
            }
            if (!bSelectNonNum)
            {
                bChg = !bChg;
            }

            for (int i = 0; i < 0x10; i++)
            {
                if (buttonArray[(nNo * 0x10) + i].Enabled)
                {
                    buttonArray[(nNo * 0x10) + i].Checked = bChg;
                }
            }

            bChg = !bChg;
        }

        private void button_slct16bit_0_Click(object sender, EventArgs e)
        {
            set16PointBatchOnOff(0x00, ref m_bButton_slct16bit_0);
        }

        private void button_slct16bit_1_Click(object sender, EventArgs e)
        {
            set16PointBatchOnOff(0x01, ref m_bButton_slct16bit_1);
        }

        private void button_slct16bit_2_Click(object sender, EventArgs e)
        {
            set16PointBatchOnOff(0x02, ref m_bButton_slct16bit_2);
        }

        private void button_slct16bit_3_Click(object sender, EventArgs e)
        {
            set16PointBatchOnOff(0x03, ref m_bButton_slct16bit_3);
        }

        /// <summary>
        /// Attached only when m_bSPH3000M is true, so a single-bit click warns and, with AutoCheck
        /// off, changes nothing.
        /// </summary>
        private void button_bitArray_Click(object sender, EventArgs e)
        {

            MessageBox.Show(Properties.Resources.PLC_SYS_IDS_SYSMSG202, Properties.Resources.ToolName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);

        }

    }

    #endregion

}

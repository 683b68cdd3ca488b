namespace Kiosk_Win_NEW
{
    partial class PartialSign
    {
        private System.ComponentModel.IContainer components = null;

        #region "Windows Form Designer generated code"
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartialSign));
            this.lblMobile = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblStabLoc = new System.Windows.Forms.Label();
            this.lblTSDFitDate = new System.Windows.Forms.Label();
            this.lblTSDTrainSetNo = new System.Windows.Forms.Label();
            this.lblTSDTrainNo = new System.Windows.Forms.Label();
            this.lblTrainSet = new System.Windows.Forms.Label();
            this.lblStabinduLoc = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFitnes = new System.Windows.Forms.Label();
            this.lblCarrylogbook = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkmas = new System.Windows.Forms.CheckBox();
            this.txtma1 = new System.Windows.Forms.TextBox();
            this.lblma1 = new System.Windows.Forms.Label();
            this.chksq = new System.Windows.Forms.CheckBox();
            this.lblatp1 = new System.Windows.Forms.Label();
            this.chkpsl = new System.Windows.Forms.CheckBox();
            this.txtatp1 = new System.Windows.Forms.TextBox();
            this.chkatp = new System.Windows.Forms.CheckBox();
            this.txtma2 = new System.Windows.Forms.TextBox();
            this.lblma2 = new System.Windows.Forms.Label();
            this.lblpsl1 = new System.Windows.Forms.Label();
            this.txtsq1 = new System.Windows.Forms.TextBox();
            this.txtpsl1 = new System.Windows.Forms.TextBox();
            this.lblsq1 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lbltetraval = new System.Windows.Forms.Label();
            this.lblVal3 = new System.Windows.Forms.Label();
            this.lblVal2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblVal1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbTetraLoc = new System.Windows.Forms.ComboBox();
            this.txtTetraremark = new System.Windows.Forms.TextBox();
            this.cmbTetraID = new System.Windows.Forms.ComboBox();
            this.cmbTetrastatus = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.BtnAck = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblformName = new System.Windows.Forms.Label();
            this.groupBox7.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMobile
            // 
            this.lblMobile.AutoSize = true;
            this.lblMobile.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMobile.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblMobile.Location = new System.Drawing.Point(18, 53);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(0, 18);
            this.lblMobile.TabIndex = 67;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblMobile);
            this.groupBox7.Font = new System.Drawing.Font("Verdana", 20F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.groupBox7.Location = new System.Drawing.Point(19, 79);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(896, 116);
            this.groupBox7.TabIndex = 58;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Mobile and other electronic devices declaration details";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lblStabLoc);
            this.groupBox11.Controls.Add(this.lblTSDFitDate);
            this.groupBox11.Controls.Add(this.lblTSDTrainSetNo);
            this.groupBox11.Controls.Add(this.lblTSDTrainNo);
            this.groupBox11.Controls.Add(this.lblTrainSet);
            this.groupBox11.Controls.Add(this.lblStabinduLoc);
            this.groupBox11.Controls.Add(this.label3);
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.lblFitnes);
            this.groupBox11.Controls.Add(this.lblCarrylogbook);
            this.groupBox11.Font = new System.Drawing.Font("Verdana", 20F, (System.Drawing.FontStyle.Bold));
            this.groupBox11.Location = new System.Drawing.Point(8, 326);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(896, 132);
            this.groupBox11.TabIndex = 57;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Carrying log book";
            // 
            // lblStabLoc
            // 
            this.lblStabLoc.AutoSize = true;
            this.lblStabLoc.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStabLoc.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblStabLoc.Location = new System.Drawing.Point(686, 54);
            this.lblStabLoc.Name = "lblStabLoc";
            this.lblStabLoc.Size = new System.Drawing.Size(76, 25);
            this.lblStabLoc.TabIndex = 76;
            this.lblStabLoc.Text = "label4";
            // 
            // lblTSDFitDate
            // 
            this.lblTSDFitDate.AutoSize = true;
            this.lblTSDFitDate.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTSDFitDate.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblTSDFitDate.Location = new System.Drawing.Point(686, 96);
            this.lblTSDFitDate.Name = "lblTSDFitDate";
            this.lblTSDFitDate.Size = new System.Drawing.Size(156, 25);
            this.lblTSDFitDate.TabIndex = 75;
            this.lblTSDFitDate.Text = "lblTSDFitDate";
            // 
            // lblTSDTrainSetNo
            // 
            this.lblTSDTrainSetNo.AutoSize = true;
            this.lblTSDTrainSetNo.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTSDTrainSetNo.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblTSDTrainSetNo.Location = new System.Drawing.Point(213, 91);
            this.lblTSDTrainSetNo.Name = "lblTSDTrainSetNo";
            this.lblTSDTrainSetNo.Size = new System.Drawing.Size(195, 25);
            this.lblTSDTrainSetNo.TabIndex = 74;
            this.lblTSDTrainSetNo.Text = "lblTSDTrainSetNo";
            // 
            // lblTSDTrainNo
            // 
            this.lblTSDTrainNo.AutoSize = true;
            this.lblTSDTrainNo.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTSDTrainNo.ForeColor = System.Drawing.Color.DarkGreen;
            this.lblTSDTrainNo.Location = new System.Drawing.Point(213, 54);
            this.lblTSDTrainNo.Name = "lblTSDTrainNo";
            this.lblTSDTrainNo.Size = new System.Drawing.Size(160, 25);
            this.lblTSDTrainNo.TabIndex = 73;
            this.lblTSDTrainNo.Text = "lblTSDTrainNo";
            // 
            // lblTrainSet
            // 
            this.lblTrainSet.AutoSize = true;
            this.lblTrainSet.Font = new System.Drawing.Font("Verdana", 16F, (System.Drawing.FontStyle.Bold));
            this.lblTrainSet.Location = new System.Drawing.Point(368, 19);
            this.lblTrainSet.Name = "lblTrainSet";
            this.lblTrainSet.Size = new System.Drawing.Size(215, 26);
            this.lblTrainSet.TabIndex = 72;
            this.lblTrainSet.Text = "Train set details";
            // 
            // lblStabinduLoc
            // 
            this.lblStabinduLoc.AutoSize = true;
            this.lblStabinduLoc.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStabinduLoc.Location = new System.Drawing.Point(467, 53);
            this.lblStabinduLoc.Name = "lblStabinduLoc";
            this.lblStabinduLoc.Size = new System.Drawing.Size(188, 25);
            this.lblStabinduLoc.TabIndex = 68;
            this.lblStabinduLoc.Text = "Stabling location";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(54, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(147, 25);
            this.label3.TabIndex = 71;
            this.label3.Text = "Train set No.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(54, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 25);
            this.label5.TabIndex = 70;
            this.label5.Text = "Train No.";
            // 
            // lblFitnes
            // 
            this.lblFitnes.AutoSize = true;
            this.lblFitnes.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFitnes.Location = new System.Drawing.Point(467, 92);
            this.lblFitnes.Name = "lblFitnes";
            this.lblFitnes.Size = new System.Drawing.Size(147, 25);
            this.lblFitnes.TabIndex = 69;
            this.lblFitnes.Text = "Fitness up to";
            // 
            // lblCarrylogbook
            // 
            this.lblCarrylogbook.AutoSize = true;
            this.lblCarrylogbook.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrylogbook.Location = new System.Drawing.Point(712, 6);
            this.lblCarrylogbook.Name = "lblCarrylogbook";
            this.lblCarrylogbook.Size = new System.Drawing.Size(0, 25);
            this.lblCarrylogbook.TabIndex = 67;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkmas);
            this.groupBox10.Controls.Add(this.txtma1);
            this.groupBox10.Controls.Add(this.lblma1);
            this.groupBox10.Controls.Add(this.chksq);
            this.groupBox10.Controls.Add(this.lblatp1);
            this.groupBox10.Controls.Add(this.chkpsl);
            this.groupBox10.Controls.Add(this.txtatp1);
            this.groupBox10.Controls.Add(this.chkatp);
            this.groupBox10.Controls.Add(this.txtma2);
            this.groupBox10.Controls.Add(this.lblma2);
            this.groupBox10.Controls.Add(this.lblpsl1);
            this.groupBox10.Controls.Add(this.txtsq1);
            this.groupBox10.Controls.Add(this.txtpsl1);
            this.groupBox10.Controls.Add(this.lblsq1);
            this.groupBox10.Font = new System.Drawing.Font("Verdana", 20F, (System.Drawing.FontStyle.Bold));
            this.groupBox10.Location = new System.Drawing.Point(8, 181);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(896, 142);
            this.groupBox10.TabIndex = 56;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Key details";
            // 
            // chkmas
            // 
            this.chkmas.AutoSize = true;
            this.chkmas.Enabled = false;
            this.chkmas.Location = new System.Drawing.Point(34, 33);
            this.chkmas.Name = "chkmas";
            this.chkmas.Size = new System.Drawing.Size(210, 36);
            this.chkmas.TabIndex = 63;
            this.chkmas.Text = "Mascon key";
            this.chkmas.UseVisualStyleBackColor = true;
            // 
            // txtma1
            // 
            this.txtma1.Enabled = false;
            this.txtma1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.txtma1.Location = new System.Drawing.Point(313, 33);
            this.txtma1.MaxLength = 6;
            this.txtma1.Name = "txtma1";
            this.txtma1.Size = new System.Drawing.Size(189, 27);
            this.txtma1.TabIndex = 61;
            this.txtma1.Visible = false;
            // 
            // lblma1
            // 
            this.lblma1.AutoSize = true;
            this.lblma1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.lblma1.Location = new System.Drawing.Point(240, 38);
            this.lblma1.Name = "lblma1";
            this.lblma1.Size = new System.Drawing.Size(57, 18);
            this.lblma1.TabIndex = 62;
            this.lblma1.Text = "Key 1";
            this.lblma1.Visible = false;
            // 
            // chksq
            // 
            this.chksq.AutoSize = true;
            this.chksq.Enabled = false;
            this.chksq.Location = new System.Drawing.Point(33, 91);
            this.chksq.Name = "chksq";
            this.chksq.Size = new System.Drawing.Size(202, 36);
            this.chksq.TabIndex = 64;
            this.chksq.Text = "Square key";
            this.chksq.UseVisualStyleBackColor = true;
            // 
            // lblatp1
            // 
            this.lblatp1.AutoSize = true;
            this.lblatp1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.lblatp1.Location = new System.Drawing.Point(670, 104);
            this.lblatp1.Name = "lblatp1";
            this.lblatp1.Size = new System.Drawing.Size(41, 18);
            this.lblatp1.TabIndex = 74;
            this.lblatp1.Text = "Key";
            this.lblatp1.Visible = false;
            // 
            // chkpsl
            // 
            this.chkpsl.AutoSize = true;
            this.chkpsl.Enabled = false;
            this.chkpsl.Location = new System.Drawing.Point(512, 34);
            this.chkpsl.Name = "chkpsl";
            this.chkpsl.Size = new System.Drawing.Size(152, 36);
            this.chkpsl.TabIndex = 65;
            this.chkpsl.Text = "PSL key";
            this.chkpsl.UseVisualStyleBackColor = true;
            // 
            // txtatp1
            // 
            this.txtatp1.Enabled = false;
            this.txtatp1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.txtatp1.Location = new System.Drawing.Point(718, 104);
            this.txtatp1.MaxLength = 6;
            this.txtatp1.Name = "txtatp1";
            this.txtatp1.Size = new System.Drawing.Size(145, 27);
            this.txtatp1.TabIndex = 73;
            this.txtatp1.Visible = false;
            // 
            // chkatp
            // 
            this.chkatp.AutoSize = true;
            this.chkatp.Enabled = false;
            this.chkatp.Location = new System.Drawing.Point(512, 91);
            this.chkatp.Name = "chkatp";
            this.chkatp.Size = new System.Drawing.Size(155, 36);
            this.chkatp.TabIndex = 66;
            this.chkatp.Text = "ATP key";
            this.chkatp.UseVisualStyleBackColor = true;
            // 
            // txtma2
            // 
            this.txtma2.Enabled = false;
            this.txtma2.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.txtma2.Location = new System.Drawing.Point(313, 66);
            this.txtma2.MaxLength = 6;
            this.txtma2.Name = "txtma2";
            this.txtma2.Size = new System.Drawing.Size(189, 27);
            this.txtma2.TabIndex = 67;
            this.txtma2.Visible = false;
            // 
            // lblma2
            // 
            this.lblma2.AutoSize = true;
            this.lblma2.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.lblma2.Location = new System.Drawing.Point(239, 71);
            this.lblma2.Name = "lblma2";
            this.lblma2.Size = new System.Drawing.Size(57, 18);
            this.lblma2.TabIndex = 68;
            this.lblma2.Text = "Key 2";
            this.lblma2.Visible = false;
            // 
            // lblpsl1
            // 
            this.lblpsl1.AutoSize = true;
            this.lblpsl1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.lblpsl1.Location = new System.Drawing.Point(671, 44);
            this.lblpsl1.Name = "lblpsl1";
            this.lblpsl1.Size = new System.Drawing.Size(41, 18);
            this.lblpsl1.TabIndex = 72;
            this.lblpsl1.Text = "Key";
            this.lblpsl1.Visible = false;
            // 
            // txtsq1
            // 
            this.txtsq1.Enabled = false;
            this.txtsq1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.txtsq1.Location = new System.Drawing.Point(313, 104);
            this.txtsq1.MaxLength = 6;
            this.txtsq1.Name = "txtsq1";
            this.txtsq1.Size = new System.Drawing.Size(189, 27);
            this.txtsq1.TabIndex = 69;
            this.txtsq1.Visible = false;
            // 
            // txtpsl1
            // 
            this.txtpsl1.Enabled = false;
            this.txtpsl1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.txtpsl1.Location = new System.Drawing.Point(718, 44);
            this.txtpsl1.MaxLength = 6;
            this.txtpsl1.Name = "txtpsl1";
            this.txtpsl1.Size = new System.Drawing.Size(145, 27);
            this.txtpsl1.TabIndex = 71;
            this.txtpsl1.Visible = false;
            // 
            // lblsq1
            // 
            this.lblsq1.AutoSize = true;
            this.lblsq1.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.lblsq1.Location = new System.Drawing.Point(239, 104);
            this.lblsq1.Name = "lblsq1";
            this.lblsq1.Size = new System.Drawing.Size(41, 18);
            this.lblsq1.TabIndex = 70;
            this.lblsq1.Text = "Key";
            this.lblsq1.Visible = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lbltetraval);
            this.groupBox9.Controls.Add(this.lblVal3);
            this.groupBox9.Controls.Add(this.lblVal2);
            this.groupBox9.Controls.Add(this.label1);
            this.groupBox9.Controls.Add(this.lblVal1);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.label9);
            this.groupBox9.Controls.Add(this.label8);
            this.groupBox9.Controls.Add(this.cmbTetraLoc);
            this.groupBox9.Controls.Add(this.txtTetraremark);
            this.groupBox9.Controls.Add(this.cmbTetraID);
            this.groupBox9.Controls.Add(this.cmbTetrastatus);
            this.groupBox9.Font = new System.Drawing.Font("Verdana", 20F, (System.Drawing.FontStyle.Bold));
            this.groupBox9.Location = new System.Drawing.Point(8, 30);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(897, 150);
            this.groupBox9.TabIndex = 29;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Hand portable(tetra)issued";
            // 
            // lbltetraval
            // 
            this.lbltetraval.AutoSize = true;
            this.lbltetraval.Font = new System.Drawing.Font("Verdana", 9F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltetraval.ForeColor = System.Drawing.Color.Red;
            this.lbltetraval.Location = new System.Drawing.Point(457, 74);
            this.lbltetraval.Name = "lbltetraval";
            this.lbltetraval.Size = new System.Drawing.Size(0, 14);
            this.lbltetraval.TabIndex = 62;
            // 
            // lblVal3
            // 
            this.lblVal3.AutoSize = true;
            this.lblVal3.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal3.ForeColor = System.Drawing.Color.Red;
            this.lblVal3.Location = new System.Drawing.Point(27, 108);
            this.lblVal3.Name = "lblVal3";
            this.lblVal3.Size = new System.Drawing.Size(25, 25);
            this.lblVal3.TabIndex = 61;
            this.lblVal3.Text = "*";
            this.lblVal3.Visible = false;
            // 
            // lblVal2
            // 
            this.lblVal2.AutoSize = true;
            this.lblVal2.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal2.ForeColor = System.Drawing.Color.Red;
            this.lblVal2.Location = new System.Drawing.Point(27, 72);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new System.Drawing.Size(25, 25);
            this.lblVal2.TabIndex = 60;
            this.lblVal2.Text = "*";
            this.lblVal2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(489, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 25);
            this.label1.TabIndex = 55;
            this.label1.Text = "Remarks";
            // 
            // lblVal1
            // 
            this.lblVal1.AutoSize = true;
            this.lblVal1.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVal1.ForeColor = System.Drawing.Color.Red;
            this.lblVal1.Location = new System.Drawing.Point(27, 42);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new System.Drawing.Size(25, 25);
            this.lblVal1.TabIndex = 59;
            this.lblVal1.Text = "*";
            this.lblVal1.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(49, 75);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(97, 25);
            this.label11.TabIndex = 51;
            this.label11.Text = "Tetra ID";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(49, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 25);
            this.label9.TabIndex = 52;
            this.label9.Text = "Location";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(49, 111);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 25);
            this.label8.TabIndex = 53;
            this.label8.Text = "Status";
            // 
            // cmbTetraLoc
            // 
            this.cmbTetraLoc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTetraLoc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTetraLoc.DropDownHeight = 400;
            this.cmbTetraLoc.Enabled = false;
            this.cmbTetraLoc.Font = new System.Drawing.Font("Verdana", 11F, (System.Drawing.FontStyle.Bold));
            this.cmbTetraLoc.FormattingEnabled = true;
            this.cmbTetraLoc.IntegralHeight = false;
            this.cmbTetraLoc.Location = new System.Drawing.Point(172, 39);
            this.cmbTetraLoc.Name = "cmbTetraLoc";
            this.cmbTetraLoc.Size = new System.Drawing.Size(279, 26);
            this.cmbTetraLoc.TabIndex = 58;
            // 
            // txtTetraremark
            // 
            this.txtTetraremark.Enabled = false;
            this.txtTetraremark.Font = new System.Drawing.Font("Verdana", 12F, (System.Drawing.FontStyle.Bold));
            this.txtTetraremark.Location = new System.Drawing.Point(624, 36);
            this.txtTetraremark.MaxLength = 150;
            this.txtTetraremark.Multiline = true;
            this.txtTetraremark.Name = "txtTetraremark";
            this.txtTetraremark.Size = new System.Drawing.Size(245, 83);
            this.txtTetraremark.TabIndex = 54;
            // 
            // cmbTetraID
            // 
            this.cmbTetraID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTetraID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTetraID.DropDownHeight = 400;
            this.cmbTetraID.Enabled = false;
            this.cmbTetraID.Font = new System.Drawing.Font("Verdana", 11F, (System.Drawing.FontStyle.Bold));
            this.cmbTetraID.FormattingEnabled = true;
            this.cmbTetraID.IntegralHeight = false;
            this.cmbTetraID.Location = new System.Drawing.Point(172, 74);
            this.cmbTetraID.Name = "cmbTetraID";
            this.cmbTetraID.Size = new System.Drawing.Size(279, 26);
            this.cmbTetraID.TabIndex = 57;
            // 
            // cmbTetrastatus
            // 
            this.cmbTetrastatus.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cmbTetrastatus.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTetrastatus.DropDownHeight = 400;
            this.cmbTetrastatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTetrastatus.Enabled = false;
            this.cmbTetrastatus.Font = new System.Drawing.Font("Verdana", 11F, (System.Drawing.FontStyle.Bold));
            this.cmbTetrastatus.FormattingEnabled = true;
            this.cmbTetrastatus.IntegralHeight = false;
            this.cmbTetrastatus.Items.AddRange(new object[] {
            "OK",
            "Condition OK "});
            this.cmbTetrastatus.Location = new System.Drawing.Point(172, 110);
            this.cmbTetrastatus.Name = "cmbTetrastatus";
            this.cmbTetrastatus.Size = new System.Drawing.Size(279, 26);
            this.cmbTetrastatus.TabIndex = 56;
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.groupBox9);
            this.groupBox1.Controls.Add(this.lblRemarks);
            this.groupBox1.Controls.Add(this.groupBox10);
            this.groupBox1.Controls.Add(this.groupBox11);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 20F, (System.Drawing.FontStyle.Bold));
            this.groupBox1.Location = new System.Drawing.Point(11, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(911, 564);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item Issued to TO";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 461);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 25);
            this.label4.TabIndex = 67;
            this.label4.Text = "Remarks:";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 15.75F, (System.Drawing.FontStyle.Regular), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.ForeColor = System.Drawing.Color.Red;
            this.lblRemarks.Location = new System.Drawing.Point(138, 461);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(114, 25);
            this.lblRemarks.TabIndex = 67;
            this.lblRemarks.Text = "Remarks:";
            // 
            // BtnAck
            // 
            this.BtnAck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(79)))), ((int)(((byte)(160)))));
            this.BtnAck.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BtnAck.ForeColor = System.Drawing.Color.White;
            this.BtnAck.Location = new System.Drawing.Point(317, 766);
            this.BtnAck.Name = "BtnAck";
            this.BtnAck.Size = new System.Drawing.Size(295, 54);
            this.BtnAck.TabIndex = 80;
            this.BtnAck.Text = "Acknowledge";
            this.BtnAck.UseVisualStyleBackColor = false;
            this.BtnAck.Click += new System.EventHandler(this.BtnAck_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblformName);
            this.panel1.Controls.Add(this.groupBox7);
            this.panel1.Controls.Add(this.BtnAck);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Location = new System.Drawing.Point(150, 86);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(940, 837);
            this.panel1.TabIndex = 81;
            // 
            // lblformName
            // 
            this.lblformName.AutoSize = true;
            this.lblformName.Font = new System.Drawing.Font("Verdana", 16F, System.Drawing.FontStyle.Bold);
            this.lblformName.Location = new System.Drawing.Point(352, 27);
            this.lblformName.Name = "lblformName";
            this.lblformName.Size = new System.Drawing.Size(258, 26);
            this.lblformName.TabIndex = 77;
            this.lblformName.Text = "Partial SignON/OFF";
            // 
            // PartialSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1290, 788);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PartialSign";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCarrylogbook;
        private System.Windows.Forms.Button BtnAck;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblStabLoc;
        private System.Windows.Forms.Label lblTSDFitDate;
        private System.Windows.Forms.Label lblTSDTrainSetNo;
        private System.Windows.Forms.Label lblTSDTrainNo;
        private System.Windows.Forms.Label lblTrainSet;
        private System.Windows.Forms.Label lblStabinduLoc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblFitnes;
        private System.Windows.Forms.CheckBox chkmas;
        private System.Windows.Forms.TextBox txtma1;
        private System.Windows.Forms.Label lblma1;
        private System.Windows.Forms.CheckBox chksq;
        private System.Windows.Forms.Label lblatp1;
        private System.Windows.Forms.CheckBox chkpsl;
        private System.Windows.Forms.TextBox txtatp1;
        private System.Windows.Forms.CheckBox chkatp;
        private System.Windows.Forms.TextBox txtma2;
        private System.Windows.Forms.Label lblma2;
        private System.Windows.Forms.Label lblpsl1;
        private System.Windows.Forms.TextBox txtsq1;
        private System.Windows.Forms.TextBox txtpsl1;
        private System.Windows.Forms.Label lblsq1;
        private System.Windows.Forms.Label lbltetraval;
        private System.Windows.Forms.Label lblVal3;
        private System.Windows.Forms.Label lblVal2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVal1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbTetraLoc;
        private System.Windows.Forms.TextBox txtTetraremark;
        private System.Windows.Forms.ComboBox cmbTetraID;
        private System.Windows.Forms.ComboBox cmbTetrastatus;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblformName;
        #endregion
    }
}

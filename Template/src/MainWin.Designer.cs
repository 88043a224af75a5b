namespace Template
{
    partial class MainWin
    {
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbxTemplate = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDwgFile = new System.Windows.Forms.Button();
            this.btnInserting = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRemoveSelection = new System.Windows.Forms.Button();
            this.gpbWorkSpace = new System.Windows.Forms.GroupBox();
            this.rdbObject = new System.Windows.Forms.RadioButton();
            this.rdbPaper = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxScriptName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbVersion = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.picLannorix = new System.Windows.Forms.PictureBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgvParameter = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gpbPrinter = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPrinter = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.gpbPlottingStyle = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbPlotStyle = new System.Windows.Forms.ComboBox();
            this.chbLineWeight = new System.Windows.Forms.CheckBox();
            this.gpbOrientation = new System.Windows.Forms.GroupBox();
            this.rdbPortrait = new System.Windows.Forms.RadioButton();
            this.rdbLandscape = new System.Windows.Forms.RadioButton();
            this.gpbPlottingArea = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPlotArea = new System.Windows.Forms.ComboBox();
            this.gpbPlottingScale = new System.Windows.Forms.GroupBox();
            this.chbFit = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbScale = new System.Windows.Forms.ComboBox();
            this.txbNumber = new Template.TypedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txbNumber2 = new Template.TypedTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.gpbOffset = new System.Windows.Forms.GroupBox();
            this.chbPosition = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txbXaxis = new Template.TypedTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txbYaxis = new Template.TypedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.gpbPaperFormat = new System.Windows.Forms.GroupBox();
            this.rdbA0 = new System.Windows.Forms.RadioButton();
            this.rdbA1 = new System.Windows.Forms.RadioButton();
            this.rdbA2 = new System.Windows.Forms.RadioButton();
            this.rdbA3 = new System.Windows.Forms.RadioButton();
            this.rdbA4 = new System.Windows.Forms.RadioButton();
            this.rdbA5 = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.txbWidth = new Template.TypedTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txbHeight = new Template.TypedTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblDrawingUnit = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txbXOffsetFormat = new Template.TypedTextBox();
            this.lblXOffsetUnit = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txbYOffsetFormat = new Template.TypedTextBox();
            this.lblYOffsetUnit = new System.Windows.Forms.Label();
            this.lblScript = new System.Windows.Forms.Label();
            this.lbxScript = new System.Windows.Forms.ListBox();
            this.lblScrName = new System.Windows.Forms.Label();
            this.btnCreateScript = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.ofdSelectedFile = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gpbWorkSpace.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gpbPrinter.SuspendLayout();
            this.gpbPlottingStyle.SuspendLayout();
            this.gpbOrientation.SuspendLayout();
            this.gpbPlottingArea.SuspendLayout();
            this.gpbPlottingScale.SuspendLayout();
            this.gpbOffset.SuspendLayout();
            this.gpbPaperFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLannorix)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbxTemplate);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.gpbWorkSpace);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.picLannorix);
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(310, 800);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Modèles de script";
            // 
            // lbxTemplate
            // 
            this.lbxTemplate.FormattingEnabled = true;
            this.lbxTemplate.Location = new System.Drawing.Point(12, 29);
            this.lbxTemplate.Name = "lbxTemplate";
            this.lbxTemplate.Size = new System.Drawing.Size(286, 274);
            this.lbxTemplate.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDwgFile);
            this.groupBox1.Controls.Add(this.btnInserting);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnRemoveSelection);
            this.groupBox1.Location = new System.Drawing.Point(12, 310);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(286, 100);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.Text = "Données du script";
            // 
            // btnDwgFile
            // 
            this.btnDwgFile.UseVisualStyleBackColor = true;
            this.btnDwgFile.Location = new System.Drawing.Point(10, 22);
            this.btnDwgFile.Name = "btnDwgFile";
            this.btnDwgFile.Size = new System.Drawing.Size(130, 30);
            this.btnDwgFile.TabIndex = 0;
            this.btnDwgFile.Text = "Fichiers DWG";
            // 
            // btnInserting
            // 
            this.btnInserting.UseVisualStyleBackColor = true;
            this.btnInserting.Location = new System.Drawing.Point(146, 22);
            this.btnInserting.Name = "btnInserting";
            this.btnInserting.Size = new System.Drawing.Size(130, 30);
            this.btnInserting.TabIndex = 1;
            this.btnInserting.Text = "Insérer";
            // 
            // btnDelete
            // 
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Location = new System.Drawing.Point(10, 58);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 30);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Supprimer";
            // 
            // btnRemoveSelection
            // 
            this.btnRemoveSelection.UseVisualStyleBackColor = true;
            this.btnRemoveSelection.Location = new System.Drawing.Point(146, 58);
            this.btnRemoveSelection.Name = "btnRemoveSelection";
            this.btnRemoveSelection.Size = new System.Drawing.Size(130, 30);
            this.btnRemoveSelection.TabIndex = 3;
            this.btnRemoveSelection.Text = "Suppr. sélection";
            // 
            // gpbWorkSpace
            // 
            this.gpbWorkSpace.Controls.Add(this.rdbObject);
            this.gpbWorkSpace.Controls.Add(this.rdbPaper);
            this.gpbWorkSpace.Location = new System.Drawing.Point(12, 416);
            this.gpbWorkSpace.Name = "gpbWorkSpace";
            this.gpbWorkSpace.Size = new System.Drawing.Size(286, 55);
            this.gpbWorkSpace.TabIndex = 3;
            this.gpbWorkSpace.Text = "Espace de travail";
            // 
            // rdbObject
            // 
            this.rdbObject.AutoSize = true;
            this.rdbObject.UseVisualStyleBackColor = true;
            this.rdbObject.Location = new System.Drawing.Point(15, 22);
            this.rdbObject.Name = "rdbObject";
            this.rdbObject.Size = new System.Drawing.Size(100, 21);
            this.rdbObject.TabIndex = 0;
            this.rdbObject.Text = "Objet";
            // 
            // rdbPaper
            // 
            this.rdbPaper.AutoSize = true;
            this.rdbPaper.UseVisualStyleBackColor = true;
            this.rdbPaper.Location = new System.Drawing.Point(146, 22);
            this.rdbPaper.Name = "rdbPaper";
            this.rdbPaper.Size = new System.Drawing.Size(100, 21);
            this.rdbPaper.TabIndex = 1;
            this.rdbPaper.Text = "Papier";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbxScriptName);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.tbxDate);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cmbVersion);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cmbUnit);
            this.groupBox3.Location = new System.Drawing.Point(12, 477);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(286, 150);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.Text = "Script";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Nom du script";
            // 
            // tbxScriptName
            // 
            this.tbxScriptName.Location = new System.Drawing.Point(106, 22);
            this.tbxScriptName.Name = "tbxScriptName";
            this.tbxScriptName.Size = new System.Drawing.Size(170, 23);
            this.tbxScriptName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = "Date";
            // 
            // tbxDate
            // 
            this.tbxDate.ReadOnly = true;
            this.tbxDate.Location = new System.Drawing.Point(106, 52);
            this.tbxDate.Name = "tbxDate";
            this.tbxDate.Size = new System.Drawing.Size(170, 23);
            this.tbxDate.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 17);
            this.label4.TabIndex = 4;
            this.label4.Text = "Version";
            // 
            // cmbVersion
            // 
            this.cmbVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersion.FormattingEnabled = true;
            this.cmbVersion.Location = new System.Drawing.Point(106, 82);
            this.cmbVersion.Name = "cmbVersion";
            this.cmbVersion.Size = new System.Drawing.Size(170, 23);
            this.cmbVersion.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 17);
            this.label5.TabIndex = 6;
            this.label5.Text = "Unité";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Location = new System.Drawing.Point(106, 112);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(170, 23);
            this.cmbUnit.TabIndex = 7;
            // 
            // picLannorix
            // 
            this.picLannorix.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picLannorix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLannorix.TabStop = false;
            this.picLannorix.Location = new System.Drawing.Point(12, 640);
            this.picLannorix.Name = "picLannorix";
            this.picLannorix.Size = new System.Drawing.Size(140, 60);
            this.picLannorix.TabIndex = 5;
            // 
            // btnHelp
            // 
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Location = new System.Drawing.Point(168, 655);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(130, 30);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "Aide";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(315, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(970, 22);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Modèle";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvParameter);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(315, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(970, 300);
            this.panel3.TabIndex = 2;
            // 
            // dgvParameter
            // 
            this.dgvParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParameter.RowHeadersWidth = 30;
            this.dgvParameter.Location = new System.Drawing.Point(0, 0);
            this.dgvParameter.Name = "dgvParameter";
            this.dgvParameter.Size = new System.Drawing.Size(968, 298);
            this.dgvParameter.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gpbPrinter);
            this.panel2.Controls.Add(this.gpbPlottingStyle);
            this.panel2.Controls.Add(this.gpbOrientation);
            this.panel2.Controls.Add(this.gpbPlottingArea);
            this.panel2.Controls.Add(this.gpbPlottingScale);
            this.panel2.Controls.Add(this.gpbOffset);
            this.panel2.Controls.Add(this.gpbPaperFormat);
            this.panel2.Location = new System.Drawing.Point(315, 340);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(975, 215);
            this.panel2.TabIndex = 3;
            // 
            // gpbPrinter
            // 
            this.gpbPrinter.Controls.Add(this.label7);
            this.gpbPrinter.Controls.Add(this.cmbPrinter);
            this.gpbPrinter.Controls.Add(this.label21);
            this.gpbPrinter.Controls.Add(this.cmbFormat);
            this.gpbPrinter.Location = new System.Drawing.Point(0, 0);
            this.gpbPrinter.Name = "gpbPrinter";
            this.gpbPrinter.Size = new System.Drawing.Size(330, 95);
            this.gpbPrinter.TabIndex = 0;
            this.gpbPrinter.Text = "Imprimante / traceur";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Nom";
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrinter.FormattingEnabled = true;
            this.cmbPrinter.Location = new System.Drawing.Point(80, 22);
            this.cmbPrinter.Name = "cmbPrinter";
            this.cmbPrinter.Size = new System.Drawing.Size(240, 23);
            this.cmbPrinter.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 58);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 17);
            this.label21.TabIndex = 2;
            this.label21.Text = "Format";
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Location = new System.Drawing.Point(80, 55);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(240, 23);
            this.cmbFormat.TabIndex = 3;
            // 
            // gpbPlottingStyle
            // 
            this.gpbPlottingStyle.Controls.Add(this.label12);
            this.gpbPlottingStyle.Controls.Add(this.cmbPlotStyle);
            this.gpbPlottingStyle.Controls.Add(this.chbLineWeight);
            this.gpbPlottingStyle.Location = new System.Drawing.Point(335, 0);
            this.gpbPlottingStyle.Name = "gpbPlottingStyle";
            this.gpbPlottingStyle.Size = new System.Drawing.Size(230, 95);
            this.gpbPlottingStyle.TabIndex = 1;
            this.gpbPlottingStyle.Text = "Style de tracé";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 25);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 17);
            this.label12.TabIndex = 0;
            this.label12.Text = "Style";
            // 
            // cmbPlotStyle
            // 
            this.cmbPlotStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotStyle.FormattingEnabled = true;
            this.cmbPlotStyle.Location = new System.Drawing.Point(55, 22);
            this.cmbPlotStyle.Name = "cmbPlotStyle";
            this.cmbPlotStyle.Size = new System.Drawing.Size(165, 23);
            this.cmbPlotStyle.TabIndex = 1;
            // 
            // chbLineWeight
            // 
            this.chbLineWeight.AutoSize = true;
            this.chbLineWeight.UseVisualStyleBackColor = true;
            this.chbLineWeight.Location = new System.Drawing.Point(10, 58);
            this.chbLineWeight.Name = "chbLineWeight";
            this.chbLineWeight.Size = new System.Drawing.Size(200, 21);
            this.chbLineWeight.TabIndex = 2;
            this.chbLineWeight.Text = "Épaisseurs de ligne";
            // 
            // gpbOrientation
            // 
            this.gpbOrientation.Controls.Add(this.rdbPortrait);
            this.gpbOrientation.Controls.Add(this.rdbLandscape);
            this.gpbOrientation.Location = new System.Drawing.Point(570, 0);
            this.gpbOrientation.Name = "gpbOrientation";
            this.gpbOrientation.Size = new System.Drawing.Size(150, 95);
            this.gpbOrientation.TabIndex = 2;
            this.gpbOrientation.Text = "Orientation";
            // 
            // rdbPortrait
            // 
            this.rdbPortrait.AutoSize = true;
            this.rdbPortrait.UseVisualStyleBackColor = true;
            this.rdbPortrait.Location = new System.Drawing.Point(15, 25);
            this.rdbPortrait.Name = "rdbPortrait";
            this.rdbPortrait.Size = new System.Drawing.Size(100, 21);
            this.rdbPortrait.TabIndex = 0;
            this.rdbPortrait.Text = "Portrait";
            // 
            // rdbLandscape
            // 
            this.rdbLandscape.AutoSize = true;
            this.rdbLandscape.UseVisualStyleBackColor = true;
            this.rdbLandscape.Location = new System.Drawing.Point(15, 55);
            this.rdbLandscape.Name = "rdbLandscape";
            this.rdbLandscape.Size = new System.Drawing.Size(100, 21);
            this.rdbLandscape.TabIndex = 1;
            this.rdbLandscape.Text = "Paysage";
            // 
            // gpbPlottingArea
            // 
            this.gpbPlottingArea.Controls.Add(this.label8);
            this.gpbPlottingArea.Controls.Add(this.cmbPlotArea);
            this.gpbPlottingArea.Location = new System.Drawing.Point(725, 0);
            this.gpbPlottingArea.Name = "gpbPlottingArea";
            this.gpbPlottingArea.Size = new System.Drawing.Size(245, 95);
            this.gpbPlottingArea.TabIndex = 3;
            this.gpbPlottingArea.Text = "Zone de tracé";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "Tracer";
            // 
            // cmbPlotArea
            // 
            this.cmbPlotArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlotArea.FormattingEnabled = true;
            this.cmbPlotArea.Location = new System.Drawing.Point(70, 22);
            this.cmbPlotArea.Name = "cmbPlotArea";
            this.cmbPlotArea.Size = new System.Drawing.Size(165, 23);
            this.cmbPlotArea.TabIndex = 1;
            // 
            // gpbPlottingScale
            // 
            this.gpbPlottingScale.Controls.Add(this.chbFit);
            this.gpbPlottingScale.Controls.Add(this.label11);
            this.gpbPlottingScale.Controls.Add(this.cmbScale);
            this.gpbPlottingScale.Controls.Add(this.txbNumber);
            this.gpbPlottingScale.Controls.Add(this.label15);
            this.gpbPlottingScale.Controls.Add(this.txbNumber2);
            this.gpbPlottingScale.Controls.Add(this.label16);
            this.gpbPlottingScale.Location = new System.Drawing.Point(0, 100);
            this.gpbPlottingScale.Name = "gpbPlottingScale";
            this.gpbPlottingScale.Size = new System.Drawing.Size(330, 110);
            this.gpbPlottingScale.TabIndex = 4;
            this.gpbPlottingScale.Text = "Échelle de tracé";
            // 
            // chbFit
            // 
            this.chbFit.AutoSize = true;
            this.chbFit.UseVisualStyleBackColor = true;
            this.chbFit.Location = new System.Drawing.Point(10, 22);
            this.chbFit.Name = "chbFit";
            this.chbFit.Size = new System.Drawing.Size(200, 21);
            this.chbFit.TabIndex = 0;
            this.chbFit.Text = "Ajuster au format";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 17);
            this.label11.TabIndex = 1;
            this.label11.Text = "Échelle";
            // 
            // cmbScale
            // 
            this.cmbScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScale.FormattingEnabled = true;
            this.cmbScale.Location = new System.Drawing.Point(80, 49);
            this.cmbScale.Name = "cmbScale";
            this.cmbScale.Size = new System.Drawing.Size(240, 23);
            this.cmbScale.TabIndex = 2;
            // 
            // txbNumber
            // 
            this.txbNumber.Location = new System.Drawing.Point(80, 79);
            this.txbNumber.Name = "txbNumber";
            this.txbNumber.Size = new System.Drawing.Size(70, 23);
            this.txbNumber.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(155, 82);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(40, 17);
            this.label15.TabIndex = 4;
            this.label15.Text = "mm =";
            // 
            // txbNumber2
            // 
            this.txbNumber2.Location = new System.Drawing.Point(200, 79);
            this.txbNumber2.Name = "txbNumber2";
            this.txbNumber2.Size = new System.Drawing.Size(70, 23);
            this.txbNumber2.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(275, 82);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(50, 17);
            this.label16.TabIndex = 6;
            this.label16.Text = "unités";
            // 
            // gpbOffset
            // 
            this.gpbOffset.Controls.Add(this.chbPosition);
            this.gpbOffset.Controls.Add(this.label9);
            this.gpbOffset.Controls.Add(this.txbXaxis);
            this.gpbOffset.Controls.Add(this.label13);
            this.gpbOffset.Controls.Add(this.label10);
            this.gpbOffset.Controls.Add(this.txbYaxis);
            this.gpbOffset.Controls.Add(this.label14);
            this.gpbOffset.Location = new System.Drawing.Point(335, 100);
            this.gpbOffset.Name = "gpbOffset";
            this.gpbOffset.Size = new System.Drawing.Size(230, 110);
            this.gpbOffset.TabIndex = 5;
            this.gpbOffset.Text = "Décalage du tracé";
            // 
            // chbPosition
            // 
            this.chbPosition.AutoSize = true;
            this.chbPosition.UseVisualStyleBackColor = true;
            this.chbPosition.Location = new System.Drawing.Point(10, 22);
            this.chbPosition.Name = "chbPosition";
            this.chbPosition.Size = new System.Drawing.Size(200, 21);
            this.chbPosition.TabIndex = 0;
            this.chbPosition.Text = "Centrer le tracé";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 17);
            this.label9.TabIndex = 1;
            this.label9.Text = "X";
            // 
            // txbXaxis
            // 
            this.txbXaxis.Location = new System.Drawing.Point(35, 49);
            this.txbXaxis.Name = "txbXaxis";
            this.txbXaxis.Size = new System.Drawing.Size(120, 23);
            this.txbXaxis.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(160, 52);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(40, 17);
            this.label13.TabIndex = 3;
            this.label13.Text = "mm";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 17);
            this.label10.TabIndex = 4;
            this.label10.Text = "Y";
            // 
            // txbYaxis
            // 
            this.txbYaxis.Location = new System.Drawing.Point(35, 79);
            this.txbYaxis.Name = "txbYaxis";
            this.txbYaxis.Size = new System.Drawing.Size(120, 23);
            this.txbYaxis.TabIndex = 5;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(160, 82);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 17);
            this.label14.TabIndex = 6;
            this.label14.Text = "mm";
            // 
            // gpbPaperFormat
            // 
            this.gpbPaperFormat.Controls.Add(this.rdbA0);
            this.gpbPaperFormat.Controls.Add(this.rdbA1);
            this.gpbPaperFormat.Controls.Add(this.rdbA2);
            this.gpbPaperFormat.Controls.Add(this.rdbA3);
            this.gpbPaperFormat.Controls.Add(this.rdbA4);
            this.gpbPaperFormat.Controls.Add(this.rdbA5);
            this.gpbPaperFormat.Controls.Add(this.label19);
            this.gpbPaperFormat.Controls.Add(this.txbWidth);
            this.gpbPaperFormat.Controls.Add(this.label20);
            this.gpbPaperFormat.Controls.Add(this.txbHeight);
            this.gpbPaperFormat.Controls.Add(this.label17);
            this.gpbPaperFormat.Controls.Add(this.lblDrawingUnit);
            this.gpbPaperFormat.Controls.Add(this.label22);
            this.gpbPaperFormat.Controls.Add(this.txbXOffsetFormat);
            this.gpbPaperFormat.Controls.Add(this.lblXOffsetUnit);
            this.gpbPaperFormat.Controls.Add(this.label25);
            this.gpbPaperFormat.Controls.Add(this.txbYOffsetFormat);
            this.gpbPaperFormat.Controls.Add(this.lblYOffsetUnit);
            this.gpbPaperFormat.Location = new System.Drawing.Point(570, 100);
            this.gpbPaperFormat.Name = "gpbPaperFormat";
            this.gpbPaperFormat.Size = new System.Drawing.Size(400, 110);
            this.gpbPaperFormat.TabIndex = 6;
            this.gpbPaperFormat.Text = "Format papier";
            // 
            // rdbA0
            // 
            this.rdbA0.AutoSize = true;
            this.rdbA0.UseVisualStyleBackColor = true;
            this.rdbA0.Location = new System.Drawing.Point(10, 20);
            this.rdbA0.Name = "rdbA0";
            this.rdbA0.Size = new System.Drawing.Size(55, 21);
            this.rdbA0.TabIndex = 0;
            this.rdbA0.Text = "A0";
            // 
            // rdbA1
            // 
            this.rdbA1.AutoSize = true;
            this.rdbA1.UseVisualStyleBackColor = true;
            this.rdbA1.Location = new System.Drawing.Point(72, 20);
            this.rdbA1.Name = "rdbA1";
            this.rdbA1.Size = new System.Drawing.Size(55, 21);
            this.rdbA1.TabIndex = 1;
            this.rdbA1.Text = "A1";
            // 
            // rdbA2
            // 
            this.rdbA2.AutoSize = true;
            this.rdbA2.UseVisualStyleBackColor = true;
            this.rdbA2.Location = new System.Drawing.Point(134, 20);
            this.rdbA2.Name = "rdbA2";
            this.rdbA2.Size = new System.Drawing.Size(55, 21);
            this.rdbA2.TabIndex = 2;
            this.rdbA2.Text = "A2";
            // 
            // rdbA3
            // 
            this.rdbA3.AutoSize = true;
            this.rdbA3.UseVisualStyleBackColor = true;
            this.rdbA3.Location = new System.Drawing.Point(196, 20);
            this.rdbA3.Name = "rdbA3";
            this.rdbA3.Size = new System.Drawing.Size(55, 21);
            this.rdbA3.TabIndex = 3;
            this.rdbA3.Text = "A3";
            // 
            // rdbA4
            // 
            this.rdbA4.AutoSize = true;
            this.rdbA4.UseVisualStyleBackColor = true;
            this.rdbA4.Location = new System.Drawing.Point(258, 20);
            this.rdbA4.Name = "rdbA4";
            this.rdbA4.Size = new System.Drawing.Size(55, 21);
            this.rdbA4.TabIndex = 4;
            this.rdbA4.Text = "A4";
            // 
            // rdbA5
            // 
            this.rdbA5.AutoSize = true;
            this.rdbA5.UseVisualStyleBackColor = true;
            this.rdbA5.Location = new System.Drawing.Point(320, 20);
            this.rdbA5.Name = "rdbA5";
            this.rdbA5.Size = new System.Drawing.Size(55, 21);
            this.rdbA5.TabIndex = 5;
            this.rdbA5.Text = "A5";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 17);
            this.label19.TabIndex = 6;
            this.label19.Text = "Largeur";
            // 
            // txbWidth
            // 
            this.txbWidth.Location = new System.Drawing.Point(75, 47);
            this.txbWidth.Name = "txbWidth";
            this.txbWidth.Size = new System.Drawing.Size(80, 23);
            this.txbWidth.TabIndex = 7;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 80);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 17);
            this.label20.TabIndex = 8;
            this.label20.Text = "Hauteur";
            // 
            // txbHeight
            // 
            this.txbHeight.Location = new System.Drawing.Point(75, 77);
            this.txbHeight.Name = "txbHeight";
            this.txbHeight.Size = new System.Drawing.Size(80, 23);
            this.txbHeight.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(160, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(45, 17);
            this.label17.TabIndex = 10;
            this.label17.Text = "Unité :";
            // 
            // lblDrawingUnit
            // 
            this.lblDrawingUnit.AutoSize = true;
            this.lblDrawingUnit.Location = new System.Drawing.Point(160, 80);
            this.lblDrawingUnit.Name = "lblDrawingUnit";
            this.lblDrawingUnit.Size = new System.Drawing.Size(35, 17);
            this.lblDrawingUnit.TabIndex = 11;
            this.lblDrawingUnit.Text = "mm";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(315, 742);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(55, 17);
            this.label26.TabIndex = 7;
            this.label26.Text = "Fichier :";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(205, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(70, 17);
            this.label22.TabIndex = 13;
            this.label22.Text = "Origine X";
            // 
            // txbXOffsetFormat
            // 
            this.txbXOffsetFormat.Location = new System.Drawing.Point(275, 47);
            this.txbXOffsetFormat.Name = "txbXOffsetFormat";
            this.txbXOffsetFormat.Size = new System.Drawing.Size(80, 23);
            this.txbXOffsetFormat.TabIndex = 14;
            // 
            // lblXOffsetUnit
            // 
            this.lblXOffsetUnit.AutoSize = true;
            this.lblXOffsetUnit.Location = new System.Drawing.Point(360, 50);
            this.lblXOffsetUnit.Name = "lblXOffsetUnit";
            this.lblXOffsetUnit.Size = new System.Drawing.Size(35, 17);
            this.lblXOffsetUnit.TabIndex = 15;
            this.lblXOffsetUnit.Text = "mm";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(205, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 17);
            this.label25.TabIndex = 16;
            this.label25.Text = "Origine Y";
            // 
            // txbYOffsetFormat
            // 
            this.txbYOffsetFormat.Location = new System.Drawing.Point(275, 77);
            this.txbYOffsetFormat.Name = "txbYOffsetFormat";
            this.txbYOffsetFormat.Size = new System.Drawing.Size(80, 23);
            this.txbYOffsetFormat.TabIndex = 17;
            // 
            // lblYOffsetUnit
            // 
            this.lblYOffsetUnit.AutoSize = true;
            this.lblYOffsetUnit.Location = new System.Drawing.Point(360, 80);
            this.lblYOffsetUnit.Name = "lblYOffsetUnit";
            this.lblYOffsetUnit.Size = new System.Drawing.Size(35, 17);
            this.lblYOffsetUnit.TabIndex = 18;
            this.lblYOffsetUnit.Text = "mm";
            // 
            // lblScript
            // 
            this.lblScript.AutoSize = true;
            this.lblScript.Location = new System.Drawing.Point(315, 560);
            this.lblScript.Name = "lblScript";
            this.lblScript.Size = new System.Drawing.Size(60, 17);
            this.lblScript.TabIndex = 4;
            this.lblScript.Text = "Script";
            // 
            // lbxScript
            // 
            this.lbxScript.FormattingEnabled = true;
            this.lbxScript.HorizontalScrollbar = true;
            this.lbxScript.Location = new System.Drawing.Point(315, 580);
            this.lbxScript.Name = "lbxScript";
            this.lbxScript.Size = new System.Drawing.Size(970, 154);
            this.lbxScript.TabIndex = 5;
            // 
            // lblScrName
            // 
            this.lblScrName.Location = new System.Drawing.Point(375, 742);
            this.lblScrName.Name = "lblScrName";
            this.lblScrName.Size = new System.Drawing.Size(600, 17);
            this.lblScrName.TabIndex = 6;
            this.lblScrName.Text = "";
            // 
            // btnCreateScript
            // 
            this.btnCreateScript.UseVisualStyleBackColor = true;
            this.btnCreateScript.Location = new System.Drawing.Point(1025, 740);
            this.btnCreateScript.Name = "btnCreateScript";
            this.btnCreateScript.Size = new System.Drawing.Size(130, 35);
            this.btnCreateScript.TabIndex = 7;
            this.btnCreateScript.Text = "Créer le script";
            // 
            // btnExit
            // 
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Location = new System.Drawing.Point(1160, 740);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(125, 35);
            this.btnExit.TabIndex = 8;
            this.btnExit.Text = "Quitter";
            // 
            // ofdSelectedFile
            // 
            this.ofdSelectedFile.Multiselect = true;
            // 
            // MainWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1300, 790);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblScript);
            this.Controls.Add(this.lbxScript);
            this.Controls.Add(this.lblScrName);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.btnCreateScript);
            this.Controls.Add(this.btnExit);
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "MainWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScriptCreator";
            this.Load += new System.EventHandler(this.MainWin_Load);
            this.Resize += new System.EventHandler(this.MainWin_Resize);
            this.btnDwgFile.Click += new System.EventHandler(this.btnDwgFile_Click);
            this.btnInserting.Click += new System.EventHandler(this.btnInserting_Click);
            this.btnCreateScript.Click += new System.EventHandler(this.btnCreateScript_Click);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnRemoveSelection.Click += new System.EventHandler(this.btnRemoveSelection_Click);
            this.lbxTemplate.SelectedValueChanged += new System.EventHandler(this.lbxTemplate_SelectedValueChanged);
            this.dgvParameter.SelectionChanged += new System.EventHandler(this.dgvParameter_SelectionChanged);
            this.dgvParameter.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvParameter_CellFormatting);
            this.dgvParameter.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgvParameter_CellParsing);
            this.dgvParameter.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvParameter_CellValueChanged);
            this.dgvParameter.CurrentCellChanged += new System.EventHandler(this.dgvParameter_CurrentCellChanged);
            this.rdbObject.Click += new System.EventHandler(this.rdbObject_Click);
            this.rdbObject.CheckedChanged += new System.EventHandler(this.rdbObject_CheckedChanged);
            this.rdbPaper.Click += new System.EventHandler(this.rdbPaper_Click);
            this.rdbPaper.CheckedChanged += new System.EventHandler(this.rdbPaper_CheckedChanged);
            this.cmbVersion.SelectedIndexChanged += new System.EventHandler(this.cmbVersion_SelectedIndexChanged);
            this.cmbPrinter.SelectedIndexChanged += new System.EventHandler(this.cmbPrinter_SelectedIndexChanged);
            this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_SelectedIndexChanged);
            this.cmbScale.SelectedIndexChanged += new System.EventHandler(this.cmbScale_SelectedIndexChanged);
            this.cmbPlotArea.SelectedIndexChanged += new System.EventHandler(this.cmbPlotArea_SelectedIndexChanged);
            this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
            this.chbPosition.CheckedChanged += new System.EventHandler(this.chbPosition_CheckedChanged);
            this.chbLineWeight.CheckedChanged += new System.EventHandler(this.chbLineWeight_CheckedChanged);
            this.chbFit.CheckedChanged += new System.EventHandler(this.chbFit_CheckedChanged);
            this.rdbA0.CheckedChanged += new System.EventHandler(this.rdbutton_CheckedChanged);
            this.rdbA1.CheckedChanged += new System.EventHandler(this.rdbutton_CheckedChanged);
            this.rdbA2.CheckedChanged += new System.EventHandler(this.rdbutton_CheckedChanged);
            this.rdbA3.CheckedChanged += new System.EventHandler(this.rdbutton_CheckedChanged);
            this.rdbA4.CheckedChanged += new System.EventHandler(this.rdbutton_CheckedChanged);
            this.rdbA5.CheckedChanged += new System.EventHandler(this.rdbutton_CheckedChanged);
            this.rdbPortrait.CheckedChanged += new System.EventHandler(this.rdbOrientation_CheckedChanged);
            this.rdbLandscape.CheckedChanged += new System.EventHandler(this.rdbOrientation_CheckedChanged);
            this.tbxScriptName.TextChanged += new System.EventHandler(this.tbxScriptName_TextChanged);
            this.txbWidth.TextChanged += new System.EventHandler(this.txbWidth_TextChanged);
            this.txbHeight.TextChanged += new System.EventHandler(this.txbHeight_TextChanged);
            this.picLannorix.Click += (sender, e) => Lannorix();
            this.btnHelp.Click += (sender, e) => AppHelp();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gpbWorkSpace.ResumeLayout(false);
            this.gpbWorkSpace.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gpbPrinter.ResumeLayout(false);
            this.gpbPrinter.PerformLayout();
            this.gpbPlottingStyle.ResumeLayout(false);
            this.gpbPlottingStyle.PerformLayout();
            this.gpbOrientation.ResumeLayout(false);
            this.gpbOrientation.PerformLayout();
            this.gpbPlottingArea.ResumeLayout(false);
            this.gpbPlottingArea.PerformLayout();
            this.gpbPlottingScale.ResumeLayout(false);
            this.gpbPlottingScale.PerformLayout();
            this.gpbOffset.ResumeLayout(false);
            this.gpbOffset.PerformLayout();
            this.gpbPaperFormat.ResumeLayout(false);
            this.gpbPaperFormat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLannorix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

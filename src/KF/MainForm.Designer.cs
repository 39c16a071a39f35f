namespace KF
{
	partial class MainForm
	{
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpRecipeCalculation = new System.Windows.Forms.TabPage();
			this.pnlRecipeCalculationPanel1 = new System.Windows.Forms.Panel();
			this.pnlRecipeCalculationPanel4 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtRecipeCalculationPrice2SuggestedSalesPrice = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1SuggestedSalesPrice = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationComment = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2CostOfSales = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1CostOfSales = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationSalesPrice2 = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationSalesPrice1 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2ProfitMargin2 = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1ProfitMargin2 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2PersonnelCosts = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1PersonnelCosts = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2PersonnelCostsPercent = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1PersonnelCostsPercent = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2ProductionTime = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1ProductionTime = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice2ProfitMargin1 = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1ProfitMargin1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2Quote = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1Quote = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationPrice2Net = new System.Windows.Forms.TextBox();
			this.txtRecipeCalculationPrice1Net = new System.Windows.Forms.TextBox();
			this.pnlRecipeCalculationPanel3 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dgvRecipeCalculationRecipeItems = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.label36 = new System.Windows.Forms.Label();
			this.lblRecipeCalculationTotalVolume = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.lblRecipeCalculationTotalPurchasePrice = new System.Windows.Forms.Label();
			this.btnRecipeCalculationDeleteRecipeItem = new System.Windows.Forms.Button();
			this.btnRecipeCalculationEditRecipeItem = new System.Windows.Forms.Button();
			this.btnRecipeCalculationAddRecipeItem = new System.Windows.Forms.Button();
			this.pnlRecipeCalculationPanel2 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtRecipeCalculationMultiplicator = new System.Windows.Forms.TextBox();
			this.cboRecipeCalculationVAT = new System.Windows.Forms.ComboBox();
			this.lblRecipeCalculationVAT = new System.Windows.Forms.Label();
			this.lblRecipeCalculationServings = new System.Windows.Forms.Label();
			this.txtRecipeCalculationServings = new System.Windows.Forms.TextBox();
			this.lblRecipeCalculationCourse = new System.Windows.Forms.Label();
			this.cboRecipeCalculationCourse = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.txtRecipeCalculationDescription = new System.Windows.Forms.TextBox();
			this.tvRecipeCalculation = new System.Windows.Forms.TreeView();
			this.tpBuffetCalculation = new System.Windows.Forms.TabPage();
			this.pnlBuffetCalculationPanel1 = new System.Windows.Forms.Panel();
			this.pnlBuffetCalculationPanel4 = new System.Windows.Forms.Panel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtBuffetCalculationComment = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtBuffetRecipeComment = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2CostOfSales = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1CostOfSales = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationSalesPrice2 = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationSalesPrice1 = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2SuggestedSalesPrice = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1SuggestedSalesPrice = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice2ProfitMargin2 = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1ProfitMargin2 = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2PersonnelCosts = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1PersonnelCosts = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2PersonnelCostsPercent = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1PersonnelCostsPercent = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2ProductionTime = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1ProductionTime = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice2ProfitMargin1 = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1ProfitMargin1 = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2Quote = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1Quote = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationPrice2Net = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationPrice1Net = new System.Windows.Forms.TextBox();
			this.pnlBuffetCalculationPanel3 = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.dgvBuffetCalculationRecipeRecipeItems = new System.Windows.Forms.DataGridView();
			this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblBuffetCalculationRecipeTotalVolume = new System.Windows.Forms.Label();
			this.lblBuffetCalculationTotalPurchasePrice = new System.Windows.Forms.Label();
			this.lblBuffetCalculationTotalVolume = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.lblBuffetCalculationRecipeTotalPurchasePrice = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.ogBuffetCalculation = new OutlookStyleControls.OutlookGrid();
			this.btnBuffetRecipeDeleteRecipe = new System.Windows.Forms.Button();
			this.btnBuffetRecipeAddRecipe = new System.Windows.Forms.Button();
			this.btnBuffetRecipeDeleteRecipeItem = new System.Windows.Forms.Button();
			this.btnBuffetRecipeEditRecipeItem = new System.Windows.Forms.Button();
			this.btnBuffetRecipeAddRecipeItem = new System.Windows.Forms.Button();
			this.pnlBuffetCalculationPanel2 = new System.Windows.Forms.Panel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.txtBuffetRecipeDescription = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationMultiplicator = new System.Windows.Forms.TextBox();
			this.txtBuffetCalculationServings = new System.Windows.Forms.TextBox();
			this.cboBuffetCalculationVAT = new System.Windows.Forms.ComboBox();
			this.lblBuffetCalculationVAT = new System.Windows.Forms.Label();
			this.lblBuffetCalculationServings = new System.Windows.Forms.Label();
			this.txtBuffetCalculationRecipeServings = new System.Windows.Forms.TextBox();
			this.lblBuffetCalculationCourse = new System.Windows.Forms.Label();
			this.cboBuffetCalculationCourse = new System.Windows.Forms.ComboBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.txtBuffetCalculationDescription = new System.Windows.Forms.TextBox();
			this.tvBuffetCalculation = new System.Windows.Forms.TreeView();
			this.tpIngredients = new System.Windows.Forms.TabPage();
			this.pnlIngredients = new System.Windows.Forms.Panel();
			this.btnIngredientAnchorZ = new System.Windows.Forms.Button();
			this.btnIngredientAnchorY = new System.Windows.Forms.Button();
			this.btnIngredientAnchorX = new System.Windows.Forms.Button();
			this.btnIngredientAnchorW = new System.Windows.Forms.Button();
			this.btnIngredientAnchorV = new System.Windows.Forms.Button();
			this.btnIngredientAnchorU = new System.Windows.Forms.Button();
			this.btnIngredientAnchorT = new System.Windows.Forms.Button();
			this.btnIngredientAnchorS = new System.Windows.Forms.Button();
			this.btnIngredientAnchorR = new System.Windows.Forms.Button();
			this.btnIngredientAnchorQ = new System.Windows.Forms.Button();
			this.btnIngredientAnchorP = new System.Windows.Forms.Button();
			this.btnIngredientAnchorO = new System.Windows.Forms.Button();
			this.btnIngredientAnchorN = new System.Windows.Forms.Button();
			this.btnIngredientAnchorM = new System.Windows.Forms.Button();
			this.btnIngredientAnchorL = new System.Windows.Forms.Button();
			this.btnIngredientAnchorK = new System.Windows.Forms.Button();
			this.btnIngredientAnchorJ = new System.Windows.Forms.Button();
			this.btnIngredientAnchorI = new System.Windows.Forms.Button();
			this.btnIngredientAnchorH = new System.Windows.Forms.Button();
			this.btnIngredientAnchorG = new System.Windows.Forms.Button();
			this.btnIngredientAnchorF = new System.Windows.Forms.Button();
			this.btnIngredientAnchorE = new System.Windows.Forms.Button();
			this.btnIngredientAnchorD = new System.Windows.Forms.Button();
			this.btnIngredientAnchorC = new System.Windows.Forms.Button();
			this.btnIngredientAnchorB = new System.Windows.Forms.Button();
			this.btnIngredientAnchorA = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.txtSearchIngredients = new System.Windows.Forms.TextBox();
			this.btnPrintIngredientList = new System.Windows.Forms.Button();
			this.btnIngredientDelete = new System.Windows.Forms.Button();
			this.btnIngredientEdit = new System.Windows.Forms.Button();
			this.btnIngredientAdd = new System.Windows.Forms.Button();
			this.dgvIngredients = new System.Windows.Forms.DataGridView();
			this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.msMainMenu = new System.Windows.Forms.MenuStrip();
			this.programmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUserSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuInventory = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.verwaltungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuManageCourses = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuShowHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSupport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHomepage = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsTreeViewRecipeCalculation = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsTreeViewBuffetCalculation = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbNew = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsbDelete = new System.Windows.Forms.ToolStripButton();
			this.tsbPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbInventory = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbSettings = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHomepage = new System.Windows.Forms.ToolStripButton();
			this.tsbSupport = new System.Windows.Forms.ToolStripButton();
			this.tsbShowHelp = new System.Windows.Forms.ToolStripButton();
			this.tabControl1.SuspendLayout();
			this.tpRecipeCalculation.SuspendLayout();
			this.pnlRecipeCalculationPanel1.SuspendLayout();
			this.pnlRecipeCalculationPanel4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.pnlRecipeCalculationPanel3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvRecipeCalculationRecipeItems)).BeginInit();
			this.pnlRecipeCalculationPanel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tpBuffetCalculation.SuspendLayout();
			this.pnlBuffetCalculationPanel1.SuspendLayout();
			this.pnlBuffetCalculationPanel4.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.pnlBuffetCalculationPanel3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvBuffetCalculationRecipeRecipeItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ogBuffetCalculation)).BeginInit();
			this.pnlBuffetCalculationPanel2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tpIngredients.SuspendLayout();
			this.pnlIngredients.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvIngredients)).BeginInit();
			this.msMainMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tpRecipeCalculation);
			this.tabControl1.Controls.Add(this.tpBuffetCalculation);
			this.tabControl1.Controls.Add(this.tpIngredients);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.tabControl1.Location = new System.Drawing.Point(7, 75);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1000, 648);
			this.tabControl1.TabIndex = 1;
			this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TabControl1Selecting);
			// 
			// tpRecipeCalculation
			// 
			this.tpRecipeCalculation.BackColor = System.Drawing.SystemColors.Control;
			this.tpRecipeCalculation.Controls.Add(this.pnlRecipeCalculationPanel1);
			this.tpRecipeCalculation.Controls.Add(this.tvRecipeCalculation);
			this.tpRecipeCalculation.Location = new System.Drawing.Point(4, 25);
			this.tpRecipeCalculation.Margin = new System.Windows.Forms.Padding(0);
			this.tpRecipeCalculation.Name = "tpRecipeCalculation";
			this.tpRecipeCalculation.Padding = new System.Windows.Forms.Padding(10);
			this.tpRecipeCalculation.Size = new System.Drawing.Size(992, 619);
			this.tpRecipeCalculation.TabIndex = 0;
			this.tpRecipeCalculation.Text = "Einzelkalkulationen";
			// 
			// pnlRecipeCalculationPanel1
			// 
			this.pnlRecipeCalculationPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRecipeCalculationPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.pnlRecipeCalculationPanel1.Controls.Add(this.pnlRecipeCalculationPanel4);
			this.pnlRecipeCalculationPanel1.Controls.Add(this.pnlRecipeCalculationPanel3);
			this.pnlRecipeCalculationPanel1.Controls.Add(this.pnlRecipeCalculationPanel2);
			this.pnlRecipeCalculationPanel1.Location = new System.Drawing.Point(265, 10);
			this.pnlRecipeCalculationPanel1.Name = "pnlRecipeCalculationPanel1";
			this.pnlRecipeCalculationPanel1.Size = new System.Drawing.Size(724, 600);
			this.pnlRecipeCalculationPanel1.TabIndex = 1;
			this.pnlRecipeCalculationPanel1.Visible = false;
			// 
			// pnlRecipeCalculationPanel4
			// 
			this.pnlRecipeCalculationPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRecipeCalculationPanel4.BackColor = System.Drawing.SystemColors.Control;
			this.pnlRecipeCalculationPanel4.Controls.Add(this.groupBox3);
			this.pnlRecipeCalculationPanel4.Location = new System.Drawing.Point(3, 289);
			this.pnlRecipeCalculationPanel4.Name = "pnlRecipeCalculationPanel4";
			this.pnlRecipeCalculationPanel4.Size = new System.Drawing.Size(718, 311);
			this.pnlRecipeCalculationPanel4.TabIndex = 2;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2SuggestedSalesPrice);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1SuggestedSalesPrice);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationComment);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2CostOfSales);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1CostOfSales);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationSalesPrice2);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationSalesPrice1);
			this.groupBox3.Controls.Add(this.label13);
			this.groupBox3.Controls.Add(this.label12);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2ProfitMargin2);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1ProfitMargin2);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2PersonnelCosts);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1PersonnelCosts);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2PersonnelCostsPercent);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1PersonnelCostsPercent);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2ProductionTime);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1ProductionTime);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2ProfitMargin1);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1ProfitMargin1);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2Quote);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1Quote);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice2Net);
			this.groupBox3.Controls.Add(this.txtRecipeCalculationPrice1Net);
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(718, 310);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			// 
			// txtRecipeCalculationPrice2SuggestedSalesPrice
			// 
			this.txtRecipeCalculationPrice2SuggestedSalesPrice.Location = new System.Drawing.Point(255, 276);
			this.txtRecipeCalculationPrice2SuggestedSalesPrice.Name = "txtRecipeCalculationPrice2SuggestedSalesPrice";
			this.txtRecipeCalculationPrice2SuggestedSalesPrice.ReadOnly = true;
			this.txtRecipeCalculationPrice2SuggestedSalesPrice.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2SuggestedSalesPrice.TabIndex = 159;
			this.txtRecipeCalculationPrice2SuggestedSalesPrice.TabStop = false;
			// 
			// txtRecipeCalculationPrice1SuggestedSalesPrice
			// 
			this.txtRecipeCalculationPrice1SuggestedSalesPrice.Location = new System.Drawing.Point(172, 276);
			this.txtRecipeCalculationPrice1SuggestedSalesPrice.Name = "txtRecipeCalculationPrice1SuggestedSalesPrice";
			this.txtRecipeCalculationPrice1SuggestedSalesPrice.ReadOnly = true;
			this.txtRecipeCalculationPrice1SuggestedSalesPrice.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1SuggestedSalesPrice.TabIndex = 158;
			this.txtRecipeCalculationPrice1SuggestedSalesPrice.TabStop = false;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label17.Location = new System.Drawing.Point(344, 18);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(168, 23);
			this.label17.TabIndex = 157;
			this.label17.Text = "Notizen";
			// 
			// txtRecipeCalculationComment
			// 
			this.txtRecipeCalculationComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRecipeCalculationComment.Location = new System.Drawing.Point(344, 42);
			this.txtRecipeCalculationComment.Multiline = true;
			this.txtRecipeCalculationComment.Name = "txtRecipeCalculationComment";
			this.txtRecipeCalculationComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRecipeCalculationComment.Size = new System.Drawing.Size(367, 256);
			this.txtRecipeCalculationComment.TabIndex = 12;
			this.txtRecipeCalculationComment.Validated += new System.EventHandler(this.TxtRecipeCalculationCommentValidated);
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(9, 123);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(157, 23);
			this.label16.TabIndex = 155;
			this.label16.Text = "Wareneinsatz";
			// 
			// txtRecipeCalculationPrice2CostOfSales
			// 
			this.txtRecipeCalculationPrice2CostOfSales.Location = new System.Drawing.Point(255, 120);
			this.txtRecipeCalculationPrice2CostOfSales.Name = "txtRecipeCalculationPrice2CostOfSales";
			this.txtRecipeCalculationPrice2CostOfSales.ReadOnly = true;
			this.txtRecipeCalculationPrice2CostOfSales.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2CostOfSales.TabIndex = 154;
			this.txtRecipeCalculationPrice2CostOfSales.TabStop = false;
			// 
			// txtRecipeCalculationPrice1CostOfSales
			// 
			this.txtRecipeCalculationPrice1CostOfSales.Location = new System.Drawing.Point(172, 120);
			this.txtRecipeCalculationPrice1CostOfSales.Name = "txtRecipeCalculationPrice1CostOfSales";
			this.txtRecipeCalculationPrice1CostOfSales.ReadOnly = true;
			this.txtRecipeCalculationPrice1CostOfSales.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1CostOfSales.TabIndex = 153;
			this.txtRecipeCalculationPrice1CostOfSales.TabStop = false;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(9, 45);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(157, 23);
			this.label14.TabIndex = 152;
			this.label14.Text = "VK-Preis inkl. MwSt.";
			// 
			// txtRecipeCalculationSalesPrice2
			// 
			this.txtRecipeCalculationSalesPrice2.Location = new System.Drawing.Point(255, 42);
			this.txtRecipeCalculationSalesPrice2.Name = "txtRecipeCalculationSalesPrice2";
			this.txtRecipeCalculationSalesPrice2.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationSalesPrice2.TabIndex = 10;
			this.txtRecipeCalculationSalesPrice2.Validated += new System.EventHandler(this.TxtRecipeCalculationSalesPrice2Validated);
			// 
			// txtRecipeCalculationSalesPrice1
			// 
			this.txtRecipeCalculationSalesPrice1.Location = new System.Drawing.Point(172, 42);
			this.txtRecipeCalculationSalesPrice1.Name = "txtRecipeCalculationSalesPrice1";
			this.txtRecipeCalculationSalesPrice1.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationSalesPrice1.TabIndex = 4;
			this.txtRecipeCalculationSalesPrice1.Validated += new System.EventHandler(this.TxtRecipeCalculationSalesPrice1Validated);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label13.Location = new System.Drawing.Point(255, 18);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 23);
			this.label13.TabIndex = 149;
			this.label13.Text = "Preis 2";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label12.Location = new System.Drawing.Point(172, 18);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(70, 23);
			this.label12.TabIndex = 148;
			this.label12.Text = "Preis 1";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(9, 279);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(157, 23);
			this.label8.TabIndex = 147;
			this.label8.Text = "Empfohlener VK-Preis";
			// 
			// txtRecipeCalculationPrice2ProfitMargin2
			// 
			this.txtRecipeCalculationPrice2ProfitMargin2.Location = new System.Drawing.Point(255, 250);
			this.txtRecipeCalculationPrice2ProfitMargin2.Name = "txtRecipeCalculationPrice2ProfitMargin2";
			this.txtRecipeCalculationPrice2ProfitMargin2.ReadOnly = true;
			this.txtRecipeCalculationPrice2ProfitMargin2.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2ProfitMargin2.TabIndex = 144;
			this.txtRecipeCalculationPrice2ProfitMargin2.TabStop = false;
			// 
			// txtRecipeCalculationPrice1ProfitMargin2
			// 
			this.txtRecipeCalculationPrice1ProfitMargin2.Location = new System.Drawing.Point(172, 250);
			this.txtRecipeCalculationPrice1ProfitMargin2.Name = "txtRecipeCalculationPrice1ProfitMargin2";
			this.txtRecipeCalculationPrice1ProfitMargin2.ReadOnly = true;
			this.txtRecipeCalculationPrice1ProfitMargin2.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1ProfitMargin2.TabIndex = 143;
			this.txtRecipeCalculationPrice1ProfitMargin2.TabStop = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(9, 253);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(157, 23);
			this.label7.TabIndex = 142;
			this.label7.Text = "Deckungsbeitrag II";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(9, 227);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(157, 23);
			this.label6.TabIndex = 141;
			this.label6.Text = "Anteilige Personalkosten";
			// 
			// txtRecipeCalculationPrice2PersonnelCosts
			// 
			this.txtRecipeCalculationPrice2PersonnelCosts.Location = new System.Drawing.Point(255, 224);
			this.txtRecipeCalculationPrice2PersonnelCosts.Name = "txtRecipeCalculationPrice2PersonnelCosts";
			this.txtRecipeCalculationPrice2PersonnelCosts.ReadOnly = true;
			this.txtRecipeCalculationPrice2PersonnelCosts.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2PersonnelCosts.TabIndex = 140;
			this.txtRecipeCalculationPrice2PersonnelCosts.TabStop = false;
			// 
			// txtRecipeCalculationPrice1PersonnelCosts
			// 
			this.txtRecipeCalculationPrice1PersonnelCosts.Location = new System.Drawing.Point(172, 224);
			this.txtRecipeCalculationPrice1PersonnelCosts.Name = "txtRecipeCalculationPrice1PersonnelCosts";
			this.txtRecipeCalculationPrice1PersonnelCosts.ReadOnly = true;
			this.txtRecipeCalculationPrice1PersonnelCosts.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1PersonnelCosts.TabIndex = 139;
			this.txtRecipeCalculationPrice1PersonnelCosts.TabStop = false;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(9, 201);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(157, 23);
			this.label5.TabIndex = 138;
			this.label5.Text = "Anteilige Personalkosten";
			// 
			// txtRecipeCalculationPrice2PersonnelCostsPercent
			// 
			this.txtRecipeCalculationPrice2PersonnelCostsPercent.Location = new System.Drawing.Point(255, 198);
			this.txtRecipeCalculationPrice2PersonnelCostsPercent.Name = "txtRecipeCalculationPrice2PersonnelCostsPercent";
			this.txtRecipeCalculationPrice2PersonnelCostsPercent.ReadOnly = true;
			this.txtRecipeCalculationPrice2PersonnelCostsPercent.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2PersonnelCostsPercent.TabIndex = 137;
			this.txtRecipeCalculationPrice2PersonnelCostsPercent.TabStop = false;
			// 
			// txtRecipeCalculationPrice1PersonnelCostsPercent
			// 
			this.txtRecipeCalculationPrice1PersonnelCostsPercent.Location = new System.Drawing.Point(172, 198);
			this.txtRecipeCalculationPrice1PersonnelCostsPercent.Name = "txtRecipeCalculationPrice1PersonnelCostsPercent";
			this.txtRecipeCalculationPrice1PersonnelCostsPercent.ReadOnly = true;
			this.txtRecipeCalculationPrice1PersonnelCostsPercent.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1PersonnelCostsPercent.TabIndex = 136;
			this.txtRecipeCalculationPrice1PersonnelCostsPercent.TabStop = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(9, 175);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(157, 23);
			this.label4.TabIndex = 135;
			this.label4.Text = "Produktionszeit in Min.";
			// 
			// txtRecipeCalculationPrice2ProductionTime
			// 
			this.txtRecipeCalculationPrice2ProductionTime.Location = new System.Drawing.Point(255, 172);
			this.txtRecipeCalculationPrice2ProductionTime.Name = "txtRecipeCalculationPrice2ProductionTime";
			this.txtRecipeCalculationPrice2ProductionTime.ReadOnly = true;
			this.txtRecipeCalculationPrice2ProductionTime.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2ProductionTime.TabIndex = 134;
			this.txtRecipeCalculationPrice2ProductionTime.TabStop = false;
			// 
			// txtRecipeCalculationPrice1ProductionTime
			// 
			this.txtRecipeCalculationPrice1ProductionTime.Location = new System.Drawing.Point(172, 172);
			this.txtRecipeCalculationPrice1ProductionTime.Name = "txtRecipeCalculationPrice1ProductionTime";
			this.txtRecipeCalculationPrice1ProductionTime.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1ProductionTime.TabIndex = 11;
			this.txtRecipeCalculationPrice1ProductionTime.Validated += new System.EventHandler(this.TxtRecipeCalculationPrice1ProductionTimeValidated);
			// 
			// txtRecipeCalculationPrice2ProfitMargin1
			// 
			this.txtRecipeCalculationPrice2ProfitMargin1.Location = new System.Drawing.Point(255, 146);
			this.txtRecipeCalculationPrice2ProfitMargin1.Name = "txtRecipeCalculationPrice2ProfitMargin1";
			this.txtRecipeCalculationPrice2ProfitMargin1.ReadOnly = true;
			this.txtRecipeCalculationPrice2ProfitMargin1.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2ProfitMargin1.TabIndex = 132;
			this.txtRecipeCalculationPrice2ProfitMargin1.TabStop = false;
			// 
			// txtRecipeCalculationPrice1ProfitMargin1
			// 
			this.txtRecipeCalculationPrice1ProfitMargin1.Location = new System.Drawing.Point(172, 146);
			this.txtRecipeCalculationPrice1ProfitMargin1.Name = "txtRecipeCalculationPrice1ProfitMargin1";
			this.txtRecipeCalculationPrice1ProfitMargin1.ReadOnly = true;
			this.txtRecipeCalculationPrice1ProfitMargin1.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1ProfitMargin1.TabIndex = 131;
			this.txtRecipeCalculationPrice1ProfitMargin1.TabStop = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 149);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(157, 23);
			this.label3.TabIndex = 130;
			this.label3.Text = "Deckungsbeitrag I";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 97);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(157, 23);
			this.label2.TabIndex = 129;
			this.label2.Text = "Wareneinsatzquote";
			// 
			// txtRecipeCalculationPrice2Quote
			// 
			this.txtRecipeCalculationPrice2Quote.Location = new System.Drawing.Point(255, 94);
			this.txtRecipeCalculationPrice2Quote.Name = "txtRecipeCalculationPrice2Quote";
			this.txtRecipeCalculationPrice2Quote.ReadOnly = true;
			this.txtRecipeCalculationPrice2Quote.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2Quote.TabIndex = 128;
			this.txtRecipeCalculationPrice2Quote.TabStop = false;
			// 
			// txtRecipeCalculationPrice1Quote
			// 
			this.txtRecipeCalculationPrice1Quote.Location = new System.Drawing.Point(172, 94);
			this.txtRecipeCalculationPrice1Quote.Name = "txtRecipeCalculationPrice1Quote";
			this.txtRecipeCalculationPrice1Quote.ReadOnly = true;
			this.txtRecipeCalculationPrice1Quote.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1Quote.TabIndex = 127;
			this.txtRecipeCalculationPrice1Quote.TabStop = false;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(9, 71);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(157, 23);
			this.label15.TabIndex = 126;
			this.label15.Text = "Endpreis netto";
			// 
			// txtRecipeCalculationPrice2Net
			// 
			this.txtRecipeCalculationPrice2Net.Location = new System.Drawing.Point(255, 68);
			this.txtRecipeCalculationPrice2Net.Name = "txtRecipeCalculationPrice2Net";
			this.txtRecipeCalculationPrice2Net.ReadOnly = true;
			this.txtRecipeCalculationPrice2Net.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice2Net.TabIndex = 125;
			this.txtRecipeCalculationPrice2Net.TabStop = false;
			// 
			// txtRecipeCalculationPrice1Net
			// 
			this.txtRecipeCalculationPrice1Net.Location = new System.Drawing.Point(172, 68);
			this.txtRecipeCalculationPrice1Net.Name = "txtRecipeCalculationPrice1Net";
			this.txtRecipeCalculationPrice1Net.ReadOnly = true;
			this.txtRecipeCalculationPrice1Net.Size = new System.Drawing.Size(65, 22);
			this.txtRecipeCalculationPrice1Net.TabIndex = 124;
			this.txtRecipeCalculationPrice1Net.TabStop = false;
			// 
			// pnlRecipeCalculationPanel3
			// 
			this.pnlRecipeCalculationPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRecipeCalculationPanel3.BackColor = System.Drawing.SystemColors.Control;
			this.pnlRecipeCalculationPanel3.Controls.Add(this.groupBox2);
			this.pnlRecipeCalculationPanel3.Location = new System.Drawing.Point(3, 98);
			this.pnlRecipeCalculationPanel3.Name = "pnlRecipeCalculationPanel3";
			this.pnlRecipeCalculationPanel3.Size = new System.Drawing.Size(718, 193);
			this.pnlRecipeCalculationPanel3.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox2.Controls.Add(this.dgvRecipeCalculationRecipeItems);
			this.groupBox2.Controls.Add(this.label36);
			this.groupBox2.Controls.Add(this.lblRecipeCalculationTotalVolume);
			this.groupBox2.Controls.Add(this.label37);
			this.groupBox2.Controls.Add(this.lblRecipeCalculationTotalPurchasePrice);
			this.groupBox2.Controls.Add(this.btnRecipeCalculationDeleteRecipeItem);
			this.groupBox2.Controls.Add(this.btnRecipeCalculationEditRecipeItem);
			this.groupBox2.Controls.Add(this.btnRecipeCalculationAddRecipeItem);
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(718, 190);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			// 
			// dgvRecipeCalculationRecipeItems
			// 
			this.dgvRecipeCalculationRecipeItems.AllowUserToAddRows = false;
			this.dgvRecipeCalculationRecipeItems.AllowUserToDeleteRows = false;
			this.dgvRecipeCalculationRecipeItems.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvRecipeCalculationRecipeItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvRecipeCalculationRecipeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvRecipeCalculationRecipeItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvRecipeCalculationRecipeItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.Column1,
									this.Column2,
									this.Column3,
									this.Column4,
									this.Column5,
									this.Column6,
									this.Column7,
									this.Column8,
									this.Column9});
			this.dgvRecipeCalculationRecipeItems.Location = new System.Drawing.Point(8, 18);
			this.dgvRecipeCalculationRecipeItems.MultiSelect = false;
			this.dgvRecipeCalculationRecipeItems.Name = "dgvRecipeCalculationRecipeItems";
			this.dgvRecipeCalculationRecipeItems.ReadOnly = true;
			this.dgvRecipeCalculationRecipeItems.RowHeadersVisible = false;
			this.dgvRecipeCalculationRecipeItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvRecipeCalculationRecipeItems.Size = new System.Drawing.Size(704, 134);
			this.dgvRecipeCalculationRecipeItems.TabIndex = 6;
			this.dgvRecipeCalculationRecipeItems.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvRecipeCalculationRecipeItemsCellMouseDoubleClick);
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column1.DataPropertyName = "ID";
			this.Column1.HeaderText = "ID";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column1.Visible = false;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column2.DataPropertyName = "Description";
			this.Column2.FillWeight = 237F;
			this.Column2.HeaderText = "Zutat";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			// 
			// Column3
			// 
			this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column3.DataPropertyName = "Unit";
			this.Column3.FillWeight = 92F;
			this.Column3.HeaderText = "Gebinde";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			// 
			// Column4
			// 
			this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column4.DataPropertyName = "PurchasePrice";
			dataGridViewCellStyle20.Format = "c2";
			this.Column4.DefaultCellStyle = dataGridViewCellStyle20;
			this.Column4.FillWeight = 92F;
			this.Column4.HeaderText = "EK-Preis";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// Column5
			// 
			this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column5.DataPropertyName = "Quantity";
			dataGridViewCellStyle19.Format = "n3";
			this.Column5.DefaultCellStyle = dataGridViewCellStyle19;
			this.Column5.FillWeight = 84F;
			this.Column5.HeaderText = "Einsatz";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			// 
			// Column6
			// 
			this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column6.DataPropertyName = "Loss";
			dataGridViewCellStyle18.Format = "#0";
			this.Column6.DefaultCellStyle = dataGridViewCellStyle18;
			this.Column6.FillWeight = 77F;
			this.Column6.HeaderText = "Verlust";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column7
			// 
			this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column7.DataPropertyName = "TotalQuantity";
			dataGridViewCellStyle17.Format = "n3";
			this.Column7.DefaultCellStyle = dataGridViewCellStyle17;
			this.Column7.FillWeight = 154F;
			this.Column7.HeaderText = "Gesamtmenge";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			// 
			// Column8
			// 
			this.Column8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column8.DataPropertyName = "TotalPurchasePrice";
			dataGridViewCellStyle16.Format = "c2";
			this.Column8.DefaultCellStyle = dataGridViewCellStyle16;
			this.Column8.FillWeight = 154F;
			this.Column8.HeaderText = "Gesamtsumme";
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			// 
			// Column9
			// 
			this.Column9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column9.DataPropertyName = "Volume";
			dataGridViewCellStyle15.Format = "n3";
			dataGridViewCellStyle15.NullValue = null;
			this.Column9.DefaultCellStyle = dataGridViewCellStyle15;
			this.Column9.FillWeight = 108F;
			this.Column9.HeaderText = "Volumen";
			this.Column9.Name = "Column9";
			this.Column9.ReadOnly = true;
			// 
			// label36
			// 
			this.label36.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label36.Location = new System.Drawing.Point(326, 161);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(138, 23);
			this.label36.TabIndex = 13;
			this.label36.Text = "Gesamtvolumen p. P.:";
			// 
			// lblRecipeCalculationTotalVolume
			// 
			this.lblRecipeCalculationTotalVolume.AllowDrop = true;
			this.lblRecipeCalculationTotalVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRecipeCalculationTotalVolume.Location = new System.Drawing.Point(470, 161);
			this.lblRecipeCalculationTotalVolume.Name = "lblRecipeCalculationTotalVolume";
			this.lblRecipeCalculationTotalVolume.Size = new System.Drawing.Size(74, 23);
			this.lblRecipeCalculationTotalVolume.TabIndex = 12;
			this.lblRecipeCalculationTotalVolume.Text = "lblRecipeCalculationTotalVolume";
			// 
			// label37
			// 
			this.label37.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label37.Location = new System.Drawing.Point(550, 161);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(87, 23);
			this.label37.TabIndex = 11;
			this.label37.Text = "EKP-Summe:";
			// 
			// lblRecipeCalculationTotalPurchasePrice
			// 
			this.lblRecipeCalculationTotalPurchasePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRecipeCalculationTotalPurchasePrice.Location = new System.Drawing.Point(643, 161);
			this.lblRecipeCalculationTotalPurchasePrice.Name = "lblRecipeCalculationTotalPurchasePrice";
			this.lblRecipeCalculationTotalPurchasePrice.Size = new System.Drawing.Size(68, 23);
			this.lblRecipeCalculationTotalPurchasePrice.TabIndex = 10;
			this.lblRecipeCalculationTotalPurchasePrice.Text = "lblRecipeCalculationTotalPurchasePrice";
			// 
			// btnRecipeCalculationDeleteRecipeItem
			// 
			this.btnRecipeCalculationDeleteRecipeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRecipeCalculationDeleteRecipeItem.Location = new System.Drawing.Point(218, 157);
			this.btnRecipeCalculationDeleteRecipeItem.Name = "btnRecipeCalculationDeleteRecipeItem";
			this.btnRecipeCalculationDeleteRecipeItem.Size = new System.Drawing.Size(100, 25);
			this.btnRecipeCalculationDeleteRecipeItem.TabIndex = 9;
			this.btnRecipeCalculationDeleteRecipeItem.Text = "&Löschen";
			this.btnRecipeCalculationDeleteRecipeItem.UseVisualStyleBackColor = true;
			this.btnRecipeCalculationDeleteRecipeItem.Click += new System.EventHandler(this.BtnRecipeCalculationDeleteRecipeItemClick);
			// 
			// btnRecipeCalculationEditRecipeItem
			// 
			this.btnRecipeCalculationEditRecipeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRecipeCalculationEditRecipeItem.Location = new System.Drawing.Point(112, 157);
			this.btnRecipeCalculationEditRecipeItem.Name = "btnRecipeCalculationEditRecipeItem";
			this.btnRecipeCalculationEditRecipeItem.Size = new System.Drawing.Size(100, 25);
			this.btnRecipeCalculationEditRecipeItem.TabIndex = 8;
			this.btnRecipeCalculationEditRecipeItem.Text = "&Bearbeiten";
			this.btnRecipeCalculationEditRecipeItem.UseVisualStyleBackColor = true;
			this.btnRecipeCalculationEditRecipeItem.Click += new System.EventHandler(this.BtnRecipeCalculationEditRecipeItemClick);
			// 
			// btnRecipeCalculationAddRecipeItem
			// 
			this.btnRecipeCalculationAddRecipeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnRecipeCalculationAddRecipeItem.Location = new System.Drawing.Point(6, 157);
			this.btnRecipeCalculationAddRecipeItem.Name = "btnRecipeCalculationAddRecipeItem";
			this.btnRecipeCalculationAddRecipeItem.Size = new System.Drawing.Size(100, 25);
			this.btnRecipeCalculationAddRecipeItem.TabIndex = 7;
			this.btnRecipeCalculationAddRecipeItem.Text = "&Neu";
			this.btnRecipeCalculationAddRecipeItem.UseVisualStyleBackColor = true;
			this.btnRecipeCalculationAddRecipeItem.Click += new System.EventHandler(this.BtnRecipeCalculationAddRecipeItemClick);
			// 
			// pnlRecipeCalculationPanel2
			// 
			this.pnlRecipeCalculationPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRecipeCalculationPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.pnlRecipeCalculationPanel2.Controls.Add(this.groupBox1);
			this.pnlRecipeCalculationPanel2.Location = new System.Drawing.Point(3, 1);
			this.pnlRecipeCalculationPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.pnlRecipeCalculationPanel2.Name = "pnlRecipeCalculationPanel2";
			this.pnlRecipeCalculationPanel2.Size = new System.Drawing.Size(718, 97);
			this.pnlRecipeCalculationPanel2.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.txtRecipeCalculationMultiplicator);
			this.groupBox1.Controls.Add(this.cboRecipeCalculationVAT);
			this.groupBox1.Controls.Add(this.lblRecipeCalculationVAT);
			this.groupBox1.Controls.Add(this.lblRecipeCalculationServings);
			this.groupBox1.Controls.Add(this.txtRecipeCalculationServings);
			this.groupBox1.Controls.Add(this.lblRecipeCalculationCourse);
			this.groupBox1.Controls.Add(this.cboRecipeCalculationCourse);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.txtRecipeCalculationDescription);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.groupBox1.Location = new System.Drawing.Point(0, -6);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(718, 103);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtRecipeCalculationMultiplicator
			// 
			this.txtRecipeCalculationMultiplicator.Location = new System.Drawing.Point(136, 73);
			this.txtRecipeCalculationMultiplicator.Name = "txtRecipeCalculationMultiplicator";
			this.txtRecipeCalculationMultiplicator.Size = new System.Drawing.Size(45, 22);
			this.txtRecipeCalculationMultiplicator.TabIndex = 131;
			this.txtRecipeCalculationMultiplicator.Validated += new System.EventHandler(this.TxtRecipeCalculationMultiplicatorValidated);
			// 
			// cboRecipeCalculationVAT
			// 
			this.cboRecipeCalculationVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRecipeCalculationVAT.FormattingEnabled = true;
			this.cboRecipeCalculationVAT.Location = new System.Drawing.Point(666, 43);
			this.cboRecipeCalculationVAT.Name = "cboRecipeCalculationVAT";
			this.cboRecipeCalculationVAT.Size = new System.Drawing.Size(45, 24);
			this.cboRecipeCalculationVAT.TabIndex = 3;
			this.cboRecipeCalculationVAT.SelectionChangeCommitted += new System.EventHandler(this.CboRecipeCalculationVATSelectionChangeCommitted);
			// 
			// lblRecipeCalculationVAT
			// 
			this.lblRecipeCalculationVAT.Location = new System.Drawing.Point(595, 46);
			this.lblRecipeCalculationVAT.Name = "lblRecipeCalculationVAT";
			this.lblRecipeCalculationVAT.Size = new System.Drawing.Size(65, 23);
			this.lblRecipeCalculationVAT.TabIndex = 130;
			this.lblRecipeCalculationVAT.Text = "MwSt. %";
			// 
			// lblRecipeCalculationServings
			// 
			this.lblRecipeCalculationServings.Location = new System.Drawing.Point(595, 76);
			this.lblRecipeCalculationServings.Name = "lblRecipeCalculationServings";
			this.lblRecipeCalculationServings.Size = new System.Drawing.Size(65, 23);
			this.lblRecipeCalculationServings.TabIndex = 129;
			this.lblRecipeCalculationServings.Text = "Portionen";
			// 
			// txtRecipeCalculationServings
			// 
			this.txtRecipeCalculationServings.Location = new System.Drawing.Point(666, 73);
			this.txtRecipeCalculationServings.Name = "txtRecipeCalculationServings";
			this.txtRecipeCalculationServings.Size = new System.Drawing.Size(45, 22);
			this.txtRecipeCalculationServings.TabIndex = 5;
			this.txtRecipeCalculationServings.Validated += new System.EventHandler(this.TxtRecipeCalculationServingsValidated);
			// 
			// lblRecipeCalculationCourse
			// 
			this.lblRecipeCalculationCourse.Location = new System.Drawing.Point(6, 46);
			this.lblRecipeCalculationCourse.Name = "lblRecipeCalculationCourse";
			this.lblRecipeCalculationCourse.Size = new System.Drawing.Size(53, 23);
			this.lblRecipeCalculationCourse.TabIndex = 127;
			this.lblRecipeCalculationCourse.Text = "Gruppe";
			// 
			// cboRecipeCalculationCourse
			// 
			this.cboRecipeCalculationCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRecipeCalculationCourse.FormattingEnabled = true;
			this.cboRecipeCalculationCourse.Location = new System.Drawing.Point(136, 43);
			this.cboRecipeCalculationCourse.Name = "cboRecipeCalculationCourse";
			this.cboRecipeCalculationCourse.Size = new System.Drawing.Size(184, 24);
			this.cboRecipeCalculationCourse.TabIndex = 2;
			this.cboRecipeCalculationCourse.SelectionChangeCommitted += new System.EventHandler(this.CboRecipeCalculationCourseSelectionChangeCommitted);
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(6, 76);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(124, 23);
			this.label10.TabIndex = 89;
			this.label10.Text = "Multiplikator";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(6, 18);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(124, 23);
			this.label9.TabIndex = 87;
			this.label9.Text = "Bezeichnung";
			// 
			// txtRecipeCalculationDescription
			// 
			this.txtRecipeCalculationDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtRecipeCalculationDescription.Location = new System.Drawing.Point(136, 15);
			this.txtRecipeCalculationDescription.Name = "txtRecipeCalculationDescription";
			this.txtRecipeCalculationDescription.Size = new System.Drawing.Size(575, 22);
			this.txtRecipeCalculationDescription.TabIndex = 2;
			this.txtRecipeCalculationDescription.Validating += new System.ComponentModel.CancelEventHandler(this.TxtRecipeCalculationDescriptionValidating);
			// 
			// tvRecipeCalculation
			// 
			this.tvRecipeCalculation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left)));
			this.tvRecipeCalculation.HideSelection = false;
			this.tvRecipeCalculation.LabelEdit = true;
			this.tvRecipeCalculation.Location = new System.Drawing.Point(10, 10);
			this.tvRecipeCalculation.Margin = new System.Windows.Forms.Padding(0);
			this.tvRecipeCalculation.Name = "tvRecipeCalculation";
			this.tvRecipeCalculation.Size = new System.Drawing.Size(249, 599);
			this.tvRecipeCalculation.TabIndex = 1;
			this.tvRecipeCalculation.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TvRecipeCalculationAfterLabelEdit);
			this.tvRecipeCalculation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvRecipeCalculationAfterSelect);
			this.tvRecipeCalculation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TvRecipeCalculationMouseDown);
			// 
			// tpBuffetCalculation
			// 
			this.tpBuffetCalculation.BackColor = System.Drawing.SystemColors.Control;
			this.tpBuffetCalculation.Controls.Add(this.pnlBuffetCalculationPanel1);
			this.tpBuffetCalculation.Controls.Add(this.tvBuffetCalculation);
			this.tpBuffetCalculation.Location = new System.Drawing.Point(4, 25);
			this.tpBuffetCalculation.Margin = new System.Windows.Forms.Padding(0);
			this.tpBuffetCalculation.Name = "tpBuffetCalculation";
			this.tpBuffetCalculation.Padding = new System.Windows.Forms.Padding(10);
			this.tpBuffetCalculation.Size = new System.Drawing.Size(992, 619);
			this.tpBuffetCalculation.TabIndex = 1;
			this.tpBuffetCalculation.Text = "Büffetkalkulationen";
			// 
			// pnlBuffetCalculationPanel1
			// 
			this.pnlBuffetCalculationPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBuffetCalculationPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBuffetCalculationPanel1.Controls.Add(this.pnlBuffetCalculationPanel4);
			this.pnlBuffetCalculationPanel1.Controls.Add(this.pnlBuffetCalculationPanel3);
			this.pnlBuffetCalculationPanel1.Controls.Add(this.pnlBuffetCalculationPanel2);
			this.pnlBuffetCalculationPanel1.Location = new System.Drawing.Point(265, 10);
			this.pnlBuffetCalculationPanel1.Name = "pnlBuffetCalculationPanel1";
			this.pnlBuffetCalculationPanel1.Size = new System.Drawing.Size(724, 600);
			this.pnlBuffetCalculationPanel1.TabIndex = 2;
			this.pnlBuffetCalculationPanel1.Visible = false;
			// 
			// pnlBuffetCalculationPanel4
			// 
			this.pnlBuffetCalculationPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBuffetCalculationPanel4.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBuffetCalculationPanel4.Controls.Add(this.groupBox4);
			this.pnlBuffetCalculationPanel4.Location = new System.Drawing.Point(3, 289);
			this.pnlBuffetCalculationPanel4.Name = "pnlBuffetCalculationPanel4";
			this.pnlBuffetCalculationPanel4.Size = new System.Drawing.Size(718, 311);
			this.pnlBuffetCalculationPanel4.TabIndex = 2;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.txtBuffetCalculationComment);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.txtBuffetRecipeComment);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2CostOfSales);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1CostOfSales);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationSalesPrice2);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationSalesPrice1);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.label23);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2SuggestedSalesPrice);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1SuggestedSalesPrice);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2ProfitMargin2);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1ProfitMargin2);
			this.groupBox4.Controls.Add(this.label24);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2PersonnelCosts);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1PersonnelCosts);
			this.groupBox4.Controls.Add(this.label26);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2PersonnelCostsPercent);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1PersonnelCostsPercent);
			this.groupBox4.Controls.Add(this.label27);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2ProductionTime);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1ProductionTime);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2ProfitMargin1);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1ProfitMargin1);
			this.groupBox4.Controls.Add(this.label28);
			this.groupBox4.Controls.Add(this.label29);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2Quote);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1Quote);
			this.groupBox4.Controls.Add(this.label30);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice2Net);
			this.groupBox4.Controls.Add(this.txtBuffetCalculationPrice1Net);
			this.groupBox4.Location = new System.Drawing.Point(0, 0);
			this.groupBox4.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(718, 310);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			// 
			// txtBuffetCalculationComment
			// 
			this.txtBuffetCalculationComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBuffetCalculationComment.Location = new System.Drawing.Point(344, 42);
			this.txtBuffetCalculationComment.Multiline = true;
			this.txtBuffetCalculationComment.Name = "txtBuffetCalculationComment";
			this.txtBuffetCalculationComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBuffetCalculationComment.Size = new System.Drawing.Size(367, 256);
			this.txtBuffetCalculationComment.TabIndex = 13;
			this.txtBuffetCalculationComment.Validated += new System.EventHandler(this.TxtBuffetCalculationCommentValidated);
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label18.Location = new System.Drawing.Point(344, 18);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(168, 23);
			this.label18.TabIndex = 157;
			this.label18.Text = "Notizen";
			// 
			// txtBuffetRecipeComment
			// 
			this.txtBuffetRecipeComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBuffetRecipeComment.Location = new System.Drawing.Point(344, 42);
			this.txtBuffetRecipeComment.Multiline = true;
			this.txtBuffetRecipeComment.Name = "txtBuffetRecipeComment";
			this.txtBuffetRecipeComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtBuffetRecipeComment.Size = new System.Drawing.Size(367, 256);
			this.txtBuffetRecipeComment.TabIndex = 156;
			this.txtBuffetRecipeComment.Validated += new System.EventHandler(this.TxtBuffetRecipeCommentValidated);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(9, 123);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(157, 23);
			this.label19.TabIndex = 155;
			this.label19.Text = "Wareneinsatz";
			// 
			// txtBuffetCalculationPrice2CostOfSales
			// 
			this.txtBuffetCalculationPrice2CostOfSales.Location = new System.Drawing.Point(255, 120);
			this.txtBuffetCalculationPrice2CostOfSales.Name = "txtBuffetCalculationPrice2CostOfSales";
			this.txtBuffetCalculationPrice2CostOfSales.ReadOnly = true;
			this.txtBuffetCalculationPrice2CostOfSales.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2CostOfSales.TabIndex = 154;
			this.txtBuffetCalculationPrice2CostOfSales.TabStop = false;
			// 
			// txtBuffetCalculationPrice1CostOfSales
			// 
			this.txtBuffetCalculationPrice1CostOfSales.Location = new System.Drawing.Point(172, 120);
			this.txtBuffetCalculationPrice1CostOfSales.Name = "txtBuffetCalculationPrice1CostOfSales";
			this.txtBuffetCalculationPrice1CostOfSales.ReadOnly = true;
			this.txtBuffetCalculationPrice1CostOfSales.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1CostOfSales.TabIndex = 153;
			this.txtBuffetCalculationPrice1CostOfSales.TabStop = false;
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(9, 45);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(157, 23);
			this.label20.TabIndex = 152;
			this.label20.Text = "VK-Preis inkl. MwSt.";
			// 
			// txtBuffetCalculationSalesPrice2
			// 
			this.txtBuffetCalculationSalesPrice2.Location = new System.Drawing.Point(255, 42);
			this.txtBuffetCalculationSalesPrice2.Name = "txtBuffetCalculationSalesPrice2";
			this.txtBuffetCalculationSalesPrice2.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationSalesPrice2.TabIndex = 11;
			this.txtBuffetCalculationSalesPrice2.Validated += new System.EventHandler(this.TxtBuffetCalculationSalesPrice2Validated);
			// 
			// txtBuffetCalculationSalesPrice1
			// 
			this.txtBuffetCalculationSalesPrice1.Location = new System.Drawing.Point(172, 42);
			this.txtBuffetCalculationSalesPrice1.Name = "txtBuffetCalculationSalesPrice1";
			this.txtBuffetCalculationSalesPrice1.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationSalesPrice1.TabIndex = 4;
			this.txtBuffetCalculationSalesPrice1.Validated += new System.EventHandler(this.TxtBuffetCalculationSalesPrice1Validated);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label21.Location = new System.Drawing.Point(255, 18);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(65, 23);
			this.label21.TabIndex = 149;
			this.label21.Text = "Preis 2";
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.label22.Location = new System.Drawing.Point(172, 18);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(70, 23);
			this.label22.TabIndex = 148;
			this.label22.Text = "Preis 1";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(9, 279);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(157, 23);
			this.label23.TabIndex = 147;
			this.label23.Text = "Empfohlener VK-Preis";
			// 
			// txtBuffetCalculationPrice2SuggestedSalesPrice
			// 
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.Location = new System.Drawing.Point(255, 276);
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.Name = "txtBuffetCalculationPrice2SuggestedSalesPrice";
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.ReadOnly = true;
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.TabIndex = 146;
			this.txtBuffetCalculationPrice2SuggestedSalesPrice.TabStop = false;
			// 
			// txtBuffetCalculationPrice1SuggestedSalesPrice
			// 
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.Location = new System.Drawing.Point(172, 276);
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.Name = "txtBuffetCalculationPrice1SuggestedSalesPrice";
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.ReadOnly = true;
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.TabIndex = 145;
			this.txtBuffetCalculationPrice1SuggestedSalesPrice.TabStop = false;
			// 
			// txtBuffetCalculationPrice2ProfitMargin2
			// 
			this.txtBuffetCalculationPrice2ProfitMargin2.Location = new System.Drawing.Point(255, 250);
			this.txtBuffetCalculationPrice2ProfitMargin2.Name = "txtBuffetCalculationPrice2ProfitMargin2";
			this.txtBuffetCalculationPrice2ProfitMargin2.ReadOnly = true;
			this.txtBuffetCalculationPrice2ProfitMargin2.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2ProfitMargin2.TabIndex = 144;
			this.txtBuffetCalculationPrice2ProfitMargin2.TabStop = false;
			// 
			// txtBuffetCalculationPrice1ProfitMargin2
			// 
			this.txtBuffetCalculationPrice1ProfitMargin2.Location = new System.Drawing.Point(172, 250);
			this.txtBuffetCalculationPrice1ProfitMargin2.Name = "txtBuffetCalculationPrice1ProfitMargin2";
			this.txtBuffetCalculationPrice1ProfitMargin2.ReadOnly = true;
			this.txtBuffetCalculationPrice1ProfitMargin2.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1ProfitMargin2.TabIndex = 143;
			this.txtBuffetCalculationPrice1ProfitMargin2.TabStop = false;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(9, 253);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(157, 23);
			this.label24.TabIndex = 142;
			this.label24.Text = "Deckungsbeitrag II";
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(9, 227);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(157, 23);
			this.label25.TabIndex = 141;
			this.label25.Text = "Anteilige Personalkosten";
			// 
			// txtBuffetCalculationPrice2PersonnelCosts
			// 
			this.txtBuffetCalculationPrice2PersonnelCosts.Location = new System.Drawing.Point(255, 224);
			this.txtBuffetCalculationPrice2PersonnelCosts.Name = "txtBuffetCalculationPrice2PersonnelCosts";
			this.txtBuffetCalculationPrice2PersonnelCosts.ReadOnly = true;
			this.txtBuffetCalculationPrice2PersonnelCosts.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2PersonnelCosts.TabIndex = 140;
			this.txtBuffetCalculationPrice2PersonnelCosts.TabStop = false;
			// 
			// txtBuffetCalculationPrice1PersonnelCosts
			// 
			this.txtBuffetCalculationPrice1PersonnelCosts.Location = new System.Drawing.Point(172, 224);
			this.txtBuffetCalculationPrice1PersonnelCosts.Name = "txtBuffetCalculationPrice1PersonnelCosts";
			this.txtBuffetCalculationPrice1PersonnelCosts.ReadOnly = true;
			this.txtBuffetCalculationPrice1PersonnelCosts.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1PersonnelCosts.TabIndex = 139;
			this.txtBuffetCalculationPrice1PersonnelCosts.TabStop = false;
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(9, 201);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(157, 23);
			this.label26.TabIndex = 138;
			this.label26.Text = "Anteilige Personalkosten";
			// 
			// txtBuffetCalculationPrice2PersonnelCostsPercent
			// 
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.Location = new System.Drawing.Point(255, 198);
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.Name = "txtBuffetCalculationPrice2PersonnelCostsPercent";
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.ReadOnly = true;
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.TabIndex = 137;
			this.txtBuffetCalculationPrice2PersonnelCostsPercent.TabStop = false;
			// 
			// txtBuffetCalculationPrice1PersonnelCostsPercent
			// 
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.Location = new System.Drawing.Point(172, 198);
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.Name = "txtBuffetCalculationPrice1PersonnelCostsPercent";
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.ReadOnly = true;
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.TabIndex = 136;
			this.txtBuffetCalculationPrice1PersonnelCostsPercent.TabStop = false;
			// 
			// label27
			// 
			this.label27.Location = new System.Drawing.Point(9, 175);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(157, 23);
			this.label27.TabIndex = 135;
			this.label27.Text = "Produktionszeit in Min.";
			// 
			// txtBuffetCalculationPrice2ProductionTime
			// 
			this.txtBuffetCalculationPrice2ProductionTime.Location = new System.Drawing.Point(255, 172);
			this.txtBuffetCalculationPrice2ProductionTime.Name = "txtBuffetCalculationPrice2ProductionTime";
			this.txtBuffetCalculationPrice2ProductionTime.ReadOnly = true;
			this.txtBuffetCalculationPrice2ProductionTime.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2ProductionTime.TabIndex = 134;
			this.txtBuffetCalculationPrice2ProductionTime.TabStop = false;
			// 
			// txtBuffetCalculationPrice1ProductionTime
			// 
			this.txtBuffetCalculationPrice1ProductionTime.Location = new System.Drawing.Point(172, 172);
			this.txtBuffetCalculationPrice1ProductionTime.Name = "txtBuffetCalculationPrice1ProductionTime";
			this.txtBuffetCalculationPrice1ProductionTime.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1ProductionTime.TabIndex = 12;
			this.txtBuffetCalculationPrice1ProductionTime.Validated += new System.EventHandler(this.TxtBuffetCalculationPrice1ProductionTimeValidated);
			// 
			// txtBuffetCalculationPrice2ProfitMargin1
			// 
			this.txtBuffetCalculationPrice2ProfitMargin1.Location = new System.Drawing.Point(255, 146);
			this.txtBuffetCalculationPrice2ProfitMargin1.Name = "txtBuffetCalculationPrice2ProfitMargin1";
			this.txtBuffetCalculationPrice2ProfitMargin1.ReadOnly = true;
			this.txtBuffetCalculationPrice2ProfitMargin1.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2ProfitMargin1.TabIndex = 132;
			this.txtBuffetCalculationPrice2ProfitMargin1.TabStop = false;
			// 
			// txtBuffetCalculationPrice1ProfitMargin1
			// 
			this.txtBuffetCalculationPrice1ProfitMargin1.Location = new System.Drawing.Point(172, 146);
			this.txtBuffetCalculationPrice1ProfitMargin1.Name = "txtBuffetCalculationPrice1ProfitMargin1";
			this.txtBuffetCalculationPrice1ProfitMargin1.ReadOnly = true;
			this.txtBuffetCalculationPrice1ProfitMargin1.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1ProfitMargin1.TabIndex = 131;
			this.txtBuffetCalculationPrice1ProfitMargin1.TabStop = false;
			// 
			// label28
			// 
			this.label28.Location = new System.Drawing.Point(9, 149);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(157, 23);
			this.label28.TabIndex = 130;
			this.label28.Text = "Deckungsbeitrag I";
			// 
			// label29
			// 
			this.label29.Location = new System.Drawing.Point(9, 97);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(157, 23);
			this.label29.TabIndex = 129;
			this.label29.Text = "Wareneinsatzquote";
			// 
			// txtBuffetCalculationPrice2Quote
			// 
			this.txtBuffetCalculationPrice2Quote.Location = new System.Drawing.Point(255, 94);
			this.txtBuffetCalculationPrice2Quote.Name = "txtBuffetCalculationPrice2Quote";
			this.txtBuffetCalculationPrice2Quote.ReadOnly = true;
			this.txtBuffetCalculationPrice2Quote.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2Quote.TabIndex = 128;
			this.txtBuffetCalculationPrice2Quote.TabStop = false;
			// 
			// txtBuffetCalculationPrice1Quote
			// 
			this.txtBuffetCalculationPrice1Quote.Location = new System.Drawing.Point(172, 94);
			this.txtBuffetCalculationPrice1Quote.Name = "txtBuffetCalculationPrice1Quote";
			this.txtBuffetCalculationPrice1Quote.ReadOnly = true;
			this.txtBuffetCalculationPrice1Quote.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1Quote.TabIndex = 127;
			this.txtBuffetCalculationPrice1Quote.TabStop = false;
			// 
			// label30
			// 
			this.label30.Location = new System.Drawing.Point(9, 71);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(157, 23);
			this.label30.TabIndex = 126;
			this.label30.Text = "Endpreis netto";
			// 
			// txtBuffetCalculationPrice2Net
			// 
			this.txtBuffetCalculationPrice2Net.Location = new System.Drawing.Point(255, 68);
			this.txtBuffetCalculationPrice2Net.Name = "txtBuffetCalculationPrice2Net";
			this.txtBuffetCalculationPrice2Net.ReadOnly = true;
			this.txtBuffetCalculationPrice2Net.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice2Net.TabIndex = 125;
			this.txtBuffetCalculationPrice2Net.TabStop = false;
			// 
			// txtBuffetCalculationPrice1Net
			// 
			this.txtBuffetCalculationPrice1Net.Location = new System.Drawing.Point(172, 68);
			this.txtBuffetCalculationPrice1Net.Name = "txtBuffetCalculationPrice1Net";
			this.txtBuffetCalculationPrice1Net.ReadOnly = true;
			this.txtBuffetCalculationPrice1Net.Size = new System.Drawing.Size(65, 22);
			this.txtBuffetCalculationPrice1Net.TabIndex = 124;
			this.txtBuffetCalculationPrice1Net.TabStop = false;
			// 
			// pnlBuffetCalculationPanel3
			// 
			this.pnlBuffetCalculationPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBuffetCalculationPanel3.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBuffetCalculationPanel3.Controls.Add(this.groupBox5);
			this.pnlBuffetCalculationPanel3.Location = new System.Drawing.Point(3, 98);
			this.pnlBuffetCalculationPanel3.Name = "pnlBuffetCalculationPanel3";
			this.pnlBuffetCalculationPanel3.Size = new System.Drawing.Size(718, 193);
			this.pnlBuffetCalculationPanel3.TabIndex = 1;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.BackColor = System.Drawing.SystemColors.Control;
			this.groupBox5.Controls.Add(this.dgvBuffetCalculationRecipeRecipeItems);
			this.groupBox5.Controls.Add(this.lblBuffetCalculationRecipeTotalVolume);
			this.groupBox5.Controls.Add(this.lblBuffetCalculationTotalPurchasePrice);
			this.groupBox5.Controls.Add(this.lblBuffetCalculationTotalVolume);
			this.groupBox5.Controls.Add(this.label38);
			this.groupBox5.Controls.Add(this.lblBuffetCalculationRecipeTotalPurchasePrice);
			this.groupBox5.Controls.Add(this.label39);
			this.groupBox5.Controls.Add(this.ogBuffetCalculation);
			this.groupBox5.Controls.Add(this.btnBuffetRecipeDeleteRecipe);
			this.groupBox5.Controls.Add(this.btnBuffetRecipeAddRecipe);
			this.groupBox5.Controls.Add(this.btnBuffetRecipeDeleteRecipeItem);
			this.groupBox5.Controls.Add(this.btnBuffetRecipeEditRecipeItem);
			this.groupBox5.Controls.Add(this.btnBuffetRecipeAddRecipeItem);
			this.groupBox5.Location = new System.Drawing.Point(0, 0);
			this.groupBox5.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(718, 190);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			// 
			// dgvBuffetCalculationRecipeRecipeItems
			// 
			this.dgvBuffetCalculationRecipeRecipeItems.AllowUserToAddRows = false;
			this.dgvBuffetCalculationRecipeRecipeItems.AllowUserToDeleteRows = false;
			this.dgvBuffetCalculationRecipeRecipeItems.AllowUserToResizeRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvBuffetCalculationRecipeRecipeItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvBuffetCalculationRecipeRecipeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvBuffetCalculationRecipeRecipeItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvBuffetCalculationRecipeRecipeItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvBuffetCalculationRecipeRecipeItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.Column10,
									this.Column11,
									this.Column12,
									this.Column13,
									this.Column14,
									this.Column15,
									this.Column16,
									this.Column17,
									this.Column18});
			this.dgvBuffetCalculationRecipeRecipeItems.Location = new System.Drawing.Point(8, 18);
			this.dgvBuffetCalculationRecipeRecipeItems.MultiSelect = false;
			this.dgvBuffetCalculationRecipeRecipeItems.Name = "dgvBuffetCalculationRecipeRecipeItems";
			this.dgvBuffetCalculationRecipeRecipeItems.ReadOnly = true;
			this.dgvBuffetCalculationRecipeRecipeItems.RowHeadersVisible = false;
			this.dgvBuffetCalculationRecipeRecipeItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvBuffetCalculationRecipeRecipeItems.Size = new System.Drawing.Size(704, 134);
			this.dgvBuffetCalculationRecipeRecipeItems.TabIndex = 6;
			this.dgvBuffetCalculationRecipeRecipeItems.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvBuffetCalculationRecipeRecipeItemsCellMouseDoubleClick);
			// 
			// Column10
			// 
			this.Column10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column10.DataPropertyName = "ID";
			this.Column10.HeaderText = "ID";
			this.Column10.Name = "Column10";
			this.Column10.ReadOnly = true;
			this.Column10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column10.Visible = false;
			// 
			// Column11
			// 
			this.Column11.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column11.DataPropertyName = "Description";
			this.Column11.FillWeight = 237F;
			this.Column11.HeaderText = "Zutat";
			this.Column11.Name = "Column11";
			this.Column11.ReadOnly = true;
			// 
			// Column12
			// 
			this.Column12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column12.DataPropertyName = "Unit";
			this.Column12.FillWeight = 92F;
			this.Column12.HeaderText = "Gebinde";
			this.Column12.Name = "Column12";
			this.Column12.ReadOnly = true;
			// 
			// Column13
			// 
			this.Column13.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column13.DataPropertyName = "PurchasePrice";
			dataGridViewCellStyle13.Format = "c2";
			this.Column13.DefaultCellStyle = dataGridViewCellStyle13;
			this.Column13.FillWeight = 92F;
			this.Column13.HeaderText = "EK-Preis";
			this.Column13.Name = "Column13";
			this.Column13.ReadOnly = true;
			// 
			// Column14
			// 
			this.Column14.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column14.DataPropertyName = "Quantity";
			dataGridViewCellStyle12.Format = "n3";
			this.Column14.DefaultCellStyle = dataGridViewCellStyle12;
			this.Column14.FillWeight = 84F;
			this.Column14.HeaderText = "Einsatz";
			this.Column14.Name = "Column14";
			this.Column14.ReadOnly = true;
			// 
			// Column15
			// 
			this.Column15.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column15.DataPropertyName = "Loss";
			dataGridViewCellStyle11.Format = "#0";
			this.Column15.DefaultCellStyle = dataGridViewCellStyle11;
			this.Column15.FillWeight = 77F;
			this.Column15.HeaderText = "Verlust";
			this.Column15.Name = "Column15";
			this.Column15.ReadOnly = true;
			// 
			// Column16
			// 
			this.Column16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column16.DataPropertyName = "TotalQuantity";
			dataGridViewCellStyle10.Format = "n3";
			this.Column16.DefaultCellStyle = dataGridViewCellStyle10;
			this.Column16.FillWeight = 154F;
			this.Column16.HeaderText = "Gesamtmenge";
			this.Column16.Name = "Column16";
			this.Column16.ReadOnly = true;
			// 
			// Column17
			// 
			this.Column17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column17.DataPropertyName = "TotalPurchasePrice";
			dataGridViewCellStyle9.Format = "c2";
			this.Column17.DefaultCellStyle = dataGridViewCellStyle9;
			this.Column17.FillWeight = 154F;
			this.Column17.HeaderText = "Gesamtsumme";
			this.Column17.Name = "Column17";
			this.Column17.ReadOnly = true;
			// 
			// Column18
			// 
			this.Column18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column18.DataPropertyName = "Volume";
			dataGridViewCellStyle8.Format = "n3";
			this.Column18.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column18.FillWeight = 108F;
			this.Column18.HeaderText = "Volumen";
			this.Column18.Name = "Column18";
			this.Column18.ReadOnly = true;
			// 
			// lblBuffetCalculationRecipeTotalVolume
			// 
			this.lblBuffetCalculationRecipeTotalVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBuffetCalculationRecipeTotalVolume.Location = new System.Drawing.Point(470, 161);
			this.lblBuffetCalculationRecipeTotalVolume.Name = "lblBuffetCalculationRecipeTotalVolume";
			this.lblBuffetCalculationRecipeTotalVolume.Size = new System.Drawing.Size(74, 23);
			this.lblBuffetCalculationRecipeTotalVolume.TabIndex = 20;
			this.lblBuffetCalculationRecipeTotalVolume.Text = "lblBuffetCalculationRecipeTotalVolume";
			// 
			// lblBuffetCalculationTotalPurchasePrice
			// 
			this.lblBuffetCalculationTotalPurchasePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBuffetCalculationTotalPurchasePrice.Location = new System.Drawing.Point(643, 161);
			this.lblBuffetCalculationTotalPurchasePrice.Name = "lblBuffetCalculationTotalPurchasePrice";
			this.lblBuffetCalculationTotalPurchasePrice.Size = new System.Drawing.Size(68, 23);
			this.lblBuffetCalculationTotalPurchasePrice.TabIndex = 19;
			this.lblBuffetCalculationTotalPurchasePrice.Text = "lblBuffetCalculationTotalPurchasePrice";
			// 
			// lblBuffetCalculationTotalVolume
			// 
			this.lblBuffetCalculationTotalVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBuffetCalculationTotalVolume.Location = new System.Drawing.Point(470, 161);
			this.lblBuffetCalculationTotalVolume.Name = "lblBuffetCalculationTotalVolume";
			this.lblBuffetCalculationTotalVolume.Size = new System.Drawing.Size(74, 23);
			this.lblBuffetCalculationTotalVolume.TabIndex = 18;
			this.lblBuffetCalculationTotalVolume.Text = "lblBuffetCalculationTotalVolume";
			// 
			// label38
			// 
			this.label38.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label38.Location = new System.Drawing.Point(326, 161);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(138, 23);
			this.label38.TabIndex = 17;
			this.label38.Text = "Gesamtvolumen p. P.:";
			// 
			// lblBuffetCalculationRecipeTotalPurchasePrice
			// 
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Location = new System.Drawing.Point(643, 161);
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Name = "lblBuffetCalculationRecipeTotalPurchasePrice";
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Size = new System.Drawing.Size(68, 23);
			this.lblBuffetCalculationRecipeTotalPurchasePrice.TabIndex = 16;
			this.lblBuffetCalculationRecipeTotalPurchasePrice.Text = "lblBuffetCalculationRecipeTotalPurchasePrice";
			// 
			// label39
			// 
			this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label39.Location = new System.Drawing.Point(550, 161);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(87, 23);
			this.label39.TabIndex = 15;
			this.label39.Text = "EKP-Summe:";
			// 
			// ogBuffetCalculation
			// 
			this.ogBuffetCalculation.AllowUserToAddRows = false;
			this.ogBuffetCalculation.AllowUserToDeleteRows = false;
			this.ogBuffetCalculation.AllowUserToResizeRows = false;
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.ogBuffetCalculation.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.ogBuffetCalculation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.ogBuffetCalculation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ogBuffetCalculation.CollapseIcon = ((System.Drawing.Image)(resources.GetObject("ogBuffetCalculation.CollapseIcon")));
			this.ogBuffetCalculation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ogBuffetCalculation.ExpandIcon = ((System.Drawing.Image)(resources.GetObject("ogBuffetCalculation.ExpandIcon")));
			this.ogBuffetCalculation.Location = new System.Drawing.Point(8, 18);
			this.ogBuffetCalculation.MultiSelect = false;
			this.ogBuffetCalculation.Name = "ogBuffetCalculation";
			this.ogBuffetCalculation.ReadOnly = true;
			this.ogBuffetCalculation.RowHeadersVisible = false;
			this.ogBuffetCalculation.Size = new System.Drawing.Size(704, 134);
			this.ogBuffetCalculation.TabIndex = 6;
			this.ogBuffetCalculation.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OgBuffetCalculationCellFormatting);
			// 
			// btnBuffetRecipeDeleteRecipe
			// 
			this.btnBuffetRecipeDeleteRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBuffetRecipeDeleteRecipe.Location = new System.Drawing.Point(112, 157);
			this.btnBuffetRecipeDeleteRecipe.Name = "btnBuffetRecipeDeleteRecipe";
			this.btnBuffetRecipeDeleteRecipe.Size = new System.Drawing.Size(100, 25);
			this.btnBuffetRecipeDeleteRecipe.TabIndex = 8;
			this.btnBuffetRecipeDeleteRecipe.Text = "&Löschen";
			this.btnBuffetRecipeDeleteRecipe.UseVisualStyleBackColor = true;
			this.btnBuffetRecipeDeleteRecipe.Click += new System.EventHandler(this.BtnBuffetRecipeDeleteRecipeClick);
			// 
			// btnBuffetRecipeAddRecipe
			// 
			this.btnBuffetRecipeAddRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBuffetRecipeAddRecipe.Location = new System.Drawing.Point(6, 157);
			this.btnBuffetRecipeAddRecipe.Name = "btnBuffetRecipeAddRecipe";
			this.btnBuffetRecipeAddRecipe.Size = new System.Drawing.Size(100, 25);
			this.btnBuffetRecipeAddRecipe.TabIndex = 7;
			this.btnBuffetRecipeAddRecipe.Text = "&Neu";
			this.btnBuffetRecipeAddRecipe.UseVisualStyleBackColor = true;
			this.btnBuffetRecipeAddRecipe.Click += new System.EventHandler(this.BtnBuffetRecipeAddRecipeClick);
			// 
			// btnBuffetRecipeDeleteRecipeItem
			// 
			this.btnBuffetRecipeDeleteRecipeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBuffetRecipeDeleteRecipeItem.Location = new System.Drawing.Point(218, 157);
			this.btnBuffetRecipeDeleteRecipeItem.Name = "btnBuffetRecipeDeleteRecipeItem";
			this.btnBuffetRecipeDeleteRecipeItem.Size = new System.Drawing.Size(100, 25);
			this.btnBuffetRecipeDeleteRecipeItem.TabIndex = 9;
			this.btnBuffetRecipeDeleteRecipeItem.Text = "&Löschen";
			this.btnBuffetRecipeDeleteRecipeItem.UseVisualStyleBackColor = true;
			this.btnBuffetRecipeDeleteRecipeItem.Click += new System.EventHandler(this.BtnBuffetRecipeDeleteRecipeItemClick);
			// 
			// btnBuffetRecipeEditRecipeItem
			// 
			this.btnBuffetRecipeEditRecipeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBuffetRecipeEditRecipeItem.Location = new System.Drawing.Point(112, 157);
			this.btnBuffetRecipeEditRecipeItem.Name = "btnBuffetRecipeEditRecipeItem";
			this.btnBuffetRecipeEditRecipeItem.Size = new System.Drawing.Size(100, 25);
			this.btnBuffetRecipeEditRecipeItem.TabIndex = 7;
			this.btnBuffetRecipeEditRecipeItem.Text = "&Bearbeiten";
			this.btnBuffetRecipeEditRecipeItem.UseVisualStyleBackColor = true;
			this.btnBuffetRecipeEditRecipeItem.Click += new System.EventHandler(this.BtnBuffetRecipeEditRecipeItemClick);
			// 
			// btnBuffetRecipeAddRecipeItem
			// 
			this.btnBuffetRecipeAddRecipeItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnBuffetRecipeAddRecipeItem.Location = new System.Drawing.Point(6, 157);
			this.btnBuffetRecipeAddRecipeItem.Name = "btnBuffetRecipeAddRecipeItem";
			this.btnBuffetRecipeAddRecipeItem.Size = new System.Drawing.Size(100, 25);
			this.btnBuffetRecipeAddRecipeItem.TabIndex = 6;
			this.btnBuffetRecipeAddRecipeItem.Text = "&Neu";
			this.btnBuffetRecipeAddRecipeItem.UseVisualStyleBackColor = true;
			this.btnBuffetRecipeAddRecipeItem.Click += new System.EventHandler(this.BtnBuffetRecipeAddRecipeItemClick);
			// 
			// pnlBuffetCalculationPanel2
			// 
			this.pnlBuffetCalculationPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBuffetCalculationPanel2.BackColor = System.Drawing.SystemColors.Control;
			this.pnlBuffetCalculationPanel2.Controls.Add(this.groupBox6);
			this.pnlBuffetCalculationPanel2.Location = new System.Drawing.Point(3, 1);
			this.pnlBuffetCalculationPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.pnlBuffetCalculationPanel2.Name = "pnlBuffetCalculationPanel2";
			this.pnlBuffetCalculationPanel2.Size = new System.Drawing.Size(718, 97);
			this.pnlBuffetCalculationPanel2.TabIndex = 0;
			// 
			// groupBox6
			// 
			this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox6.Controls.Add(this.txtBuffetRecipeDescription);
			this.groupBox6.Controls.Add(this.txtBuffetCalculationMultiplicator);
			this.groupBox6.Controls.Add(this.txtBuffetCalculationServings);
			this.groupBox6.Controls.Add(this.cboBuffetCalculationVAT);
			this.groupBox6.Controls.Add(this.lblBuffetCalculationVAT);
			this.groupBox6.Controls.Add(this.lblBuffetCalculationServings);
			this.groupBox6.Controls.Add(this.txtBuffetCalculationRecipeServings);
			this.groupBox6.Controls.Add(this.lblBuffetCalculationCourse);
			this.groupBox6.Controls.Add(this.cboBuffetCalculationCourse);
			this.groupBox6.Controls.Add(this.label34);
			this.groupBox6.Controls.Add(this.label35);
			this.groupBox6.Controls.Add(this.txtBuffetCalculationDescription);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.groupBox6.Location = new System.Drawing.Point(0, -6);
			this.groupBox6.Margin = new System.Windows.Forms.Padding(0);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(718, 103);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			// 
			// txtBuffetRecipeDescription
			// 
			this.txtBuffetRecipeDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBuffetRecipeDescription.Location = new System.Drawing.Point(137, 15);
			this.txtBuffetRecipeDescription.Name = "txtBuffetRecipeDescription";
			this.txtBuffetRecipeDescription.Size = new System.Drawing.Size(575, 22);
			this.txtBuffetRecipeDescription.TabIndex = 133;
			this.txtBuffetRecipeDescription.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBuffetRecipeDescriptionValidating);
			// 
			// txtBuffetCalculationMultiplicator
			// 
			this.txtBuffetCalculationMultiplicator.Location = new System.Drawing.Point(136, 73);
			this.txtBuffetCalculationMultiplicator.Name = "txtBuffetCalculationMultiplicator";
			this.txtBuffetCalculationMultiplicator.Size = new System.Drawing.Size(45, 22);
			this.txtBuffetCalculationMultiplicator.TabIndex = 132;
			this.txtBuffetCalculationMultiplicator.Validated += new System.EventHandler(this.TxtBuffetCalculationMultiplicatorValidated);
			// 
			// txtBuffetCalculationServings
			// 
			this.txtBuffetCalculationServings.Location = new System.Drawing.Point(666, 73);
			this.txtBuffetCalculationServings.Name = "txtBuffetCalculationServings";
			this.txtBuffetCalculationServings.Size = new System.Drawing.Size(45, 22);
			this.txtBuffetCalculationServings.TabIndex = 5;
			this.txtBuffetCalculationServings.Validated += new System.EventHandler(this.TxtBuffetCalculationServingsValidated);
			this.txtBuffetCalculationServings.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBuffetCalculationServingsValidating);
			// 
			// cboBuffetCalculationVAT
			// 
			this.cboBuffetCalculationVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBuffetCalculationVAT.FormattingEnabled = true;
			this.cboBuffetCalculationVAT.Location = new System.Drawing.Point(666, 43);
			this.cboBuffetCalculationVAT.Name = "cboBuffetCalculationVAT";
			this.cboBuffetCalculationVAT.Size = new System.Drawing.Size(45, 24);
			this.cboBuffetCalculationVAT.TabIndex = 3;
			this.cboBuffetCalculationVAT.SelectionChangeCommitted += new System.EventHandler(this.CboBuffetCalculationVATSelectionChangeCommitted);
			// 
			// lblBuffetCalculationVAT
			// 
			this.lblBuffetCalculationVAT.Location = new System.Drawing.Point(594, 46);
			this.lblBuffetCalculationVAT.Name = "lblBuffetCalculationVAT";
			this.lblBuffetCalculationVAT.Size = new System.Drawing.Size(66, 23);
			this.lblBuffetCalculationVAT.TabIndex = 130;
			this.lblBuffetCalculationVAT.Text = "MwSt. %";
			// 
			// lblBuffetCalculationServings
			// 
			this.lblBuffetCalculationServings.Location = new System.Drawing.Point(594, 76);
			this.lblBuffetCalculationServings.Name = "lblBuffetCalculationServings";
			this.lblBuffetCalculationServings.Size = new System.Drawing.Size(66, 23);
			this.lblBuffetCalculationServings.TabIndex = 129;
			this.lblBuffetCalculationServings.Text = "Personen";
			// 
			// txtBuffetCalculationRecipeServings
			// 
			this.txtBuffetCalculationRecipeServings.Location = new System.Drawing.Point(666, 73);
			this.txtBuffetCalculationRecipeServings.Name = "txtBuffetCalculationRecipeServings";
			this.txtBuffetCalculationRecipeServings.Size = new System.Drawing.Size(45, 22);
			this.txtBuffetCalculationRecipeServings.TabIndex = 128;
			this.txtBuffetCalculationRecipeServings.Validated += new System.EventHandler(this.TxtBuffetCalculationRecipeServingsValidated);
			// 
			// lblBuffetCalculationCourse
			// 
			this.lblBuffetCalculationCourse.Location = new System.Drawing.Point(6, 46);
			this.lblBuffetCalculationCourse.Name = "lblBuffetCalculationCourse";
			this.lblBuffetCalculationCourse.Size = new System.Drawing.Size(53, 23);
			this.lblBuffetCalculationCourse.TabIndex = 127;
			this.lblBuffetCalculationCourse.Text = "Gruppe";
			// 
			// cboBuffetCalculationCourse
			// 
			this.cboBuffetCalculationCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBuffetCalculationCourse.FormattingEnabled = true;
			this.cboBuffetCalculationCourse.Location = new System.Drawing.Point(136, 43);
			this.cboBuffetCalculationCourse.Name = "cboBuffetCalculationCourse";
			this.cboBuffetCalculationCourse.Size = new System.Drawing.Size(184, 24);
			this.cboBuffetCalculationCourse.TabIndex = 2;
			this.cboBuffetCalculationCourse.SelectionChangeCommitted += new System.EventHandler(this.CboBuffetCalculationCourseSelectionChangeCommitted);
			// 
			// label34
			// 
			this.label34.Location = new System.Drawing.Point(6, 76);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(124, 23);
			this.label34.TabIndex = 89;
			this.label34.Text = "Multiplikator";
			// 
			// label35
			// 
			this.label35.Location = new System.Drawing.Point(6, 18);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(124, 23);
			this.label35.TabIndex = 87;
			this.label35.Text = "Bezeichnung";
			// 
			// txtBuffetCalculationDescription
			// 
			this.txtBuffetCalculationDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtBuffetCalculationDescription.Location = new System.Drawing.Point(136, 15);
			this.txtBuffetCalculationDescription.Name = "txtBuffetCalculationDescription";
			this.txtBuffetCalculationDescription.Size = new System.Drawing.Size(575, 22);
			this.txtBuffetCalculationDescription.TabIndex = 86;
			this.txtBuffetCalculationDescription.Validating += new System.ComponentModel.CancelEventHandler(this.TxtBuffetCalculationDescriptionValidating);
			// 
			// tvBuffetCalculation
			// 
			this.tvBuffetCalculation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left)));
			this.tvBuffetCalculation.HideSelection = false;
			this.tvBuffetCalculation.LabelEdit = true;
			this.tvBuffetCalculation.Location = new System.Drawing.Point(10, 10);
			this.tvBuffetCalculation.Margin = new System.Windows.Forms.Padding(0);
			this.tvBuffetCalculation.Name = "tvBuffetCalculation";
			this.tvBuffetCalculation.Size = new System.Drawing.Size(249, 599);
			this.tvBuffetCalculation.TabIndex = 1;
			this.tvBuffetCalculation.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TvBuffetCalculationAfterLabelEdit);
			this.tvBuffetCalculation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvBuffetCalculationAfterSelect);
			this.tvBuffetCalculation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TvBuffetCalculationMouseDown);
			// 
			// tpIngredients
			// 
			this.tpIngredients.BackColor = System.Drawing.SystemColors.Control;
			this.tpIngredients.Controls.Add(this.pnlIngredients);
			this.tpIngredients.Location = new System.Drawing.Point(4, 25);
			this.tpIngredients.Name = "tpIngredients";
			this.tpIngredients.Padding = new System.Windows.Forms.Padding(3);
			this.tpIngredients.Size = new System.Drawing.Size(992, 619);
			this.tpIngredients.TabIndex = 2;
			this.tpIngredients.Text = "Zutaten";
			// 
			// pnlIngredients
			// 
			this.pnlIngredients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorZ);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorY);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorX);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorW);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorV);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorU);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorT);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorS);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorR);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorQ);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorP);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorO);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorN);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorM);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorL);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorK);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorJ);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorI);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorH);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorG);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorF);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorE);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorD);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorC);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorB);
			this.pnlIngredients.Controls.Add(this.btnIngredientAnchorA);
			this.pnlIngredients.Controls.Add(this.button1);
			this.pnlIngredients.Controls.Add(this.txtSearchIngredients);
			this.pnlIngredients.Controls.Add(this.btnPrintIngredientList);
			this.pnlIngredients.Controls.Add(this.btnIngredientDelete);
			this.pnlIngredients.Controls.Add(this.btnIngredientEdit);
			this.pnlIngredients.Controls.Add(this.btnIngredientAdd);
			this.pnlIngredients.Controls.Add(this.dgvIngredients);
			this.pnlIngredients.Location = new System.Drawing.Point(6, 10);
			this.pnlIngredients.Name = "pnlIngredients";
			this.pnlIngredients.Size = new System.Drawing.Size(983, 603);
			this.pnlIngredients.TabIndex = 0;
			// 
			// btnIngredientAnchorZ
			// 
			this.btnIngredientAnchorZ.Location = new System.Drawing.Point(604, -1);
			this.btnIngredientAnchorZ.Name = "btnIngredientAnchorZ";
			this.btnIngredientAnchorZ.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorZ.TabIndex = 0;
			this.btnIngredientAnchorZ.TabStop = false;
			this.btnIngredientAnchorZ.Text = "Z";
			this.btnIngredientAnchorZ.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorZ.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorY
			// 
			this.btnIngredientAnchorY.Location = new System.Drawing.Point(579, -1);
			this.btnIngredientAnchorY.Name = "btnIngredientAnchorY";
			this.btnIngredientAnchorY.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorY.TabIndex = 0;
			this.btnIngredientAnchorY.TabStop = false;
			this.btnIngredientAnchorY.Text = "Y";
			this.btnIngredientAnchorY.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorY.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorX
			// 
			this.btnIngredientAnchorX.Location = new System.Drawing.Point(555, -1);
			this.btnIngredientAnchorX.Name = "btnIngredientAnchorX";
			this.btnIngredientAnchorX.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorX.TabIndex = 0;
			this.btnIngredientAnchorX.TabStop = false;
			this.btnIngredientAnchorX.Text = "X";
			this.btnIngredientAnchorX.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorX.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorW
			// 
			this.btnIngredientAnchorW.Location = new System.Drawing.Point(531, -1);
			this.btnIngredientAnchorW.Name = "btnIngredientAnchorW";
			this.btnIngredientAnchorW.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorW.TabIndex = 0;
			this.btnIngredientAnchorW.TabStop = false;
			this.btnIngredientAnchorW.Text = "W";
			this.btnIngredientAnchorW.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorW.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorV
			// 
			this.btnIngredientAnchorV.Location = new System.Drawing.Point(507, -1);
			this.btnIngredientAnchorV.Name = "btnIngredientAnchorV";
			this.btnIngredientAnchorV.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorV.TabIndex = 0;
			this.btnIngredientAnchorV.TabStop = false;
			this.btnIngredientAnchorV.Text = "V";
			this.btnIngredientAnchorV.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorV.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorU
			// 
			this.btnIngredientAnchorU.Location = new System.Drawing.Point(483, -1);
			this.btnIngredientAnchorU.Name = "btnIngredientAnchorU";
			this.btnIngredientAnchorU.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorU.TabIndex = 0;
			this.btnIngredientAnchorU.TabStop = false;
			this.btnIngredientAnchorU.Text = "U";
			this.btnIngredientAnchorU.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorU.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorT
			// 
			this.btnIngredientAnchorT.Location = new System.Drawing.Point(459, -1);
			this.btnIngredientAnchorT.Name = "btnIngredientAnchorT";
			this.btnIngredientAnchorT.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorT.TabIndex = 0;
			this.btnIngredientAnchorT.TabStop = false;
			this.btnIngredientAnchorT.Text = "T";
			this.btnIngredientAnchorT.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorT.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorS
			// 
			this.btnIngredientAnchorS.Location = new System.Drawing.Point(435, -1);
			this.btnIngredientAnchorS.Name = "btnIngredientAnchorS";
			this.btnIngredientAnchorS.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorS.TabIndex = 0;
			this.btnIngredientAnchorS.TabStop = false;
			this.btnIngredientAnchorS.Text = "S";
			this.btnIngredientAnchorS.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorS.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorR
			// 
			this.btnIngredientAnchorR.Location = new System.Drawing.Point(411, -1);
			this.btnIngredientAnchorR.Name = "btnIngredientAnchorR";
			this.btnIngredientAnchorR.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorR.TabIndex = 0;
			this.btnIngredientAnchorR.TabStop = false;
			this.btnIngredientAnchorR.Text = "R";
			this.btnIngredientAnchorR.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorR.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorQ
			// 
			this.btnIngredientAnchorQ.Location = new System.Drawing.Point(387, -1);
			this.btnIngredientAnchorQ.Name = "btnIngredientAnchorQ";
			this.btnIngredientAnchorQ.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorQ.TabIndex = 0;
			this.btnIngredientAnchorQ.TabStop = false;
			this.btnIngredientAnchorQ.Text = "Q";
			this.btnIngredientAnchorQ.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorQ.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorP
			// 
			this.btnIngredientAnchorP.Location = new System.Drawing.Point(363, -1);
			this.btnIngredientAnchorP.Name = "btnIngredientAnchorP";
			this.btnIngredientAnchorP.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorP.TabIndex = 0;
			this.btnIngredientAnchorP.TabStop = false;
			this.btnIngredientAnchorP.Text = "P";
			this.btnIngredientAnchorP.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorP.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorO
			// 
			this.btnIngredientAnchorO.Location = new System.Drawing.Point(339, -1);
			this.btnIngredientAnchorO.Name = "btnIngredientAnchorO";
			this.btnIngredientAnchorO.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorO.TabIndex = 0;
			this.btnIngredientAnchorO.TabStop = false;
			this.btnIngredientAnchorO.Text = "O";
			this.btnIngredientAnchorO.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorO.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorN
			// 
			this.btnIngredientAnchorN.Location = new System.Drawing.Point(315, -1);
			this.btnIngredientAnchorN.Name = "btnIngredientAnchorN";
			this.btnIngredientAnchorN.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorN.TabIndex = 0;
			this.btnIngredientAnchorN.TabStop = false;
			this.btnIngredientAnchorN.Text = "N";
			this.btnIngredientAnchorN.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorN.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorM
			// 
			this.btnIngredientAnchorM.Location = new System.Drawing.Point(291, -1);
			this.btnIngredientAnchorM.Name = "btnIngredientAnchorM";
			this.btnIngredientAnchorM.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorM.TabIndex = 0;
			this.btnIngredientAnchorM.TabStop = false;
			this.btnIngredientAnchorM.Text = "M";
			this.btnIngredientAnchorM.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorM.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorL
			// 
			this.btnIngredientAnchorL.Location = new System.Drawing.Point(267, -1);
			this.btnIngredientAnchorL.Name = "btnIngredientAnchorL";
			this.btnIngredientAnchorL.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorL.TabIndex = 0;
			this.btnIngredientAnchorL.TabStop = false;
			this.btnIngredientAnchorL.Text = "L";
			this.btnIngredientAnchorL.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorL.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorK
			// 
			this.btnIngredientAnchorK.Location = new System.Drawing.Point(243, -1);
			this.btnIngredientAnchorK.Name = "btnIngredientAnchorK";
			this.btnIngredientAnchorK.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorK.TabIndex = 0;
			this.btnIngredientAnchorK.TabStop = false;
			this.btnIngredientAnchorK.Text = "K";
			this.btnIngredientAnchorK.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorK.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorJ
			// 
			this.btnIngredientAnchorJ.Location = new System.Drawing.Point(219, -1);
			this.btnIngredientAnchorJ.Name = "btnIngredientAnchorJ";
			this.btnIngredientAnchorJ.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorJ.TabIndex = 0;
			this.btnIngredientAnchorJ.TabStop = false;
			this.btnIngredientAnchorJ.Text = "J";
			this.btnIngredientAnchorJ.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorJ.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorI
			// 
			this.btnIngredientAnchorI.Location = new System.Drawing.Point(195, -1);
			this.btnIngredientAnchorI.Name = "btnIngredientAnchorI";
			this.btnIngredientAnchorI.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorI.TabIndex = 0;
			this.btnIngredientAnchorI.TabStop = false;
			this.btnIngredientAnchorI.Text = "I";
			this.btnIngredientAnchorI.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorI.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorH
			// 
			this.btnIngredientAnchorH.Location = new System.Drawing.Point(171, -1);
			this.btnIngredientAnchorH.Name = "btnIngredientAnchorH";
			this.btnIngredientAnchorH.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorH.TabIndex = 0;
			this.btnIngredientAnchorH.TabStop = false;
			this.btnIngredientAnchorH.Text = "H";
			this.btnIngredientAnchorH.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorH.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorG
			// 
			this.btnIngredientAnchorG.Location = new System.Drawing.Point(147, -1);
			this.btnIngredientAnchorG.Name = "btnIngredientAnchorG";
			this.btnIngredientAnchorG.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorG.TabIndex = 0;
			this.btnIngredientAnchorG.TabStop = false;
			this.btnIngredientAnchorG.Text = "G";
			this.btnIngredientAnchorG.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorG.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorF
			// 
			this.btnIngredientAnchorF.Location = new System.Drawing.Point(123, -1);
			this.btnIngredientAnchorF.Name = "btnIngredientAnchorF";
			this.btnIngredientAnchorF.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorF.TabIndex = 0;
			this.btnIngredientAnchorF.TabStop = false;
			this.btnIngredientAnchorF.Text = "F";
			this.btnIngredientAnchorF.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorF.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorE
			// 
			this.btnIngredientAnchorE.Location = new System.Drawing.Point(99, -1);
			this.btnIngredientAnchorE.Name = "btnIngredientAnchorE";
			this.btnIngredientAnchorE.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorE.TabIndex = 0;
			this.btnIngredientAnchorE.TabStop = false;
			this.btnIngredientAnchorE.Text = "E";
			this.btnIngredientAnchorE.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorE.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorD
			// 
			this.btnIngredientAnchorD.Location = new System.Drawing.Point(75, -1);
			this.btnIngredientAnchorD.Name = "btnIngredientAnchorD";
			this.btnIngredientAnchorD.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorD.TabIndex = 0;
			this.btnIngredientAnchorD.TabStop = false;
			this.btnIngredientAnchorD.Text = "D";
			this.btnIngredientAnchorD.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorD.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorC
			// 
			this.btnIngredientAnchorC.Location = new System.Drawing.Point(51, -1);
			this.btnIngredientAnchorC.Name = "btnIngredientAnchorC";
			this.btnIngredientAnchorC.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorC.TabIndex = 0;
			this.btnIngredientAnchorC.TabStop = false;
			this.btnIngredientAnchorC.Text = "C";
			this.btnIngredientAnchorC.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorC.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorB
			// 
			this.btnIngredientAnchorB.Location = new System.Drawing.Point(27, -1);
			this.btnIngredientAnchorB.Name = "btnIngredientAnchorB";
			this.btnIngredientAnchorB.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorB.TabIndex = 0;
			this.btnIngredientAnchorB.TabStop = false;
			this.btnIngredientAnchorB.Text = "B";
			this.btnIngredientAnchorB.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorB.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// btnIngredientAnchorA
			// 
			this.btnIngredientAnchorA.Location = new System.Drawing.Point(3, -1);
			this.btnIngredientAnchorA.Name = "btnIngredientAnchorA";
			this.btnIngredientAnchorA.Size = new System.Drawing.Size(22, 24);
			this.btnIngredientAnchorA.TabIndex = 0;
			this.btnIngredientAnchorA.TabStop = false;
			this.btnIngredientAnchorA.Text = "A";
			this.btnIngredientAnchorA.UseVisualStyleBackColor = true;
			this.btnIngredientAnchorA.Click += new System.EventHandler(this.BtnIngredientAnchorClick);
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.Location = new System.Drawing.Point(948, -1);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(32, 24);
			this.button1.TabIndex = 43;
			this.button1.UseVisualStyleBackColor = true;
			// 
			// txtSearchIngredients
			// 
			this.txtSearchIngredients.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearchIngredients.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtSearchIngredients.Location = new System.Drawing.Point(632, 0);
			this.txtSearchIngredients.Name = "txtSearchIngredients";
			this.txtSearchIngredients.Size = new System.Drawing.Size(310, 22);
			this.txtSearchIngredients.TabIndex = 42;
			this.txtSearchIngredients.TextChanged += new System.EventHandler(this.TxtSearchIngredientsTextChanged);
			// 
			// btnPrintIngredientList
			// 
			this.btnPrintIngredientList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintIngredientList.Location = new System.Drawing.Point(880, 578);
			this.btnPrintIngredientList.Name = "btnPrintIngredientList";
			this.btnPrintIngredientList.Size = new System.Drawing.Size(100, 25);
			this.btnPrintIngredientList.TabIndex = 41;
			this.btnPrintIngredientList.Text = "&Drucken";
			this.btnPrintIngredientList.UseVisualStyleBackColor = true;
			this.btnPrintIngredientList.Click += new System.EventHandler(this.BtnPrintIngredientListClick);
			// 
			// btnIngredientDelete
			// 
			this.btnIngredientDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnIngredientDelete.Location = new System.Drawing.Point(215, 578);
			this.btnIngredientDelete.Name = "btnIngredientDelete";
			this.btnIngredientDelete.Size = new System.Drawing.Size(100, 25);
			this.btnIngredientDelete.TabIndex = 40;
			this.btnIngredientDelete.Text = "&Löschen";
			this.btnIngredientDelete.UseVisualStyleBackColor = true;
			this.btnIngredientDelete.Click += new System.EventHandler(this.BtnIngredientDeleteClick);
			// 
			// btnIngredientEdit
			// 
			this.btnIngredientEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnIngredientEdit.Location = new System.Drawing.Point(109, 578);
			this.btnIngredientEdit.Name = "btnIngredientEdit";
			this.btnIngredientEdit.Size = new System.Drawing.Size(100, 25);
			this.btnIngredientEdit.TabIndex = 39;
			this.btnIngredientEdit.Text = "&Bearbeiten";
			this.btnIngredientEdit.UseVisualStyleBackColor = true;
			this.btnIngredientEdit.Click += new System.EventHandler(this.BtnIngredientEditClick);
			// 
			// btnIngredientAdd
			// 
			this.btnIngredientAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnIngredientAdd.Location = new System.Drawing.Point(3, 578);
			this.btnIngredientAdd.Name = "btnIngredientAdd";
			this.btnIngredientAdd.Size = new System.Drawing.Size(100, 25);
			this.btnIngredientAdd.TabIndex = 38;
			this.btnIngredientAdd.Text = "&Neu";
			this.btnIngredientAdd.UseVisualStyleBackColor = true;
			this.btnIngredientAdd.Click += new System.EventHandler(this.BtnIngredientAddClick);
			// 
			// dgvIngredients
			// 
			this.dgvIngredients.AllowUserToAddRows = false;
			this.dgvIngredients.AllowUserToDeleteRows = false;
			this.dgvIngredients.AllowUserToResizeRows = false;
			dataGridViewCellStyle29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgvIngredients.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle29;
			this.dgvIngredients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.dgvIngredients.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvIngredients.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenHorizontal;
			this.dgvIngredients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvIngredients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.Column22,
									this.Column23,
									this.Column24,
									this.Column25,
									this.Column26,
									this.Column27});
			this.dgvIngredients.Location = new System.Drawing.Point(3, 31);
			this.dgvIngredients.MultiSelect = false;
			this.dgvIngredients.Name = "dgvIngredients";
			this.dgvIngredients.ReadOnly = true;
			this.dgvIngredients.RowHeadersVisible = false;
			this.dgvIngredients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvIngredients.Size = new System.Drawing.Size(977, 541);
			this.dgvIngredients.TabIndex = 37;
			this.dgvIngredients.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvIngredientsCellMouseDoubleClick);
			// 
			// Column22
			// 
			this.Column22.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.Column22.DataPropertyName = "ID";
			this.Column22.HeaderText = "ID";
			this.Column22.Name = "Column22";
			this.Column22.ReadOnly = true;
			this.Column22.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Column22.Visible = false;
			this.Column22.Width = 5;
			// 
			// Column23
			// 
			this.Column23.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Column23.DataPropertyName = "Description";
			this.Column23.HeaderText = "Bezeichnung";
			this.Column23.MinimumWidth = 200;
			this.Column23.Name = "Column23";
			this.Column23.ReadOnly = true;
			// 
			// Column24
			// 
			this.Column24.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column24.DataPropertyName = "Unit";
			this.Column24.HeaderText = "Gebinde";
			this.Column24.MinimumWidth = 100;
			this.Column24.Name = "Column24";
			this.Column24.ReadOnly = true;
			// 
			// Column25
			// 
			this.Column25.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column25.DataPropertyName = "PurchaseUnit";
			dataGridViewCellStyle30.Format = "n3";
			this.Column25.DefaultCellStyle = dataGridViewCellStyle30;
			this.Column25.HeaderText = "EK-Gebinde";
			this.Column25.MinimumWidth = 100;
			this.Column25.Name = "Column25";
			this.Column25.ReadOnly = true;
			this.Column25.Width = 106;
			// 
			// Column26
			// 
			this.Column26.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column26.DataPropertyName = "PurchasePricePerUnit";
			dataGridViewCellStyle31.Format = "c2";
			this.Column26.DefaultCellStyle = dataGridViewCellStyle31;
			this.Column26.HeaderText = "EK-Preis Gebinde";
			this.Column26.MinimumWidth = 140;
			this.Column26.Name = "Column26";
			this.Column26.ReadOnly = true;
			this.Column26.Width = 140;
			// 
			// Column27
			// 
			this.Column27.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.Column27.DataPropertyName = "PurchasePrice";
			dataGridViewCellStyle32.Format = "c2";
			this.Column27.DefaultCellStyle = dataGridViewCellStyle32;
			this.Column27.HeaderText = "EK-Preis";
			this.Column27.MinimumWidth = 100;
			this.Column27.Name = "Column27";
			this.Column27.ReadOnly = true;
			// 
			// msMainMenu
			// 
			this.msMainMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.msMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.programmToolStripMenuItem,
									this.verwaltungToolStripMenuItem,
									this.toolStripMenuItem1});
			this.msMainMenu.Location = new System.Drawing.Point(0, 0);
			this.msMainMenu.Name = "msMainMenu";
			this.msMainMenu.Size = new System.Drawing.Size(1016, 24);
			this.msMainMenu.TabIndex = 1;
			this.msMainMenu.Text = "menuStrip1";
			// 
			// programmToolStripMenuItem
			// 
			this.programmToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnuUserSettings,
									this.toolStripSeparator3,
									this.mnuPrint,
									this.toolStripSeparator1,
									this.mnuInventory,
									this.toolStripSeparator2,
									this.mnuClose});
			this.programmToolStripMenuItem.Name = "programmToolStripMenuItem";
			this.programmToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
			this.programmToolStripMenuItem.Text = "&Datei";
			// 
			// mnuUserSettings
			// 
			this.mnuUserSettings.Image = ((System.Drawing.Image)(resources.GetObject("mnuUserSettings.Image")));
			this.mnuUserSettings.Name = "mnuUserSettings";
			this.mnuUserSettings.Size = new System.Drawing.Size(156, 22);
			this.mnuUserSettings.Text = "&Einstellungen";
			this.mnuUserSettings.Click += new System.EventHandler(this.MnuUserSettingsClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(153, 6);
			// 
			// mnuPrint
			// 
			this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Size = new System.Drawing.Size(156, 22);
			this.mnuPrint.Text = "&Drucken";
			this.mnuPrint.Click += new System.EventHandler(this.MnuPrintClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(153, 6);
			// 
			// mnuInventory
			// 
			this.mnuInventory.Image = ((System.Drawing.Image)(resources.GetObject("mnuInventory.Image")));
			this.mnuInventory.Name = "mnuInventory";
			this.mnuInventory.Size = new System.Drawing.Size(156, 22);
			this.mnuInventory.Text = "&Inventurliste";
			this.mnuInventory.Click += new System.EventHandler(this.MnuInventoryClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
			// 
			// mnuClose
			// 
			this.mnuClose.Name = "mnuClose";
			this.mnuClose.Size = new System.Drawing.Size(156, 22);
			this.mnuClose.Text = "&Beenden";
			this.mnuClose.Click += new System.EventHandler(this.MnuCloseClick);
			// 
			// verwaltungToolStripMenuItem
			// 
			this.verwaltungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnuManageCourses});
			this.verwaltungToolStripMenuItem.Name = "verwaltungToolStripMenuItem";
			this.verwaltungToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
			this.verwaltungToolStripMenuItem.Text = "&Verwaltung";
			// 
			// mnuManageCourses
			// 
			this.mnuManageCourses.Image = ((System.Drawing.Image)(resources.GetObject("mnuManageCourses.Image")));
			this.mnuManageCourses.Name = "mnuManageCourses";
			this.mnuManageCourses.Size = new System.Drawing.Size(128, 22);
			this.mnuManageCourses.Text = "&Gruppen";
			this.mnuManageCourses.Click += new System.EventHandler(this.MnuManageCoursesClick);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnuShowHelp,
									this.toolStripSeparator4,
									this.mnuSupport,
									this.mnuHomepage,
									this.toolStripSeparator7,
									this.mnuCheckForUpdates});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(47, 20);
			this.toolStripMenuItem1.Text = "&Hilfe";
			// 
			// mnuShowHelp
			// 
			this.mnuShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuShowHelp.Image")));
			this.mnuShowHelp.Name = "mnuShowHelp";
			this.mnuShowHelp.ShortcutKeyDisplayString = "";
			this.mnuShowHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.mnuShowHelp.Size = new System.Drawing.Size(209, 22);
			this.mnuShowHelp.Text = "&Hilfe";
			this.mnuShowHelp.Click += new System.EventHandler(this.MnuShowHelpClick);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(206, 6);
			// 
			// mnuSupport
			// 
			this.mnuSupport.Image = ((System.Drawing.Image)(resources.GetObject("mnuSupport.Image")));
			this.mnuSupport.Name = "mnuSupport";
			this.mnuSupport.Size = new System.Drawing.Size(209, 22);
			this.mnuSupport.Text = "E-Mail an &Support";
			this.mnuSupport.Click += new System.EventHandler(this.MnuSupportClick);
			// 
			// mnuHomepage
			// 
			this.mnuHomepage.Image = ((System.Drawing.Image)(resources.GetObject("mnuHomepage.Image")));
			this.mnuHomepage.Name = "mnuHomepage";
			this.mnuHomepage.Size = new System.Drawing.Size(209, 22);
			this.mnuHomepage.Text = "Homepage";
			this.mnuHomepage.Click += new System.EventHandler(this.MnuHomepageClick);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(206, 6);
			// 
			// mnuCheckForUpdates
			// 
			this.mnuCheckForUpdates.Image = ((System.Drawing.Image)(resources.GetObject("mnuCheckForUpdates.Image")));
			this.mnuCheckForUpdates.Name = "mnuCheckForUpdates";
			this.mnuCheckForUpdates.Size = new System.Drawing.Size(209, 22);
			this.mnuCheckForUpdates.Text = "Nach &Updates suchen";
			this.mnuCheckForUpdates.Click += new System.EventHandler(this.MnuCheckForUpdatesClick);
			// 
			// cmsTreeViewRecipeCalculation
			// 
			this.cmsTreeViewRecipeCalculation.Name = "cmsTreeView";
			this.cmsTreeViewRecipeCalculation.Size = new System.Drawing.Size(61, 4);
			// 
			// cmsTreeViewBuffetCalculation
			// 
			this.cmsTreeViewBuffetCalculation.Name = "cmsTreeView";
			this.cmsTreeViewBuffetCalculation.Size = new System.Drawing.Size(61, 4);
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsbNew,
									this.tsbDelete,
									this.tsbPrint,
									this.toolStripSeparator5,
									this.tsbInventory,
									this.toolStripSeparator8,
									this.tsbSettings,
									this.toolStripSeparator6,
									this.tsbHomepage,
									this.tsbSupport,
									this.tsbShowHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 5, 1, 4);
			this.toolStrip1.Size = new System.Drawing.Size(1016, 48);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsbNew
			// 
			this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
			this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbNew.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbNew.Name = "tsbNew";
			this.tsbNew.Size = new System.Drawing.Size(45, 36);
			this.tsbNew.Text = "Neu";
			this.tsbNew.DropDownClosed += new System.EventHandler(this.TsbNewDropDownClosed);
			this.tsbNew.MouseEnter += new System.EventHandler(this.TsbNewMouseEnter);
			this.tsbNew.DropDownOpening += new System.EventHandler(this.TsbNewDropDownOpening);
			// 
			// tsbDelete
			// 
			this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbDelete.Image")));
			this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbDelete.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbDelete.Name = "tsbDelete";
			this.tsbDelete.Size = new System.Drawing.Size(36, 36);
			this.tsbDelete.Text = "Löschen";
			this.tsbDelete.Click += new System.EventHandler(this.TsbDeleteClick);
			// 
			// tsbPrint
			// 
			this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
			this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPrint.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbPrint.Name = "tsbPrint";
			this.tsbPrint.Size = new System.Drawing.Size(36, 36);
			this.tsbPrint.Text = "Drucken";
			this.tsbPrint.Click += new System.EventHandler(this.TsbPrintClick);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
			// 
			// tsbInventory
			// 
			this.tsbInventory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbInventory.Image = ((System.Drawing.Image)(resources.GetObject("tsbInventory.Image")));
			this.tsbInventory.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbInventory.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbInventory.Name = "tsbInventory";
			this.tsbInventory.Size = new System.Drawing.Size(36, 36);
			this.tsbInventory.Text = "Inventurliste";
			this.tsbInventory.Click += new System.EventHandler(this.TsbInventoryClick);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
			// 
			// tsbSettings
			// 
			this.tsbSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSettings.Image = ((System.Drawing.Image)(resources.GetObject("tsbSettings.Image")));
			this.tsbSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSettings.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbSettings.Name = "tsbSettings";
			this.tsbSettings.Size = new System.Drawing.Size(36, 36);
			this.tsbSettings.Text = "Einstellungen";
			this.tsbSettings.Click += new System.EventHandler(this.TsbSettingsClick);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
			// 
			// tsbHomepage
			// 
			this.tsbHomepage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbHomepage.Image = ((System.Drawing.Image)(resources.GetObject("tsbHomepage.Image")));
			this.tsbHomepage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHomepage.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbHomepage.Name = "tsbHomepage";
			this.tsbHomepage.Size = new System.Drawing.Size(36, 36);
			this.tsbHomepage.Text = "Homepage";
			this.tsbHomepage.Click += new System.EventHandler(this.TsbHomepageClick);
			// 
			// tsbSupport
			// 
			this.tsbSupport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbSupport.Image = ((System.Drawing.Image)(resources.GetObject("tsbSupport.Image")));
			this.tsbSupport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSupport.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbSupport.Name = "tsbSupport";
			this.tsbSupport.Size = new System.Drawing.Size(36, 36);
			this.tsbSupport.Text = "E-Mail an Support";
			this.tsbSupport.Click += new System.EventHandler(this.TsbSupportClick);
			// 
			// tsbShowHelp
			// 
			this.tsbShowHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbShowHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsbShowHelp.Image")));
			this.tsbShowHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbShowHelp.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
			this.tsbShowHelp.Name = "tsbShowHelp";
			this.tsbShowHelp.Size = new System.Drawing.Size(36, 36);
			this.tsbShowHelp.Text = "Hilfe";
			this.tsbShowHelp.Click += new System.EventHandler(this.TsbShowHelpClick);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1016, 741);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.msMainMenu);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(1024, 768);
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.MainFormLoad);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormKeyDown);
			this.Resize += new System.EventHandler(this.MainFormResize);
			this.tabControl1.ResumeLayout(false);
			this.tpRecipeCalculation.ResumeLayout(false);
			this.pnlRecipeCalculationPanel1.ResumeLayout(false);
			this.pnlRecipeCalculationPanel4.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.pnlRecipeCalculationPanel3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvRecipeCalculationRecipeItems)).EndInit();
			this.pnlRecipeCalculationPanel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tpBuffetCalculation.ResumeLayout(false);
			this.pnlBuffetCalculationPanel1.ResumeLayout(false);
			this.pnlBuffetCalculationPanel4.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.pnlBuffetCalculationPanel3.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvBuffetCalculationRecipeRecipeItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ogBuffetCalculation)).EndInit();
			this.pnlBuffetCalculationPanel2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.tpIngredients.ResumeLayout(false);
			this.pnlIngredients.ResumeLayout(false);
			this.pnlIngredients.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvIngredients)).EndInit();
			this.msMainMenu.ResumeLayout(false);
			this.msMainMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Main window of a recipe and buffet cost calculator. On load it reads the user settings and
 * checks that the database file exists. It then updates the database schema and fills the VAT and
 * course pickers, the two category trees and the ingredient grid, and only after that checks the
 * license and, if enabled, looks for updates. The form also holds the state other code shares
 * through public properties: lazily created clipboard lists, the calculation or recipe being
 * shown, a dirty flag and a loading flag. IsFormLoading is true only while the first data load
 * runs.
 */
using System;
using System.IO;
using KF.Model;
using Infralution.Licensing;
using OutlookStyleControls;
using Microsoft.Win32;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Equin.ApplicationFramework;

namespace KF
{
	public partial class MainForm : Form
	{
		private Button btnIngredientAnchorE;
		private Button btnIngredientAnchorD;
		private Button btnIngredientAnchorJ;
		private Button btnIngredientAnchorI;
		private Button btnIngredientAnchorH;
		private Button btnIngredientAnchorG;
		private Button btnIngredientAnchorF;
		private Button btnIngredientAnchorZ;
		private Button btnIngredientAnchorY;
		private Button btnIngredientAnchorX;
		private Button btnIngredientAnchorW;
		private Button btnIngredientAnchorV;
		private Button btnIngredientAnchorU;
		private Button btnIngredientAnchorT;
		private Button btnIngredientAnchorS;
		private Button btnIngredientAnchorR;
		private Button btnIngredientAnchorQ;
		private Button btnIngredientAnchorP;
		private Button btnIngredientAnchorO;
		private Button btnIngredientAnchorN;
		private Button btnIngredientAnchorM;
		private Button btnIngredientAnchorL;
		private Button btnIngredientAnchorK;
		private Panel pnlIngredients;
		private Button btnIngredientAnchorA;
		private Button btnIngredientAnchorC;
		private Button btnIngredientAnchorB;
		private Button button1;
		private TextBox txtSearchIngredients;
		private ToolStripMenuItem mnuManageCourses;
		private ToolStripMenuItem verwaltungToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripButton tsbInventory;
		private ToolStripButton tsbSupport;
		private ToolStripMenuItem mnuHomepage;
		private ToolStripMenuItem mnuSupport;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripButton tsbShowHelp;
		private ToolStripDropDownButton tsbNew;
		private ToolStripButton tsbDelete;
		private ToolStripButton tsbPrint;
		private ToolStripButton tsbHomepage;
		private ToolStripButton tsbSettings;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStrip toolStrip1;
		private TextBox txtBuffetRecipeDescription;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem mnuCheckForUpdates;
		
		private TextBox txtBuffetCalculationPrice2SuggestedSalesPrice;
		private TextBox txtBuffetCalculationPrice1SuggestedSalesPrice;
		private TextBox txtBuffetCalculationMultiplicator;
		private TextBox txtBuffetCalculationSalesPrice2;
		private TextBox txtRecipeCalculationPrice2SuggestedSalesPrice;
		private TextBox txtRecipeCalculationPrice1SuggestedSalesPrice;
		private TextBox txtRecipeCalculationMultiplicator;
		private TextBox txtRecipeCalculationSalesPrice2;
		private ErrorProvider errorProvider;
		private DataGridViewTextBoxColumn Column27;
		private DataGridViewTextBoxColumn Column26;
		private DataGridViewTextBoxColumn Column25;
		private DataGridViewTextBoxColumn Column24;
		private DataGridViewTextBoxColumn Column23;
		private DataGridViewTextBoxColumn Column22;
		private DataGridViewTextBoxColumn Column18;
		private DataGridViewTextBoxColumn Column17;
		private DataGridViewTextBoxColumn Column16;
		private DataGridViewTextBoxColumn Column15;
		private DataGridViewTextBoxColumn Column14;
		private DataGridViewTextBoxColumn Column13;
		private DataGridViewTextBoxColumn Column12;
		private DataGridViewTextBoxColumn Column11;
		private DataGridViewTextBoxColumn Column10;
		private DataGridView dgvBuffetCalculationRecipeRecipeItems;
		private DataGridView dgvRecipeCalculationRecipeItems;
		private DataGridViewTextBoxColumn Column9;
		private DataGridViewTextBoxColumn Column8;
		private DataGridViewTextBoxColumn Column7;
		private DataGridViewTextBoxColumn Column6;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column1;
		
		private Button btnPrintIngredientList;
		private Button btnIngredientDelete;
		private Button btnIngredientEdit;
		private Button btnIngredientAdd;
		private DataGridView dgvIngredients;
		private TabPage tpIngredients;
		private Label lblRecipeCalculationServings;
		private Label lblRecipeCalculationVAT;
		private TabPage tpBuffetCalculation;
		private TabPage tpRecipeCalculation;
		private Label lblBuffetCalculationRecipeTotalVolume;
		private Label lblBuffetCalculationTotalPurchasePrice;
		private Label lblBuffetCalculationCourse;
		private Button btnBuffetRecipeAddRecipe;
		private Label lblBuffetCalculationVAT;
		private Label lblBuffetCalculationServings;
		private TextBox txtBuffetCalculationServings;
		private Label label39;
		private Label lblBuffetCalculationRecipeTotalPurchasePrice;
		private Label label38;
		private Label lblBuffetCalculationTotalVolume;
		private Label lblRecipeCalculationTotalPurchasePrice;
		private Label label37;
		private Label lblRecipeCalculationTotalVolume;
		private Label label36;
		private ContextMenuStrip cmsTreeViewBuffetCalculation;
		private ContextMenuStrip cmsTreeViewRecipeCalculation;
		private TreeView tvRecipeCalculation;
		private TreeView tvBuffetCalculation;
		private TextBox txtBuffetCalculationComment;
		private OutlookGrid ogBuffetCalculation;
		private Panel pnlRecipeCalculationPanel1;
		private Panel pnlRecipeCalculationPanel4;
		private Panel pnlRecipeCalculationPanel3;
		private Panel pnlRecipeCalculationPanel2;
		private Panel pnlBuffetCalculationPanel1;
		private Panel pnlBuffetCalculationPanel4;
		private Panel pnlBuffetCalculationPanel3;
		private Panel pnlBuffetCalculationPanel2;
		private ComboBox cboRecipeCalculationVAT;
		private Button btnBuffetRecipeDeleteRecipe;
		/// <summary>
		/// These lists start null. Their properties create an empty list on first read, so code
		/// that reads through the properties never gets null, even after a property was set to
		/// null.
		/// </summary>
		private List<RecipeItem> recipeItemClipboard = null;
		private List<BuffetCalculation> buffetCalculationClipboard = null;
		private List<object> recipeClipboard = null;
		private List<Ingredient> ingredientList = null;
		private TextBox txtBuffetCalculationDescription;
		private TextBox txtBuffetCalculationSalesPrice1;
		private ComboBox cboBuffetCalculationCourse;
		private TextBox txtBuffetCalculationRecipeServings;
		private ComboBox cboBuffetCalculationVAT;
		private RecipeCalculation recipeCalculation = null;
		private BuffetCalculation buffetCalculation = null;
		private Recipe buffetRecipe = null;
		private RecipeCalculation buffetRecipeCalculation = null;
		private Button btnBuffetRecipeAddRecipeItem;
		private Button btnBuffetRecipeEditRecipeItem;
		/// <summary>
		/// Set true in MainFormLoad before the first data load and back to false once it returns.
		/// If the load throws, the form shows the error and exits while the flag is still true.
		/// </summary>
		private bool isFormLoading = false;
		private Button btnBuffetRecipeDeleteRecipeItem;
		/// <summary>
		/// Cleared at the end of every LoadApplicationData that completes. After SetDirtyAndReload
		/// succeeds the flag is therefore false again; it stays true only if the reload throws.
		/// </summary>
		private bool isDirty = false;
		private TextBox txtBuffetCalculationPrice1Net;
		private TextBox txtBuffetCalculationPrice2Net;
		private TextBox txtBuffetCalculationPrice1Quote;
		private TextBox txtBuffetCalculationPrice2Quote;
		private TextBox txtBuffetCalculationPrice1ProfitMargin1;
		private TextBox txtBuffetCalculationPrice2ProfitMargin1;
		private TextBox txtBuffetCalculationPrice1ProductionTime;
		private TextBox txtBuffetCalculationPrice2ProductionTime;
		private TextBox txtBuffetCalculationPrice1PersonnelCostsPercent;
		private TextBox txtBuffetCalculationPrice2PersonnelCostsPercent;
		private TextBox txtBuffetCalculationPrice1PersonnelCosts;
		private TextBox txtBuffetCalculationPrice2PersonnelCosts;
		private TextBox txtBuffetCalculationPrice1ProfitMargin2;
		private TextBox txtBuffetCalculationPrice2ProfitMargin2;
		private TextBox txtBuffetCalculationPrice1CostOfSales;
		private TextBox txtBuffetCalculationPrice2CostOfSales;
		private TextBox txtBuffetRecipeComment;
		private string md5 = String.Empty;
		private Label label35;
		private Label label34;
		private GroupBox groupBox6;
		private GroupBox groupBox5;
		private Label label30;
		private Label label29;
		private Label label28;
		private Label label27;
		private Label label26;
		private Label label25;
		private Label label24;
		private Label label23;
		private Label label22;
		private Label label21;
		private Label label20;
		private Label label19;
		private Label label18;
		private GroupBox groupBox4;
		private TextBox txtRecipeCalculationComment;
		private Label label17;
		private TextBox txtRecipeCalculationPrice1Net;
		private TextBox txtRecipeCalculationPrice2Net;
		private Label label15;
		private TextBox txtRecipeCalculationPrice1Quote;
		private TextBox txtRecipeCalculationPrice2Quote;
		private Label label2;
		private Label label3;
		private TextBox txtRecipeCalculationPrice1ProfitMargin1;
		private TextBox txtRecipeCalculationPrice2ProfitMargin1;
		private TextBox txtRecipeCalculationPrice1ProductionTime;
		private TextBox txtRecipeCalculationPrice2ProductionTime;
		private Label label4;
		private TextBox txtRecipeCalculationPrice1PersonnelCostsPercent;
		private TextBox txtRecipeCalculationPrice2PersonnelCostsPercent;
		private Label label5;
		private TextBox txtRecipeCalculationPrice1PersonnelCosts;
		private TextBox txtRecipeCalculationPrice2PersonnelCosts;
		private Label label6;
		private Label label7;
		private TextBox txtRecipeCalculationPrice1ProfitMargin2;
		private TextBox txtRecipeCalculationPrice2ProfitMargin2;
		private Label label8;
		private Label label12;
		private Label label13;
		private Label label14;
		private TextBox txtRecipeCalculationPrice1CostOfSales;
		private TextBox txtRecipeCalculationPrice2CostOfSales;
		private Label label16;
		private Button btnRecipeCalculationAddRecipeItem;
		private Button btnRecipeCalculationEditRecipeItem;
		private Button btnRecipeCalculationDeleteRecipeItem;
		private TextBox txtRecipeCalculationServings;
		private TextBox txtRecipeCalculationSalesPrice1;
		private Label label10;
		private ComboBox cboRecipeCalculationCourse;
		private Label lblRecipeCalculationCourse;
		private TextBox txtRecipeCalculationDescription;
		private Label label9;
		private GroupBox groupBox3;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Equin.ApplicationFramework.BindingListView<Ingredient> blvIngredients = null;
		private ToolStripMenuItem mnuShowHelp;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem mnuClose;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mnuInventory;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuPrint;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem mnuUserSettings;
		private ToolStripMenuItem programmToolStripMenuItem;
		private MenuStrip msMainMenu;
		private TabControl tabControl1;
		private System.ComponentModel.IContainer components = null;

		public MainForm()
		{
			// StopClearedBindings must run after InitializeComponent, because it hooks only the
			// controls that exist at this moment. A control added to the form later gets no
			// handler.
			this.InitializeComponent();
			this.StopClearedBindings(this);
		}

		/// <summary>
		/// The Bind methods rebind with DataBindings.Clear(). Mono leaves each removed binding
		/// hooked to its control, so leaving the field would still write into the object shown
		/// before; a binding being cleared is therefore set never to write again.
		/// </summary>
		private void StopClearedBindings(Control parent)
		{
			// Recurses through every nested control, so bindings on text boxes inside group boxes,
			// panels and tab pages are covered as well.
			foreach (Control control in parent.Controls)
			{
				control.DataBindings.CollectionChanging += delegate(object sender, CollectionChangeEventArgs e)
				{
					// Only the Refresh action is handled, and Clear() raises it. Adding or
					// removing a single binding leaves the modes alone. The event fires before the
					// collection empties, so the loop still reaches every binding that is about to
					// be dropped.
					if (e.Action == CollectionChangeAction.Refresh)
					{
						foreach (Binding binding in (BindingsCollection)sender)
						{
							binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
						}
					}
				};
				this.StopClearedBindings(control);
			}
		}

		public bool IsFormLoading
		{
			get{return isFormLoading;}
			set{isFormLoading = value;}
		}
		public bool IsDirty
		{
			get{return this.isDirty;}
			set{this.isDirty = value;}
		}
		public void SetDirty()
		{
			this.isDirty = true;
		}
		public void UnsetDirty()
		{
			this.isDirty = false;
		}

		/// <summary>
		/// Marks the form dirty and then reloads everything. A reload that completes calls
		/// UnsetDirty at its end.
		/// </summary>
		public void SetDirtyAndReload()
		{
			this.isDirty = true;
			this.LoadApplicationData();
		}
		
		/// <summary>
		/// True only when the tab page whose Name is exactly "tpRecipeCalculation" is selected and
		/// the tree node carries an object whose type is exactly RecipeCalculation. A category
		/// node, or a node with no tag, gives false. Renaming the tab page in the designer makes
		/// this always false.
		/// </summary>
		private bool IsRecipeCalculationVisible
		{
			get
			{
				if(this.tabControl1.SelectedTab.Name.Equals("tpRecipeCalculation"))
				{
					TreeNode node = this.tvRecipeCalculation.SelectedNode;
					if(node != null && node.Tag != null && node.Tag.GetType() == typeof(RecipeCalculation))
					{
						return true;
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// Same test for the buffet tab. In that tree, a node counts here only when its tag is
		/// exactly a BuffetCalculation.
		/// </summary>
		private bool IsBuffetCalculationVisible
		{
			get
			{
				if(this.tabControl1.SelectedTab.Name.Equals("tpBuffetCalculation"))
				{
					TreeNode node = this.tvBuffetCalculation.SelectedNode;
					if(node != null && node.Tag != null && node.Tag.GetType() == typeof(BuffetCalculation))
					{
						return true;
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// Shares the buffet tree with IsBuffetCalculationVisible. The two cannot both be true,
		/// since a node's tag is either a Recipe or a BuffetCalculation.
		/// </summary>
		private bool IsBuffetRecipeVisible
		{
			get
			{
				if(this.tabControl1.SelectedTab.Name.Equals("tpBuffetCalculation"))
				{
					TreeNode node = this.tvBuffetCalculation.SelectedNode;
					if(node != null && node.Tag != null && node.Tag.GetType() == typeof(Recipe))
					{
						return true;
					}
				}
				return false;
			}
		}
		
		/// <summary>
		/// Assigning null is allowed. The next read then replaces it with a new empty list, so a
		/// paste after a reset finds zero items instead of failing.
		/// </summary>
		public List<RecipeItem> RecipeItemClipboard
		{
			get
			{
				if(this.recipeItemClipboard == null)
				{
					this.recipeItemClipboard = new List<RecipeItem>();
				}
				return this.recipeItemClipboard;
			}
			set{this.recipeItemClipboard = value;}
		}
		
		public List<BuffetCalculation> BuffetCalculationClipboard
		{
			get
			{
				if(this.buffetCalculationClipboard == null)
				{
					this.buffetCalculationClipboard = new List<BuffetCalculation>();
				}
				return this.buffetCalculationClipboard;
			}
			set{this.buffetCalculationClipboard = value;}
		}
		
		/// <summary>
		/// Typed as object, so it can hold entries of different model types. Whoever reads it must
		/// check each entry's type.
		/// </summary>
		public List<object> RecipeClipboard
		{
			get
            {
				if(this.recipeClipboard == null)
				{
					this.recipeClipboard = new List<object>();
				}
				return this.recipeClipboard;
			}
			set{this.recipeClipboard = value;}
		}
		
		public List<Ingredient> IngredientList
		{
			get
			{
				if(this.ingredientList == null)
				{
					this.ingredientList = new List<Ingredient>();
				}
				return this.ingredientList;
			}
			set{this.ingredientList = value;}
		}
		
		public RecipeCalculation RecipeCalculation
		{
			get{return this.recipeCalculation;}
			set{this.recipeCalculation = value;}
		}
		
		public BuffetCalculation BuffetCalculation
		{
			get{return this.buffetCalculation;}
			set{this.buffetCalculation = value;}
		}
		
		/// <summary>
		/// Every read builds a new RecipeCalculation around the current BuffetRecipe. Two reads
		/// never return the same instance, and changes made to one are not seen through the next
		/// read.
		/// </summary>
		public RecipeCalculation BuffetRecipeCalculation
		{
			get
			{
				return new RecipeCalculation(this.BuffetRecipe);
			}
		}
		
		public Recipe BuffetRecipe
		{
			get{return this.buffetRecipe;}
			set{this.buffetRecipe = value;}
		}
		
		#region EVENTHANDLING
		
		/// <summary>
		/// Order matters here. The data load fills USER_SETTINGS, which the license check and the
		/// update check both read. An exception from any step is shown and the application exits.
		/// </summary>
		private void MainFormLoad(object sender, EventArgs e)
		{
			try
			{
				this.IsFormLoading = true;
				
				this.RelocateControls();
				
				this.Text = String.Format(" {0} {1}", Constants.MAIN_FORM_DIALOG_TEXT, Constants.APPLICATION_VERSION);
				
				// Printing and deleting start disabled, and both detail panels start hidden, until
				// something is selected.
				this.mnuPrint.Enabled = false;
				this.tsbPrint.Enabled = false;
				this.tsbDelete.Enabled = false;
				
				this.pnlRecipeCalculationPanel1.Hide();
				this.pnlBuffetCalculationPanel1.Hide();
				
				this.LoadApplicationData();
				
				this.IsFormLoading = false;
				
				// Runs after the flag is cleared and the form is filled, so the license dialogs
				// appear over a complete window.
				this.CheckLicense();
				
				// Uses the CheckForUpdates value just loaded from the configuration file. The
				// check runs asynchronously, so loading finishes without waiting for it.
				if(Constants.USER_SETTINGS.CheckForUpdates)
				{
					Updater updater = new Updater(Constants.APPLICATION_VERSION, Constants.UPDATER_UPDATE_URL, true);
					updater.CheckForUpdatesAsync();
				}
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message, Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
			}
		}
		
		/// <summary>
		/// Reloads everything from disk and the database, in this order: settings, database check,
		/// schema update, pickers, trees, ingredients. It is called on form load and by
		/// SetDirtyAndReload.
		/// </summary>
		private void LoadApplicationData()
		{
			// Drops the old ingredient list first. Anything that reads IngredientList before the
			// refill below gets an empty list, not stale data.
			this.IngredientList = null;
			
			Cursor.Current = Cursors.WaitCursor;
			
			try
			{
				UserSettingsBackend userSettingsBackend = new UserSettingsBackend(Constants.CONFIGURATION_FILE);
				// Replaces the global USER_SETTINGS on every call, so a reload picks up settings
				// saved since the last load.
				Constants.USER_SETTINGS = userSettingsBackend.GetAllUserSettings();
				// When no database path is set, the default file under DATA_PATH is chosen and
				// saved back, so the next start uses it without repeating this step.
				if(String.IsNullOrEmpty(Constants.USER_SETTINGS.DatabasePath))
				{
					Constants.USER_SETTINGS.DatabasePath = Path.Combine(Constants.DATA_PATH, "database.db3");
					userSettingsBackend.Save(Constants.USER_SETTINGS);
				}
				// A missing database file stops the load before the schema update or any backend
				// read runs. The message ends with the path that was tried.
				if(!File.Exists(Constants.USER_SETTINGS.DatabasePath))
				{
					throw new Exception("Fehler beim Laden der Datenbank:"+Environment.NewLine+Environment.NewLine+Constants.USER_SETTINGS.DatabasePath);
				}
				
				// The schema update must come before the backends below read tables, because they
				// expect the current layout.
				DatabaseSchemaUpdate dsu = new DatabaseSchemaUpdate();
				dsu.Execute();
				
				// Each picker is cleared before it is filled, so repeated reloads do not pile up
				// duplicate VAT entries. Each holds exactly the two values VAT1 and VAT2 from the
				// freshly loaded settings.
				this.cboRecipeCalculationVAT.Items.Clear();
				this.cboRecipeCalculationVAT.Items.Add(Constants.USER_SETTINGS.VAT1);
				this.cboRecipeCalculationVAT.Items.Add(Constants.USER_SETTINGS.VAT2);
				
				this.cboBuffetCalculationVAT.Items.Clear();
				this.cboBuffetCalculationVAT.Items.Add(Constants.USER_SETTINGS.VAT1);
				this.cboBuffetCalculationVAT.Items.Add(Constants.USER_SETTINGS.VAT2);
				
				this.BindComboBoxCourses();
				
				// Categories are fetched separately for each tree: recipe categories for the
				// recipe tree, buffet categories for the buffet tree.
				CategoryBackend categoryBackend = new CategoryBackend();
				List<Category> recipeCategoryList = categoryBackend.GetAll(Category.Recipe);
				List<Category> buffetCategoryList = categoryBackend.GetAll(Category.Buffet);
				
				RecipeCalculationBackend recipeCalculationBackend = new RecipeCalculationBackend();
				BuffetCalculationBackend buffetCalculationBackend = new BuffetCalculationBackend();
				
				List<RecipeCalculation> recipeCalculationList = recipeCalculationBackend.GetAll();
				List<BuffetCalculation> buffetCalculationList = buffetCalculationBackend.GetAll();
				
				this.FillRecipeCalculationTreeView(recipeCategoryList, recipeCalculationList);
				this.FillBuffetCalculationTreeView(buffetCategoryList, buffetCalculationList);

				IngredientBackend ingredientBackend = new IngredientBackend();
				this.IngredientList = ingredientBackend.GetAll();
				this.FillIngredientDataGridView();
			}
			catch(Exception ex)
			{
				// Callers get a new exception that carries only the original message; MainFormLoad
				// shows that message to the user.
				throw new Exception(ex.Message);
			}
			
			// Reached only when no exception occurred, so the dirty flag is cleared and the cursor
			// is reset only after a complete load.
			UnsetDirty();
			Cursor.Current = Cursors.Default;
		}
		
		void MainFormResize(object sender, EventArgs e)
		{
			RelocateControls();
		}
		
		/// <summary>
		/// Keeps the VAT and servings fields pinned to the right edge of their group boxes while Y
		/// stays unchanged. Labels go 122 pixels and inputs 52 pixels left of the box width.
		/// Example: groupBox1 is 400 wide, so the VAT label lands at x 278 and the picker at x 348.
		/// Runs on load and on every resize.
		/// </summary>
		private void RelocateControls()
		{
			lblRecipeCalculationVAT.Location = new Point(this.groupBox1.Width-122, lblRecipeCalculationVAT.Location.Y);
			cboRecipeCalculationVAT.Location = new Point(this.groupBox1.Width-52, cboRecipeCalculationVAT.Location.Y);
			lblRecipeCalculationServings.Location = new Point(this.groupBox1.Width-122, lblRecipeCalculationServings.Location.Y);
			txtRecipeCalculationServings.Location = new Point(this.groupBox1.Width-52, txtRecipeCalculationServings.Location.Y);
			
			lblBuffetCalculationVAT.Location = new Point(this.groupBox6.Width-122, lblBuffetCalculationVAT.Location.Y);
			cboBuffetCalculationVAT.Location = new Point(this.groupBox6.Width-52, cboBuffetCalculationVAT.Location.Y);
			lblBuffetCalculationServings.Location = new Point(this.groupBox6.Width-122, lblBuffetCalculationServings.Location.Y);
			txtBuffetCalculationServings.Location = new Point(this.groupBox6.Width-52, txtBuffetCalculationServings.Location.Y);
			txtBuffetCalculationRecipeServings.Location = new Point(this.groupBox6.Width-52, txtBuffetCalculationRecipeServings.Location.Y);
		}
		
		/// <summary>
		/// An invalid or missing license key offers the license dialog. If there is still no
		/// license afterwards, the evaluation period decides whether the program continues.
		/// </summary>
		private void CheckLicense()
		{
			EncryptedLicenseProvider lp = new EncryptedLicenseProvider();
			// The key and the license parameters come from the global settings. The result is
			// checked together with the stored license name, and a null result is treated below as
			// having no license.
			EncryptedLicense license = lp.ValidateLicenseKey(Constants.LICENSE_PARAMETERS, Constants.USER_SETTINGS.LicenseKey);

			if(!Util.IsValidLicense(license, Constants.USER_SETTINGS.LicenseName))
			{
				if(MessageBox.Show(this, "Sie benutzen momentan eine unregistrierte und nur zeitlich begrenzt lauffähige Demoversion!"+Environment.NewLine+Environment.NewLine+"Möchten Sie diese Demoversion jetzt in eine Vollversion umwandeln, indem Sie einen gültigen Lizenzschlüssel eingeben?", Constants.APPLICATION_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					View.LicenseForm licenseForm = new View.LicenseForm();
					licenseForm.ShowDialog(this);
					
					// Validates again with USER_SETTINGS.LicenseKey, so a new key counts only if
					// the dialog has stored it there.
					license = lp.ValidateLicenseKey(Constants.LICENSE_PARAMETERS, Constants.USER_SETTINGS.LicenseKey);
				}
				if(license == null)
				{
					EvaluationMonitor em = new RegistryEvaluationMonitor(Constants.APPLICATION_NAME+" "+Constants.APPLICATION_VERSION);
					// The demo ends after 14 days in use or when the monitor reports itself
					// invalid. Example: at 10 days the user is told 4 days remain. At exactly 14
					// days the message shows 0 days and the program still runs; at 15 it exits.
					if(em.DaysInUse > 14 || em.Invalid)
					{
						MessageBox.Show(this, "Ihre Demoversion ist abgelaufen! Bitte wenden Sie sich an:"+Environment.NewLine+Environment.NewLine+"Beispielfirma Vertrieb"+Environment.NewLine+"Musterweg 1"+Environment.NewLine+"12345 Musterstadt"+Environment.NewLine+Environment.NewLine+"Internet: http://www.vendor.example"+Environment.NewLine+"E-Mail: support@vendor.example"+Environment.NewLine+Environment.NewLine+"Das Programm wird jetzt beendet!", Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
						Application.Exit();
					}
					else
					{
						MessageBox.Show(this, String.Format("Es verbleiben Ihnen noch {0} Tage zum Testen der Software!", 14-em.DaysInUse), Constants.APPLICATION_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
		}
		
		#endregion
		
		#region RECIPECALCULATION

		/// <summary>
		/// Rebuilds the recipe tree as categories with their calculations beneath them. The node
		/// that was selected before the rebuild is selected again by matching the ID of its tagged
		/// object, because the new nodes carry newly loaded objects.
		/// </summary>
		private void FillRecipeCalculationTreeView(List<Category> categoryList, List<RecipeCalculation> recipeCalculationList)
		{
			RecipeCalculation recipeCalculation = null;
			
			Category category = null;
			
			TreeNode selectedNode = null;
			
			Cursor.Current = Cursors.WaitCursor;
			
			// An empty tree, as on the first load, has no selection to remember.
			if(this.tvRecipeCalculation.Nodes.Count > 0)
			{
				selectedNode = this.tvRecipeCalculation.SelectedNode;
				
				if(selectedNode != null)
				{
					if(selectedNode.Tag != null)
					{
						if(selectedNode.Tag.GetType() == typeof(RecipeCalculation))
						{
							recipeCalculation = (RecipeCalculation)selectedNode.Tag;
						}
						else if(selectedNode.Tag.GetType() == typeof(Category))
						{
							category = (Category)selectedNode.Tag;
						}
					}
				}
				// The variable is reused below to hold the new node to select, so the old node
				// must not be kept.
				selectedNode = null;
			}
			
			// Clearing removes every old node, so the selection can only be restored through the
			// ID matches below.
			this.tvRecipeCalculation.Nodes.Clear();
			
			TreeNode catNode = null;
			
			TreeNode recipeCalculationNode = null;
			
			foreach(Category cat in categoryList)
			{
				// Category nodes show the category description and carry the category itself as
				// their tag.
				catNode = new TreeNode(cat.Description);
				catNode.Tag = cat;
				
				if(category != null)
				{
					if(category.ID.Equals(cat.ID))
					{
						selectedNode = catNode;
					}
				}
				
				// Each calculation is filed under its own category ID. A calculation whose
				// category is not in categoryList is not shown. Category must be
				// non-null, or this throws.
				List<RecipeCalculation> rcList = recipeCalculationList.FindAll(p => p.Category.ID.Equals(cat.ID));
				
				foreach(RecipeCalculation rc in rcList)
				{
					// Calculation nodes show their recipe's description and carry the
					// RecipeCalculation as their tag, which IsRecipeCalculationVisible tests for.
					recipeCalculationNode = new TreeNode(rc.Recipe.Description);
					recipeCalculationNode.Tag = rc;
					
					// Only one of recipeCalculation and category was remembered, so at most one
					// kind of match can set selectedNode.
					if(recipeCalculation != null)
					{
						if(recipeCalculation.ID.Equals(rc.ID))
						{
							selectedNode = recipeCalculationNode;
						}
					}
					
					catNode.Nodes.Add(recipeCalculationNode);
				}
				this.tvRecipeCalculation.Nodes.Add(catNode);
			}
			// Sorts the nodes by text on both levels. Selection is restored through the node
			// reference, so the new order does not affect it.
			this.tvRecipeCalculation.Sort();
			
			// When nothing matches, for example because the remembered calculation was deleted, no
			// selection is set on the rebuilt tree.
			if(selectedNode != null)
			{
				this.tvRecipeCalculation.SelectedNode = selectedNode;
			}
			
			Cursor.Current = Cursors.Default;
		}
		#endregion
	}
}

using System;
using System.Data;
using System.Windows.Forms;

namespace KF.View
{
	public partial class InventoryForm : Form
	{
		private InventoryController inventoryController = null;
		private DataSet dsIngredients = null;
		
		public InventoryForm(InventoryController controller)
		{
			inventoryController = controller;
			InitializeComponent();
		}
		
		/// <summary>
		/// the ingredients with their counted quantity, table "Ingredients"
		/// </summary>
		public DataSet DsIngredients
		{
			get { return dsIngredients; }
			set
			{
				dsIngredients = value;
				dgvIngredients.DataSource = dsIngredients.Tables["Ingredients"];
			}
		}
		
		/// <summary>
		/// event method to load the form
		/// </summary>
		void InventoryFormLoad(object sender, EventArgs e)
		{
			this.Text = Constants.INVENTORY_FORM_DIALOG_TEXT;
			
			ToolTip t = new ToolTip();
			t.SetToolTip(this.btnSave, "Gezählte Mengen speichern");
			t.SetToolTip(this.btnPrint, "Inventurliste drucken");
			t.SetToolTip(this.btnCancel, "Fenster schließen");
		}
		
		/// <summary>
		/// Writes a pending cell edit into its row, so the row counts as changed and Worth is
		/// recalculated.
		/// </summary>
		private void EndEdit()
		{
			dgvIngredients.EndEdit();
			if (dgvIngredients.CurrentRow != null)
				((DataRowView) dgvIngredients.CurrentRow.DataBoundItem).EndEdit();
		}
		
		/// <summary>
		/// event method when a cell edit is finished
		/// </summary>
		void DgvIngredientsCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Worth follows the quantity at once, not only when the row is left.
			EndEdit();
		}
		
		/// <summary>
		/// event method when the typed quantity is no number
		/// </summary>
		void DgvIngredientsDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// As in the other forms, a non-number counts as 0.
			if (dgvIngredients.IsCurrentCellInEditMode)
			{
				dgvIngredients.EditingControl.Text = "0";
				this.BeginInvoke(new MethodInvoker(EndEdit));
			}
		}
		
		void BtnSaveClick(object sender, EventArgs e)
		{
			EndEdit();
			inventoryController.Save();
		}
		
		void BtnPrintClick(object sender, EventArgs e)
		{
			EndEdit();
			inventoryController.Print();
		}
		
		void BtnCancelClick(object sender, EventArgs e)
		{
			inventoryController.CloseDialog();
		}
	}
}

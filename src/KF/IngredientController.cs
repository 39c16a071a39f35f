namespace KF
{
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  using System.Windows.Forms;

  using log4net;

  using KF.Model;
  using KF.View;

  /// <summary>
  /// Implements the IngredientController.
  /// </summary>
  public class IngredientController
  {
    /// <summary>
    /// A log4net.LogManager object.
    /// </summary>
    private static readonly ILog log =
      LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// The IngredientForm to use.
    /// </summary>
    private IngredientForm ingredientForm = null;

    // The list of units.
    private List<Unit> unitList = null;

    /// <summary>
    ///  The embedded ingredient as its model.
    /// </summary>
    private Ingredient ingredient = null;

    /// <summary>
    /// Indicates whether something has changed in the controller.
    /// </summary>
    private bool isDirty = false;

    /// <summary>
    /// Initializes a new instance of the <see cref="IngredientController"/> class.
    /// </summary>
    public IngredientController()
    {
      ingredientForm = new IngredientForm(this);
    }

    /// <summary>
    /// Gets and sets the ingredient.
    /// </summary>
    /// <value>
    /// The ingredient.
    /// </value>
    public Ingredient Ingredient
    {
      get
      {
        return this.ingredient;
      }
      set
      {
        this.ingredient = value;
      }
    }

    /// <summary>
    /// Opens the dialog.
    /// </summary>
    public void OpenDialog()
    {
      ingredientForm.ShowDialog();
    }

    /// <summary>
    /// Opens the dialog.
    /// </summary>
    /// <param name="ingredient">The ingredient.</param>
    /// <returns>The ingredient.</returns>
    public Ingredient OpenDialog(Ingredient ingredient)
    {
      this.Ingredient = ingredient;
      this.FillForm();
      ingredientForm.ShowDialog();

      // The edited object is returned only on OK. On cancel the caller gets null. The fields
      // copied back through CloseDialog may still have changed the object.
      if (ingredientForm.DialogResult == DialogResult.OK)
      {
        return this.Ingredient;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Fills the controller's IngredientForm with data from the ingredient.
    /// </summary>
    public void FillForm()
    {
      ingredientForm.Description = Ingredient.Description;
      ingredientForm.Unit = Ingredient.Unit;
      ingredientForm.PurchasePricePerUnit = Ingredient.PurchasePricePerUnit;
      ingredientForm.PurchaseUnit = Ingredient.PurchaseUnit;
      ingredientForm.PurchasePrice = Ingredient.PurchasePrice;
      ingredientForm.ModifiedDate = Ingredient.Modified;
      ingredientForm.IngredientItemList = Ingredient.IngredientItems;
      ingredientForm.Ingredient = Ingredient;
    }

    /// <summary>
    /// Closes the dialog.
    /// </summary>
    public void CloseDialog()
    {
      // Update model
      this.SaveFormToObject();

      // Close Dialog
      ingredientForm.Close();
    }

    /// <summary>
    /// Saves the form to the object.
    /// </summary>
    private void SaveFormToObject()
    {
      // Form.Description must not be null, since Equals is called on it.
      if (!ingredientForm.Description.Equals(Ingredient.Description))
      {
        Ingredient.Description = ingredientForm.Description;
        this.SetDirty();
      }
      if (ingredientForm.Unit != null && !ingredientForm.Unit.Equals(Ingredient.Unit))
      {
        Ingredient.Unit = ingredientForm.Unit;
        this.SetDirty();
      }
      if (ingredientForm.PurchaseUnit != Ingredient.PurchaseUnit)
      {
        Ingredient.PurchaseUnit = ingredientForm.PurchaseUnit;
        this.SetDirty();
      }
      if (ingredientForm.PurchasePricePerUnit != Ingredient.PurchasePricePerUnit)
      {
        Ingredient.PurchasePricePerUnit = ingredientForm.PurchasePricePerUnit;
        this.SetDirty();
      }
    }

    /// <summary>
    /// Gets all units.
    /// </summary>
    /// <returns>All units.</returns>
    public List<Unit> GetAllUnits()
    {
      // Units are loaded once per controller and kept. Later changes in the database are not seen
      // by this dialog.
      UnitBackend unitBackend = new UnitBackend();
      if (unitList == null)
      {
        unitList = new List<Unit>();
        foreach (Unit unit in unitBackend.GetAll())
        {
          unitList.Add(unit);
        }
      }

      // A copy is returned, so callers can change their list without touching the cached one.
      return new List<Unit>(unitList.ToArray());
    }

    /// <summary>
    /// Gets or sets a value indicating whether the model has changes.
    /// </summary>
    /// <value>
    ///   <c>true</c> if the model has changes; otherwise <c>false</c>.
    /// </value>
    public bool IsDirty { get { return isDirty; } set { isDirty = value; } }

    /// <summary>
    /// Sets the isDirty flag for this controller.
    /// </summary>
    public void SetDirty()
    {
      this.isDirty = true;
    }
  }
}

/*
 * Reads, writes and soft-deletes ingredients and their nested ingredient items in a SQLite
 * database, logging errors through log4net. GetAll and GetByID read ingredient rows, resolve each
 * unit through UnitBackend, then read the live item rows and resolve each item's ingredient
 * through a further GetByID, so items come back fully nested. Saving goes from Save(ingredient)
 * into a TransactionScope and connection, through the HasChanged check, into DoSave. DoSave writes
 * the ingredient, copies its price into items that reference it, and writes changed items. The
 * list overload of Save uses GetParentIngredients to walk upward so containing ingredients are
 * saved too. Rows are marked with a Deleted flag rather than removed; the read methods log errors
 * and return null or partial results, while DoSave and Delete rethrow.
 */
namespace KF
{
  using System;
  using System.Collections.Generic;
  using System.Data.SQLite;
  using System.Reflection;
  using System.Transactions;

  using log4net;

  using KF.Model;

  /// <summary>
  /// This class provides the Controller with methods commonly
  /// used to encapsulate database access.
  /// </summary>
  public class IngredientBackend
  {
    /// <summary>
    /// A log4net.LogManager object.
    /// </summary>
    private static readonly ILog log =
      LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Initializes a new instance of the <see cref="IngredientBackend"/> class.
    /// </summary>
    public IngredientBackend()
    {

    }

    /// <summary>
    /// Gets all Ingredients
    /// </summary>
    /// <returns>A list containing all Ingredients</returns>
    public List<Ingredient> GetAll()
    {
      SQLiteConnection cn = null;
      SQLiteCommand cmd = null;
      SQLiteDataReader dr = null;
      IngredientBackend ingredientBackend = null;
      UnitBackend unitBackend = null;
      List<Ingredient> ingredientList = null;

      try
      {
        cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
        cn.Open();
        // Deleted is compared to '0', so only live rows are returned, sorted alphabetically by
        // description.
        cmd = new SQLiteCommand("SELECT * FROM ingredients WHERE Deleted = '0' ORDER BY Description ASC", cn);
        dr = cmd.ExecuteReader();
        // FieldCount counts columns, not rows, so this holds even for an empty table, and the
        // caller then gets an empty list rather than null.
        if (dr.FieldCount > 0)
        {
          // This second IngredientBackend resolves each item's ingredient in the second pass
          // below.
          ingredientBackend = new IngredientBackend();
          unitBackend = new UnitBackend();
          ingredientList = new List<Ingredient>();

          while (dr.Read())
          {
            // Each row has its own try. A row that fails to read, or whose unit cannot be found,
            // is logged and skipped, and the remaining rows still load.
            try
            {
              Ingredient ingredient = new Ingredient();

              ingredient.ID = dr.GetInt32(dr.GetOrdinal("ID"));
              ingredient.Description = dr.GetString(dr.GetOrdinal("Description"));
              ingredient.PurchasePricePerUnit = dr.GetDouble(dr.GetOrdinal("PurchasePricePerUnit"));
              ingredient.PurchaseUnit = dr.GetDouble(dr.GetOrdinal("PurchaseUnit"));
              // UnitBackend.GetByID is called once per row; a null result is turned into an
              // exception, so the ingredient is dropped instead of being returned without a unit.
              Unit unit = unitBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Unit_ID")));

              if (unit != null)
              {
                ingredient.Unit = unit;
              }
              else
              {
                throw new Exception(string.Format("Unit is null for Ingredient with ID {0}.", ingredient.ID));
              }

              ingredient.Quantity = dr.GetDouble(dr.GetOrdinal("Quantity"));
              ingredient.Created = dr.GetDateTime(dr.GetOrdinal("Created"));
              ingredient.Modified = dr.GetDateTime(dr.GetOrdinal("Modified"));
              ingredient.IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted"));
              // Cleared because the object matches the database; Save(Ingredient,
              // SQLiteConnection) writes only when this flag is true.
              ingredient.HasChanged = false;

              ingredientList.Add(ingredient);
            }
            catch (Exception exc)
            {
              log.Error("Caught the following exception: ", exc);
            }
          }
          // The first reader is closed before the same command is reused for the item queries.
          dr.Close();

          if (ingredientList != null)
          {
            // Second pass: each loaded ingredient gets its live items from a query keyed by
            // Parent_Ingredient_ID, ordered by item ID.
            foreach (Ingredient ingredient in ingredientList)
            {
              cmd.CommandText = "SELECT * FROM ingredientItems WHERE Deleted = '0' AND Parent_Ingredient_ID = @Parent_Ingredient_ID ORDER BY ID ASC";
              // Cleared on every pass so only the current ingredient's ID is bound.
              cmd.Parameters.Clear();
              cmd.Parameters.AddWithValue("@Parent_Ingredient_ID", ingredient.ID);
              dr = cmd.ExecuteReader();
              if (dr.FieldCount > 0)
              {
                while (dr.Read())
                {
                  try
                  {
                    IngredientItem ingredientItem = new IngredientItem();
                    ingredientItem.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                    ingredientItem.Loss = dr.GetInt32(dr.GetOrdinal("Loss"));
                    ingredientItem.PurchasePrice = dr.GetDouble(dr.GetOrdinal("PurchasePrice"));
                    ingredientItem.Quantity = dr.GetDouble(dr.GetOrdinal("Quantity"));

                    // GetByID also loads that ingredient's own items, so nesting is resolved to
                    // full depth, and each lookup opens another connection. Example: pizza has an
                    // item for dough, GetByID(dough) loads dough with its flour item, which in
                    // turn calls GetByID(flour).
                    Ingredient ing = ingredientBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Ingredient_ID")));

                    if (ing != null)
                    {
                      ingredientItem.Ingredient = ing;
                    }
                    else
                    {
                      // GetByID returns null for a missing or soft-deleted ingredient; throwing
                      // here drops only this item through the inner catch, and the parent
                      // ingredient is kept.
                      throw new Exception(string.Format("Ingredient is null for IngredientItem with ID {0}.", ingredientItem.ID));
                    }

                    ingredientItem.Created = dr.GetDateTime(dr.GetOrdinal("Created"));
                    ingredientItem.Modified = dr.GetDateTime(dr.GetOrdinal("Modified"));
                    ingredientItem.IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted"));
                    ingredientItem.HasChanged = false;

                    ingredient.IngredientItems.Add(ingredientItem);
                  }
                  catch (Exception exc)
                  {
                    log.Error("Caught the following exception: ", exc);
                  }
                }
                dr.Close();
              }

              // Cleared again after the items are attached, so a freshly loaded ingredient reads
              // as unchanged.
              ingredient.HasChanged = false;
            }
          }
        }
      }
      catch (Exception exc)
      {
        // Failures outside the per-row catches, such as opening the connection or running a query,
        // are logged and not rethrown.
        log.Error("Caught the following exception: ", exc);
      }
      finally
      {
        if (cn != null && cn.State == System.Data.ConnectionState.Open)
        {
          cn.Close();
        }
      }

      return ingredientList;
    }

    /// <summary>
    /// Gets the ingredient with the specified ID.
    /// </summary>
    /// <param name="id">The ID of the ingredient to get.</param>
    /// <returns>The ingredient with the given ID, if it is found, null otherwise.</returns>
    public Ingredient GetByID(int id)
    {
      // ingredient remains null when no live row has this ID, when the row fails to read, or when
      // an error occurs. Callers in this class treat null as not found.
      SQLiteConnection cn = null;
      SQLiteCommand cmd = null;
      SQLiteDataReader dr = null;
      IngredientBackend ingredientBackend = null;
      UnitBackend unitBackend = null;
      Ingredient ingredient = null;

      try
      {
        cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
        cn.Open();
        // Because of the Deleted filter, a soft-deleted ingredient is reported as not found.
        cmd = new SQLiteCommand("SELECT * FROM ingredients WHERE Deleted = '0' AND ID = @ID", cn);
        cmd.Parameters.AddWithValue("@ID", id);
        dr = cmd.ExecuteReader();
        if (dr.FieldCount > 0)
        {
          ingredientBackend = new IngredientBackend();
          unitBackend = new UnitBackend();
          // ID is the key, so at most one row is expected. If a row cannot be read, the error is
          // logged and null is returned.
          while (dr.Read())
          {
            try
            {
              ingredient = new Ingredient();

              ingredient.ID = dr.GetInt32(dr.GetOrdinal("ID"));
              ingredient.Description = dr.GetString(dr.GetOrdinal("Description"));
              ingredient.PurchasePricePerUnit = dr.GetDouble(dr.GetOrdinal("PurchasePricePerUnit"));
              ingredient.PurchaseUnit = dr.GetDouble(dr.GetOrdinal("PurchaseUnit"));
              Unit unit = unitBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Unit_ID")));

              if (unit != null)
              {
                ingredient.Unit = unit;
              }
              else
              {
                throw new Exception(string.Format("Unit is null for Ingredient with ID {0}.", ingredient.ID));
              }

              ingredient.Quantity = dr.GetDouble(dr.GetOrdinal("Quantity"));
              ingredient.Created = dr.GetDateTime(dr.GetOrdinal("Created"));
              ingredient.Modified = dr.GetDateTime(dr.GetOrdinal("Modified"));
              ingredient.IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted"));
              ingredient.HasChanged = false;
            }
            catch (Exception exc)
            {
              log.Error("Caught the following exception: ", exc);
              // Reset so that a half-filled object is never returned.
              ingredient = null;
            }
          }
          dr.Close();

          // Items are loaded only if the ingredient row was read successfully.
          if (ingredient != null)
          {
            cmd.CommandText = "SELECT * FROM ingredientItems WHERE Deleted = '0' AND Parent_Ingredient_ID = @Parent_Ingredient_ID ORDER BY ID ASC";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@Parent_Ingredient_ID", ingredient.ID);
            dr = cmd.ExecuteReader();
            if (dr.FieldCount > 0)
            {
              while (dr.Read())
              {
                try
                {
                  IngredientItem ingredientItem = new IngredientItem();

                  ingredientItem.ID = dr.GetInt32(dr.GetOrdinal("ID"));
                  ingredientItem.Loss = dr.GetInt32(dr.GetOrdinal("Loss"));
                  ingredientItem.PurchasePrice = dr.GetDouble(dr.GetOrdinal("PurchasePrice"));
                  ingredientItem.Quantity = dr.GetDouble(dr.GetOrdinal("Quantity"));

                  // Recursive load, the same as in GetAll: the item's ingredient arrives with its
                  // own items already attached.
                  Ingredient ing = ingredientBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Ingredient_ID")));

                  if (ing != null)
                  {
                    ingredientItem.Ingredient = ing;
                  }
                  else
                  {
                    throw new Exception(string.Format("Ingredient is null for IngredientItem with ID {0}.", ingredientItem.ID));
                  }

                  ingredientItem.Created = dr.GetDateTime(dr.GetOrdinal("Created"));
                  ingredientItem.Modified = dr.GetDateTime(dr.GetOrdinal("Modified"));
                  ingredientItem.IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted"));
                  ingredientItem.HasChanged = false;

                  ingredient.IngredientItems.Add(ingredientItem);
                }
                catch (Exception exc)
                {
                  // A failing item is logged and left out; the ingredient is still returned
                  // without it.
                  log.Error("Caught the following exception: ", exc);
                }
              }

              ingredient.HasChanged = false;
            }
          }

          dr.Close();
        }
      }
      catch (Exception exc)
      {
        log.Error("Caught the following exception: ", exc);
      }
      finally
      {
        if (cn != null && cn.State == System.Data.ConnectionState.Open)
        {
          cn.Close();
        }
      }

      return ingredient;
    }

    /// <summary>
    /// Save an ingredient to a nested list containing all parent ingredients.
    /// </summary>
    /// <param name="ingredient">The ingredient to be saved.</param>
    /// <param name="nestedIngredientList">The list containing all nested ingredients.</param>
    /// <returns>A list containing all parent ingredients.</returns>
    public List<Ingredient> Save(Ingredient ingredient, List<Ingredient> nestedIngredientList)
    {
      // Passes a change up the tree. The ingredient is saved, then every ingredient that uses it
      // as an item is saved in turn. Example: saving flour also saves a dough that lists flour,
      // and then a pizza that lists that dough. The list gathers every ingredient visited, in save
      // order. Null input returns the list unchanged. Each one is written, since a user loaded by
      // GetParentIngredients is unchanged in memory while its price has changed.
      if (ingredient != null && nestedIngredientList != null)
      {
        // Forced to true so the write in Save(Ingredient, SQLiteConnection) is never skipped for
        // any ingredient in the chain.
        ingredient.HasChanged = true;
        ingredient = Save(ingredient);
        nestedIngredientList.Add(ingredient);
        // Parents are looked up by the ID of the ingredient returned by Save. For a new
        // ingredient, that is the ID assigned during DoSave.
        List<Ingredient> parentIngredients = GetParentIngredients(ingredient.ID);
        if (parentIngredients != null && parentIngredients.Count > 0)
        {
          foreach (Ingredient parentIngredient in parentIngredients)
          {
            Save(parentIngredient, nestedIngredientList);
          }
        }
      }

      return nestedIngredientList;
    }

    /// <summary>
    /// Saves the specified ingredient.
    /// </summary>
    /// <param name="ingredient">The ingredient to be saved.</param>
    /// <returns>The saved ingredient.</returns>
    public Ingredient Save(Ingredient ingredient)
    {
      // Complete is reached only if DoSave returns normally. An exception leaves the scope
      // uncompleted, and it is disposed without being committed.
      using (TransactionScope scope = new TransactionScope())
      {
        using (SQLiteConnection cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING))
        {
          // A newly constructed connection starts closed, so this opens it every time.
          if (cn.State == System.Data.ConnectionState.Closed)
          {
            cn.Open();
          }
          // Passes the open connection so that the ingredient and all of its item writes go
          // through one connection inside the scope.
          ingredient = Save(ingredient, cn);
        scope.Complete();
        }
      }
      return ingredient;
    }

    /// <summary>
    /// Saves the specified ingredient.
    /// </summary>
    /// <param name="ingredient">The ingredient to be saved.</param>
    /// <param name="cn">An open database connection.</param>
    /// <returns>The saved ingredient.</returns>
    public Ingredient Save(Ingredient ingredient, SQLiteConnection cn)
    {
      // A null or unchanged ingredient is returned as it is, and the database is not touched.
      if (ingredient != null && ingredient.HasChanged)
      {
        ingredient = DoSave(ingredient, cn);
      }
      return ingredient;
    }

    /// <summary>
    /// Saves the specified ingredient.
    /// </summary>
    /// <param name="ingredient">The ingredient to be saved.</param>
    /// <param name="cn">An open database connection.</param>
    /// <returns>The saved ingredient.</returns>
    public Ingredient DoSave(Ingredient ingredient, SQLiteConnection cn)
    {
      SQLiteCommand cmd = null;

      try
      {
        // Accepts a closed connection from the caller and opens it here.
        if (cn.State == System.Data.ConnectionState.Closed)
        {
          cn.Open();
        }

        cmd = cn.CreateCommand();

        // IsPersistent chooses between an UPDATE by ID and an INSERT; the same choice is made for
        // each item below.
        if (ingredient.IsPersistent)
        {
          cmd.CommandText = "UPDATE ingredients SET Description = @Description, Unit_ID = @Unit_ID, PurchaseUnit = @PurchaseUnit, PurchasePricePerUnit = @PurchasePricePerUnit, Quantity = @Quantity, Modified = @Modified, Deleted = @Deleted WHERE ID = @ID";
        }
        else
        {
          cmd.CommandText = "INSERT INTO ingredients (ID, Description, Unit_ID, PurchaseUnit, PurchasePricePerUnit, Quantity, Created, Modified, Deleted) VALUES (@ID, @Description, @Unit_ID, @PurchaseUnit, @PurchasePricePerUnit, @Quantity, @Created, @Modified, @Deleted)";
        }

        // An ID of 0 means the ingredient has no key yet, so NULL is bound, and the stored ID is
        // read back after the insert.
        if (ingredient.ID != 0)
        {
          cmd.Parameters.AddWithValue("@ID", ingredient.ID);
        }
        else
        {
          cmd.Parameters.AddWithValue("@ID", DBNull.Value);
        }

        cmd.Parameters.AddWithValue("@Description", ingredient.Description);
        cmd.Parameters.AddWithValue("@PurchaseUnit", ingredient.PurchaseUnit);
        cmd.Parameters.AddWithValue("@PurchasePricePerUnit", ingredient.PurchasePricePerUnit);
        cmd.Parameters.AddWithValue("@Quantity", ingredient.Quantity);
        // @Created is bound on updates as well, but the UPDATE text has no @Created, so only
        // inserts store a creation time.
        cmd.Parameters.AddWithValue("@Created", DateTime.Now);
        cmd.Parameters.AddWithValue("@Modified", DateTime.Now);
        cmd.Parameters.AddWithValue("@Deleted", ingredient.IsDeleted);

        if (ingredient.Unit != null)
        {
          cmd.Parameters.AddWithValue("@Unit_ID", ingredient.Unit.ID);
        }
        else
        {
          cmd.Parameters.AddWithValue("@Unit_ID", DBNull.Value);
        }

        cmd.ExecuteNonQuery();

        // After a persistent ingredient is updated, its PurchasePrice is copied into every live
        // recipe item and ingredient item that refers to it, so the prices stored on those items
        // follow the ingredient.
        if (ingredient.IsPersistent)
        {
          cmd.CommandText = "UPDATE recipeItems SET PurchasePrice = @PurchasePrice, Modified = @Modified WHERE Ingredient_ID = @Ingredient_ID AND Deleted = '0'";
          cmd.Parameters.AddWithValue("@PurchasePrice", ingredient.PurchasePrice);
          cmd.Parameters.AddWithValue("@Modified", DateTime.Now);
          cmd.Parameters.AddWithValue("@Ingredient_ID", ingredient.ID);
          cmd.ExecuteNonQuery();

          cmd.CommandText = "UPDATE ingredientItems SET PurchasePrice = @PurchasePrice, Modified = @Modified WHERE Ingredient_ID = @Ingredient_ID AND Deleted = '0'";
          cmd.Parameters.AddWithValue("@PurchasePrice", ingredient.PurchasePrice);
          cmd.Parameters.AddWithValue("@Modified", DateTime.Now);
          cmd.Parameters.AddWithValue("@Ingredient_ID", ingredient.ID);
          cmd.ExecuteNonQuery();
        }

        if (!ingredient.IsPersistent)
        {
          // For an inserted row, the ID is read back through last_insert_rowid() on this same
          // connection. It is stored on the object so the items below get the correct
          // Parent_Ingredient_ID.
          cmd.CommandText = "SELECT ID FROM ingredients WHERE ROWID = last_insert_rowid()";
          ingredient.ID = int.Parse(cmd.ExecuteScalar().ToString());
        }

        // Only items whose HasChanged flag is set are written; unchanged items cost no statement.
        foreach (IngredientItem ingredientItem in ingredient.IngredientItems)
        {
          if (ingredientItem.HasChanged)
          {
            if (ingredientItem.IsPersistent)
            {
              cmd.CommandText = "UPDATE ingredientItems SET Parent_Ingredient_ID = @Parent_Ingredient_ID, Ingredient_ID = @Ingredient_ID, PurchasePrice = @PurchasePrice, Quantity = @Quantity, Loss = @Loss, Modified = @Modified, Deleted = @Deleted WHERE ID = @ID";
            }
            else
            {
              cmd.CommandText = "INSERT INTO ingredientItems (ID, Parent_Ingredient_ID, Ingredient_ID, PurchasePrice, Quantity, Loss, Created, Modified, Deleted) VALUES (@ID, @Parent_Ingredient_ID, @Ingredient_ID, @PurchasePrice, @Quantity, @Loss, @Created, @Modified, @Deleted)";
            }

            if (ingredientItem.ID != 0)
            {
              cmd.Parameters.AddWithValue("@ID", ingredientItem.ID);
            }
            else
            {
              cmd.Parameters.AddWithValue("@ID", DBNull.Value);
            }

            if (ingredient != null)
            {
              cmd.Parameters.AddWithValue("@Parent_Ingredient_ID", ingredient.ID);
            }
            else
            {
              cmd.Parameters.AddWithValue("@Parent_Ingredient_ID", DBNull.Value);
            }

            if (ingredientItem.Ingredient != null)
            {
              cmd.Parameters.AddWithValue("@Ingredient_ID", ingredientItem.Ingredient.ID);
            }
            else
            {
              cmd.Parameters.AddWithValue("@Ingredient_ID", DBNull.Value);
            }

            cmd.Parameters.AddWithValue("@PurchasePrice", ingredientItem.PurchasePrice);
            cmd.Parameters.AddWithValue("@Quantity", ingredientItem.Quantity);
            cmd.Parameters.AddWithValue("@Loss", ingredientItem.Loss);
            cmd.Parameters.AddWithValue("@Created", DateTime.Now);
            cmd.Parameters.AddWithValue("@Modified", DateTime.Now);
            cmd.Parameters.AddWithValue("@Deleted", ingredientItem.IsDeleted);
            cmd.ExecuteNonQuery();

            // A new item's ID is read back in the same way as the ingredient's.
            if (!ingredientItem.IsPersistent)
            {
              cmd.CommandText = "SELECT ID FROM ingredientItems WHERE ROWID = last_insert_rowid()";
              ingredientItem.ID = int.Parse(cmd.ExecuteScalar().ToString());
            }

            // Cleared so that saving the item again does nothing until it changes once more.
            ingredientItem.HasChanged = false;
          }
        }

        // After writing, items flagged as deleted are removed from the in-memory list, because
        // their rows now carry Deleted and the reads above filter them out.
        ingredient.IngredientItems.RemoveAll(ii => ii.IsDeleted);

        // Cleared last, once the ingredient and its items have been written.
        ingredient.HasChanged = false;
      }
      catch (Exception exc)
      {
        // Logged and rethrown, so Save(ingredient) never calls Complete on its TransactionScope.
        log.Error("Caught the following exception: ", exc);
        throw;
      }

      return ingredient;
    }

    /// <summary>
    /// Gets the parent ingredients.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <returns>The ingredients that hold the ingredient with the specified id as an item.</returns>
    public List<Ingredient> GetParentIngredients(int id)
    {
      SQLiteConnection cn = null;
      SQLiteCommand cmd = null;
      SQLiteDataReader dr = null;
      IngredientBackend ingredientBackend = null;
      // Returns null on error, and an empty list when no ingredient contains this one.
      List<Ingredient> ingredients = null;

      try
      {
        cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
        cn.Open();
        // Finds every ingredient that has an item row whose Ingredient_ID equals id, with one
        // result row per matching item. Because the WHERE condition is on ingredientItems, rows
        // without a match are dropped.
        cmd = new SQLiteCommand("SELECT ingredients.ID FROM ingredients ingredients " +
          "LEFT JOIN ingredientItems ingredientItems ON (ingredients.ID = ingredientItems.Parent_Ingredient_ID) " +
          "WHERE ingredientItems.Ingredient_ID = @Ingredient_ID", cn);
        cmd.Parameters.AddWithValue("@Ingredient_ID", id);
        dr = cmd.ExecuteReader();
        if (dr.FieldCount > 0)
        {
          ingredientBackend = new IngredientBackend();

          ingredients = new List<Ingredient>();

          while (dr.Read())
          {
            // Each parent is loaded in full through GetByID on its own connection. A parent that
            // GetByID cannot return, such as a soft-deleted one, is added as null, which
            // Save(Ingredient, List) then passes over.
            Ingredient ingredient = ingredientBackend.GetByID(dr.GetInt32(dr.GetOrdinal("ID")));

            ingredients.Add(ingredient);
          }
        }
        dr.Close();
      }
      catch (Exception exc)
      {
        log.Error("Caught the following exception: ", exc);
      }
      finally
      {
        if (cn != null && cn.State == System.Data.ConnectionState.Open)
        {
          cn.Close();
        }
      }
      return ingredients;
    }

    /// <summary>
    /// Deletes the specified ingredient.
    /// </summary>
    /// <param name="ingredient">The ingredient to be deleted.</param>
    /// <returns>The deleted ingredient.</returns>
    public Ingredient Delete(ref Ingredient ingredient)
    {
      // Soft delete: the ingredient row and all of its live child item rows get Deleted set in one
      // transaction. The object passed in is returned without its fields being changed. Items in
      // other ingredients or recipes that use this ingredient are left untouched;
      // IsIngredientInUse counts those.
      SQLiteConnection cn = null;
      SQLiteTransaction tx = null;
      SQLiteCommand cmd = null;

      try
      {
        cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
        cn.Open();
        tx = cn.BeginTransaction();
        cmd = cn.CreateCommand();

        cmd.CommandText = "UPDATE ingredients SET Deleted = @Deleted, Modified = @Modified WHERE ID = @ID";
        cmd.Parameters.AddWithValue("@ID", ingredient.ID);
        cmd.Parameters.AddWithValue("@Modified", DateTime.Now);
        cmd.Parameters.AddWithValue("@Deleted", true);
        cmd.ExecuteNonQuery();

        // Parameters from the first statement are still bound; the values for this statement are
        // added on top.
        cmd.CommandText = "UPDATE ingredientItems SET Deleted = @Deleted, Modified = @Modified WHERE Deleted = '0' AND Parent_Ingredient_ID = @Parent_Ingredient_ID";
        cmd.Parameters.AddWithValue("@Parent_Ingredient_ID", ingredient.ID);
        cmd.Parameters.AddWithValue("@Modified", DateTime.Now);
        cmd.Parameters.AddWithValue("@Deleted", true);
        cmd.ExecuteNonQuery();

        // Commit makes both updates take effect together.
        tx.Commit();
      }
      catch (Exception exc)
      {
        log.Error("Caught the following exception: ", exc);
        // If the connection could not be opened, tx is still null and there is nothing to undo.
        if (tx != null)
        {
          tx.Rollback();
        }
        // Rethrown after the rollback so the caller sees that the delete failed.
        throw;
      }
      finally
      {
        if (cn != null && cn.State == System.Data.ConnectionState.Open)
        {
          cn.Close();
        }
      }

      return ingredient;
    }

    /// <summary>
    /// Determines whether the ingredient is used.
    /// </summary>
    /// <param name="id">The id.</param>
    /// <returns>True if the ingredient is used, false otherwise.</returns>
    public bool IsIngredientInUse(int id)
    {
      SQLiteConnection cn = null;
      SQLiteCommand cmd = null;
      // Starts as true, so a failed connection or query reports the ingredient as in use.
      bool isUsed = true;

      try
      {
        cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
        cn.Open();
        cmd = cn.CreateCommand();
        // Bound once and reused by both count queries.
        cmd.Parameters.AddWithValue("@Ingredient_ID", id);

        cmd.CommandText = "SELECT COUNT(*) FROM recipeItems WHERE Deleted = '0' AND Ingredient_ID = @Ingredient_ID";
        int recipeItemCount;
        // A result that cannot be parsed counts as 1, which means in use.
        if (!int.TryParse(cmd.ExecuteScalar().ToString(), out recipeItemCount))
        {
          recipeItemCount = 1;
        }

        cmd.CommandText = "SELECT COUNT(*) FROM ingredientItems WHERE Deleted = '0' AND Ingredient_ID = @Ingredient_ID";
        int ingredientItemCount;
        if (!int.TryParse(cmd.ExecuteScalar().ToString(), out ingredientItemCount))
        {
          ingredientItemCount = 1;
        }

        // The ingredient counts as unused only when both counts are zero. Example: 0 recipe items
        // and 2 ingredient items leaves isUsed true.
        if (recipeItemCount == 0 && ingredientItemCount == 0)
        {
          isUsed = false;
        }
      }
      catch (Exception exc)
      {
        log.Error("Caught the following exception: ", exc);
      }
      finally
      {
        if (cn != null && cn.State == System.Data.ConnectionState.Open)
        {
          cn.Close();
        }
      }

      return isUsed;
    }

    /// <summary>
    /// Determines whether the ingredient is used.
    /// </summary>
    /// <param name="ingredient">The ingredient.</param>
    /// <returns>True if the ingredient is used, false otherwise.</returns>
    public bool IsIngredientInUse(Ingredient ingredient)
    {
      // A null ingredient is reported as in use, and the database is not queried.
      bool isUsed = true;

      if (ingredient != null)
      {
        isUsed = IsIngredientInUse(ingredient.ID);
      }

      return isUsed;
    }
  }
}

/*
 * Reads, writes and soft-deletes buffet calculation rows in a SQLite database, using one
 * connection per public call. The three queries leave out rows whose deleted flag is set. They
 * build each object by loading its buffet and category through BuffetBackend and CategoryBackend,
 * and skip any row whose parts fail to load. Save opens a connection inside a TransactionScope and
 * passes it to the two-argument overload, which saves a changed buffet first and then inserts or
 * updates the calculation row. Delete marks the calculation, its buffet, the buffet's recipes and
 * their items as deleted inside one SQLiteTransaction.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Transactions;
using System.Reflection;
using System.Collections.Generic;
using log4net;
using KF.Model;

namespace KF
{
  /// <summary>
  /// Keeps no instance state apart from the static logger. Each method opens its own connection
  /// from Constants.DATABASE_CONNECTION_STRING unless one is passed in, so an instance can be
  /// created wherever it is needed, as this class does with the other backends.
  /// </summary>
  public class BuffetCalculationBackend
  {
    #region Logger
    /// <summary>
    /// One logger for the whole class, named after the declaring type. Every caught exception in
    /// this file is written here; those of Save and Delete are then rethrown.
    /// </summary>
    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    public BuffetCalculationBackend () {}

    #region Queries

    /// <summary>
    /// Obtener todos los objetos.
    /// </summary>
    /// <returns>Listado de objetos.</returns>
    public List<BuffetCalculation> GetAll ()
    {
      // Returns null rather than an empty list when opening, querying or reading fails before the
      // list is created. Once the list exists, rows that fail to map are logged and left out, so
      // the list can be shorter than the number of matching rows.
      SQLiteConnection cn = null;
      List<BuffetCalculation> items = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();
        
        // Rows are ordered by ID ascending, and soft-deleted rows are excluded by comparing the
        // deleted column to '0'.
        SQLiteCommand cm = new SQLiteCommand ("SELECT * FROM buffetCalculations" + 
                                              " WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' ORDER BY " + Constants.DATABASE_COLUMN_ID + " ASC", cn);
        SQLiteDataReader dr = cm.ExecuteReader();

        // FieldCount counts the columns of the result, not its rows, so a table with no matching
        // rows still produces an empty list here.
        if (dr.FieldCount > 0)
        {
          // One backend of each kind is reused for every row. CategoryBackend.GetByID opens a
          // separate connection on each call while this reader stays open.
          BuffetBackend buffetBackend = new BuffetBackend();
          CategoryBackend categoryBackend = new CategoryBackend();
          items = new List<BuffetCalculation>();
          while (dr.Read())
          {
            try
            {
              // A missing buffet or category, such as a category marked deleted that
              // CategoryBackend.GetByID does not return, is turned into an exception. The inner
              // catch then skips this calculation instead of building it with a null part.
              Buffet buffet = buffetBackend.GetByID (dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_BUFFET_ID)));
              if (buffet == null) { throw new Exception (String.Format ("Buffet is null for BuffetCalculation with ID {0}.", dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID)))); }
              Category category = categoryBackend.GetByID (dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_CATEGORY_ID)));
              if (category == null) { throw new Exception (String.Format ("Category is null for BuffetCalculation with ID {0}.", dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID)))); }

              // The buffet goes into the constructor, and the remaining fields are copied straight
              // from the columns of the current row.
              BuffetCalculation item = new BuffetCalculation (buffet);
              item.ID = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID));
              item.Category = category;
              item.SalesPrice1 = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_SALES_PRICE_1));
              item.SalesPrice2 = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_SALES_PRICE_2));
              item.Multiplicator = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_MULTIPLICATOR));
              item.VAT = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_VAT));
              item.Created = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_CREATED));
              item.Modified = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_MODIFIED));
              item.IsDeleted = dr.GetBoolean (dr.GetOrdinal (Constants.DATABASE_COLUMN_DELETED));
              // Cleared last so the loaded object starts as unchanged, and Save(item, cn) will not
              // write it back until HasChanged is set again.
              item.HasChanged = false;

              items.Add (item);
            }
            catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); }
          }
          
          dr.Close ();
        }
      }
      catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); }
      finally {
        // The connection is closed whether or not an exception occurred; a connection that never
        // opened is left alone.
        if (cn != null && cn.State == ConnectionState.Open) {
          cn.Close ();
        }
      }
      return items;
    }

    /// <summary>
    /// Obtener un determinado objeto según su ID.
    /// </summary>
    /// <param name="id">ID del objeto a recuperar.</param>
    /// <returns>Objeto recuperado de la base datos.</returns>
    public BuffetCalculation GetByID (int id)
    {
      // Returns null when no undeleted row has this ID, when the buffet or category cannot be
      // loaded, or on any error, which is only logged.
      SQLiteConnection cn = null;
      BuffetCalculation item = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();
        
        // The integer id is written into the SQL text as a quoted literal. If several rows
        // matched, each would overwrite item, and the last one that maps would be returned.
        SQLiteCommand cm = new SQLiteCommand ("SELECT * FROM buffetCalculations" + 
                                              " WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' AND " + Constants.DATABASE_COLUMN_ID + " = '" + id + "'", cn);
        SQLiteDataReader dr = cm.ExecuteReader();

        if (dr.FieldCount > 0)
        {
          BuffetBackend buffetBackend = new BuffetBackend();
          CategoryBackend categoryBackend = new CategoryBackend();
          while (dr.Read ())
          {
            try
            {
              // Same lookups and null checks as GetAll. A failure here leaves item as it was
              // before this row, which is null for the first row.
              Buffet buffet = buffetBackend.GetByID (dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_BUFFET_ID)));
              if (buffet == null) { throw new Exception (String.Format ("Buffet is null for BuffetCalculation with ID {0}.", dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID)))); }
              Category category = categoryBackend.GetByID (dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_CATEGORY_ID)));
              if (category == null) { throw new Exception (String.Format ("Category is null for BuffetCalculation with ID {0}.", dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID)))); }

              item = new BuffetCalculation (buffet);
              item.ID = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID));
              item.Category = category;
              item.SalesPrice1 = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_SALES_PRICE_1));
              item.SalesPrice2 = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_SALES_PRICE_2));
              item.Multiplicator = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_MULTIPLICATOR));
              item.VAT = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_VAT));
              item.Created = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_CREATED));
              item.Modified = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_MODIFIED));
              item.IsDeleted = dr.GetBoolean (dr.GetOrdinal (Constants.DATABASE_COLUMN_DELETED));
              // Cleared after the assignments so the loaded object is seen as unchanged by Save.
              item.HasChanged = false;
            }
            catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); }
          }
          
          dr.Close ();
        }
      }
      catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); }
      finally {
        // Closes the connection on every path once it has been opened.
        if (cn != null && cn.State == ConnectionState.Open) {
          cn.Close ();
        }
      }
      return item;
    }
    
    /// <summary>
    /// Obtener un determinado objeto según el ID de la receta.
    /// </summary>
    /// <param name="id">ID de la receta.</param>
    /// <returns>Objeto recuperado de la base datos.</returns>
    public BuffetCalculation GetByRecipeID (int id)
    {
      // Finds a calculation whose buffet is linked to the given recipe through buffetsToRecipes.
      // Returns null when nothing matches or on any logged error.
      SQLiteConnection cn = null;
      BuffetCalculation item = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();
        
        // The join pairs each calculation with the link rows of its buffet, and the WHERE keeps
        // only the links for this recipe, so a calculation without links is never returned. For
        // example, if buffet 5 is linked to recipes 8 and 9, a call with 9 yields only the row
        // joined to recipe 9.
        SQLiteCommand cm = new SQLiteCommand ("SELECT * FROM buffetCalculations bc" + 
                                              " LEFT JOIN buffetsToRecipes btr" + 
                                              " ON (bc." + Constants.DATABASE_COLUMN_BUFFET_ID + " = btr." + Constants.DATABASE_COLUMN_BUFFET_ID + ")" +
                                              " WHERE " + "bc." + Constants.DATABASE_COLUMN_DELETED + " = '0' AND btr." + Constants.DATABASE_COLUMN_RECIPE_ID + " = '" + id + "'", cn);
        SQLiteDataReader dr = cm.ExecuteReader();
        
        if (dr.FieldCount > 0)
        {
          BuffetBackend buffetBackend = new BuffetBackend();
          CategoryBackend categoryBackend = new CategoryBackend();
          // When the recipe is linked to several buffets that have calculations, each row
          // overwrites item, so the last row that maps is returned.
          while (dr.Read ())
          {
            try
            {
              // Built the same way as in GetAll, with the same null checks turning a missing
              // buffet or category into a skipped row.
              Buffet buffet = buffetBackend.GetByID (dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_BUFFET_ID)));
              if (buffet == null) { throw new Exception (String.Format ("Buffet is null for BuffetCalculation with ID {0}.", dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID)))); }
              Category category = categoryBackend.GetByID (dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_CATEGORY_ID)));
              if (category == null) { throw new Exception (String.Format ("Category is null for BuffetCalculation with ID {0}.", dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID)))); }

              item = new BuffetCalculation (buffet);
              item.ID = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID));
              item.Category = category;
              item.SalesPrice1 = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_SALES_PRICE_1));
              item.SalesPrice2 = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_SALES_PRICE_2));
              item.Multiplicator = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_MULTIPLICATOR));
              item.VAT = dr.GetDouble (dr.GetOrdinal (Constants.DATABASE_COLUMN_VAT));
              item.Created = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_CREATED));
              item.Modified = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_MODIFIED));
              item.IsDeleted = dr.GetBoolean (dr.GetOrdinal (Constants.DATABASE_COLUMN_DELETED));
              // Cleared so the returned object counts as unchanged.
              item.HasChanged = false;
            }
            catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); }
          }
          
          dr.Close ();
        }
      }
      catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); }
      finally {
        if (cn != null && cn.State == ConnectionState.Open) {
          cn.Close ();
        }
      }
      return item;
    }
    #endregion

    #region Save
    /// <summary>
    /// Guardar el objeto en la base de datos.
    /// </summary>
    /// <param name="buffetCalculation">Objeto BuffetCalculation a guardar.</param>
    /// <returns>Objeto guardado en la base de datos.</returns>
    public BuffetCalculation Save (BuffetCalculation buffetCalculation)
    {
      // Returns the same object, with its ID set after an insert and HasChanged cleared. A null or
      // unchanged object is returned as it is, without any statement being run.
      using (TransactionScope ts = new TransactionScope ())
      {
        using (SQLiteConnection cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING))
        {
          // A newly constructed connection is always closed, so this check always opens it.
          if (cn.State == ConnectionState.Closed)
          {
            cn.Open ();
          }
          
          // Any exception inside is logged and rethrown by DoSave, so Complete is skipped and
          // whatever was written before the failure is rolled back.
          buffetCalculation = Save (buffetCalculation, cn);

          ts.Complete ();
        }
      }
      
      return buffetCalculation;
    }

    /// <summary>
    /// Guardar el objeto en la base de datos usando una conexión determinada.
    /// </summary>
    /// <param name="buffetCalculation">Objeto BuffetCalculation a guardar.</param>
    /// <param name="cn">Conexión a utilizar.</param>
    /// <returns>Objeto guardado en la base de datos.</returns>
    public BuffetCalculation Save (BuffetCalculation buffetCalculation, SQLiteConnection cn)
    {
      // This is the overload for a caller that owns the connection and its transaction, as
      // Save(BuffetCalculation) does. Null and unchanged objects pass through untouched.
      if (buffetCalculation != null && buffetCalculation.HasChanged) return DoSave (buffetCalculation, cn);
      return buffetCalculation;
    }

    /// <summary>
    /// Guarda el objeto determinado en la base de datos, sea éste persistente (UPDATE) o no (INSERT).
    /// </summary>
    /// <param name="buffetCalculation">Objeto a guardar en la base de datos.</param>
    /// <param name="cn">Conexión a la base de datos en la que se guardará el objeto.</param>
    /// <returns>El Objeto guardado en la base de datos.</returns>
    private BuffetCalculation DoSave (BuffetCalculation buffetCalculation, SQLiteConnection cn)
    {
      try
      {
        // Opened here only when the caller passed a closed connection. This method never closes
        // it; the connection stays with the caller.
        if (cn.State == ConnectionState.Closed) { cn.Open (); }

        SQLiteCommand cm = cn.CreateCommand ();

        BuffetBackend buffetBackend = null;
        // A changed buffet is saved first on the same connection, so the buffet returned by
        // BuffetBackend.Save, and its ID, are what @Buffet_ID binds below. An unchanged buffet is
        // not written.
        if (buffetCalculation.Buffet != null && buffetCalculation.Buffet.HasChanged)
        {
          buffetBackend = new BuffetBackend();
          buffetCalculation.Buffet = buffetBackend.Save (buffetCalculation.Buffet, cn);
        }

        // IsPersistent picks UPDATE or INSERT. The UPDATE does not touch the created column, so
        // @Created is used only by the INSERT.
        if (buffetCalculation.IsPersistent)
        {
          cm.CommandText = "UPDATE buffetCalculations" + 
            " SET " + Constants.DATABASE_COLUMN_CATEGORY_ID + " = @Category_ID, " + 
            Constants.DATABASE_COLUMN_BUFFET_ID + " = @Buffet_ID, " + 
            Constants.DATABASE_COLUMN_SALES_PRICE_1 + " = @SalesPrice1, " + 
            Constants.DATABASE_COLUMN_SALES_PRICE_2 + " = @SalesPrice2, " + 
            Constants.DATABASE_COLUMN_MULTIPLICATOR + " = @Multiplicator, " + 
            Constants.DATABASE_COLUMN_VAT + " = @VAT, " + 
            Constants.DATABASE_COLUMN_MODIFIED + " = @Modified, " + 
            Constants.DATABASE_COLUMN_DELETED + " = @Deleted" +
            " WHERE " + Constants.DATABASE_COLUMN_ID + " = @ID";
        }
        else
        {
          cm.CommandText = "INSERT INTO buffetCalculations" +
            " (" + Constants.DATABASE_COLUMN_ID + ", " + 
            Constants.DATABASE_COLUMN_CATEGORY_ID + ", " +
            Constants.DATABASE_COLUMN_BUFFET_ID + ", " +
            Constants.DATABASE_COLUMN_SALES_PRICE_1 + ", " + 
            Constants.DATABASE_COLUMN_SALES_PRICE_2 + ", " + 
            Constants.DATABASE_COLUMN_MULTIPLICATOR + ", " +
            Constants.DATABASE_COLUMN_VAT + ", " + 
            Constants.DATABASE_COLUMN_CREATED + ", " + 
            Constants.DATABASE_COLUMN_MODIFIED + ", " + 
            Constants.DATABASE_COLUMN_DELETED + ")" + 
            " VALUES (@ID, @Category_ID, @Buffet_ID, @SalesPrice1, @SalesPrice2, @Multiplicator, @VAT, @Created, @Modified, @Deleted)";
        }
        
        // A zero ID is sent as NULL rather than 0. After an insert, the stored ID is read back
        // below.
        if (buffetCalculation.ID != 0) { cm.Parameters.AddWithValue ("@ID", buffetCalculation.ID); }
        else { cm.Parameters.AddWithValue ("@ID", DBNull.Value); }

        // A missing category or buffet is written as NULL instead of failing at this point.
        if (buffetCalculation.Category != null) { cm.Parameters.AddWithValue ("@Category_ID", buffetCalculation.Category.ID); }
        else { cm.Parameters.AddWithValue ("@Category_ID", DBNull.Value); }

        if (buffetCalculation.Buffet != null) { cm.Parameters.AddWithValue ("@Buffet_ID", buffetCalculation.Buffet.ID); }
        else { cm.Parameters.AddWithValue ("@Buffet_ID", DBNull.Value); }

        cm.Parameters.AddWithValue ("@SalesPrice1", buffetCalculation.SalesPrice1);
        cm.Parameters.AddWithValue ("@SalesPrice2", buffetCalculation.SalesPrice2);
        cm.Parameters.AddWithValue ("@Multiplicator", buffetCalculation.Multiplicator);
        cm.Parameters.AddWithValue ("@VAT", buffetCalculation.VAT);
        // new DateTime(ticks) copies the current local time with Kind Unspecified. Created and
        // modified each read the clock separately, so they can differ by a few ticks.
        cm.Parameters.AddWithValue ("@Created", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Deleted", buffetCalculation.IsDeleted);

        cm.ExecuteNonQuery ();

        // Runs only after an insert. last_insert_rowid() gives the rowid of the row just inserted
        // on this connection, and that row's ID column is parsed into the object. A null scalar
        // makes ToString throw, and the catch logs and rethrows it.
        if (!buffetCalculation.IsPersistent)
        {
          cm.CommandText = "SELECT " + Constants.DATABASE_COLUMN_ID + " FROM buffetCalculations" + 
            " WHERE ROWID = last_insert_rowid()";
          buffetCalculation.ID = int.Parse (cm.ExecuteScalar ().ToString ());
        }

        // Cleared only after the statement succeeds, so a failed save leaves the object marked as
        // changed.
        buffetCalculation.HasChanged = false;
      }
      catch (Exception ex) { BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); throw; }
      
      // Reached only after a successful save; a failure is rethrown above.
      return buffetCalculation;
    }

    #endregion

    #region Delete
    /// <summary>
    /// Eliminar el objeto de la base de datos.
    /// </summary>
    /// <param name="buffetCalculation">Objeto BuffetCalculation a eliminar.</param>
    public void Delete (ref BuffetCalculation buffetCalculation)
    {  
      // A soft delete: no row is removed; each affected row gets its deleted flag set and its
      // modified time updated. The order is the calculation, then its buffet, then for each recipe
      // of the buffet the recipe and its still-undeleted items. Buffet and its Recipes must be
      // non-null, or the resulting exception rolls back the earlier updates and is rethrown.
      SQLiteConnection cn = null;
      SQLiteTransaction tr = null;
      SQLiteCommand cm = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();

        // If Open throws, tr stays null, and the catch has nothing to roll back.
        tr = cn.BeginTransaction ();
        cm = cn.CreateCommand ();
        // Marks the calculation row that has the ID of the object passed in; the in-memory object
        // is not modified.
        cm.CommandText = "UPDATE buffetCalculations" + 
          " SET " + Constants.DATABASE_COLUMN_DELETED + " = @Deleted, " + 
            Constants.DATABASE_COLUMN_MODIFIED + " = @Modified WHERE ID = @ID";
        cm.Parameters.AddWithValue ("@ID", buffetCalculation.ID);
        cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Deleted", true);
        cm.ExecuteNonQuery ();
        
        // The buffet is identified by the in-memory Buffet.ID, not by a lookup in the database.
        cm.CommandText = "UPDATE buffets" + 
          " SET " + Constants.DATABASE_COLUMN_DELETED + " = @Deleted, " + 
            Constants.DATABASE_COLUMN_MODIFIED + " = @Modified WHERE ID = @ID";
        cm.Parameters.AddWithValue ("@ID", buffetCalculation.Buffet.ID);
        cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Deleted", true);
        cm.ExecuteNonQuery ();
        
        // For a buffet with recipes 8 and 9, this loop runs two updates per recipe: one on recipes
        // and one on recipeItems.
        foreach (Recipe recipe in buffetCalculation.Buffet.Recipes)
        {
          cm.CommandText = "UPDATE recipes" + 
            " SET " + Constants.DATABASE_COLUMN_DELETED + " = @Deleted, " + 
              Constants.DATABASE_COLUMN_MODIFIED + " = @Modified WHERE ID = @ID";
          cm.Parameters.AddWithValue ("@ID", recipe.ID);
          cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
          cm.Parameters.AddWithValue ("@Deleted", true);
          cm.ExecuteNonQuery ();
          
          // Only items still marked '0' are updated, so items deleted earlier keep their old
          // modified time.
          cm.CommandText = "UPDATE recipeItems" + 
            " SET " + Constants.DATABASE_COLUMN_DELETED + " = @Deleted, " + 
              Constants.DATABASE_COLUMN_MODIFIED + " = @Modified WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' AND " + 
                Constants.DATABASE_COLUMN_RECIPE_ID + " = @Recipe_ID";
          cm.Parameters.AddWithValue ("@Recipe_ID", recipe.ID);
          cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
          cm.Parameters.AddWithValue ("@Deleted", true);
          cm.ExecuteNonQuery ();
        }
        
        cm.ExecuteNonQuery ();
        
        tr.Commit ();
      }
      catch (Exception ex) { 
        BuffetCalculationBackend.log.Error ("Caught the following exception: ", ex); 
        // Rolls back every update made in this call, then passes the original exception on to the
        // caller.
        if (tr != null) { tr.Rollback (); }
        throw;
      }
      finally {
        // The connection is closed after a commit or a rollback alike.
        if (cn != null && cn.State == ConnectionState.Open) {
          cn.Close ();
        }
      }
    }
    #endregion
  }
}

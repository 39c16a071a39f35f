/*
 * Reads, saves and soft-deletes category rows in SQLite, and counts how many undeleted
 * calculations still use a category. The queries skip rows whose deleted flag is set, and GetAll
 * also filters by the category type. Both build plain Category objects marked as unchanged. Save
 * opens a connection inside a TransactionScope and passes it to the two-argument overload, which
 * can also be called with a connection the caller owns. DoSave then inserts or updates the row and
 * clears HasChanged. HasChilds chooses recipeCalculations or buffetCalculations according to the
 * category type, and Delete only flags the category row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Transactions;
using log4net;
using System.Reflection;
using System.Collections.Generic;
using KF.Model;

namespace KF
{
  public class CategoryBackend
  {
    #region Logger
    /// <summary>
    /// Shared by all instances. DoSave and Delete log and then rethrow; GetAll, GetByID and
    /// HasChilds only log and return their default result.
    /// </summary>
    private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    public CategoryBackend () {}

    #region Queries

    /// <summary>
    /// Obtener todos los objetos.
    /// </summary>
    /// <returns>Listado de objetos.</returns>
    public List<Category> GetAll (int type)
    {
      // Returns null if anything fails before the list exists, and rows that fail to map are
      // logged and left out. A type with no undeleted rows gives an empty list.
      SQLiteConnection cn = null;
      List<Category> items = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();
        
        // Sorted by description. The type is compared as a quoted literal, just like the deleted
        // flag.
        SQLiteCommand cm = new SQLiteCommand ("SELECT * FROM categories" +
                                              " WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' AND " + 
                                              Constants.DATABASE_COLUMN_TYPE + " = '" + type + "' ORDER BY " + Constants.DATABASE_COLUMN_DESCRIPTION + " ASC", cn);
        SQLiteDataReader dr = cm.ExecuteReader();

        if (dr.FieldCount > 0)
        {
          items = new List<Category>();
          while (dr.Read())
          {
            try
            {
              // Mapped field by field from the row; Type is read as an integer, the same kind of
              // value as the type argument.
              Category item = new Category ();
              item.ID = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID));
              item.Description = dr.GetString (dr.GetOrdinal (Constants.DATABASE_COLUMN_DESCRIPTION));
              item.Type = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_TYPE));
              item.Created = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_CREATED));
              item.Modified = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_MODIFIED));
              item.IsDeleted = dr.GetBoolean (dr.GetOrdinal (Constants.DATABASE_COLUMN_DELETED));
              // Cleared so the loaded category is seen as unchanged.
              item.HasChanged = false;

              items.Add (item);
            }
            catch (Exception ex) { CategoryBackend.log.Error ("Caught the following exception: ", ex); }
          }
          
          dr.Close ();
        }
      }
      catch (Exception ex) { CategoryBackend.log.Error ("Caught the following exception: ", ex); }
      finally {
        // Closes the connection once it has been opened, whatever happened before.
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
    public Category GetByID (int id)
    {
      // Returns null when no undeleted category has this ID or on any logged error.
      // BuffetCalculationBackend relies on this null to skip calculations whose category is
      // missing or deleted.
      SQLiteConnection cn = null;
      Category item = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();
        
        SQLiteCommand cm = new SQLiteCommand ("SELECT * FROM categories" +
                                              " WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' AND " + 
                                              Constants.DATABASE_COLUMN_ID + " = '" + id + "'", cn);
        SQLiteDataReader dr = cm.ExecuteReader();

        if (dr.FieldCount > 0)
        {
          // If more than one row matched, each would replace item, and the last row that maps
          // would be returned.
          while (dr.Read ())
          {
            try
            {
              item = new Category ();
              item.ID = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_ID));
              item.Description = dr.GetString (dr.GetOrdinal (Constants.DATABASE_COLUMN_DESCRIPTION));
              item.Type = dr.GetInt32 (dr.GetOrdinal (Constants.DATABASE_COLUMN_TYPE));
              item.Created = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_CREATED));
              item.Modified = dr.GetDateTime (dr.GetOrdinal (Constants.DATABASE_COLUMN_MODIFIED));
              item.IsDeleted = dr.GetBoolean (dr.GetOrdinal (Constants.DATABASE_COLUMN_DELETED));
              // Cleared last so the loaded category starts as unchanged.
              item.HasChanged = false;
            }
            catch (Exception ex) { CategoryBackend.log.Error ("Caught the following exception: ", ex); }
          }
          
          dr.Close ();
        }
      }
      catch (Exception ex) { CategoryBackend.log.Error ("Caught the following exception: ", ex); }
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
    /// <param name="category">Objeto Category a guardar.</param>
    /// <returns>Objeto guardado en la base de datos.</returns>
    public Category Save (Category category)
    {
      // Ambient transaction. DoSave logs and rethrows errors, so Complete runs only after a
      // successful write.
      using (TransactionScope ts = new TransactionScope ())
      {
        // A newly constructed connection is closed, so the check below always opens it.
        using (SQLiteConnection cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING))
        {
          if (cn.State == ConnectionState.Closed)
          {
            cn.Open ();
          }
          
          // Returns the object passed in, with its ID filled in after an insert. A null or
          // unchanged category comes back without any statement being run.
          category = Save (category, cn);

          ts.Complete ();
        }
      }
      
      return category;
    }

    /// <summary>
    /// Guardar el objeto en la base de datos usando una conexión determinada.
    /// </summary>
    /// <param name="category">Objeto Category a guardar.</param>
    /// <param name="cn">Conexión a utilizar.</param>
    /// <returns>Objeto guardado en la base de datos.</returns>
    public Category Save (Category category, SQLiteConnection cn)
    {
      // Lets a caller that owns a connection include a category in its own work. Only changed
      // categories reach DoSave.
      if (category != null && category.HasChanged) return DoSave (category, cn);
      return category;
    }

    /// <summary>
    /// Guarda el objeto determinado en la base de datos, sea éste persistente (UPDATE) o no (INSERT).
    /// </summary>
    /// <param name="category">Objeto a guardar en la base de datos.</param>
    /// <param name="cn">Conexión a la base de datos en la que se guardará el objeto.</param>
    /// <returns>El Objeto guardado en la base de datos.</returns>
    public Category DoSave (Category category, SQLiteConnection cn)
    {
      try
      {
        // Opens a closed connection but never closes it; the caller owns cn.
        if (cn.State == ConnectionState.Closed) { cn.Open (); }

        SQLiteCommand cm = cn.CreateCommand ();
        // IsPersistent selects UPDATE or INSERT. Created is bound in both cases, but only the
        // INSERT names it.
        if (category.IsPersistent)
        {
          cm.CommandText = "UPDATE categories" + 
            " SET " + Constants.DATABASE_COLUMN_DESCRIPTION + " = @Description, " + 
            Constants.DATABASE_COLUMN_TYPE + " = @Type, " + Constants.DATABASE_COLUMN_MODIFIED + " = @Modified, " + 
            Constants.DATABASE_COLUMN_DELETED + " = @Deleted WHERE ID = @ID";
        }
        else
        {
          cm.CommandText = "INSERT INTO categories" +
            " (" + Constants.DATABASE_COLUMN_ID + ", " + Constants.DATABASE_COLUMN_DESCRIPTION + ", " + 
            Constants.DATABASE_COLUMN_TYPE + ", " + Constants.DATABASE_COLUMN_CREATED + ", " + 
            Constants.DATABASE_COLUMN_MODIFIED + ", " + Constants.DATABASE_COLUMN_DELETED + ")" + 
            " VALUES (@ID, @Description, @Type, @Created, @Modified, @Deleted)";
        }
        
        // Zero means no stored ID yet and is sent as NULL; after an insert the stored ID is read
        // back below.
        if (category.ID != 0) { cm.Parameters.AddWithValue ("@ID", category.ID); }
        else { cm.Parameters.AddWithValue ("@ID", DBNull.Value); }

        cm.Parameters.AddWithValue ("@Description", category.Description);
        cm.Parameters.AddWithValue ("@Type", category.Type);
        // Each parameter reads the clock separately, and the ticks copy has Kind Unspecified.
        cm.Parameters.AddWithValue ("@Created", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Deleted", category.IsDeleted);

        cm.ExecuteNonQuery ();

        // last_insert_rowid() belongs to this connection, so it names the row just inserted here.
        // For example, if the new row got rowid 12, the SELECT returns that row's ID column, which
        // becomes category.ID.
        if (!category.IsPersistent)
        {
          cm.CommandText = "SELECT " + Constants.DATABASE_COLUMN_ID + " FROM categories WHERE ROWID = last_insert_rowid()";
          category.ID = int.Parse (cm.ExecuteScalar ().ToString ());
        }

        // Cleared only after success, so a failed save leaves the category marked as changed.
        category.HasChanged = false;
      }
      catch (Exception ex) { CategoryBackend.log.Error ("Caught the following exception: ", ex); throw; }
      
      return category;
    }
    #endregion

    #region HasChilds
    /// <summary>
    /// Obtener si la categoría tiene hijos.
    /// </summary>
    /// <param name="category">Categoría a comprobar.</param>
    /// <returns>Devuelve si la categoría tiene hijos.</returns>
    public bool HasChilds (Category category)
    {  
      // Answers whether undeleted calculations still reference the category. Recipe categories are
      // counted in recipeCalculations and buffet categories in buffetCalculations. result starts
      // as true and becomes false only when the count parses as 0, so any exception, which is
      // logged, makes the category look as if it has children.
      SQLiteConnection cn = null;
      SQLiteCommand cm = null;
      bool result = true;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();
        
        cm = cn.CreateCommand ();
        if (category.Type.Equals (Category.Recipe))
        {
          cm.CommandText = String.Format ("SELECT COUNT(*) FROM recipeCalculations" + 
                                          " WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' AND " + 
                                          Constants.DATABASE_COLUMN_CATEGORY_ID + " = '{0}'", category.ID);
        }
        else if (category.Type.Equals (Category.Buffet))
        {
          cm.CommandText = String.Format ("SELECT COUNT(*) FROM buffetCalculations" + 
                                          " WHERE " + Constants.DATABASE_COLUMN_DELETED + " = '0' AND " + 
                                          Constants.DATABASE_COLUMN_CATEGORY_ID + " = '{0}'", category.ID);
        }
        
        // For example, 3 undeleted calculations in the category give a count of 3 and result stays
        // true; a count of 0 sets it to false.
        if (int.Parse(cm.ExecuteScalar ().ToString()).Equals (0))
        {
          result = false;
        }
      }
      catch (Exception ex) { CategoryBackend.log.Error ("Caught the following exception: ", ex); }
      finally {
        // The connection is closed whether the count succeeded or not.
        if (cn != null && cn.State == ConnectionState.Open) {
          cn.Close ();
        }
      }
      return result;
    }
    #endregion

    #region Delete
    /// <summary>
    /// Eliminar el objeto de la base de datos.
    /// </summary>
    /// <param name="category">Objeto Category a eliminar.</param>
    public void Delete (ref Category category)
    {  
      // Sets only the deleted flag and modified time of the category row. Calculations that still
      // reference it are left untouched, and HasChilds is not consulted here. On an error the
      // update is rolled back, and the exception is logged and rethrown.
      SQLiteConnection cn = null;
      SQLiteTransaction tr = null;
      SQLiteCommand cm = null;
      try
      {
        cn = new SQLiteConnection (Constants.DATABASE_CONNECTION_STRING);
        cn.Open ();

        // A single statement inside a transaction. If Open fails, tr is null and only the error is
        // passed on.
        tr = cn.BeginTransaction ();
        cm = cn.CreateCommand ();
        cm.CommandText = "UPDATE categories SET " + 
          Constants.DATABASE_COLUMN_DELETED + " = @Deleted, " + Constants.DATABASE_COLUMN_MODIFIED + " = @Modified WHERE ID = @ID";
        // The row is chosen by the in-memory ID, and the category object itself is not changed.
        cm.Parameters.AddWithValue ("@ID", category.ID);
        cm.Parameters.AddWithValue ("@Modified", new DateTime (DateTime.Now.Ticks));
        cm.Parameters.AddWithValue ("@Deleted", true);
        cm.ExecuteNonQuery ();
                
        tr.Commit ();
      }
      catch (Exception ex) { 
        CategoryBackend.log.Error ("Caught the following exception: ", ex); 
        // Undoes the update, then passes the original exception on.
        if (tr != null) { tr.Rollback (); }
        throw;
      }
      finally {
        if (cn != null && cn.State == ConnectionState.Open) {
          cn.Close ();
        }
      }
    }
    #endregion
  }
}

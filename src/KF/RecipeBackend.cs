/*
 * Loads Recipe objects with their RecipeItem rows from a SQLite database, and saves them back. The
 * three read methods follow the same two-stage path. First they read the matching recipes rows and
 * resolve each course through CourseBackend. Then they query recipeItems once per recipe and
 * resolve each ingredient through IngredientBackend, marking everything as unchanged. Rows flagged
 * as deleted are filtered out on load. Writes go through the Save overloads, which skip null or
 * unchanged recipes; DoSave writes the recipe row before its changed items, so that new items can
 * take the recipe's freshly read-back ID.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Transactions;
using System.Data;
using System.Data.SQLite;

using log4net;

using KF.Model;

namespace KF {
    public class RecipeBackend {
        /// <summary>
        /// Shared by all methods: the read methods log errors and swallow them, while DoSave logs
        /// them and rethrows.
        /// </summary>
        private static readonly log4net.ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Konstruktoren und Destruktoren
        public RecipeBackend() {}
        #endregion

        #region Externe methoden (SPI)
        /// <summary>
        /// Loads all non-deleted objects of this type from the database.
        /// </summary>
        /// <returns>A list of persistent objects.</returns>
        public List<Recipe> GetAll() {
            // These are declared outside the try so that the finally block can close the
            // connection whichever step fails.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            SQLiteDataReader dataReader = null;

            IngredientBackend ingredientBackend = null;
            CourseBackend courseBackend = null;

            // This stays null if the connection or the first query fails before the list is
            // created, and the caller then gets null rather than an empty list.
            List<Recipe> recipeList = null;
            Recipe recipe = null;

            try {
                cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                cn.Open();

                // Deleted recipes are filtered here, and ordering by ID gives the returned list a
                // stable order.
                cmd = new SQLiteCommand("SELECT * FROM recipes WHERE Deleted = '0' ORDER BY ID", cn);
                dataReader = cmd.ExecuteReader();

                // FieldCount counts columns, not rows, so a table with no matching rows still
                // produces an empty list rather than null.
                if (dataReader.FieldCount > 0) {
                    // The helper backends are created once and reused for every row's course and
                    // ingredient lookup.
                    ingredientBackend = new IngredientBackend();
                    courseBackend = new CourseBackend();
                    recipeList = new List<Recipe>();
                    
                    while (dataReader.Read()) {
                    	// This try is per row: a row that fails to map is logged and skipped, and
                    	// reading goes on with the next row.
                    	try {
                            // Columns are looked up by name, so the column order returned by
                            // SELECT * does not matter.
                            recipe = new Recipe(dataReader.GetString(dataReader.GetOrdinal("Description")));
                            recipe.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                            recipe.Servings = dataReader.GetDouble(dataReader.GetOrdinal("Servings"));
                            recipe.ProductionTime = dataReader.GetDouble(dataReader.GetOrdinal("ProductionTime"));
                            // A NULL Course_ID leaves Course as the Recipe constructor set it.
                            if (!dataReader.IsDBNull(dataReader.GetOrdinal("Course_ID"))) {
                                recipe.Course = courseBackend.GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Course_ID")));
                            }
                            // GetValue followed by ToString turns a NULL comment into an empty
                            // string, because DBNull.ToString returns an empty string.
                            recipe.Comment = dataReader.GetValue(dataReader.GetOrdinal("Comment")).ToString();
                            recipe.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                            recipe.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                            recipe.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                            // The freshly loaded recipe is marked unchanged, so Save(recipe, cn)
                            // skips it until it is edited.
                            recipe.HasChanged = false;
                            
                            recipeList.Add(recipe);
                        } catch (Exception ex) {
                            log.Error("Caught the following exception: ", ex);
                        }
                    }

                    // The first reader is closed before the same command object is reused for the
                    // item queries below.
                    dataReader.Close();

                    if (recipeList != null) {
                        foreach (Recipe r in recipeList) {
                            recipe = r;
                            
                            // Items are read with one query per recipe, so loading n recipes runs
                            // n further queries on the same connection.
                            cmd.CommandText = "SELECT * FROM recipeItems WHERE Deleted = '0' AND Recipe_ID = @Recipe_ID ORDER BY ID ASC";
                            // Clearing drops the previous recipe's @Recipe_ID, so each query binds
                            // only the current recipe's ID.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@Recipe_ID", recipe.ID);
                            dataReader = cmd.ExecuteReader();

                            if (dataReader.FieldCount > 0) {
                                while (dataReader.Read()) {
                                	// An item that fails to map, such as one with a NULL
                                	// Ingredient_ID, is logged and left out, and the recipe keeps
                                	// its other items.
                                	try {
                                        RecipeItem recipeItem = new RecipeItem(recipe);
                                        recipeItem.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                                        recipeItem.Loss = dataReader.GetInt32(dataReader.GetOrdinal("Loss"));
                                        recipeItem.PurchasePrice = dataReader.GetDouble(dataReader.GetOrdinal("PurchasePrice"));
                                        recipeItem.Quantity = dataReader.GetDouble(dataReader.GetOrdinal("Quantity"));
                                        if (!dataReader.IsDBNull(dataReader.GetOrdinal("Ingredient_ID"))) {
                                            recipeItem.Ingredient = ingredientBackend.GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Ingredient_ID")));
                                        } else {
                                            // A missing ingredient is turned into an exception, so
                                            // the row goes to the catch below instead of being
                                            // added without an ingredient.
                                            throw new Exception(string.Format("Ingredient is null for RecipeItem with ID {0}.", recipeItem.ID));
                                        }
                                        recipeItem.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                                        recipeItem.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                                        recipeItem.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                                        recipeItem.HasChanged = false;
                                        
                                        recipe.RecipeItems.Add(recipeItem);
                                    } catch (Exception ex) {
                                        log.Error("Caught the following exception: ", ex);
                                    }
                                }
                                dataReader.Close();
                            }

                            // The flag is reset once more after the items are attached, so the
                            // recipe leaves the loader marked unchanged.
                            recipe.HasChanged = false;
                        }
                    }
                }
            } catch (Exception ex) {
                // Failures outside the per-row handlers, such as opening the connection, are
                // logged here. The method then returns whatever list was built so far, possibly
                // null.
                log.Error("Caught the following exception: ", ex);
            } finally {
                // Only a connection that was actually opened is closed; cn is still null if the
                // constructor threw.
                if (cn != null && cn.State == ConnectionState.Open) {
                    cn.Close();
                }
            }
            
            return recipeList;
        }
        
        /// <summary>
        /// Loads recipes the same way as GetAll, but only those with at least one non-deleted row
        /// in recipeCalculations, each with its non-deleted items.
        /// </summary>
        public List<Recipe> GetRecipeCalculationRecipes() {
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            SQLiteDataReader dataReader = null;

            IngredientBackend ingredientBackend = null;
            CourseBackend courseBackend = null;

            List<Recipe> recipeList = null;
            Recipe recipe = null;

            try {
                cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                cn.Open();

                // IN keeps each matching recipe once, even when several calculation rows point to
                // it; the outer Deleted filter still drops deleted recipes.
                cmd = new SQLiteCommand("SELECT * FROM recipes WHERE ID IN (SELECT Recipe_ID FROM recipeCalculations WHERE Deleted = '0') AND Deleted = '0' ORDER BY ID", cn);
                dataReader = cmd.ExecuteReader();

                if (dataReader.FieldCount > 0) {
                    ingredientBackend = new IngredientBackend();
                    courseBackend = new CourseBackend();
                    recipeList = new List<Recipe>();
                    
                    // Row mapping is the same as in GetAll: a row that fails is logged and skipped
                    // while the rest are still read.
                    while (dataReader.Read()) {
                    	try {
                            recipe = new Recipe(dataReader.GetString(dataReader.GetOrdinal("Description")));
                            recipe.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                            recipe.Servings = dataReader.GetDouble(dataReader.GetOrdinal("Servings"));
                            recipe.ProductionTime = dataReader.GetDouble(dataReader.GetOrdinal("ProductionTime"));
                            if (!dataReader.IsDBNull(dataReader.GetOrdinal("Course_ID"))) {
                                recipe.Course = courseBackend.GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Course_ID")));
                            }
                            recipe.Comment = dataReader.GetValue(dataReader.GetOrdinal("Comment")).ToString();
                            recipe.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                            recipe.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                            recipe.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                            recipe.HasChanged = false;
                            
                            recipeList.Add(recipe);
                        } catch (Exception ex) {
                            log.Error("Caught the following exception: ", ex);
                        }
                    }

                    dataReader.Close();

                    if (recipeList != null) {
                        foreach (Recipe r in recipeList) {
                            recipe = r;
                            
                            // Items are loaded exactly as in GetAll, with one parameterised query
                            // per recipe on the reused command.
                            cmd.CommandText = "SELECT * FROM recipeItems WHERE Deleted = '0' AND Recipe_ID = @Recipe_ID ORDER BY ID ASC";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@Recipe_ID", recipe.ID);
                            dataReader = cmd.ExecuteReader();

                            if (dataReader.FieldCount > 0) {
                                while (dataReader.Read()) {
                                	try {
                                        RecipeItem recipeItem = new RecipeItem(recipe);
                                        recipeItem.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                                        recipeItem.Loss = dataReader.GetInt32(dataReader.GetOrdinal("Loss"));
                                        recipeItem.PurchasePrice = dataReader.GetDouble(dataReader.GetOrdinal("PurchasePrice"));
                                        recipeItem.Quantity = dataReader.GetDouble(dataReader.GetOrdinal("Quantity"));
                                        if (!dataReader.IsDBNull(dataReader.GetOrdinal("Ingredient_ID"))) {
                                            recipeItem.Ingredient = ingredientBackend.GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Ingredient_ID")));
                                        } else {
                                            throw new Exception(string.Format("Ingredient is null for RecipeItem with ID {0}.", recipeItem.ID));
                                        }
                                        recipeItem.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                                        recipeItem.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                                        recipeItem.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                                        recipeItem.HasChanged = false;
                                        
                                        recipe.RecipeItems.Add(recipeItem);
                                    } catch (Exception ex) {
                                        log.Error("Caught the following exception: ", ex);
                                    }
                                }
                                dataReader.Close();
                            }

                            // The recipe is left marked unchanged after its items are attached, as
                            // in GetAll.
                            recipe.HasChanged = false;
                        }
                    }
                }
            } catch (Exception ex) {
                // Errors are logged and not rethrown, so callers must handle a null or partial
                // list.
                log.Error("Caught the following exception: ", ex);
            } finally {
                if (cn != null && cn.State == ConnectionState.Open) {
                    cn.Close();
                }
            }
            
            return recipeList;
        }

        /// <summary>
        /// Loads one non-deleted recipe with its items. It returns null when no such row exists, or
        /// when the load fails before the recipe object is created.
        /// </summary>
        public Recipe GetByID(int id) {
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            SQLiteDataReader dataReader = null;

            IngredientBackend ingredientBackend = null;
            CourseBackend courseBackend = null;

            Recipe recipe = null;

            try {
                cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                cn.Open();

                // Deleted recipes are excluded, so asking for the ID of a soft-deleted recipe
                // returns null.
                cmd = new SQLiteCommand("SELECT * FROM recipes WHERE Deleted = '0' AND ID = @ID", cn);
                cmd.Parameters.AddWithValue("@ID", id);
                dataReader = cmd.ExecuteReader();

                if (dataReader.FieldCount > 0) {
                    ingredientBackend = new IngredientBackend();
                    courseBackend = new CourseBackend();
                    
                    // Each row read replaces recipe, so if several rows matched, the last one read
                    // would be the one returned.
                    while (dataReader.Read()) {
                        recipe = new Recipe(dataReader.GetString(dataReader.GetOrdinal("Description")));
                        recipe.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                        recipe.Servings = dataReader.GetDouble(dataReader.GetOrdinal("Servings"));
                        recipe.ProductionTime = dataReader.GetDouble(dataReader.GetOrdinal("ProductionTime"));
                        if (!dataReader.IsDBNull(dataReader.GetOrdinal("Course_ID"))) {
                            recipe.Course = courseBackend.GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Course_ID")));
                        }
                        recipe.Comment = dataReader.GetValue(dataReader.GetOrdinal("Comment")).ToString();
                        recipe.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                        recipe.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                        recipe.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                        recipe.HasChanged = false;
                    }

                    dataReader.Close();

                    // Items are queried only when a recipe row was found.
                    if (recipe != null) {
                        cmd.CommandText = "SELECT * FROM recipeItems WHERE Deleted = '0' AND Recipe_ID = @Recipe_ID ORDER BY ID ASC";
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@Recipe_ID", recipe.ID);
                        dataReader = cmd.ExecuteReader();

                        if (dataReader.FieldCount > 0) {
                            // Unlike the list loaders, this loop has no per-item try. The first
                            // item with a NULL Ingredient_ID ends it, the outer catch logs the
                            // exception, and the recipe is returned with only the items read
                            // before that one.
                            while (dataReader.Read()) {
                                RecipeItem recipeItem = new RecipeItem(recipe);
                                recipeItem.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                                recipeItem.Loss = dataReader.GetInt32(dataReader.GetOrdinal("Loss"));
                                recipeItem.PurchasePrice = dataReader.GetDouble(dataReader.GetOrdinal("PurchasePrice"));
                                recipeItem.Quantity = dataReader.GetDouble(dataReader.GetOrdinal("Quantity"));
                                if (!dataReader.IsDBNull(dataReader.GetOrdinal("Ingredient_ID"))) {
                                    recipeItem.Ingredient = ingredientBackend.GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Ingredient_ID")));
                                } else {
                                    throw new Exception(string.Format("Ingredient is null for RecipeItem with ID {0}.", recipeItem.ID));
                                }
                                recipeItem.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                                recipeItem.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                                recipeItem.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                                recipeItem.HasChanged = false;
                                
                                recipe.RecipeItems.Add(recipeItem);
                            }
                            dataReader.Close();
                        }

                        // This leaves the returned recipe marked unchanged, so an immediate Save
                        // writes nothing.
                        recipe.HasChanged = false;
                    }
                }
            } catch (Exception ex) {
                // The exception is logged and not rethrown; the method returns whatever recipe was
                // built, or null.
                log.Error("Caught the following exception: ", ex);
            } finally {
                if (cn != null && cn.State == ConnectionState.Open) {
                    cn.Close();
                }
            }
            
            return recipe;
        }

        /// <summary>
        /// Writes a recipe and its changed items using its own connection and transaction, and
        /// returns the same recipe with IDs filled in for new rows.
        /// </summary>
        public Recipe Save(Recipe recipe) {
            // The whole recipe and its items are written in one transaction. Exceptions inside
            // DoSave are logged there and passed on, so a partial write is rolled back.
            using (TransactionScope t = new TransactionScope()) {
                using (SQLiteConnection cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING)) {
                    if (cn.State == ConnectionState.Closed) {
                        cn.Open();
                    }
                    
                    // This delegates to the overload below, so a null or unchanged recipe still
                    // opens a connection and a transaction but writes nothing.
                    recipe = Save(recipe, cn);
                    
                    // Complete must be called before the scope is disposed at the end of the using
                    // block, or nothing written here is committed.
                    t.Complete();
                }
            }

            return recipe;
        }

        /// <summary>
        /// An overload for callers that supply their own connection. A null recipe, or one whose
        /// HasChanged is false, is returned untouched with no database access, so changed items are
        /// not written unless the recipe itself is marked changed.
        /// </summary>
        public Recipe Save(Recipe recipe, SQLiteConnection cn) {
            if (recipe != null && recipe.HasChanged) {
                return DoSave(recipe, cn);
            }
                
            return recipe;
        }

        /// <summary>
        /// Writes one recipe row and then each changed item through a single reused command on the
        /// given connection. It returns the same recipe object with updated IDs and flags.
        /// </summary>
        private Recipe DoSave(Recipe recipe, SQLiteConnection cn) {
            SQLiteCommand cmd = null;
            try {
                // Opens the connection if the caller passed it in closed; the connection is not
                // closed here, so the caller keeps ownership of it.
                if (cn.State == ConnectionState.Closed) {
                    cn.Open();
                }

                cmd = cn.CreateCommand();

                // IsPersistent chooses between UPDATE and INSERT. The UPDATE text does not name
                // Created, so an existing row keeps its original creation time.
                if (recipe.IsPersistent) {
                    cmd.CommandText = "UPDATE recipes SET " + "Description = @Description, " + "Servings = @Servings, " + "ProductionTime = @ProductionTime,  " + "Course_ID = @Course_ID, " + "Comment = @Comment, " + "Modified = @Modified, " + "Deleted = @Deleted " + "WHERE ID = @ID";
                } else {
                    cmd.CommandText = "INSERT INTO recipes (" + "ID, " + "Description, " + "Servings, " + "ProductionTime, " + "Course_ID, " + "Comment, " + "Created, " + "Modified, " + "Deleted) VALUES (" + "@ID, " + "@Description, " + "@Servings, " + "@ProductionTime, " + "@Course_ID, " + "@Comment, " + "@Created, " + "@Modified, " + "@Deleted)";
                }

                // An ID of 0 is bound as NULL, leaving the new row's ID to the database; a
                // non-zero ID is written exactly as given.
                if (recipe.ID != 0) {
                    cmd.Parameters.AddWithValue("@ID", recipe.ID);
                } else {
                    cmd.Parameters.AddWithValue("@ID", DBNull.Value);
                }
                // A recipe with no course, or with a course whose ID is 0 or less (such as an
                // unsaved course), stores NULL in Course_ID.
                if (recipe.Course != null && recipe.Course.ID > 0) {
                    cmd.Parameters.AddWithValue("@Course_ID", recipe.Course.ID);
                } else {
                    cmd.Parameters.AddWithValue("@Course_ID", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@Description", recipe.Description);
                cmd.Parameters.AddWithValue("@Servings", recipe.Servings);
                cmd.Parameters.AddWithValue("@ProductionTime", recipe.ProductionTime);
                cmd.Parameters.AddWithValue("@Comment", recipe.Comment);
                // new DateTime(Ticks) takes the current local time with DateTimeKind Unspecified.
                // Created and Modified are read from the clock separately, so they can differ
                // slightly.
                cmd.Parameters.AddWithValue("@Created", new DateTime(DateTime.Now.Ticks));
                cmd.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                // The deleted flag is written rather than removing the row, so a soft-deleted
                // recipe stays in the table and is only filtered out on load.
                cmd.Parameters.AddWithValue("@Deleted", recipe.IsDeleted);
                cmd.ExecuteNonQuery();

                // For an insert, the new ID is read back through last_insert_rowid on this same
                // connection. This must happen before the items loop, which writes recipe.ID into
                // each item's Recipe_ID.
                if (!recipe.IsPersistent) {
                    cmd.CommandText = "SELECT ID FROM recipes WHERE ROWID = last_insert_rowid()";
                    recipe.ID = int.Parse(cmd.ExecuteScalar().ToString());
                }

                foreach (RecipeItem recipeItem in recipe.RecipeItems) {
                    // Unchanged items are skipped completely, so they keep their stored Modified
                    // time.
                    if (recipeItem.HasChanged) {
                        // Clearing removes the recipe's parameters, or the previous item's, before
                        // this item's set is bound to the reused command.
                        cmd.Parameters.Clear();
                        if (recipeItem.IsPersistent) {
                            cmd.CommandText = "UPDATE recipeItems SET " + "Recipe_ID = @Recipe_ID, " + "Ingredient_ID = @Ingredient_ID, " + "PurchasePrice = @PurchasePrice, " + "Quantity = @Quantity, " + "Loss = @Loss, " + "Modified = @Modified, " + "Deleted = @Deleted " + "WHERE ID = @ID";
                        } else {
                            cmd.CommandText = "INSERT INTO recipeItems (" + "ID, " + "Recipe_ID, " + "Ingredient_ID, " + "PurchasePrice, " + "Quantity, " + "Loss, " + "Created, " + "Modified, " + "Deleted) VALUES (" + "@ID, " + "@Recipe_ID, " + "@Ingredient_ID, " + "@PurchasePrice, " + "@Quantity, " + "@Loss, " + "@Created, " + "@Modified, " + "@Deleted)";
                        }

                        if (recipeItem.ID != 0) {
                            cmd.Parameters.AddWithValue("@ID", recipeItem.ID);
                        } else {
                            cmd.Parameters.AddWithValue("@ID", DBNull.Value);
                        }
                        // This uses the recipe's ID; for a new recipe that is the value just read
                        // back above.
                        cmd.Parameters.AddWithValue("@Recipe_ID", recipe.ID);
                        // An item without an Ingredient throws here, and the rethrow below then
                        // fails the whole save.
                        cmd.Parameters.AddWithValue("@Ingredient_ID", recipeItem.Ingredient.ID);
                        cmd.Parameters.AddWithValue("@PurchasePrice", recipeItem.PurchasePrice);
                        cmd.Parameters.AddWithValue("@Quantity", recipeItem.Quantity);
                        cmd.Parameters.AddWithValue("@Loss", recipeItem.Loss);
                        cmd.Parameters.AddWithValue("@Created", new DateTime(DateTime.Now.Ticks));
                        cmd.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        cmd.Parameters.AddWithValue("@Deleted", recipeItem.IsDeleted);
                        cmd.ExecuteNonQuery();

                        // This is the same read-back as for the recipe, and gives a newly inserted
                        // item its database ID.
                        if (!recipeItem.IsPersistent) {
                            cmd.CommandText = "SELECT ID FROM recipeItems WHERE ROWID = last_insert_rowid()";
                            recipeItem.ID = int.Parse(cmd.ExecuteScalar().ToString());
                        }

                        // Only items that were actually written are marked unchanged.
                        recipeItem.HasChanged = false;
                    }
                }

                // Deleted items were written with their flag above and are now dropped from the
                // in-memory list, which matches what a reload would return.
                recipe.RecipeItems.RemoveAll(ri => ri.IsDeleted);

                // The recipe is marked unchanged only after all its items were written without
                // error.
                recipe.HasChanged = false;
            } catch (Exception ex) {
                log.Error("Caught the following exception: ", ex);
                // Unlike the read methods, write errors are rethrown after logging, so the Save
                // overload never reaches Complete on its transaction.
                throw;
            }

            return recipe;
        }
        #endregion
    }
}

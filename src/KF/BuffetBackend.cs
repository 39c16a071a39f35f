/*
 * Reads a buffet with its course and dishes, and writes it back with its dish links. GetByID loads
 * the buffet row first, then the course through CourseBackend. It then collects the linked recipe
 * IDs and loads each one through RecipeBackend. Save writes the buffet row (update or insert,
 * reading back a new ID), then saves each dish on the same connection and keeps its
 * buffetsToRecipes row in step. The HasChanged flag ties the two methods together: loading clears
 * it, and Save skips any buffet where it is not set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

using log4net;

using KF.Model;

namespace KF {
    /// <summary>
    /// Loads and stores a buffet with its course, and its dishes through the link table
    /// buffetsToRecipes and RecipeBackend.
    /// </summary>
    public class BuffetBackend {
        /// <summary>
        /// One logger for this class, named after its declaring type.
        /// </summary>
        private static readonly log4net.ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public BuffetBackend() {}

        /// <summary>
        /// Returns null when no non-deleted buffet has this ID or when loading fails. Dishes that
        /// are deleted or can't be loaded are left out.
        /// </summary>
        public Buffet GetByID(int id) {
            // Declared outside the try so that the finally block can close the connection whatever
            // happens.
            SQLiteConnection cn = null;
            SQLiteCommand cmd = null;
            SQLiteDataReader dataReader = null;

            Buffet buffet = null;

            try {
                cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                cn.Open();

                cmd = new SQLiteCommand("SELECT * FROM buffets WHERE Deleted = '0' AND ID = @ID", cn);
                cmd.Parameters.AddWithValue("@ID", id);
                dataReader = cmd.ExecuteReader();

                // The query filters on ID, so normally one row comes back; if more did, the last
                // one read would win.
                while (dataReader.Read()) {
                    buffet = new Buffet(dataReader.GetString(dataReader.GetOrdinal("Description")));
                    buffet.ID = dataReader.GetInt32(dataReader.GetOrdinal("ID"));
                    buffet.Servings = dataReader.GetDouble(dataReader.GetOrdinal("Servings"));
                    // Course_ID may be NULL, and then Course is left unset.
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("Course_ID"))) {
                        buffet.Course = new CourseBackend().GetByID(dataReader.GetInt32(dataReader.GetOrdinal("Course_ID")));
                    }
                    // GetValue plus ToString turns a NULL comment into an empty string instead of
                    // throwing, as GetString would.
                    buffet.Comment = dataReader.GetValue(dataReader.GetOrdinal("Comment")).ToString();
                    buffet.Created = dataReader.GetDateTime(dataReader.GetOrdinal("Created"));
                    buffet.Modified = dataReader.GetDateTime(dataReader.GetOrdinal("Modified"));
                    buffet.IsDeleted = dataReader.GetBoolean(dataReader.GetOrdinal("Deleted"));
                }
                // The reader has to be closed before the same command runs again with new text and
                // parameters.
                dataReader.Close();

                if (buffet != null) {
                    // All IDs are collected and the reader is closed before any recipe is loaded.
                    // ORDER BY ID keeps the dishes in the order they were linked.
                    List<int> recipeIDs = new List<int>();
                    cmd.CommandText = "SELECT Recipe_ID FROM buffetsToRecipes WHERE Deleted = '0' AND Buffet_ID = @Buffet_ID ORDER BY ID ASC";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Buffet_ID", buffet.ID);
                    dataReader = cmd.ExecuteReader();
                    while (dataReader.Read()) {
                        recipeIDs.Add(dataReader.GetInt32(0));
                    }
                    dataReader.Close();

                    RecipeBackend recipeBackend = new RecipeBackend();
                    foreach (int recipeID in recipeIDs) {
                        Recipe recipe = recipeBackend.GetByID(recipeID);
                        if (recipe != null) {
                            buffet.Recipes.Add(recipe);
                        }
                    }
                    // Clears the flag that filling the properties may have set, so Save treats a
                    // freshly loaded buffet as unchanged.
                    buffet.HasChanged = false;
                }
            } catch (Exception ex) {
                // The error is logged, not rethrown. The caller gets null if the failure came
                // before the row was read, otherwise whatever was filled in so far.
                log.Error("Caught the following exception: ", ex);
            } finally {
                if (cn != null && cn.State == ConnectionState.Open) {
                    cn.Close();
                }
            }

            return buffet;
        }

        /// <summary>
        /// The caller owns the connection. A null or unchanged buffet is returned as is.
        /// </summary>
        public Buffet Save(Buffet buffet, SQLiteConnection cn) {
            if (buffet == null || !buffet.HasChanged) {
                return buffet;
            }

            try {
                // Only a closed connection is opened here; the connection is never closed in this
                // method.
                if (cn.State == ConnectionState.Closed) {
                    cn.Open();
                }

                SQLiteCommand cmd = cn.CreateCommand();
                // Only the UPDATE binds @ID. The INSERT leaves the ID to the database and reads it
                // back below.
                if (buffet.IsPersistent) {
                    cmd.CommandText = "UPDATE buffets SET Description = @Description, Servings = @Servings, Course_ID = @Course_ID, Comment = @Comment, Modified = @Modified, Deleted = @Deleted WHERE ID = @ID";
                    cmd.Parameters.AddWithValue("@ID", buffet.ID);
                } else {
                    cmd.CommandText = "INSERT INTO buffets (Description, Servings, Course_ID, Comment, Created, Modified, Deleted) VALUES (@Description, @Servings, @Course_ID, @Comment, @Created, @Modified, @Deleted)";
                }
                // Course_ID is written as NULL when there is no course or its ID is 0 or less.
                if (buffet.Course != null && buffet.Course.ID > 0) {
                    cmd.Parameters.AddWithValue("@Course_ID", buffet.Course.ID);
                } else {
                    cmd.Parameters.AddWithValue("@Course_ID", DBNull.Value);
                }
                cmd.Parameters.AddWithValue("@Description", buffet.Description);
                cmd.Parameters.AddWithValue("@Servings", buffet.Servings);
                cmd.Parameters.AddWithValue("@Comment", buffet.Comment);
                // @Created is bound in both cases, but only the INSERT uses it, so an update keeps
                // the original creation time.
                cmd.Parameters.AddWithValue("@Created", new DateTime(DateTime.Now.Ticks));
                cmd.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                cmd.Parameters.AddWithValue("@Deleted", buffet.IsDeleted);
                cmd.ExecuteNonQuery();

                if (!buffet.IsPersistent) {
                    // last_insert_rowid() refers to the row just inserted on this connection,
                    // which is why the same connection is used here.
                    cmd.CommandText = "SELECT ID FROM buffets WHERE ROWID = last_insert_rowid()";
                    buffet.ID = int.Parse(cmd.ExecuteScalar().ToString());
                }

                // A dish gets its link row once, when the buffet is first saved with it (it may have
                // been saved on its own before); a deleted one is saved with its Deleted flag, and
                // so is its link row.
                RecipeBackend recipeBackend = new RecipeBackend();
                foreach (Recipe recipe in buffet.Recipes) {
                    recipeBackend.Save(recipe, cn);

                    // A new command for each dish keeps parameters from the previous dish from
                    // piling up.
                    cmd = cn.CreateCommand();
                    if (recipe.IsDeleted) {
                        cmd.CommandText = "UPDATE buffetsToRecipes SET Modified = @Modified, Deleted = @Deleted WHERE Buffet_ID = @Buffet_ID AND Recipe_ID = @Recipe_ID";
                    } else {
                        // NOT EXISTS makes the insert a no-op when the link row is already there,
                        // so saving again adds no duplicates.
                        cmd.CommandText = "INSERT INTO buffetsToRecipes (Buffet_ID, Recipe_ID, Created, Modified, Deleted) SELECT @Buffet_ID, @Recipe_ID, @Created, @Modified, @Deleted WHERE NOT EXISTS (SELECT 1 FROM buffetsToRecipes WHERE Buffet_ID = @Buffet_ID AND Recipe_ID = @Recipe_ID)";
                    }
                    cmd.Parameters.AddWithValue("@Buffet_ID", buffet.ID);
                    cmd.Parameters.AddWithValue("@Recipe_ID", recipe.ID);
                    cmd.Parameters.AddWithValue("@Created", new DateTime(DateTime.Now.Ticks));
                    cmd.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                    cmd.Parameters.AddWithValue("@Deleted", recipe.IsDeleted);
                    cmd.ExecuteNonQuery();
                }

                // Deleted dishes are dropped only after their flags are written, so the next save
                // does not touch them again.
                buffet.Recipes.RemoveAll(r => r.IsDeleted);
                buffet.HasChanged = false;
            } catch (Exception ex) {
                log.Error("Caught the following exception: ", ex);
                // Unlike GetByID, failures are rethrown, so the caller sees that the save did not
                // complete.
                throw;
            }

            return buffet;
        }
    }
}

/*
 * Upgrades an SQLite database schema step by step, driven by a version number stored in an options
 * table. Execute first makes sure the options table exists, creating it with db_version 0 if
 * needed. It then reads the version, runs each pending UpgradeNNN method in ascending order and
 * writes the reached number back. The upgrade methods that run SQL each open their own connection
 * inside a TransactionScope and call Complete only after all their statements ran; any exception
 * is logged and the method returns false. The option helpers each open and close a separate
 * connection and log errors instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Transactions;
using log4net;
using KF.Model;

namespace KF
{
    /// <summary>
    /// Holds no state besides the shared logger; each call to Execute works against the database
    /// named by Constants.DATABASE_CONNECTION_STRING.
    /// </summary>
    public class DatabaseSchemaUpdate
    {
        /// <summary>
        /// Logger named after the declaring type, found by reflection, so log lines from every
        /// method here share one logger name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public DatabaseSchemaUpdate()
        {
        }

        /// <summary>
        /// Brings the database up to schema version 414 in ascending order. Each step runs only if
        /// the number reached so far is below its target and has reached the step before it, so a
        /// failed step stops the later ones and is tried again at the next start. A version like
        /// 4.1.4 is stored as 414.
        /// </summary>
        public void Execute()
        {
            int dbVersionNumber = 0;

            // CheckOptionsTable also returns false when its query throws, so a failed check leads
            // to an attempt to create the table; that attempt logs an error if the table is
            // already there.
            if (CheckOptionsTable() == false)
            {
                this.CreateOptionsTable();
            }

            // Retrieve the database version number.
            dbVersionNumber = int.Parse(this.GetValue("db_version"));

            // Perform an upgrade if necessary.

            // Upgrade to 2.6.7
            if (dbVersionNumber < 267)
            {
                // A fresh database starts with db_version "0" from CreateOptionsTable, so every
                // step from here to 414 runs in turn on the first start.
                if (this.Upgrade267() == true)
                {
                    dbVersionNumber = 267;
                }
            }

            // Upgrade to 2.8.0
            if (dbVersionNumber >= 267 && dbVersionNumber < 280)
            {
                if (this.Upgrade280() == true)
                {
                    dbVersionNumber = 280;
                }
            }

            // Upgrade to 3.0.0
            if (dbVersionNumber >= 280 && dbVersionNumber < 300)
            {
                if (this.Upgrade300() == true)
                {
                    dbVersionNumber = 300;
                }
            }

            // Upgrade to 4.1.0
            if (dbVersionNumber >= 300 && dbVersionNumber < 410)
            {
                if (this.Upgrade410() == true)
                {
                    dbVersionNumber = 410;
                }
            }
            
            // Upgrade to 4.1.4
            if (dbVersionNumber >= 410 && dbVersionNumber < 414)
            {
                if (this.Upgrade414() == true)
                {
                    dbVersionNumber = 414;
                }
            }

            // Writes back whatever number was reached, even when nothing changed. Example: stored
            // 280 skips the first two steps and runs Upgrade300; if that succeeds, 410 and 414
            // follow and 414 is written. If it fails, the value stays 280, both later guards are
            // false, and 280 is written again.
            this.SetValue("db_version", dbVersionNumber.ToString());
        }

        /// <summary>
        /// Cleans rows with no purchase price in both item tables. It sets the price to 0 and flags
        /// the row as deleted rather than removing it.
        /// </summary>
        private bool Upgrade267()
        {
            bool ok = false;

            // The connection is opened inside the scope so its statements belong to the scope's
            // transaction. If the catch runs, ts.Complete is skipped and disposing the scope ends
            // without committing.
            using (TransactionScope ts = new TransactionScope())
            {
                using (SQLiteConnection conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING))
                {
                    // First check if the DB connection is closed and open it
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    try
                    {
                        // Create the SQLite DB command
                        SQLiteCommand comm = conn.CreateCommand();

                        // Setting Deleted = 1 keeps the row in the table but marks it as
                        // soft-deleted. The WHERE clause makes a second run a no-op, because no
                        // NULL prices remain after the first.
                        comm.CommandText = "UPDATE [recipeItems] SET PurchasePrice = 0, Deleted = 1 WHERE PurchasePrice IS NULL;";
                        comm.ExecuteNonQuery();

                        comm.CommandText = "UPDATE [ingredientItems] SET PurchasePrice = 0, Deleted = 1 WHERE PurchasePrice IS NULL;";
                        comm.ExecuteNonQuery();

                        // ok is set only after both updates succeed; Execute reads this result to
                        // decide whether to advance to 267.
                        ok = true;
                        ts.Complete();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Caught the following exception: ", ex);
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Cascades soft deletes down from deleted calculations in six steps. It first marks
        /// recipes whose recipe calculation is deleted, and then their items. Next it marks buffets
        /// whose buffet calculation is deleted, the recipes linked to those buffets through
        /// buffetsToRecipes, and those recipes' items. Last, it marks the items of any recipe
        /// already flagged as deleted.
        /// </summary>
        private bool Upgrade280()
        {
            bool ok = false;

            using (TransactionScope ts = new TransactionScope())
            {
                using (SQLiteConnection conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING))
                {
                    // First check if the DB connection is closed and open it
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }
                    try
                    {
                        // Create the SQLite DB command
                        SQLiteCommand comm = conn.CreateCommand();

                        // The trailing "AND Deleted = 0" leaves rows that are already deleted
                        // untouched, so their Modified time is kept and a rerun only changes newly
                        // matched rows.
                        comm.CommandText = "UPDATE [recipes] SET Deleted = @Deleted, Modified = @Modified WHERE ID IN (SELECT Recipe_ID FROM [recipeCalculations] WHERE Deleted = 1) AND Deleted = 0;";
                        // Building a DateTime from DateTime.Now.Ticks keeps the local clock value
                        // but gives it DateTimeKind.Unspecified.
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", true);
                        comm.ExecuteNonQuery();

                        comm.CommandText = "UPDATE [recipeItems] SET Deleted = @Deleted, Modified = @Modified WHERE Recipe_ID IN (SELECT ID FROM [recipes] WHERE ID IN (SELECT Recipe_ID FROM recipeCalculations WHERE Deleted = 1)) AND Deleted = 0;";
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", true);
                        comm.ExecuteNonQuery();

                        comm.CommandText = "UPDATE [buffets] SET Deleted = @Deleted, Modified = @Modified WHERE ID IN (SELECT Buffet_ID FROM [buffetCalculations] WHERE Deleted = 1) AND Deleted = 0;";
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", true);
                        comm.ExecuteNonQuery();

                        // Walks from deleted buffet calculations to buffets, then through the link
                        // table to recipes. A recipe shared with a buffet is therefore flagged
                        // even if its own calculation is not deleted.
                        comm.CommandText = "UPDATE [recipes] SET Deleted = @Deleted, Modified = @Modified WHERE ID IN (SELECT Recipe_ID FROM [buffetsToRecipes] WHERE Buffet_ID IN (SELECT ID FROM [buffets] WHERE ID IN (SELECT Buffet_ID FROM [buffetCalculations] WHERE Deleted = 1))) AND Deleted = 0;";
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", true);
                        comm.ExecuteNonQuery();

                        comm.CommandText = "UPDATE [recipeItems] SET Deleted = @Deleted, Modified = @Modified WHERE Recipe_ID IN (SELECT ID FROM [recipes] WHERE ID IN (SELECT Recipe_ID FROM [buffetsToRecipes] WHERE Buffet_ID IN (SELECT ID FROM [buffets] WHERE ID IN (SELECT Buffet_ID FROM [buffetCalculations] WHERE Deleted = 1)))) AND Deleted = 0;";
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", true);
                        comm.ExecuteNonQuery();

                        // Runs last so it also catches items of recipes flagged by the statements
                        // above and of recipes deleted before this step. Moving it earlier would
                        // leave those items active.
                        comm.CommandText = "UPDATE [recipeItems] SET Deleted = @Deleted, Modified = @Modified WHERE Recipe_ID IN (SELECT ID FROM [recipes] WHERE Deleted = 1) AND Deleted = 0;";
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", true);
                        comm.ExecuteNonQuery();

                        ok = true;
                        ts.Complete();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Caught the following exception: ", ex);
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Runs the same cascade as Upgrade280 again as a separate version step. Because of the
        /// Deleted = 0 filters, only rows that now match and are not yet flagged are changed.
        /// </summary>
        private bool Upgrade300()
        {
            return this.Upgrade280();
        }

        /// <summary>
        /// Renumbers active courses, adds a unit, and rebuilds the recipes and buffets tables. All
        /// of this happens in one transaction, so a failure in any part leaves the version at its
        /// previous value.
        /// </summary>
        private bool Upgrade410()
        {
            bool ok = false;

            using (TransactionScope ts = new TransactionScope())
            {
                using (SQLiteConnection conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING))
                {
                    // First check if the DB connection is closed and open it
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    // Any exception from here on, including one from the table rebuilds, skips
                    // ts.Complete so none of this step's changes are committed.
                    try
                    {
                        // Create the SQLite DB command
                        SQLiteCommand comm = conn.CreateCommand();

                        // Set the sequential numbers in the course list.
                        comm.CommandText = "SELECT * FROM [courses] WHERE Deleted = '0' ORDER BY ID;";

                        // Only courses not flagged as deleted are read, in ID order; deleted
                        // courses keep their old Weight.
                        SQLiteDataReader reader = comm.ExecuteReader();

                        // A row that fails to read after its ID is logged and still renumbered.
                        if (reader.FieldCount > 0)
                        {
                            // Only the ID of each course is used later; the other fields are read
                            // into the object but not written anywhere.
                            List<Course> lst = new List<Course>();

                            while (reader.Read())
                            {
                                try
                                {
                                    // Read one line in a data type
                                    Course c = new Course();
                                    // If reading the ID throws, the row is not added and gets no
                                    // new weight. Failures on the later fields still leave the row
                                    // in the list.
                                    c.ID = reader.GetInt32(reader.GetOrdinal("ID"));
                                    // Add the new course "c" to the list
                                    lst.Add(c);
                                    c.Description = reader.GetString(reader.GetOrdinal("Description"));
                                    c.Quote = reader.GetDouble(reader.GetOrdinal("Quote"));
                                    c.Weight = reader.GetInt32(reader.GetOrdinal("Weight"));
                                    c.Created = reader.GetDateTime(reader.GetOrdinal("Created"));
                                    c.Modified = reader.GetDateTime(reader.GetOrdinal("Modified"));
                                    c.IsDeleted = reader.GetBoolean(reader.GetOrdinal("Deleted"));
                                    c.HasChanged = false;
                                }
                                catch (Exception e)
                                {
                                    log.Error("Caught the following exception: ", e);
                                }
                            }

                            // The reader is closed before the same command object is reused for
                            // the updates below.
                            reader.Close();

                            // Renumber the weight of each course one by one
                            int i = 1;
                            // Weights follow list order starting at 1. For example, active courses
                            // with IDs 3, 7 and 12 get weights 1, 2 and 3, which removes gaps and
                            // duplicates.
                            foreach (Course c in lst)
                            {
                                comm.CommandText = "UPDATE [courses] SET Weight = @Weight, Modified = @Modified WHERE ID = @ID;";
                                comm.Parameters.AddWithValue("@Weight", i);
                                comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                                comm.Parameters.AddWithValue("@ID", c.ID);
                                comm.ExecuteNonQuery();

                                i++;
                            }
                        }
                        
                        // Create new unit.
                        comm.CommandText = "INSERT INTO [units] (Description, VolumeRelevant, Created, Modified, Deleted) VALUES (@Description, @VolumeRelevant, @Created, @Modified, @Deleted);";
                        // Adds a unit named "Dose" that is not volume-relevant. Because the insert
                        // shares the step's transaction, a later failure rolls it back, so a retry
                        // at the next start does not leave a second copy.
                        comm.Parameters.AddWithValue("@Description", "Dose");
                        comm.Parameters.AddWithValue("@VolumeRelevant", false);
                        comm.Parameters.AddWithValue("@Created", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                        comm.Parameters.AddWithValue("@Deleted", false);
                        comm.ExecuteNonQuery();

                        // Upgrade the recipe table.
                        comm.CommandText = "ALTER TABLE [recipes] RENAME TO [tmp_recipes];";
                        comm.ExecuteNonQuery();
                        comm.CommandText = "CREATE TABLE [recipes] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Servings] NUMERIC, [ProductionTime] NUMERIC, [Course_ID] INTEGER, [Comment] MEMO, [Created] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Modified] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Deleted] BOOLEAN NOT NULL ON CONFLICT FAIL);";
                        comm.ExecuteNonQuery();
                        // Only the listed columns are copied; any other column of the old table is
                        // lost when tmp_recipes is dropped. IDs are copied explicitly so rows that
                        // refer to a recipe by ID still match.
                        comm.CommandText = "INSERT INTO [recipes] (ID, Description, Servings, ProductionTime, Course_ID, Comment, Created, Modified, Deleted) SELECT ID, Description, Servings, ProductionTime, Course_ID, Comment, Created, Modified, Deleted FROM tmp_recipes;";
                        comm.ExecuteNonQuery();
                        comm.CommandText = "DROP TABLE [tmp_recipes];";
                        comm.ExecuteNonQuery();

                        // Update the buffet table.
                        comm.CommandText = "ALTER TABLE [buffets] RENAME TO [tmp_buffets];";
                        comm.ExecuteNonQuery();
                        // Same rename, create, copy and drop sequence as for recipes, here with no
                        // ProductionTime column.
                        comm.CommandText = "CREATE TABLE [buffets] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Description] TEXT, [Servings] NUMERIC, [Course_ID] INTEGER, [Comment] MEMO, [Created] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Modified] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Deleted] BOOLEAN NOT NULL ON CONFLICT FAIL);";
                        comm.ExecuteNonQuery();
                        // Only the listed columns survive the rebuild, and buffet IDs are carried
                        // over unchanged.
                        comm.CommandText = "INSERT INTO [buffets] (ID, Description, Servings, Course_ID, Comment, Created, Modified, Deleted) SELECT ID, Description, Servings, Course_ID, Comment, Created, Modified, Deleted FROM tmp_buffets;";
                        comm.ExecuteNonQuery();
                        comm.CommandText = "DROP TABLE [tmp_buffets];";
                        comm.ExecuteNonQuery();

                        ok = true;
                        ts.Complete();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Caught the following exception: ", ex);
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Gives every course a GUID and then rebuilds the courses table so UID becomes a required
        /// column. The fill must come before the copy, or the NOT NULL constraint on UID would
        /// reject the rows.
        /// </summary>
        private bool Upgrade414()
        {
            bool ok = false;

            using (TransactionScope ts = new TransactionScope())
            {
                using (SQLiteConnection conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING))
                {
                    // Öffnen der DB Verbindung
                    if (conn.State == ConnectionState.Closed)
                    {
                        conn.Open();
                    }

                    try
                    {
                        // Allgemeiner Datenbank-Befehl
                        SQLiteCommand comm = conn.CreateCommand();

                        // UID Spalte zur Gangtabelle hinzufügen
                        comm.CommandText = "ALTER TABLE [courses] ADD [UID] GUID;";
                        // The column is added nullable first because SQLite cannot add a NOT NULL
                        // column to existing rows without a default value.
                        comm.ExecuteNonQuery();

                        // Alle vorhandenen Datensätze für Gang lesen
                        comm.CommandText = "SELECT * FROM [courses];";
                        // Unlike Upgrade410, this reads all courses, deleted ones included,
                        // because every row must have a UID before the copy.
                        SQLiteDataReader reader = comm.ExecuteReader();

                        if (reader.FieldCount > 0)
                        {
                            List<Course> lst = new List<Course>();

                            // Alle vorhandenen Datensätze auslesen
                            while (reader.Read())
                            {
                                try
                                {
                                    // Einen Datensatz in einer Datenstruktur einlesen
                                    Course c = new Course();

                                    // A row whose ID cannot be read is not added to the list, so
                                    // it gets no UID. The copy into the NOT NULL column then
                                    // fails, and the whole step rolls back and returns false.
                                    c.ID = reader.GetInt32(reader.GetOrdinal("ID"));

                                    // Den neuen Datensatz "c" der Liste hinzufügen
                                    lst.Add(c);
                                    c.Description = reader.GetString(reader.GetOrdinal("Description"));
                                    c.Quote = reader.GetDouble(reader.GetOrdinal("Quote"));
                                    c.Weight = reader.GetInt32(reader.GetOrdinal("Weight"));
                                    c.Created = reader.GetDateTime(reader.GetOrdinal("Created"));
                                    c.Modified = reader.GetDateTime(reader.GetOrdinal("Modified"));
                                    c.IsDeleted = reader.GetBoolean(reader.GetOrdinal("Deleted"));
                                    c.HasChanged = false;
                                }
                                catch (Exception e)
                                {
                                    log.Error("Caught the following exception: ", e);
                                }
                            }

                            // The reader is closed before the same command object is reused for
                            // the per-row updates.
                            reader.Close();


                            // Alle gelesenen Datensätze durchgehen
                            foreach (Course c in lst)
                            {
                                // UID aktualisieren
                                comm.CommandText = "UPDATE [courses] SET UID = @UID, Modified = @Modified WHERE ID = @ID;";
                                // Each course gets its own freshly generated GUID; the existing
                                // integer IDs are not changed.
                                comm.Parameters.AddWithValue("@UID", Guid.NewGuid());
                                comm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
                                comm.Parameters.AddWithValue("@ID", c.ID);
                                comm.ExecuteNonQuery();
                            }
                        }

                        // Gangtabelle aktualisieren

                        // - Tabelle umbenennen
                        comm.CommandText = "ALTER TABLE [courses] RENAME TO [tmp_courses];";
                        comm.ExecuteNonQuery();

                        // - Tabelle anlegen
                        comm.CommandText = "CREATE TABLE [courses] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [UID] GUID NOT NULL ON CONFLICT FAIL, [Description] TEXT, [Quote] NUMERIC, [Weight] INTEGER, [Created] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Modified] TIMESTAMP NOT NULL ON CONFLICT FAIL, [Deleted] BOOLEAN NOT NULL ON CONFLICT FAIL);";
                        // UID is declared NOT NULL ON CONFLICT FAIL, so the copy below fails if
                        // any row still has a null UID.
                        comm.ExecuteNonQuery();

                        // - Daten übernehmen
                        comm.CommandText = "INSERT INTO [courses] (ID, UID, Description, Quote, Weight, Created, Modified, Deleted) SELECT ID, UID, Description, Quote, Weight, Created, Modified, Deleted FROM [tmp_courses];";
                        // IDs are copied explicitly, so references to courses by ID still match
                        // after the rebuild.
                        comm.ExecuteNonQuery();

                        // - temporäre Tabelle löschen
                        comm.CommandText = "DROP TABLE [tmp_courses];";
                        // Dropped only after the copy succeeded; an earlier failure rolls back the
                        // rename and the new table with the rest of the step.
                        comm.ExecuteNonQuery();

                        ok = true;
                        ts.Complete();
                    }
                    catch (Exception ex)
                    {
                        log.Error("Caught the following exception: ", ex);
                    }
                }
            }

            return ok;
        }
        /// <summary>
        /// Sets a value in the options table.
        /// </summary>
        /// <param name="key">The option to set a value for.</param>
        /// <param name="value">The value for the given key.</param>
        /// <returns>True if the value has been successfully set.</returns>
        private bool SetValue(string key, string value)
        {
            SQLiteConnection conn = null;
            bool ok = false;

            try
            {
                conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                conn.Open();

                // Create the SQLite DB command
                SQLiteCommand comm = conn.CreateCommand();
                comm.CommandText = "SELECT * FROM [options] WHERE Key = @Key;";
                comm.Parameters.AddWithValue("@Key", key);
                SQLiteDataReader reader = comm.ExecuteReader();
                // HasRows is read before the reader is closed, since the same command is reused
                // for the write.
                bool keyExists = reader.HasRows;
                reader.Close();

                // If several rows share the key, the UPDATE changes all of them.
                if (keyExists == true)
                {
                    comm.CommandText = "UPDATE [options] SET Value = @Value WHERE Key = @Key;";
                    comm.Parameters.AddWithValue("@Key", key);
                    comm.Parameters.AddWithValue("@Value", value);
                }
                else
                {
                    comm.CommandText = "INSERT INTO [options] (Key, Value) VALUES (@Key, @Value);";
                    comm.Parameters.AddWithValue("@Key", key);
                    comm.Parameters.AddWithValue("@Value", value);
                }
                comm.ExecuteNonQuery();

                ok = true;
            }
            catch (Exception ex)
            {
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                // The connection is closed here whether or not a statement failed.
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return ok;
        }

        /// <summary>
        /// Retrieves a value from the options table.
        /// </summary>
        /// <param name="key">The option to retrieve the value for.</param>
        /// <returns>The value or an empty string if no value exists.</returns>
        private string GetValue(string key)
        {
            SQLiteConnection conn = null;
            string value = string.Empty;

            try
            {
                conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                conn.Open();

                // Create the SQLite DB command
                SQLiteCommand comm = conn.CreateCommand();

                comm.CommandText = "SELECT value FROM [options] WHERE Key = @Key;";
                comm.Parameters.AddWithValue("@Key", key);

                // The cast to string throws if the stored value is not text; the catch below then
                // logs it and the empty default is returned.
                value = (string)comm.ExecuteScalar();
            }
            catch (Exception ex)
            {
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return value;
        }

        /// <summary>
        /// Create the options table.
        /// </summary>
        private void CreateOptionsTable()
        {
            SQLiteConnection conn = null;

            try
            {
                conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                conn.Open();

                // Create the SQLite DB command
                SQLiteCommand comm = conn.CreateCommand();

                comm.CommandText = "CREATE TABLE [options] ([ID] INTEGER PRIMARY KEY AUTOINCREMENT, [Key] TEXT NOT NULL ON CONFLICT FAIL, [Value] TEXT);";
                // If the table already exists this throws, the seed insert below is skipped, and
                // the error is only logged.
                comm.ExecuteNonQuery();

                // Add specific fields
                comm.CommandText = "INSERT INTO [options] (Key, Value) VALUES (@Key, @Value);";
                comm.Parameters.AddWithValue("@Key", "db_version");
                comm.Parameters.AddWithValue("@Value", "0");
                comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Checks if the options table is present.
        /// </summary>
        /// <returns>True if present, otherwise false.</returns>
        private bool CheckOptionsTable()
        {
            SQLiteConnection conn = null;
            bool tableExists = false;

            try
            {
                conn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
                conn.Open();

                // Create the SQLite DB command
                SQLiteCommand comm = conn.CreateCommand();

                comm.CommandText = "SELECT name FROM [sqlite_master] WHERE name = 'options';";
                SQLiteDataReader reader = comm.ExecuteReader();

                if (reader.HasRows == true)
                {
                    tableExists = true;
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                log.Error("Caught the following exception: ", ex);
            }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            return tableExists;
        }
    }
}

/*
 * Loads, saves and soft-deletes recipe calculations in the SQLite table recipeCalculations. Each
 * RecipeCalculation is built from one row plus the Recipe and Category it references, which are
 * fetched by ID through RecipeBackend and CategoryBackend. The read methods open their own
 * connection and log failures instead of throwing, so callers get null or a shorter list. Saving
 * goes through Save, which skips unchanged objects, and DoSave, which first saves a changed Recipe
 * on the same connection so its ID is known before the calculation row is written. Delete flags
 * the calculation, its recipe and that recipe's live items as deleted in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Transactions;
using System.Reflection;

using log4net;

using KF.Model;

namespace KF {
	public class RecipeCalculationBackend {
		/// <summary>
		/// One logger is shared by all instances, named after the declaring type.
		/// </summary>
		private static readonly ILog log  = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public RecipeCalculationBackend() {
		}

		/// <summary>
		/// Returns null when opening the connection or running the query fails. A row whose recipe
		/// or category lookup returns null, or whose columns fail to read, is logged and skipped,
		/// and the other rows are still returned in ascending ID order.
		/// </summary>
		public List<RecipeCalculation> GetAll() {
			SQLiteConnection cn = null;
			RecipeBackend recipeBackend = null;
			CategoryBackend categoryBackend = null;
			List<RecipeCalculation> recipeCalculationList = null;

			try {
				cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
				cn.Open();

				SQLiteCommand cm = new SQLiteCommand("SELECT * FROM recipeCalculations WHERE Deleted = '0' ORDER BY ID ASC", cn);
				SQLiteDataReader dr = cm.ExecuteReader();

				// FieldCount counts columns, not rows, so a table with no live rows still yields
				// an empty list rather than null.
				if (dr.FieldCount > 0) {
					recipeBackend = new RecipeBackend();
					categoryBackend = new CategoryBackend();
					recipeCalculationList = new List<RecipeCalculation>();

					while(dr.Read()) {
						try {
							// Each row costs one recipe lookup and one category lookup by the IDs
							// stored in its Recipe_ID and Category_ID columns.
							Recipe recipe = recipeBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Recipe_ID")));
							if (recipe == null)
								throw new Exception(string.Format("Recipe is null for RecipeCalculation with ID {0}.", dr.GetInt32(dr.GetOrdinal("ID"))));

							Category category = categoryBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Category_ID")));
							if (category == null)
								throw new Exception(string.Format("Category is null for RecipeCalculation with ID {0}.", dr.GetInt32(dr.GetOrdinal("ID"))));

							RecipeCalculation recipeCalculation = new RecipeCalculation(recipe) {
								ID = dr.GetInt32(dr.GetOrdinal("ID")),
								Category = category,
								SalesPrice1 = dr.GetDouble(dr.GetOrdinal("SalesPrice1")),
								SalesPrice2 = dr.GetDouble(dr.GetOrdinal("SalesPrice2")),
								Multiplicator = dr.GetDouble(dr.GetOrdinal("Multiplicator")),
								VAT = dr.GetDouble(dr.GetOrdinal("VAT")),
								Created = dr.GetDateTime(dr.GetOrdinal("Created")),
								Modified = dr.GetDateTime(dr.GetOrdinal("Modified")),
								IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted")),
								HasChanged = false
							};

							recipeCalculationList.Add(recipeCalculation);
						}
						catch (Exception x) { log.Error("Caught the following exception: ", x); }
					}

					dr.Close();
				}
			}
			catch (Exception x) { log.Error("Caught the following exception: ", x); }
			finally {
				if ((cn != null) && (cn.State == ConnectionState.Open))
					cn.Close();
			}

			return recipeCalculationList;
		}

		/// <summary>
		/// Unlike GetAll, there is no per-row catch here. A missing recipe or category ends the
		/// method through the outer catch, which logs it and returns null. No matching live row
		/// also gives null.
		/// </summary>
		public RecipeCalculation GetByID(int id) {
			SQLiteConnection cn = null;
			RecipeBackend recipeBackend = null;
			CategoryBackend categoryBackend = null;
			RecipeCalculation recipeCalculation = null;

			try {
				cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
				cn.Open();

				SQLiteCommand cm = new SQLiteCommand("SELECT * FROM recipeCalculations WHERE Deleted = '0' AND ID = @ID", cn);
				cm.Parameters.AddWithValue("@ID", id);
				SQLiteDataReader dr = cm.ExecuteReader();

				if (dr.FieldCount > 0) {
					recipeBackend = new RecipeBackend();
					categoryBackend = new CategoryBackend();

					// If several rows matched, the last one read would be returned.
					while(dr.Read()) {
						Recipe recipe = recipeBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Recipe_ID")));
						if (recipe == null)
							throw new Exception(string.Format("Recipe is null for RecipeCalculation with ID {0}.", dr.GetInt32(dr.GetOrdinal("ID"))));

						Category category = categoryBackend.GetByID(dr.GetInt32(dr.GetOrdinal("Category_ID")));
						if (category == null)
							throw new Exception(string.Format("Category is null for RecipeCalculation with ID {0}.", dr.GetInt32(dr.GetOrdinal("ID"))));

						recipeCalculation = new RecipeCalculation(recipe) {
							ID = dr.GetInt32(dr.GetOrdinal("ID")),
							Category = category,
							SalesPrice1 = dr.GetDouble(dr.GetOrdinal("SalesPrice1")),
							SalesPrice2 = dr.GetDouble(dr.GetOrdinal("SalesPrice2")),
							Multiplicator = dr.GetDouble(dr.GetOrdinal("Multiplicator")),
							VAT = dr.GetDouble(dr.GetOrdinal("VAT")),
							Created = dr.GetDateTime(dr.GetOrdinal("Created")),
							Modified = dr.GetDateTime(dr.GetOrdinal("Modified")),
							IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted")),
							HasChanged = false
						};
					}

					dr.Close();
				}
			}
			catch (Exception x) { log.Error("Caught the following exception: ", x); }
			finally {
				if ((cn != null) && (cn.State == ConnectionState.Open))
					cn.Close();
			}

			return recipeCalculation;
		}

		/// <summary>
		/// Runs the connection-level Save inside a TransactionScope. Complete is reached only when
		/// that Save returns, so an exception rethrown by DoSave leaves the scope without
		/// committing. Returns the same object, with its ID set after an insert.
		/// </summary>
		public RecipeCalculation Save(RecipeCalculation recipeCalculation) {
			using (TransactionScope ts = new TransactionScope()) {
				using (SQLiteConnection cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING)) {
					if (cn.State == ConnectionState.Closed)
						cn.Open();

					recipeCalculation = this.Save(recipeCalculation, cn);
					ts.Complete();
				}
			}

			return recipeCalculation;
		}

		/// <summary>
		/// Null or unchanged objects come back untouched with no database access. This overload
		/// lets a caller save a calculation on a connection it already holds.
		/// </summary>
		public RecipeCalculation Save(RecipeCalculation recipeCalculation, SQLiteConnection cn) {
			if ((recipeCalculation != null) && (recipeCalculation.HasChanged == true))
				return this.DoSave(recipeCalculation, cn);

			return recipeCalculation;
		}

		private RecipeCalculation DoSave(RecipeCalculation recipeCalculation, SQLiteConnection cn) {
			RecipeBackend recipeBackend = null;
			SQLiteCommand cm = null;

			try {
				// Reopens the caller's connection if it was passed in closed.
				if (cn.State == ConnectionState.Closed)
					cn.Open();

				cm = cn.CreateCommand();

				// The recipe is saved first, on the same connection, so that a newly inserted
				// recipe has its ID before it is bound to @Recipe_ID below.
				if ((recipeCalculation.Recipe != null) && (recipeCalculation.Recipe.HasChanged == true)) {
					recipeBackend = new RecipeBackend();
					recipeCalculation.Recipe = recipeBackend.Save(recipeCalculation.Recipe, cn);
				}

				// IsPersistent selects UPDATE for stored rows and INSERT for new ones. The UPDATE
				// does not touch Created, so the stored creation time is kept.
				if (recipeCalculation.IsPersistent)
					// UPDATE
					cm.CommandText = "UPDATE recipeCalculations SET Category_ID = @Category_ID, Recipe_ID = @Recipe_ID, SalesPrice1 = @SalesPrice1, SalesPrice2 = @SalesPrice2, Multiplicator = @Multiplicator, VAT = @VAT, Modified = @Modified, Deleted = @Deleted WHERE ID = @ID";
				else
					// INSERT
					cm.CommandText = "INSERT INTO recipeCalculations (ID, Category_ID, Recipe_ID, SalesPrice1, SalesPrice2, Multiplicator, VAT, Created, Modified, Deleted) VALUES (@ID, @Category_ID, @Recipe_ID, @SalesPrice1, @SalesPrice2, @Multiplicator, @VAT, @Created, @Modified, @Deleted)";

				// An ID of 0 is sent as NULL, which leaves the value to the database; the ID the
				// row received is read back after the insert.
				if (recipeCalculation.ID != 0)
					cm.Parameters.AddWithValue("@ID", recipeCalculation.ID);
				else
					cm.Parameters.AddWithValue("@ID", DBNull.Value);

				if (recipeCalculation.Category != null)
					cm.Parameters.AddWithValue("@Category_ID", recipeCalculation.Category.ID);
				else
					cm.Parameters.AddWithValue("@Category_ID", DBNull.Value);

				if (recipeCalculation.Recipe != null)
					cm.Parameters.AddWithValue("@Recipe_ID", recipeCalculation.Recipe.ID);
				else
					cm.Parameters.AddWithValue("@Recipe_ID", DBNull.Value);

				cm.Parameters.AddWithValue("@SalesPrice1", recipeCalculation.SalesPrice1);
				cm.Parameters.AddWithValue("@SalesPrice2", recipeCalculation.SalesPrice2);
				cm.Parameters.AddWithValue("@Multiplicator", recipeCalculation.Multiplicator);
				cm.Parameters.AddWithValue("@VAT", recipeCalculation.VAT);
				// Created and Modified both take the current local time, but only the INSERT uses
				// @Created.
				cm.Parameters.AddWithValue("@Created", new DateTime(DateTime.Now.Ticks));
				cm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
				cm.Parameters.AddWithValue("@Deleted", recipeCalculation.IsDeleted);

				cm.ExecuteNonQuery();

				// last_insert_rowid() refers to the insert just run on this connection, so the
				// SELECT returns the new row's ID, which is parsed into the object.
				if (recipeCalculation.IsPersistent == false) {
					cm.CommandText = "SELECT ID FROM recipeCalculations WHERE ROWID = last_insert_rowid()";
					recipeCalculation.ID = int.Parse(cm.ExecuteScalar().ToString());
				}

				// This is reached only on success. On an exception, the error is logged and
				// rethrown and HasChanged stays true.
				recipeCalculation.HasChanged = false;
			}
			catch (Exception x) { log.Error("Caught the following exception: ", x); throw; }

			return recipeCalculation;
		}

		/// <summary>
		/// Soft delete: no row is removed. Rows are flagged Deleted with a fresh Modified time, so
		/// the read methods stop returning them. recipeCalculation.Recipe must be non-null;
		/// otherwise the resulting exception rolls back the first update.
		/// </summary>
		public void Delete(ref RecipeCalculation recipeCalculation) {
			SQLiteConnection cn = null;
			SQLiteTransaction tr = null;
			SQLiteCommand cm = null;

			try {
				cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
				cn.Open();
				tr = cn.BeginTransaction();

				cm = cn.CreateCommand();

				cm.CommandText = "UPDATE recipeCalculations SET Deleted = @Deleted, Modified = @Modified WHERE ID = @ID";
				cm.Parameters.AddWithValue("@ID", recipeCalculation.ID);
				cm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
				cm.Parameters.AddWithValue("@Deleted", true);
				cm.ExecuteNonQuery();

				cm.CommandText = "UPDATE recipes SET Deleted = @Deleted, Modified = @Modified WHERE ID = @ID";
				cm.Parameters.AddWithValue("@ID", recipeCalculation.Recipe.ID);
				cm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
				cm.Parameters.AddWithValue("@Deleted", true);
				cm.ExecuteNonQuery();

				// Only items that are still live are touched, so items deleted earlier keep their
				// older Modified time.
				cm.CommandText = "UPDATE recipeItems SET Deleted = @Deleted, Modified = @Modified WHERE Deleted = '0' AND Recipe_ID = @Recipe_ID";
				cm.Parameters.AddWithValue("@Recipe_ID", recipeCalculation.Recipe.ID);
				cm.Parameters.AddWithValue("@Modified", new DateTime(DateTime.Now.Ticks));
				cm.Parameters.AddWithValue("@Deleted", true);
				cm.ExecuteNonQuery();

				tr.Commit();
			}
			catch (Exception x) {
				// A failure in any of the three updates rolls back all of them before the
				// exception is rethrown. The connection is closed in finally either way.
				log.Error("Caught the following exception: ", x);
				if (tr != null)
					tr.Rollback();
				throw;
			}
			finally {
				if ((cn != null) && (cn.State == ConnectionState.Open))
					cn.Close();
			}
		}
	}
}

/*
 * Reads units from the SQLite units table, either one by ID or all of them, skipping rows flagged
 * Deleted. Each method opens and closes its own connection, logs errors rather than throwing, and
 * marks every loaded Unit as unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Reflection;

using log4net;

using KF.Model;

namespace KF {
	public class UnitBackend {
		private static readonly ILog log  = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public UnitBackend() {
		}

		/// <summary>
		/// Returns null when no live row has the ID or when the connection or query fails. A
		/// failure while reading a row's columns is caught and logged per row.
		/// </summary>
		public Unit GetByID(int id) {
			SQLiteConnection cn = null;
			Unit unit = null;

			try {
				cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
				cn.Open();

				SQLiteCommand cm = new SQLiteCommand("SELECT * FROM units WHERE Deleted = '0' AND ID = @ID", cn);
				cm.Parameters.AddWithValue("@ID", id);
				SQLiteDataReader dr = cm.ExecuteReader();

				// FieldCount is the column count, so this branch runs even when no row matches.
				if (dr.FieldCount > 0) {
					while(dr.Read()) {
						try {
							unit = new Unit();
							unit.ID = dr.GetInt32(dr.GetOrdinal("ID"));
							unit.Description = dr.GetString(dr.GetOrdinal("Description"));
							unit.IsVolumeRelevant = dr.GetBoolean(dr.GetOrdinal("VolumeRelevant"));
							unit.Created = dr.GetDateTime(dr.GetOrdinal("Created"));
							unit.Modified = dr.GetDateTime(dr.GetOrdinal("Modified"));
							unit.IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted"));
							unit.HasChanged = false;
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

			return unit;
		}

		/// <summary>
		/// Returns units in ascending ID order. A row that fails to read is logged and left out, an
		/// empty table gives an empty list, and a connection or query failure gives null.
		/// </summary>
		public List<Unit> GetAll() {
			SQLiteConnection cn = null;
			List<Unit> unitList = null;

			try {
				cn = new SQLiteConnection(Constants.DATABASE_CONNECTION_STRING);
				cn.Open();

				SQLiteCommand cm = new SQLiteCommand("SELECT * FROM units WHERE Deleted = '0' ORDER BY ID ASC", cn);
				SQLiteDataReader dr = cm.ExecuteReader();

				if (dr.FieldCount > 0) {
					unitList = new List<Unit>();

					while(dr.Read()) {
						try {
							Unit unit = new Unit();
							unit.ID = dr.GetInt32(dr.GetOrdinal("ID"));
							unit.Description = dr.GetString(dr.GetOrdinal("Description"));
							unit.IsVolumeRelevant = dr.GetBoolean(dr.GetOrdinal("VolumeRelevant"));
							unit.Created = dr.GetDateTime(dr.GetOrdinal("Created"));
							unit.Modified = dr.GetDateTime(dr.GetOrdinal("Modified"));
							unit.IsDeleted = dr.GetBoolean(dr.GetOrdinal("Deleted"));
							unit.HasChanged = false;

							unitList.Add(unit);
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

			return unitList;
		}
	}
}

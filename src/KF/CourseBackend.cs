/*
 * Maps rows of the SQLite courses table to Course objects and back. Each public method opens its
 * own connection from Constants.DATABASE_CONNECTION_STRING; reads skip rows whose Deleted flag is
 * set, and Delete only sets that flag. The public Save overloads open one connection inside a
 * TransactionScope and pass it to the private Save, which skips null and unchanged courses and
 * hands the rest to DoSave. DoSave chooses INSERT or UPDATE from IsPersistent, reads back new IDs
 * and clears HasChanged. The read, delete and in-use methods log errors and return a fallback
 * value, whereas DoSave logs and rethrows.
 */
#region Using directives

using System;
using System.Data;
using System.Reflection;
using System.Transactions;
using log4net;
using System.Windows.Forms;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;

using KF.Model;

#endregion

namespace KF
{
	public class CourseBackend
	{
		#region Local constant and static variable definitions
		
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		
		#endregion
		
		#region Constructors
		
		public CourseBackend()
		{
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Returns null if opening or querying fails before the list is created; a row that fails
		/// to convert is logged and skipped, so the list can hold fewer courses than the table has
		/// undeleted rows.
		/// </summary>
		public List<Course> GetAll()
		{
			SQLiteConnection cn = null;
			List<Course> courseList = null;
			
			try
			{
				cn = new SQLiteConnection( Constants.DATABASE_CONNECTION_STRING );
				
				cn.Open();
				
				SQLiteCommand cmd = new SQLiteCommand( "SELECT * FROM courses WHERE Deleted = '0' ORDER BY ID", cn );
				SQLiteDataReader dr = cmd.ExecuteReader();
				
				// FieldCount counts columns, not rows, so a query matching no rows still yields an
				// empty list rather than null.
				if( dr.FieldCount > 0 )
				{					
					courseList = new List<Course>();
					
					while( dr.Read() )
					{
						try
						{
							Guid uid = Guid.Empty;
							// A NULL UID column gives the course Guid.Empty.
							if( dr.IsDBNull( dr.GetOrdinal( "UID" ) ) == false )
							{
								uid = dr.GetGuid( dr.GetOrdinal( "UID" ) );
							}
							Course c = new Course( uid );
							c.ID = dr.GetInt32( dr.GetOrdinal( "ID" ) );
							
							c.Description = dr.GetString( dr.GetOrdinal( "Description" ) );
							c.Quote = dr.GetDouble( dr.GetOrdinal( "Quote" ) );
							c.Weight = dr.GetInt32( dr.GetOrdinal( "Weight" ) );
							
							c.Created = dr.GetDateTime( dr.GetOrdinal( "Created" ) );
							c.Modified = dr.GetDateTime( dr.GetOrdinal( "Modified" ) );
							c.IsDeleted = dr.GetBoolean( dr.GetOrdinal( "Deleted" ) );
							
							// Reset after filling so a freshly loaded course is not written again,
							// because the private Save writes only courses with HasChanged set.
							c.HasChanged = false;
							
							courseList.Add( c );
						}
						catch( Exception e )
						{
							log.Error( "Caught the following exception: ", e );
						}
					}
					dr.Close();
				}
			}
			catch( Exception e )
			{
				log.Error( "Caught the following exception: ", e );
			}
			finally
			{
				if( ( cn != null ) && ( cn.State == ConnectionState.Open ) )
				{
					cn.Close();
				}
			}
			
			return courseList;
		}
		
		/// <summary>
		/// Returns null when no undeleted row has this ID or when reading fails; if several rows
		/// matched, the last one read would be returned.
		/// </summary>
		public Course GetByID( int id )
		{
			SQLiteConnection cn = null;
			Course c = null;
			
			try
			{
				cn = new SQLiteConnection( Constants.DATABASE_CONNECTION_STRING );
				
				cn.Open();
				
				SQLiteCommand cmd = new SQLiteCommand( "SELECT * FROM courses WHERE Deleted = '0' AND ID = '" + id + "'", cn );
				SQLiteDataReader dr = cmd.ExecuteReader();
				
				if( dr.FieldCount > 0 )
				{					
					while( dr.Read() )
					{
						try
						{
							Guid uid = Guid.Empty;
							if( dr.IsDBNull( dr.GetOrdinal( "UID" ) ) == false )
							{
								uid = dr.GetGuid( dr.GetOrdinal( "UID" ) );
							}
							c = new Course( uid );
							c.ID = dr.GetInt32( dr.GetOrdinal( "ID" ) );
							
							c.Description = dr.GetString( dr.GetOrdinal( "Description" ) );
							c.Quote = dr.GetDouble( dr.GetOrdinal( "Quote" ) );
							c.Weight = dr.GetInt32( dr.GetOrdinal( "Weight" ) );
							
							c.Created = dr.GetDateTime( dr.GetOrdinal( "Created" ) );
							c.Modified = dr.GetDateTime( dr.GetOrdinal( "Modified" ) );
							c.IsDeleted = dr.GetBoolean( dr.GetOrdinal( "Deleted" ) );
							
							c.HasChanged = false;
						}
						catch( Exception e )
						{
							log.Error( "Caught the following exception: ", e );
						}
					}
					dr.Close();
				}
			}
			catch( Exception e )
			{
				log.Error( "Caught the following exception: ", e );
			}
			finally
			{
				if( ( cn != null ) && ( cn.State == ConnectionState.Open ) )
				{
					cn.Close();
				}
			}
			
			return c;
		}
		
		/// <summary>
		/// An exception from DoSave leaves the using block before ts.Complete, so the scope is
		/// disposed without being completed and the exception reaches the caller.
		/// </summary>
		public Course Save( Course course )
		{		
			using( TransactionScope ts = new TransactionScope() )
			{
				using( SQLiteConnection cn = new SQLiteConnection( Constants.DATABASE_CONNECTION_STRING ) )
				{
					// A newly constructed connection is closed, so this always opens it.
					if( cn.State == ConnectionState.Closed )
					{
						cn.Open();
					}

					course = Save( course, cn );
		
					ts.Complete();
				}
			}
			
			return course;
		}
		
		/// <summary>
		/// All courses share one connection and one scope; the first exception stops the loop and
		/// skips ts.Complete. The same list instance is returned, with new IDs set on its elements.
		/// </summary>
		public List<Course> Save( List<Course> courseList )
		{
			using( TransactionScope ts = new TransactionScope() )
			{
				using( SQLiteConnection cn = new SQLiteConnection( Constants.DATABASE_CONNECTION_STRING ) )
				{
					if( cn.State == ConnectionState.Closed )
					{
						cn.Open();
					}
					
					foreach( Course course in courseList )
					{
						// The return value can be ignored because DoSave updates and returns the
						// same instance.
						Save( course, cn );
					}
		
					ts.Complete();
				}
			}
			
			return courseList;
		}
		
		/// <summary>
		/// Null courses and courses with HasChanged false are returned as they are without touching
		/// the database.
		/// </summary>
		private Course Save( Course course, SQLiteConnection cn )
		{
			if( ( course != null ) && ( course.HasChanged == true ) )
			{
				return DoSave( course, cn );
			}
			else
				return course;
		}
		
		/// <summary>
		/// Opens the connection if it is closed but never closes it; closing is left to the caller
		/// that owns the connection.
		/// </summary>
		public Course DoSave( Course course, SQLiteConnection cn )
		{
			SQLiteCommand cmd = null;
			
			try
			{
				if( cn.State == ConnectionState.Closed )
				{
					cn.Open();
				}
				cmd = cn.CreateCommand();
				
				#region Choose corresponding SQL statement
				
				if( course.IsPersistent == true )
				{
					cmd.CommandText = "UPDATE courses SET UID = @UID, Description = @Description, Quote = @Quote, Weight = @Weight, Modified = @Modified, Deleted = @Deleted WHERE ID = @ID";
				}
				else
				{
					cmd.CommandText = "INSERT INTO courses (ID, UID, Description, Quote, Weight, Created, Modified, Deleted) VALUES (@ID, @UID, @Description, @Quote, @Weight, @Created, @Modified, @Deleted)";
				}
				
				#endregion
				
				#region Setting up SQL parameters
				
				// An ID of 0 is bound as NULL; for an insert, the ID the new row ends up with is
				// read back after the statement runs.
				if( course.ID != 0 )
				{
					cmd.Parameters.AddWithValue( "@ID", course.ID );
				}
				else
				{
					cmd.Parameters.AddWithValue( "@ID", DBNull.Value );
				}
				cmd.Parameters.AddWithValue( "@UID", course.UID );
				cmd.Parameters.AddWithValue( "@Description", course.Description );
				cmd.Parameters.AddWithValue( "@Quote", course.Quote );
				cmd.Parameters.AddWithValue( "@Weight", course.Weight );
				// Both timestamps take the current local time; the UPDATE text has no @Created, so
				// on updates the stored creation time is kept.
				cmd.Parameters.AddWithValue( "@Created", new DateTime( DateTime.Now.Ticks ) );
				cmd.Parameters.AddWithValue( "@Modified", new DateTime( DateTime.Now.Ticks ) );
				cmd.Parameters.AddWithValue( "@Deleted", course.IsDeleted );
				
				#endregion
				
				cmd.ExecuteNonQuery();
				
				if( course.IsPersistent == false )
				{
					#region Setting ID of affected row
					
					// Reuses cmd with its parameters still attached and looks up the row just
					// inserted on this connection; if that row got ROWID 12, course.ID becomes the
					// ID column of row 12.
					cmd.CommandText = "SELECT ID FROM courses WHERE ROWID = last_insert_rowid()";					
					course.ID = int.Parse( cmd.ExecuteScalar().ToString() );
					
					#endregion
				}
				
				// Cleared only after every statement has succeeded; if one throws, HasChanged
				// stays true and a later Save writes the course again.
				course.HasChanged = false;
			}
			catch( Exception e )
			{
				log.Error( "Caught the following exception: ", e );
				throw;
			}
			
			return course;
		}
		
		/// <summary>
		/// Sets Deleted in the database only; the in-memory course keeps its IsDeleted and
		/// HasChanged values and is returned unchanged. A failure is logged and rolled back, not
		/// thrown, so the return value does not show whether the delete happened.
		/// </summary>
		public Course Delete( ref Course course )
		{
			SQLiteConnection cn = null;
			SQLiteTransaction tr = null;
			SQLiteCommand cmd = null;
			
			try
			{			
				cn = new SQLiteConnection( Constants.DATABASE_CONNECTION_STRING );
				
				cn.Open();
				
				tr = cn.BeginTransaction();
				
				cmd = cn.CreateCommand();
				
				#region Mark this course as deleted
				
				cmd.CommandText = "UPDATE courses SET Deleted = @Deleted, Modified = @Modified WHERE ID = @ID";
				
				cmd.Parameters.AddWithValue( "@ID", course.ID );
				cmd.Parameters.AddWithValue( "@Modified", new DateTime( DateTime.Now.Ticks ) );
				cmd.Parameters.AddWithValue( "@Deleted", true );
				
				#endregion
				
				cmd.ExecuteNonQuery();
				
				tr.Commit();
			}
			catch( Exception e )
			{
				log.Error( "Caught the following exception: ", e );
				
				if( tr != null )
				{
					tr.Rollback();
				}
			}
			finally
			{
				if( ( cn != null ) && ( cn.State == ConnectionState.Open ) )
				{
					cn.Close();
				}
			}
			
			return course;
		}
		
		/// <summary>
		/// Counts undeleted recipes that reference the course. The result starts as true, so an
		/// exception or an unparsable count reports the course as in use; only a count of exactly 0
		/// gives false, while a count of 3 gives true.
		/// </summary>
		public bool IsCourseInUse( int id )
		{
			SQLiteConnection cn = null;
			SQLiteCommand cmd = null;
			bool result = true;
			
			try
			{			
				cn = new SQLiteConnection( Constants.DATABASE_CONNECTION_STRING );
				
				cn.Open();
				
				cmd = cn.CreateCommand();
				
				cmd.CommandText = String.Format( "SELECT COUNT(*) FROM recipes WHERE Deleted = '0' AND Course_ID = '{0}'", id );
				
				int count = 0;
				
				if( int.TryParse( cmd.ExecuteScalar().ToString(), out count ) == false )
				    count = 1;
				
				if( count == 0 )
				    result = false;
			}
			catch( Exception e )
			{
				log.Error( "Caught the following exception: ", e );
			}
			finally
			{
				if( ( cn != null ) && ( cn.State == ConnectionState.Open ) )
				{
					cn.Close();
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// A null course is reported as in use, following the same default as the ID overload.
		/// </summary>
		public bool IsCourseInUse( Course course )
		{
			bool result = true;
			
			if( course != null )
			    result = IsCourseInUse( course.ID );
			
			return result;
		}
		
		#endregion
	}
}

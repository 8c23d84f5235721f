/*
 * Extends the SQLite connection with generic read, save and delete helpers for entity types that
 * implement IDataEntity<TKey>, queried through a table named after the class with a key column Id.
 * Queries that yield many rows are deferred, except GetItems, which builds a list. A save either
 * updates and then inserts without comparing values, or takes one of six key-type paths. Those
 * paths look up the stored row, update it only when GetChanges reports differences, and otherwise
 * insert. One static lock covers batch saves and deletes, which also share a transaction, and
 * covers single saves when asked. Batch failures and Reindex errors go to the overridable
 * saveErrorLog.
 */
using SQLite;
using System;
using System.Collections.Generic;
using System.Globalization;
using eCAM.Core.Abstract;

using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace eCAM.Core.Helpers.Base
{
	public abstract class DatastoreBase : SQLiteConnection
	{
		#region private variables
		/// <summary>
		/// Static, so one lock is shared by every DatastoreBase instance in the process. SaveItems,
		/// DeleteItems, and SaveItem with ShouldLock set all take it.
		/// </summary>
		private static object locker = new object();

		internal string AppVersion { get; set; }
		#endregion

		#region Constructor
		/// <summary>
		/// Create opens or creates the file and ReadWrite allows writes. FullMutex has SQLite
		/// serialize use of the connection across threads. The final true is the sqlite-net flag
		/// that stores DateTime values as ticks.
		/// </summary>
		public DatastoreBase (string path) : base (path, SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite, true)
		{
			
		}
		/// <summary>
		/// Failures are not rethrown: an error from REINDEX or VACUUM goes to saveErrorLog with a
		/// d/M/yyyy HH:mm:ss local timestamp, and the call returns normally.
		/// </summary>
		public virtual void Reindex() 
		{
			try 
			{
				this.Execute ("REINDEX;");
				this.Execute ("VACUUM;");
			} 
			catch (Exception e) 
			{
				this.saveErrorLog(string.Format("{0:d/M/yyyy HH:mm:ss}", DateTime.Now), e.Message+" "+e.StackTrace);
			}
		}
		/// <summary>
		/// Empty here, so logged errors are dropped unless a subclass overrides it. Date arrives
		/// already formatted as text.
		/// </summary>
		public virtual void saveErrorLog(string Date, string Error)
		{

		}

		#endregion

		#region Public
		public IEnumerable<T> GetItems<T, TKey>() where T : IDataEntity<TKey>, new()
        {
			// ToList runs the deferred query at once, so the caller gets every row of the table in
			// memory.
			return this.GetAllItems<T, TKey> ().ToList ();
        }

		public long GetItemsCount<T, TKey>() where T : IDataEntity<TKey>, new()
		{
			// The count is read as Int32 and widened to long for the return value.
			return ExecuteScalar<Int32>(string.Format("SELECT COUNT(*) FROM {0}", typeof(T).Name));
		}

        /// <summary>
        /// Picks the lookup by TKey. A type outside the six listed is logged and then raised as
        /// NotSupportedException. Returns default(T) when no row matches, and SingleOrDefault
        /// throws if more than one row does.
        /// </summary>
        public T GetItem<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
		{
		    Type keyType = typeof (TKey);
            T result;

			if (keyType == typeof(int))
		        result = GetItemIntKey<T, TKey>(id);
			else if (keyType == typeof(Guid))
				result = GetItemGuidKey<T, TKey>(id);
			else if (keyType == typeof(string))
				result = GetItemStringKey<T, TKey>(id);
			else if (keyType == typeof(double))
				result = GetItemDoubleKey<T, TKey>(id);
			else if (keyType == typeof(long))
				result = GetItemLongKey<T, TKey>(id);
			else if (keyType == typeof(short))
				result = GetItemShortKey<T, TKey>(id);
			else
            {
                this.saveErrorLog(string.Format("{0:d/M/yyyy HH:mm:ss}", DateTime.Now), "This type of primary key is not currently supported");

                throw new NotSupportedException("This type of primary key is not currently supported");
            }

		    return result;
        }

        private T GetItemIntKey<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
		{
            // Casting through object unboxes the generic key, since C# does not convert TKey to
            // int directly.
            int ident = (int)(object)id;
            // The key is bound as its decimal text, e.g. 42 as "42". The Guid, long and short
            // lookups also bind text, while the double lookup binds the number itself.
            return DeferredQuery<T>(string.Format("SELECT * FROM {0} WHERE Id = ?", typeof(T).Name), ident.ToString()).SingleOrDefault();
        }

        private T GetItemGuidKey<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
        {
            Guid guid = (Guid)(object)id;
            return DeferredQuery<T>(string.Format("SELECT * FROM {0} WHERE Id = ?", typeof(T).Name), guid.ToString()).SingleOrDefault();
        }

        private T GetItemStringKey<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
        {
            string stringId = (string)(object)id;
            return DeferredQuery<T>(string.Format("SELECT * FROM {0} WHERE Id = ?", typeof(T).Name), stringId).SingleOrDefault();
        }


        private T GetItemDoubleKey<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
        {
            double doubleId = (double)(object)id;
            return DeferredQuery<T>(string.Format("SELECT * FROM {0} WHERE Id = ?", typeof(T).Name), doubleId).SingleOrDefault();
        }

        private T GetItemLongKey<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
        {
            long longId = (long)(object)id;
            return DeferredQuery<T>(string.Format("SELECT * FROM {0} WHERE Id = ?", typeof(T).Name), longId.ToString()).SingleOrDefault();
        }

		private T GetItemShortKey<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
		{
			short shortId = (short)(object)id;
			return DeferredQuery<T>(string.Format("SELECT * FROM {0} WHERE Id = ?", typeof(T).Name), shortId.ToString()).SingleOrDefault();
		}

		/// <summary>
		/// All items share one transaction under the static lock; if one fails, every row rolls
		/// back, the error is logged and false is returned.
		/// </summary>
		internal bool SaveItems<T, TKey>(IEnumerable<T> items, bool HardReplace = true) where T : IDataEntity<TKey>, new()
        {
            lock (locker) 
			{
				try  
				{
                    this.BeginTransaction();
                    foreach (var i in items)
                    {
						// This method already holds locker, so the per-item lock is turned off.
						// The HardReplace choice is passed on to each item.
						SaveItem<T, TKey>(i, new ItemSaveConfigs { ShouldLock = false }, HardReplace);
                    }
                    this.Commit();
                }
                catch (Exception e) 
                {
                    // Undoes every row written in this batch. Objects that were given a new Guid
                    // Id by the Guid path keep that Id.
                    this.Rollback();

					this.saveErrorLog(string.Format("{0:d/M/yyyy HH:mm:ss}", DateTime.Now), e.Message+" "+e.StackTrace);
					return false;
                }
            }
            return true;
        }

		/// <summary>
		/// Takes locker only when Configs is non-null and ShouldLock is set, so a null Configs
		/// saves without locking. HardReplace true uses the update-then-insert path for any key
		/// type. False picks a key-specific path and throws NotSupportedException for other key
		/// types.
		/// </summary>
		public TKey SaveItem<T, TKey>(T item, ItemSaveConfigs Configs, bool HardReplace = true) where T : IDataEntity<TKey>, new()
        {
            Type keyType = typeof(TKey);
            TKey id = default(TKey);
			bool isLockTaken = false;
			if (Configs != null && Configs.ShouldLock)
			{
				// The ref flag becomes true only once the lock is held, so the finally block
				// releases it only then, even if an exception interrupts Enter.
				Monitor.Enter(locker, ref isLockTaken);
			}

			try
			{
				if (HardReplace) {
					id = SaveSimple<T,TKey>(item);
				}
				else 
				{
					if (keyType == typeof(int))
						id = this.SaveItemIntKey<T, TKey>(item);
					else if (keyType == typeof(Guid))
						id = this.SaveItemGuidKey<T, TKey>(item);
					else if (keyType == typeof(string))
						id = this.SaveItemStringKey<T, TKey>(item);
					else if (keyType == typeof(double))
						id = this.SaveItemDoubleKey<T, TKey>(item);
					else if (keyType == typeof(long))
						id = this.SaveItemLongKey<T, TKey>(item);
					else if (keyType == typeof(short))
						id = this.SaveItemShortKey<T, TKey>(item);
					else
						throw new NotSupportedException ("This type of primary key is not currently supported");
				}
			}
			finally
			{
				if (isLockTaken)
				{
					Monitor.Exit(locker);
				}
			}
            return id;
        }

        private TKey SaveSimple<T, TKey>(T item) where T : IDataEntity<TKey>, new()
        {
			// Update returns the number of rows changed, and 0 means no row has this primary key,
			// so the item is inserted. This path writes without comparing values and leaves
			// ModifiedClient alone.
			if (this.Update (item) == 0) {
				this.Insert (item);
			}
				
			return item.Id;
        }

		/// <summary>
		/// A key of 0 marks a new item and skips the lookup. A stored row with differences reported
		/// by GetChanges gets ModifiedClient set to local now and is updated; with no differences
		/// it is left as is. Otherwise the item is inserted, and the Id of the row just inserted is
		/// read back through last_insert_rowid.
		/// </summary>
		private TKey SaveItemShortKey<T, TKey>(T item) where T : IDataEntity<TKey>, new()
		{
			T existingItem = default(T);
			if (((short)(object)item.Id) != 0)
				existingItem = this.GetItem<T, TKey> (item.Id);


			if (!IsNullOrEmpty<T>(existingItem))
			{
				var changedValues = item.GetChanges(existingItem);
				if (changedValues.Any ()) {
					item.ModifiedClient = DateTime.Now;
					this.Update (item);
				}

				return item.Id;
			}

			this.Insert (item);
			// The scalar type must match TKey for the cast back to succeed, so each numeric path
			// reads Int16, Int32, Int64 or double to match its key.
			return (TKey)(object)CreateCommand("SELECT Id FROM " + typeof(T).Name + " WHERE rowid = last_insert_rowid()").ExecuteScalar<Int16>();
		}

		/// <summary>
		/// Same flow as the short path with a double key, where 0.0 marks a new item.
		/// </summary>
		private TKey SaveItemDoubleKey<T, TKey>(T item) where T : IDataEntity<TKey>, new()
		{
			T existingItem = default(T);
			if (((double)(object)item.Id) != 0)
				existingItem = this.GetItem<T, TKey>(item.Id);


			if (!IsNullOrEmpty<T>(existingItem))
			{
				var changedValues = item.GetChanges(existingItem);
				if (changedValues.Any())
				{
					item.ModifiedClient = DateTime.Now;
					this.Update(item);
				}

				return item.Id;
			}

			this.Insert(item);
			return (TKey)(object)CreateCommand("SELECT Id FROM " + typeof(T).Name + " WHERE rowid = last_insert_rowid()").ExecuteScalar<double>();
		}

		/// <summary>
		/// Unlike the numeric paths, a new item must bring its own key. A null or empty Id skips
		/// the lookup and then throws. A non-empty Id with no stored row is inserted and returned
		/// as given.
		/// </summary>
		private TKey SaveItemStringKey<T, TKey>(T item) where T : IDataEntity<TKey>, new()
		{
			T existingItem = default(T);
			string id = (string)(object)item.Id;
			if (!string.IsNullOrEmpty(id))
				existingItem = this.GetItem<T, TKey>(item.Id);


			if (!IsNullOrEmpty<T>(existingItem))
			{
				var changedValues = item.GetChanges(existingItem);
				if (changedValues.Any())
				{
					item.ModifiedClient = DateTime.Now;
					this.Update(item);
				}

				return item.Id;
			}

			if (string.IsNullOrEmpty(id))
			{
				throw new InvalidOperationException("Id must be assigned before saving entity");
			}

			this.Insert(item);
			return item.Id;
		}

		/// <summary>
		/// Guid.Empty marks a new item, which gets a fresh Guid written onto the object before
		/// Insert; that Guid is returned. A non-empty Guid with no stored row is inserted as given.
		/// </summary>
		private TKey SaveItemGuidKey<T, TKey>(T item) where T : IDataEntity<TKey>, new()
		{
			T existingItem = default(T);
			Guid guid = (Guid)(object)item.Id;
			if (guid != Guid.Empty)
				existingItem = this.GetItem<T, TKey>(item.Id);


			if (!IsNullOrEmpty<T>(existingItem))
			{
				var changedValues = item.GetChanges(existingItem);
				if (changedValues.Any())
				{
					item.ModifiedClient = DateTime.Now;
					this.Update(item);
				}

				return item.Id;
			}

			if (guid == Guid.Empty)
			{
			    item.Id = (TKey)(object)Guid.NewGuid();
			}

			this.Insert(item);
			return item.Id;
		}

		/// <summary>
		/// Same flow as the short path with an int key. E.g. Id 0 skips the lookup, the item is
		/// inserted, and the Id column of the new row is read back as Int32.
		/// </summary>
		private TKey SaveItemIntKey<T, TKey>(T item) where T : IDataEntity<TKey>, new()
		{
			T existingItem = default(T);
			if (((int)(object)item.Id) != 0)
				existingItem = this.GetItem<T, TKey> (item.Id);


			if (!IsNullOrEmpty<T>(existingItem))
            {
				var changedValues = item.GetChanges(existingItem);
				if (changedValues.Any ()) {
					item.ModifiedClient = DateTime.Now;
					this.Update (item);
				}

				return item.Id;
            }

			this.Insert (item);
			return (TKey)(object)CreateCommand("SELECT Id FROM " + typeof(T).Name + " WHERE rowid = last_insert_rowid()").ExecuteScalar<Int32>();
		}

		/// <summary>
		/// Same flow as the int path, reading the new Id back as Int64.
		/// </summary>
		private TKey SaveItemLongKey<T, TKey>(T item) where T : IDataEntity<TKey>, new()
		{
			T existingItem = default(T);
			if (((long)(object)item.Id) != 0)
				existingItem = this.GetItem<T, TKey>(item.Id);


			if (!IsNullOrEmpty<T>(existingItem))
			{
				var changedValues = item.GetChanges(existingItem);
				if (changedValues.Any())
				{
					item.ModifiedClient = DateTime.Now;
					this.Update(item);
				}
				return item.Id;
			}

			this.Insert(item);
            return (TKey)(object)CreateCommand("SELECT Id FROM " + typeof(T).Name + " WHERE rowid = last_insert_rowid()").ExecuteScalar<Int64>();
        }

        /// <summary>
        /// Same contract as SaveItems: one transaction, rollback on any failure, error logged, and
        /// false returned then.
        /// </summary>
        public bool DeleteItems<T, TKey>(IEnumerable<T> items) where T : IDataEntity<TKey>, new()
        {
            lock (locker)
            {
                try
                {
                    this.BeginTransaction();

                    foreach (var i in items)
                    {
                        // Deletes by primary key. An Id with no row deletes nothing and does not
                        // fail the batch.
                        this.Delete<T>(i.Id);
                    }

                    this.Commit();
                }
                catch (Exception e)
                {
                    this.Rollback();

					this.saveErrorLog(string.Format("{0:d/M/yyyy HH:mm:ss}", DateTime.Now), e.Message+" "+e.StackTrace);
					return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the number of rows removed, which is 0 when no row has this key.
        /// </summary>
        public int DeleteItem<T, TKey>(TKey id) where T : IDataEntity<TKey>, new()
        {
            return this.Delete<T>(id);
        }

        /// <summary>
        /// Strings count as empty when null or "". Any other non-null value counts as empty only if
        /// it Equals default(T), which is null for a reference type.
        /// </summary>
        private bool IsNullOrEmpty<T>(T value)
        {
            if (typeof(T) == typeof(string))
            {
                return string.IsNullOrEmpty(value as string);
            }
            if (value != null)
            {
                var o = default(T);
                return value.Equals(o);
            }
            return true;
        }

        /// <summary>
        /// Loads every row of the table and tests the predicate in memory, throwing if more than
        /// one row matches.
        /// </summary>
        public T GetSingleOrDefault<T, TKey>(Func<T, bool> predicate) where T : IDataEntity<TKey>, new()
        {
            return GetAllItems<T, TKey>().SingleOrDefault(predicate);
        }

        /// <summary>
        /// Deferred: nothing is read until the result is enumerated, and each enumeration runs the
        /// query again.
        /// </summary>
        public IEnumerable<T> GetItemsWhere<T, TKey>(Func<T, bool> predicate) where T : IDataEntity<TKey>, new()
        {
            return GetAllItems<T, TKey>().Where(predicate);
        }


        public T GetFirstOrDefault<T, TKey>(Func<T, bool> predicate) where T : IDataEntity<TKey>, new()
        {
            return this.GetAllItems<T, TKey>().FirstOrDefault(predicate);
        }

		public T GetFirstOrDefault<T, TKey>() where T : IDataEntity<TKey>, new()
        {
            return GetAllItems<T, TKey>().FirstOrDefault();
        }

        public IEnumerable<T> GetAllItems<T, TKey>() where T : IDataEntity<TKey>, new()
        {
			// Rows are read one by one as the caller enumerates.
			return CreateCommand ("SELECT * FROM " + typeof(T).Name).ExecuteDeferredQuery<T>();
        }

		/// <summary>
		/// Runs one DELETE per id in list order; an empty list does nothing.
		/// </summary>
		public void DeleteAllItemsWithId<T, Tkey>(List<Tkey> Ids)
		{
			foreach (Tkey t in Ids)
			{
				DeleteItemWithId<T, Tkey>(t);
			}
		}
		/// <summary>
		/// T has no constraint here and only supplies the table name; the id is bound as a
		/// parameter.
		/// </summary>
		public void DeleteItemWithId<T, Tkey>(Tkey Id)
		{
			CreateCommand ("DELETE FROM " + typeof(T).Name + " WHERE Id = ?", Id).ExecuteNonQuery();
		}
		/// <summary>
		/// Pairs ColumnNames and Keys by position and joins the conditions with AND. A null key
		/// becomes "is NULL" with no parameter; any other key is bound as its ToString text. E.g.
		/// columns WardID and AuditType with keys 2 and null give " WHERE WardID = ? AND AuditType
		/// is NULL" with args "2". Empty ColumnNames gives no WHERE, so every row. Keys needs at
		/// least as many entries as ColumnNames.
		/// </summary>
		public IEnumerable<T> GetItemsWithIndexedProperty<T, TKey>(String[] ColumnNames, Object[] Keys) where T : IDataEntity<TKey>, new()
		{
			string whereClause = String.Empty;
			List<object> args = new List<object>();
			int i = 0;
			foreach (var column in ColumnNames) {
				if (String.IsNullOrEmpty (whereClause)) {
					if(Keys.ElementAt(i) != null) { whereClause += " WHERE " + column + " = ?"; args.Add(Keys.ElementAt(i).ToString()); }
					else whereClause += " WHERE " + column + " is NULL";
				} else {
					if(Keys.ElementAt(i) != null) { whereClause += " AND " + column + " = ?"; args.Add(Keys.ElementAt(i).ToString()); }
					else whereClause += " AND " + column + " is NULL"; 
				}
					
				i++;
			}


			return CreateCommand ("SELECT * FROM " + typeof(T).Name + whereClause, args.ToArray()).ExecuteDeferredQuery<T>();
		}


		/// <summary>
		/// Builds column = ? OR column = ? with one placeholder per key, each key as invariant text
		/// (null as the empty string). An empty Keys array matches no row.
		/// </summary>
		public IEnumerable<T> GetItemsWithIndexedProperty<T, TKey>(String ColumnName, Object[] Keys) where T : IDataEntity<TKey>, new()
		{
			String CmmdString = "SELECT * FROM " + typeof(T).Name + " WHERE "; 
			List<object> args = new List<object>();
			if (Keys.Length == 0) return new List<T>();

			// E.g. Keys 3 and 7 build "... WHERE col = ? OR col = ?" with args "3" and "7".
			for (int j = 0; j < Keys.Length; j++) {
				string str = Convert.ToString(Keys [j], CultureInfo.InvariantCulture);
				if (j == 0) {
					CmmdString += ColumnName + " = ?";
				} else {
					CmmdString += " OR " + ColumnName + " = ?";
				}
				args.Add(str ?? String.Empty);

			}



			return CreateCommand (CmmdString, args.ToArray()).ExecuteDeferredQuery<T> ();
		}

		/// <summary>
		/// Returns default(T) when nothing matches and throws if more than one row does.
		/// </summary>
		public T GetItemWithIndexedProperty<T, TKey>(String[] ColumnNames, Object[] Keys) where T : IDataEntity<TKey>, new()
		{
			return GetItemsWithIndexedProperty<T, TKey>(ColumnNames, Keys).SingleOrDefault();
		}
		#endregion
	}
}

/*
 * Wraps one SQLite connection per instance, with each subclass naming the database file, and
 * offers insert, update, delete, transaction and query helpers over BaseDataObject rows.
 * UpdateModel and the soft DeleteModel stamp LastUpdate with current ticks and move RecordsState
 * forward, while RealDeleteModel and DeleteModelOfSopralluogo remove rows outright. Reads go
 * through GetTableQuery, which hides rows whose state is DeletePendind or any state numbered above
 * it.
 */
using AppSopralluoghi.Models;
using Plugin.DradeVo.FileHelper;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AppSopralluoghi.Services
{
    public abstract class DataStore
    {
        protected SQLiteConnection Connection;

        protected abstract string GetDBName();
        /// <summary>
        /// GetDBName is called from the base constructor, so an override runs before the subclass
        /// constructor body and cannot rely on fields set there. The flags create the file if it is
        /// missing and serialize access across threads, and the final true stores DateTime values
        /// as ticks.
        /// </summary>
        public DataStore()
        {
            if (Connection == null)
            {
                Connection = new SQLiteConnection(CrossFileHelper.Current.CheckAndCreateDataPath(GetDBName()),
                    SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create |
                    SQLiteOpenFlags.FullMutex, true);
            }
        }
        public abstract void Init();

        /// <summary>
        /// The insert happens first. For an Item the KeyId is returned; for any other
        /// BaseDataObject the failed cast is caught and -1 comes back.
        /// </summary>
        public int AddModel(BaseDataObject model)
        {
            Connection.Insert(model);

            try
            {
                return ((Item)model).KeyId;
            }
            catch
            {
                return -1;
            }
        }
        public void DeleteModel(BaseDataObject model)
        {
            model.RecordsState = RecordState.DeletePendind;
            model.LastUpdate = DateTime.Now.Ticks;

            Connection.Update(model);
        }

        public void RealDeleteModel(BaseDataObject model)
        {
            Connection.Delete(model);
        }

        /// <summary>
        /// Uses the filtered GetAllItems, so rows already marked DeletePendind stay in the table.
        /// </summary>
        public void DeleteModelOfSopralluogo<T>(int idSopralluogo) where T : ItemDetail, new()
        {
            IEnumerable<T> list = GetAllItems<T>(idSopralluogo);

            foreach (T o in list)
            {
                Connection.Delete<T>(o.KeyId);
            }
        }

        /// <summary>
        /// Only Normal becomes Updated; a row in another state, such as DeletePendind, keeps that
        /// state.
        /// </summary>
        public void UpdateModel<T>(T model) where T : BaseDataObject
        {
            if (model.RecordsState == RecordState.Normal)
            {
                model.RecordsState = RecordState.Updated;
            }

            model.LastUpdate = DateTime.Now.Ticks;

            Connection.Update(model);
        }

        /// <summary>
        /// Transactions do not nest: BeginTrans inside an open transaction does nothing, and commit
        /// or rollback with none open is a no-op.
        /// </summary>
        public void BeginTrans()
        {
            if (Connection != null && !Connection.IsInTransaction)
            {
                Connection.BeginTransaction();
            }
        }

        public void EndTransCommit()
        {
            if (Connection != null && Connection.IsInTransaction)
            {
                Connection.Commit();
            }
        }

        public void EndTransRollback()
        {
            if (Connection != null && Connection.IsInTransaction)
            {
                Connection.Rollback();
            }
        }

        public static Func<T, bool> GetWhere<T>() where T : BaseDataObject, new()
        {
            return w => (int)w.RecordsState < (int)RecordState.DeletePendind;
        }

        IEnumerable<T> GetTableQuery<T>(bool withWhere = true) where T : BaseDataObject, new()
        {
            TableQuery<T> queryTable = Connection.Table<T>();

            // The filter is a Func, not an expression, so it binds to LINQ to Objects and runs in
            // memory over every row read from the table.
            return withWhere ? queryTable.Where(GetWhere<T>()) : queryTable;
        }

        public IEnumerable<T> GetAllItems<T>() where T : BaseDataObject, new()
        {
            return GetTableQuery<T>().OrderBy(o => o.KeyId);
        }

        public IEnumerable<T> GetAllItems<T>(int idSopralluogo) where T : ItemDetail, new()
        {
            return GetTableQuery<T>().Where(w => w.IDSopralluogo == idSopralluogo).OrderBy(o => o.KeyId);
        }

        public int GetCountItems<T>(int idSopralluogo) where T : ItemDetail, new()
        {
            return GetTableQuery<T>().Where(w => w.IDSopralluogo == idSopralluogo).Count();
        }

        public T GetItemByID<T>(int keyid) where T : Item, new()
        {
            return GetTableQuery<T>().FirstOrDefault(f => f.KeyId == keyid);
        }
    }
}

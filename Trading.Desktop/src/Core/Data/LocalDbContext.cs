/*
 * Stores entities in one LiteDB file under the user's application-data folder, opening and
 * disposing the database on every call, so no connection is held between Find, Add and Update.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using LiteDB;

namespace Trading.Desktop.Core.Data
{
    /// <summary>
    /// The local LiteDB file in the user's app-data folder; one collection per entity type.
    /// </summary>
    public class LocalDbContext
    {
        private static readonly string _fileName = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Trading.Desktop", "local.db");

        public T Find<T>(Expression<Func<T, bool>> predicate)
        {
            using var db = Open();
            return db.GetCollection<T>().FindOne(predicate);
        }

        public void Add<T>(T entity)
        {
            using var db = Open();
            db.GetCollection<T>().Insert(entity);
        }

        public void Update<T>(T entity)
        {
            using var db = Open();
            db.GetCollection<T>().Update(entity);
        }

        private static LiteDatabase Open()
        {
            // CreateDirectory does nothing when the folder already exists, so on a new machine the
            // first call creates it before LiteDB creates the file.
            Directory.CreateDirectory(Path.GetDirectoryName(_fileName));
            return new LiteDatabase(_fileName);
        }
    }
}

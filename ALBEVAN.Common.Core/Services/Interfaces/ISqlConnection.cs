/*
 * Abstraction over a SQL connection covering creating and dropping tables, insert, update, delete,
 * typed reads and transaction begin and commit. CreateFlags are bit flags combined with |.
 */
using System;
using System.Collections.Generic;

namespace ALBEVAN.Common.Core.Services.Interfaces
{
    [Flags]
    public enum CreateFlags
    {
        None                = 0,
        ImplicitPK          = 1,
        ImplicitIndex       = 2,
        /// <summary>
        /// AllImplicit is 3, equal to ImplicitPK (1) | ImplicitIndex (2); AutoIncPK (4) can be
        /// OR-ed on as well, giving 7.
        /// </summary>
        AllImplicit         = 3,    // do both above

        AutoIncPK           = 4
    }

    public interface ISqlConnection
    {
        /// <summary>
        /// BeginTransaction and Commit are the only transaction calls here; no rollback is
        /// declared.
        /// </summary>
        void BeginTransaction();
        int CreateTable<T>(CreateFlags createFlags = CreateFlags.None);
        int CreateTable(Type ty, CreateFlags createFlags = CreateFlags.None);
        int DropTable<T>();
        int Insert(object obj);
        int Insert(object obj, Type objType);
        int Insert(object obj, string extra);
        int Insert(object obj, string extra, Type objType);
        int Update(object obj);
        int Update(object obj, Type objType);
        int Delete(object objectToDelete);
        int Delete<T>(object primaryKey);
        /// <summary>
        /// The new() constraint means T must have a parameterless constructor.
        /// </summary>
        List<T> Get<T>() where T : new();
        void Commit();
    }

}

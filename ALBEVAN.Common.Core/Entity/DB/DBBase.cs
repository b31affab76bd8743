/*
 * Base row type whose constructor gives every new instance a fresh GUID string as its SQLite
 * primary key.
 */
using SQLite.Net.Attributes;
using System;

namespace ALBEVAN.Common.Core.Entity.DB
{
    public class DBBase
    {
        public DBBase()
        {
            //SQLite need primary key.
            Key = Guid.NewGuid().ToString();
        }

        [PrimaryKey]
        public string Key { get; set; }
    }
}

/*
 * Points the inherited DBManager logic at the data database file in the data directory.
 */
using System;

using System.Data.SqlServerCe;

namespace MiraVia
{
    public class DBManagerData : DBManager
    {
        protected override String getTargetPath()
        {
            return Define.getDataDirPath() + DBManager.DATABASE_DATA_FILENAME;

        }
    }
}

/*
 * Connects to a SQL Server through SMO, finds column ID of table dbo.Test456 in database scratch,
 * makes it non-nullable and adds a primary-key index on it.
 */
using System;
using Microsoft.SqlServer.Management.Smo; 
using Index = Microsoft.SqlServer.Management.Smo.Index;

namespace CreateTable
{
    class Program
    {
        static void Main(string[] args)
        {
            Server srv = new Server("dbserver.example");

            Column column =
                srv.GetSmoObject(@"Server[@Name='dbserver.example']
                /Database[@Name='scratch']
                /Table[@Name='Test456' and @Schema='dbo']
                /Column[@Name='ID']") as Column;

            //disallow NULL column
            column.Nullable = false;

            Table table = column.Parent as Table;

            table.Indexes.Add(new Index(table, "id_inx"));

            Index index = table.Indexes["id_inx"];

            index.IndexKeyType = IndexKeyType.DriPrimaryKey;

            index.IndexedColumns.Add(
                new IndexedColumn(index, "ID"));


            // One Alter call sends both the nullability change and the new index to the server.
            table.Alter();
        }
    }
}

/*
 * Opens the app's SQLite database file in the personal documents folder and hands the connection
 * to shared code through DependencyService.
 */
using FentaLia.Interfaces;
using SQLite;
using System;
using System.IO;
using Xamarin.Forms;

[assembly: Dependency(typeof(FentaLia.Droid.DependencyServices.DatabaseConnAndroid))]
namespace FentaLia.Droid.DependencyServices
{
    class DatabaseConnAndroid : IDatabaseConn
    {
        public SQLiteConnection DbConntection()
        {
            var dbName = "kfxzsdbapp.db3";
            var dbPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), dbName);
            // Each call opens a new connection, and the true flag makes sqlite-net store DateTime
            // values as ticks.
            return new SQLiteConnection(dbPath, true);
        }
    }
}

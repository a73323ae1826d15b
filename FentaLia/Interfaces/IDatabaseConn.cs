/*
 * Declares DbConntection, which returns a sqlite-net SQLiteConnection from whichever class
 * implements it.
 */
namespace FentaLia.Interfaces
{
    public interface IDatabaseConn
    {
        SQLite.SQLiteConnection DbConntection();
    }
}

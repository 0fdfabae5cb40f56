/*
 * Six states from Unknown through Bond; Unknown, listed first, is the zero default.
 */
namespace DataImport
{
    enum ProcessState
    {
        Unknown,
        Index,
        Stock,
        Repo,
        ConvertibleBond,
        Bond
    }
}

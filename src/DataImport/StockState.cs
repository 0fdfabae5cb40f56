/*
 * Three states: FiveDigit, Shanghai and Shenzhen; FiveDigit, listed first, is the zero default.
 */
namespace DataImport
{
    enum StockState
    {
        FiveDigit,
        Shanghai,
        Shenzhen
    }
}

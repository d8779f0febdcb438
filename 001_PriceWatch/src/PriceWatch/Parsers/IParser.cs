/*
 * Reads one product page; ProductService treats ParsePrice 0 as unknown.
 */
namespace PriceWatch.Parsers
{
    public interface IParser
    {
        Data.Website Website { get; }

        bool IsProductPage();

        Data.Product Parse();

        decimal ParsePrice();
    }
}

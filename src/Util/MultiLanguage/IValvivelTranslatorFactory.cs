/*
 * Factory contract that builds a translator for a given control object.
 */
namespace VALVIVEL.PrireVan.Util.MultiLanguage
{
    public interface IValvivelTranslatorFactory
    {
        IValvivelTranslator CreateTranslator(object control);
    }
}

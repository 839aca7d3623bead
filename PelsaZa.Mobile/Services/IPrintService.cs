using System.Threading.Tasks;
using PelsaZa.Data.Model;
using PelsaZa.Mobile.Services.Models;

namespace PelsaZa.Mobile.Services
{
    public interface IPrintService
    {
        /// <summary>
        /// Lays out the citation's fields for printing; null when they can't be made.
        /// </summary>
        Task<CitationPrintFields> GetPrintFieldsFromCitation(Citations citation, bool reprint);

        /// <summary>
        /// Prints on the printer of the CurrentPrinter setting.
        /// </summary>
        Task<IPrintResult> PrintCitation(CitationPrintFields fields);
    }
}

// Host contract: the program that loads the PDF handlers hands this interface in. It is not here,
// so it is written from ALROREN.Html2PdfHandler, with the members that the handler implements.
namespace ALROREN.IPdfHandler
{
    public interface IPdfHandler
    {
        string Id { get; }

        string Name { get; }

        string Version { get; }

        bool Convert(string from, string to, object data, ref object ex);
    }
}

/*
 * Stand-in for the browser DOM interop (mshtml), which no registry serves: the interfaces that
 * DZWebBrowser, ChatPanel and HtmlTextBox cast a WebBrowser's DomDocument to, with only the members
 * they call. Under Mono no browser engine hands out these objects, so the casts find nothing.
 */
namespace mshtml
{
    public interface IHTMLElement
    {
    }

    public interface IHTMLElementCollection
    {
    }

    public interface IHTMLAnchorElement
    {
        string href { get; }
    }

    public interface IHTMLTxtRange
    {
        string text { get; set; }
        void pasteHTML(string html);
    }

    public interface IHTMLSelectionObject
    {
        object createRange();
    }

    public interface IHTMLDocument2
    {
        IHTMLSelectionObject selection { get; }
        IHTMLElementCollection images { get; }
        IHTMLElementCollection links { get; }
        IHTMLElement activeElement { get; }
    }
}

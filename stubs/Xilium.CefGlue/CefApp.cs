// Stand-in for the embedded browser engine's application class (a browser engine is not rebuilt
// here): the base class the program derives its browser application from. It does nothing.
namespace Xilium.CefGlue
{
    public abstract class CefApp
    {
    }
}

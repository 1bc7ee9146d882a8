/*
 * Empty subclass of CefGlue's CefApp that overrides nothing.
 */
using Xilium.CefGlue;

sealed class BrowserApp : CefApp
{
}

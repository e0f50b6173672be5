/*
 * Language choices; explicit values fix JP at 0 and EN at 1.
 */
namespace D4Viewer.Models;

public enum LanguageType
{
    JP = 0,
    EN = 1,
}

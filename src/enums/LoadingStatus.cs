/*
 * Three load states; Empty is first, so it is the default value.
 */
namespace D4Viewer.enums;

public enum LoadingStatus
{
    Empty,
    Loading,
    Loaded,
}

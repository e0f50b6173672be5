/*
 * Two directions, Next and Prev; Next is the default value.
 */
namespace D4Viewer.enums;

public enum TransitionStatus
{
    Next,
    Prev,
}

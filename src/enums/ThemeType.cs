/*
 * Theme choices: System, then Default, a run of named themes, and Custom last.
 */
namespace D4Viewer.enums;

public enum ThemeType
{
    /// <summary>
    /// System is value 0, so an unset ThemeType is System.
    /// </summary>
    System,

    Default,

    Akane,
    Suzumi,
    Shisui,
    Touri,
    Ieiri,
    Kohaku,
    Inaba,
    Umori,
    Hinokuma,
    Inari,
    Souya,
    Suou,
    Saionji,
    Shimamura,
    Sekishiro,
    Sougetsu,
    And,
    Kamomi,
    Kanade,
    Kisaki,
    Kazami,
    Yunohara,
    Ryugasaki,
    Kojo,
    Shishio,
    Haibara,
    Momono,
    Shiromiya,
    Hashiba,
    Fuma,
    Komori,
    Seshima,
    Hira,
    Ooura,
    Tsukinoki,
    Konan,
    Oinomori,
    Hebiyoi,
    Amaui,
    Ina,
    Hinata,
    Amatsuna,
    Kasukane,
    Uruwashi,

    /// <summary>
    /// Values are implicit, so adding names earlier shifts Custom's number.
    /// </summary>
    Custom,
}

/*
 * Enumerates nine account identifiers, each tied to Android or iOS.
 */
using UnityEngine;

public enum GameAccount
{
    RenreVik_Android,
    DorriVex_Android,
    ObleRa_Android,
    TelvoLio_Android,
    Norsarex_Android,
    MelviVio_Android,
    TelvoLio_Ios,
    MelviVio_Ios,
    RenreVik_Ios
}

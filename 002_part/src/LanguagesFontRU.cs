using UnityEngine;

/// <summary>
/// Adds no members; it is LanguageFonts under its own component type.
/// </summary>
public class LanguagesFontRU : LanguageFonts {

}

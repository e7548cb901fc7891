/*
 * Contract for types that return an array of localized strings.
 */
using UnityEngine;

namespace Dalvaren.Loc
{
    public interface ILocProvider
    {
        string [] GetLocalizedStrings();
    }
}

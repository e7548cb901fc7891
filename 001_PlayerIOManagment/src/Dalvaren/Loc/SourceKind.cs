using System;
using UnityEngine;

namespace Dalvaren.Loc
{
    /// <summary>
    /// Where a search for strings should originate from.
    /// </summary>
    [Serializable]
    public enum SourceKind
    {
        Scene, CodeStringLiteral, CodeEnum, Object, Manual
    }
}

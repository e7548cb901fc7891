using System.Xml.Serialization;
using UnityEngine;

using Dalvaren.Administration.ProjectBuilder;

namespace Dalvaren.Administration.ProjectBuilder
{
    /// <summary>
    /// What type of build.
    /// </summary>
    public enum ReleaseType
    {
        Development,

        Release,
    }
}
